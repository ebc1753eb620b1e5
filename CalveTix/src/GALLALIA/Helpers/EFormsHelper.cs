/*
 * Builds the eForms launch URL for a new document of a given type. It pre-fills the URL with the
 * signed-in user, the patient's demographics and admission details, and the originating user's
 * name and job role. CreateDocumentQueryString puts the type's URL and code first, then joins the
 * user, patient and originator sections with "&". After that it appends the optional document and
 * manual parameters. Free-text values pass through EscapeParameter, and the user details come from
 * the static App.User.
 */
using System;
using System.Linq;
using CalveTix.Models;
using CalveTix.GALLALIA.Constants;

namespace CalveTix.GALLALIA.Helpers
{
    public static class EFormsHelper
    {
        public static string CreateDocumentQueryString(Patient patient, DocumentType documentType, Guid documentId, bool manualDalPasLink = false, bool isManualDal = false)
        {
            // EFormsUrl and Code are joined directly with no separator, followed by "/new?".
            string url = documentType.EFormsUrl + documentType.Code + "/new?" +
                CreateUserContextQueryStringSection() + "&" +
                CreatePatientContextQueryStringSection(patient) + "&" +
                CreateOriginatingHcpQueryStringSection();

            // Guid.Empty means there is no existing document, so DocumentID is left out.
            if (documentId != Guid.Empty) { url += $"&DocumentID={documentId}"; }

            if (isManualDal)
            {
                // If the admission or spell number is missing, SpellNumber is empty, because a
                // null interpolates as an empty string. PasLink renders as True or False.
                url += $"&ManualDal=True&PasLink={manualDalPasLink}&SpellNumber={patient.CurrentAdmissionDetails?.SpellNumber?.Value}";
            }
            
            return url;
        }

        private static string CreateOriginatingHcpQueryStringSection()
        {
            return
                "OriginatingHCPGivenName=" + EscapeParameter(App.User.FirstName) + "&" +
                "OriginatingHCPFamilyName=" + EscapeParameter(App.User.LastName) + "&" +
                "OriginatingHCPJobRole=" + EscapeParameter(App.User.JobDescription);
        }

        private static string CreateUserContextQueryStringSection()
        {
            // The username is appended unescaped after the fixed application and user-domain
            // prefixes.
            return $"ApplicationID=CYMRU//CalveTix&UserID=CYMRU//" + App.User.Username;
        }

        private static string CreatePatientContextQueryStringSection(Patient patient)
        {
            // Values that skip EscapeParameter, such as the IDs, sex, postcode, NHS number, phone
            // and email data, go in as they are, and a null becomes an empty value. Each phone or
            // email value comes from the first contact entry whose rubric matches one of its
            // labels, for example "Home Telephone" or "Home".
            return "PatientID=" + patient.HospitalNumber +
                $"&IssuingAuthority={App.User.CurrentIssuingAuthority}" +
                $"&DOB={patient.DateOfBirth:yyyy-MM-dd}" +
                "&duplicate=false&PatientFirstName=" + EscapeParameter(patient.GivenName) +
                "&PatientLastName=" + EscapeParameter(patient.FamilyName) +
                "&Gender=" + patient.Sex +
                "&Address1=" + EscapeParameter(patient.Address1) +
                "&Address2=" + EscapeParameter(patient.Address2) +
                "&Address3=" + EscapeParameter(patient.Address3) +
                "&Address4=" + EscapeParameter(patient.Address4) +
                "&PostCode=" + patient.PostCode +
                "&NHSNumber=" + patient.NhsNumber +
                "&Ward=" + EscapeParameter(patient.Ward) +
                "&Clinician=" + EscapeParameter(patient.Clinician) +
                "&DobFormatted=" + patient.DateOfBirth.ToString(DateTimeConstants.DateFormat) +
                "&PatientHomePhoneNumber=" + patient.PASDemographics?.ContactInformation?.FirstOrDefault(x => x.ContactInformationType?.Rubric == "Home Telephone" || x.ContactInformationType?.Rubric == "Home")?.Data +
                "&PatientWorkPhoneNumber=" + patient.PASDemographics?.ContactInformation?.FirstOrDefault(x => x.ContactInformationType?.Rubric == "Work Telephone" || x.ContactInformationType?.Rubric == "Work")?.Data +
                "&PatientMobileNumber=" + patient.PASDemographics?.ContactInformation?.FirstOrDefault(x => x.ContactInformationType?.Rubric == "Mobile Telephone" || x.ContactInformationType?.Rubric == "Mobile")?.Data +
                "&PatientEmail=" + patient.PASDemographics?.ContactInformation?.FirstOrDefault(x => x.ContactInformationType?.Rubric == "Email")?.Data +
                "&PreferredLanguage=" + EscapeParameter(patient.PASDemographics?.PreferredLanguage?.Rubric) +
                "&IntendedManagementTypeId=" + patient.CurrentAdmissionDetails?.IntendedManagement?.TypeId +
                "&AdmittedSpeciality=" + EscapeParameter(patient.Specialty);
        }

        /// <summary>
        /// Null or whitespace-only values become empty, and all others are percent-encoded, so
        /// "Ward 3" becomes "Ward%203".
        /// </summary>
        private static string EscapeParameter(string parameter)
        {
            return !string.IsNullOrWhiteSpace(parameter) ? Uri.EscapeDataString(parameter) : string.Empty;
        }
    }
}
