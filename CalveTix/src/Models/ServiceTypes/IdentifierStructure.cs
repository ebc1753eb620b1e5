/*
 * An identifier value qualified by a domain, a domain id and an id type.
 */
namespace CalveTix.Models.ServiceTypes
{
    public class IdentifierStructure
    {
        public string Domain { get; set; }
        public string DomainId { get; set; }
        public string IdType { get; set; }
        public string Value { get; set; }
    }
}
