/*
 * One audit entry: the kind of action, the person or application that did it, when it happened,
 * and comments.
 */
using System;

namespace CalveTix.Models.ServiceTypes
{
    public class AuditRecordStructure
    {
        public TypeStructure ActionType { get; set; }
        public CareAgentStructure ActioneePerson { get; set; }
        public TypeStructure ActioneeApplication { get; set; }
        public DateTime DateTime { get; set; }
        public string Comments { get; set; }
    }
}
