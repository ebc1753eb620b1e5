/*
 * A person or organisation involved in care, with identifiers, name, role, address and contact
 * details.
 */
using System.Collections.Generic;

namespace CalveTix.Models.ServiceTypes
{
    public class CareAgentStructure
    {
        public IdentifierStructure Identifier { get; set; }
        public PersonNameStructure PersonName { get; set; }
        public IdentifierStructure PersonProfessionalCode { get; set; }
        public string OrganisationName { get; set; }
        public TypeStructure RoleType { get; set; }
        public TypeStructure RoleSubtype { get; set; }
        public AddressStructure Address { get; set; }
        public List<ContactInformationStructure> ContactInformation { get; set; }
        /// <summary>
        /// ConsentToInformSpecified records whether ConsentToInform was given at all, because false
        /// alone cannot tell a refusal apart from a missing answer.
        /// </summary>
        public bool ConsentToInform { get; set; }
        public bool ConsentToInformSpecified { get; set; }
    }
}
