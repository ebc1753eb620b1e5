/*
 * Holds one patient's identifiers, demographics, admission records and to-do items, and derives
 * display values from them. Hospital, ward, clinician and specialty values are read through
 * CurrentAdmissionDetails, the first admission entry of type Current, so each of them is null when
 * there is no such entry. SetAdmissionDetails writes the selected entries of a PASEntities tree
 * back into that same entry, so those derived values then show the new choice. The to-do urgency
 * flags compare due times with the clock on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using CalveTix.Models.ServiceTypes;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Helpers;
using CalveTix.GALLALIA.Extensions;

namespace CalveTix.Models
{
    public class Patient
    {
        public string HospitalNumber { get; set; }
        public int IssuingAuthority { get; set; }

        /// <summary>
        /// Masks the hospital number while keeping its length. From six characters up, it keeps the
        /// first character and the last three and stars the rest: "A123456" gives "A" + "***" +
        /// "456" = "A***456", and a six-character number keeps only two stars. Shorter numbers
        /// become all stars, so "12345" gives "*****". A blank number gives an empty string.
        /// </summary>
        public string ObfuscatedHospitalNumber
        {
            get
            {
                if (string.IsNullOrWhiteSpace(HospitalNumber))
                {
                    return string.Empty;
                }

                if (HospitalNumber.Length >= 6)
                {
                    return HospitalNumber.Substring(0, 1) + new string('*', HospitalNumber.Length - 4) + HospitalNumber.Substring(HospitalNumber.Length - 3);
                }
                else
                {
                    return new string('*', HospitalNumber.Length);
                }

            }
        }

        public string NhsNumber { get; set; }
        public List<IdentifierStructure> EMPIPatientIdentifiers { get; set; }
        public bool ReadOnly { get; set; }
        public string GivenName { get; set; }
        public string FamilyName { get; set; }
        public string Title { get; set; }

        public DateTime DateOfBirth { get; set; }

        public DateTime DateOfDeath { get; set; }

        /// <summary>
        /// DateTime's default is MinValue, so a patient whose death date was never set counts as
        /// alive.
        /// </summary>
        public bool IsDeceased => DateOfDeath > DateTime.MinValue;

        public string Sex { get; set; }
        public List<string> Address { get; set; }
        public string Address1 { get; set; }
        public string Address2 { get; set; }
        public string Address3 { get; set; }
        public string Address4 { get; set; }
        public string PostCode { get; set; }
        /// <summary>
        /// The null-conditional chain makes this and the next seven properties null whenever a link
        /// is missing: no current admission, no location, or no hospital or ward.
        /// </summary>
        public string Hospital => CurrentAdmissionDetails?.InPatientLocation?.Hospital?.Rubric;
        /// <summary>
        /// Takes the first three characters of the hospital TypeId. A non-null TypeId shorter than
        /// three characters makes Substring throw.
        /// </summary>
        public string HospitalCode => CurrentAdmissionDetails?.InPatientLocation?.Hospital?.TypeId?.Substring(0, 3);
        public string Ward => CurrentAdmissionDetails?.InPatientLocation?.Ward?.Rubric;
        public string WardCode => CurrentAdmissionDetails?.InPatientLocation?.Ward?.TypeId;
        public string Clinician => CurrentAdmissionDetails?.Consultant;
        public string ClinicianCode => CurrentAdmissionDetails?.ConsultantCode;
        public string Specialty => CurrentAdmissionDetails?.Specialty;
        public string SpecialtyCode => CurrentAdmissionDetails?.SpecialtyCode;
        public List<AdmissionDetailsStructure> AdmissionDetails { get; set; }
        public PatientDemographicsStructure PASDemographics { get; set; }
        public bool HasNotifications { get; set; }
        public List<NotificationDetail> Notifications { get; set; }
        public List<ToDoItem> ToDoItems { get; set; }
        public List<PatientInformation> PatientInformationHistory { get; set; }
        public bool IsOnWatchList { get; set; }


        // COMPUTED/PRESENTATION PROPERTIES
        public string FormattedNhsNumber => NhsNumber.AsNhsNumber();
        /// <summary>
        /// Uses FormatHelper and the unshown NHS number extension for display strings; HasNhsNumber
        /// treats whitespace as absent.
        /// </summary>
        public bool HasNhsNumber => !string.IsNullOrWhiteSpace(NhsNumber);
        public string FormattedName => FormatHelper.FormatName(FamilyName, GivenName, Sex);
        public bool ToDoIsUrgent => ToDoItems?.Any(x => !x.IsCompleted && x.Due < DateTime.Now.AddHours(1)) == true && !ToDoIsCritical;
        public bool ToDoIsCritical => ToDoItems?.Any(x => !x.IsCompleted && x.Due < DateTime.Now) == true;
        /// <summary>
        /// Renders as the configured date format followed by the age, such as "date (42y)". Age
        /// passes the death date to CalculateAge.
        /// </summary>
        public string FormattedDateOfBirth => $"{DateOfBirth.ToString(DateTimeConstants.DateFormat)} ({Age}y)";

        public int Age => DateTimeHelper.CalculateAge(DateOfBirth, DateOfDeath);

        public AdmissionDetailsStructure CurrentAdmissionDetails
        {
            get
            {
                // Returns null when AdmissionDetails is null or no entry has type Current; when
                // several match, the first wins.
                return AdmissionDetails?.FirstOrDefault(x => x.AdmissionType == GALLALIA.Enums.AdmissionDetailsType.Current);
            }
        }

        /// <summary>
        /// A patient counts as admitted if the current admission names a ward or a clinician; the
        /// hospital alone is not enough.
        /// </summary>
        public bool IsAdmitted => !string.IsNullOrWhiteSpace(Ward) || !string.IsNullOrWhiteSpace(Clinician);

        /// <summary>
        /// Copies the selected specialty, clinician, hospital and ward from pasEntities into the
        /// current admission entry. It does nothing when there is no current admission. Single
        /// needs exactly one selected specialty, exactly one selected clinician within it, exactly
        /// one selected hospital and exactly one selected ward within that hospital; otherwise it
        /// throws InvalidOperationException. All four lookups run before any write, so a throw
        /// leaves the admission unchanged.
        /// </summary>
        public void SetAdmissionDetails(PASEntities pasEntities)
        {
            var currentAdmissionDetails = CurrentAdmissionDetails;
            if (currentAdmissionDetails == null)
            {
                return;
            }
            var selectedSpecialty = pasEntities.Specialties.Single(x => x.Selected);
            var selectedClinician = selectedSpecialty?.Clinicians.Single(x => x.Selected);
            var selectedHospital = pasEntities.Hospitals.Single(x => x.Selected);
            var selectedWard = selectedHospital?.Wards.Single(x => x.Selected);

            // Descriptions go to the display fields and codes go to the code fields; HospitalCode
            // later reads only the first three characters of the hospital code written here.
            currentAdmissionDetails.Consultant = selectedClinician?.Description;
            currentAdmissionDetails.ConsultantCode = selectedClinician?.Code;
            currentAdmissionDetails.Specialty = selectedSpecialty?.Description;
            currentAdmissionDetails.SpecialtyCode = selectedSpecialty?.Code;
            // InPatientLocation, its Hospital and its Ward must already exist, because they are
            // dereferenced without null checks.
            currentAdmissionDetails.InPatientLocation.Hospital.Rubric = selectedHospital?.Description;
            currentAdmissionDetails.InPatientLocation.Hospital.TypeId = selectedHospital?.Code;
            // The ward name passes through WardHelper's cleaning, so it matches
            // Ward.CleanDescription and not the raw description.
            currentAdmissionDetails.InPatientLocation.Ward.Rubric = WardHelper.CleanWardDescription(selectedWard?.Description);
            currentAdmissionDetails.InPatientLocation.Ward.TypeId = selectedWard?.Code;
        }

        /// <summary>
        /// Button label text: "Remove" when the patient is on the watch list, otherwise "Add".
        /// </summary>
        public string AddOrRemoveWatchlist
        {
            get
            {
                return IsOnWatchList ? "Remove" : "Add";
            }
        }

        /// <summary>
        /// Shows the formatted NHS number when one exists and falls back to the hospital number;
        /// DisplayIDType supplies the matching label.
        /// </summary>
        public string DisplayID => HasNhsNumber ? FormattedNhsNumber : HospitalNumber;

        public string DisplayIDType => HasNhsNumber ? "NHS Number: " : "Hospital Number: ";

        /// <summary>
        /// Only a null hospital number counts; an empty string still counts as in the local PAS.
        /// </summary>
        public bool NotInLocalPas => HospitalNumber == null;

        public bool HideAdmission => ReadOnly || IsAdmitted;

        /// <summary>
        /// Adds the comma separator only when both parts are non-blank, so "Family" and "Given"
        /// give "Family, Given", a missing given name gives just "Family", and two nulls give an
        /// empty string.
        /// </summary>
        public string FullName
        {
            get
            {
                string seperator = string.Empty;
                if (!string.IsNullOrWhiteSpace(FamilyName) && !string.IsNullOrWhiteSpace(GivenName))
                {
                    seperator = ", ";
                }

                return FamilyName + seperator + GivenName;
            }
        }
    }
}
