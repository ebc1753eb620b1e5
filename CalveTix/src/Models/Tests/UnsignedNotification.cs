/*
 * Describes an unsigned result notification with clinician, department, patient, site, specimen
 * and test placer structures. The non-nullable DateReceived and IsSensitive are each paired with a
 * separate Specified bool, which defaults to false.
 */
using System;
using CalveTix.Models.ServiceTypes;

namespace CalveTix.Models.Tests
{
    public class UnsignedNotification
    {
        public CareAgentStructure Clinician { get; set; }
        public DateTime DateReceived { get; set; }
        public bool DateReceivedSpecified { get; set; }
        public CareAgentStructure Department { get; set; }
        public bool IsSensitive { get; set; }
        public bool IsSensitiveSpecified { get; set; }
        public PatientIdentificationInformationStructure Patient { get; set; }
        public int ResultVersion { get; set; }
        public string SensitiveStatus { get; set; }
        public ServicePointStructure Site { get; set; }
        public IdentifierStructure SpecimenNumber { get; set; }
        public CareAgentStructure TestPlacedBy { get; set; }
        /// <summary>
        /// Tests is plain text, unlike the structured fields around it.
        /// </summary>
        public string Tests { get; set; }
    }
}
