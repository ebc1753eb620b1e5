/*
 * Full demographic record for a patient: identifiers, names, addresses, contacts, coded personal
 * attributes, related people and carers, GP and dentist, death details, and a last-updated time.
 */
using System;
using System.Collections.Generic;

namespace CalveTix.Models.ServiceTypes
{
    public class PatientDemographicsStructure
    {
        /// <summary>
        /// Identifiers, names, addresses and contact details are lists, so a patient can carry
        /// several of each.
        /// </summary>
        public List<IdentifierStructure> PatientIdentifier { get; set; }
        public List<PersonNameStructure> Name { get; set; }
        /// <summary>
        /// Each value-type field has a bool Specified flag beside it that says whether the value is
        /// present. Here an unknown death date is marked by DateOfDeathSpecified, whereas Patient
        /// treats a DateOfDeath of MinValue as alive.
        /// </summary>
        public DateTime DateOfBirth { get; set; }
        public bool DateOfBirthSpecified { get; set; }
        public TypeStructure Sex { get; set; }
        public List<AddressStructure> Address { get; set; }
        public List<ContactInformationStructure> ContactInformation { get; set; }
        public TypeStructure MaritalStatus { get; set; }
        public TypeStructure Nationality { get; set; }
        public TypeStructure PreferredLanguage { get; set; }
        public TypeStructure OverseasStatus { get; set; }
        public TypeStructure EthnicOrigin { get; set; }
        public bool RegisteredDisabled { get; set; }
        public bool RegisteredDisabledSpecified { get; set; }
        public TypeStructure Religion { get; set; }
        public TypeStructure Occupation { get; set; }
        public PersonNextOfKinStructure NextOfKin { get; set; }
        public PersonNextOfKinStructure KeyContact { get; set; }
        public CareAgentStructure Carer { get; set; }
        public CareAgentStructure CareAuthorityForResidentAddress { get; set; }
        public GPStructure GP { get; set; }
        public CareAgentStructure Dentist { get; set; }
        public bool IsStaff { get; set; }
        public bool IsStaffSpecified { get; set; }
        public DateTime DateOfDeath { get; set; }
        public bool DateOfDeathSpecified { get; set; }
        public DateTime DeathNotificationDate { get; set; }
        public bool DeathNotificationDateSpecified { get; set; }
        public CareAgentStructure NotifierOfDeath { get; set; }
        public DateTime LastUpdated { get; set; }
        public bool LastUpdatedSpecified { get; set; }

    }
}
