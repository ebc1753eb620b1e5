/*
 * Data shapes for patient identity, names, next of kin and service points as exchanged with
 * external services, with identifiers and coded values held as domain-and-value or
 * domain-and-rubric pairs. PatientIdentificationInformationStructure builds display values from
 * its identifier array on each read. It chooses between the NHS number and the identifier issued
 * by the signed-in user's current issuing authority, which it reads from App.User.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;

namespace CalveTix.Models.ServiceTypes
{
    public class PatientIdentificationInformationStructure
    {
        public IdentifierStructure[] PatientIdentifier { get; set; }
        public PersonNameStructure Name { get; set; }
        public DateTime DateOfBirth { get; set; }

        public bool DateOfBirthSpecified { get; set; }
        public DateTime DateOfDeath { get; set; }
        
        public bool DateOfDeathSpecified { get; set; }
        
        public AddressStructure Address { get; set; }
        
        public TypeStructure Sex { get; set; }

        /// <summary>
        /// Looks up the one identifier whose domain matches the NHS-number domain, ignoring case;
        /// none gives null, and more than one makes SingleOrDefault throw.
        /// </summary>
        public string NhsNumber => PatientIdentifier.SingleOrDefault(x => x.Domain.Equals(DomainConstants.NHSNumber, StringComparison.InvariantCultureIgnoreCase))?.Value;

        public string FormattedNhsNumber => NhsNumber.AsNhsNumber();

        public string FormattedDateOfBirth => $"{DateOfBirth.ToString(DateTimeConstants.DateFormat)} ({Age}y)";

        public int Age => DateTimeHelper.CalculateAge(DateOfBirth, DateOfDeath);

        /// <summary>
        /// Tries the identifier in the user's current issuing authority first and returns its bare
        /// value. Otherwise the single non-NHS identifier is returned with its domain in brackets,
        /// so domain 7 and value X123 give "(7) X123". With neither it is null, and two or more
        /// matches at either step throw.
        /// </summary>
        public string HospitalNumber
        {
            get
            {
                var hospitalNumber = PatientIdentifier.SingleOrDefault(x =>
                    x.Domain.Equals(App.User.CurrentIssuingAuthority.ToString(),
                        StringComparison.InvariantCultureIgnoreCase))?.Value;

                if (hospitalNumber != null)
                    return hospitalNumber;

                var otherLocation = PatientIdentifier.SingleOrDefault(x =>
                    !x.Domain.Equals(DomainConstants.NHSNumber, StringComparison.InvariantCultureIgnoreCase));

                if (otherLocation != null)
                    return $"({otherLocation.Domain}) {otherLocation.Value}";

                return null;
            }
        }

        /// <summary>
        /// Reads Name and Sex, so both must be set before this is used.
        /// </summary>
        public string FormattedName => FormatHelper.FormatName(Name.FamilyName, Name.GivenName, Sex.Rubric);

        public bool HasNhsNumber => !string.IsNullOrWhiteSpace(NhsNumber);

        public string DisplayID => !HasNhsNumber ? HospitalNumber : FormattedNhsNumber;

        public string DisplayIDType => !HasNhsNumber ? "Hospital: " : "NHS: ";

        /// <summary>
        /// False when the patient has an identifier in the user's authority or has no non-NHS
        /// identifier. When a single other identifier exists, its domain cannot match the user's
        /// authority at this point, since the first check found none, so the result is true.
        /// </summary>
        public bool NotInLocalPAS
        {
            get
            {
                if (PatientIdentifier.Any(x => x.Domain.Equals(App.User.CurrentIssuingAuthority.ToString(),
                        StringComparison.InvariantCultureIgnoreCase)))
                    return false;

                var otherLocation = PatientIdentifier.SingleOrDefault(x =>
                    !x.Domain.Equals(DomainConstants.NHSNumber, StringComparison.InvariantCultureIgnoreCase));

                if (otherLocation is null)
                    return false;

                return !otherLocation.Domain.Equals(App.User.CurrentIssuingAuthority.ToString(),
                    StringComparison.InvariantCultureIgnoreCase);
            }
        }
    }

    public class PersonNameStructure
    {
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
        public string OtherNames { get; set; }
        public string KnownAs { get; set; }

        public TypeStructure Title { get; set; }
        public TypeStructure Type { get; set; }

        public DateTime EndDate { get; set; }
        public bool EndDateSpecified { get; set; }
        public DateTime StartDate { get; set; }
        public bool StartDateSpecified { get; set; }
    }

    public class PersonNextOfKinStructure
    {
        public PersonNameStructure Name { get; set; }

        public AddressStructure Address { get; set; }

        public List<ContactInformationStructure> ContactInformation { get; set; }

        public TypeStructure Relationship { get; set; }

        public bool ConsentToInform { get; set; }
        public bool ConsentToInformSpecified { get; set; }
    }

    public class ServicePointStructure
    {
        public IdentifierStructure ServicePointId;
        public TypeStructure ServicePointType;
        public TypeStructure ServicePointSubtype;
        public AddressStructure Address;
    }

    public class TypeStructure
    {
        public string TypeId { get; set; }
        public string Domain { get; set; }
        public string Rubric { get; set; }
    }
}
