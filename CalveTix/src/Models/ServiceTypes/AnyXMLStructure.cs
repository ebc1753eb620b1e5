/*
 * A holder for a raw array of XML nodes.
 */
using System.Xml;

namespace CalveTix.Models.ServiceTypes
{
    public class AnyXMLStructure
    {
        public XmlNode[] Any { get; set; }
    }
}
