/*
 * Holds one patient's demographic fields as plain strings for matching. Names are stored raw and
 * normalised to trimmed lower case only when read. Display forms of the NHS number and date of
 * birth are derived on each read, and the stored values are left unchanged.
 */
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Extensions;

namespace CalveTix.Utility.Matching.PatientDemographics
{
    public class PatientData
    {
        private string _forenames;
        private string _lastname;

        public PatientData()
        {
        }

        /// <summary>
        /// Values are stored as given; name normalisation happens in the getters, not here.
        /// </summary>
        public PatientData(string forenames, string lastname, string hospitalnumber, string nhsnumber, string dob, string gender, string address, string postcode)
        {
            _forenames = forenames;
            _lastname = lastname;
            HospitalNumber = hospitalnumber;
            NhsNumber = nhsnumber;
            Dob = dob;
            Gender = gender;
            AddressLines = address;
            Postcode = postcode;
        }

        public string Forenames
        {
            // Lower-cases before trimming and returns a new string each read, so "  Anne " reads
            // as "anne" while the backing field keeps the original.
            get { return _forenames?.ToLower().Trim(); }
            set { _forenames = value; }
        }

        public string Lastname
        {
            // Like Forenames, a null surname stays null.
            get { return _lastname?.ToLower().Trim(); }
            set { _lastname = value; }
        }

        public string HospitalNumber { get; set; }

        public string NhsNumber { get; set; }

        public string Dob { get; set; }

        public string Gender { get; set; }

        public string AddressLines { get; set; }

        public string Postcode { get; set; }

        public string NhsNumberFormatted
        {
            // Formatting is delegated to the AsNhsNumber extension on every read; nothing is
            // cached.
            get { return NhsNumber.AsNhsNumber(); }
        }

        public string DobFormatted
        {
            get
            {
                // DateTime.TryParse uses the current culture; a null or unparseable Dob is
                // returned unchanged so the raw text is still shown.
                if (!System.DateTime.TryParse(Dob, out var parsedDate))
                {
                    return Dob;
                }

                return parsedDate.ToString(DateTimeConstants.DateFormat);
            }
        }
    }
}
