/*
 * Plain data and view-model types that carry patient, result, health-board and task data between
 * the app's services and its pages. Most are property bags with no logic. The computed members
 * build display text from stored fields on each read, such as choosing an NHS number over a
 * hospital number or masking a hospital number. GALLALIADateTime turns a nullable DateTime or an
 * en-GB date string into display strings, using format patterns held in the application's
 * resources, and hides itself when there is no date. HealthBoardExtra raises property-change
 * notifications through MvvmHelpers, so bound views refresh when its values change.
 */
using MvvmHelpers;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using CalveTix.Models.PhoneDatabase;
using CalveTix.GALLALIA.Constants;
using CalveTix.GALLALIA.Extensions;
using CalveTix.GALLALIA.Helpers;
using CalveTix.Utility.Matching.PatientDemographics;
using Xamarin.Forms;

namespace CalveTix.Models.CustomModels
{
    /// <summary>
    /// Bundles the inputs and outputs of an asynchronous job in one object; TaskCount starts at 1
    /// and every other member starts at its type's default, so callers set only what they use.
    /// </summary>
    public class AsyncParameter<T>
    {
        public int TaskCount { get; set; } = 1;
        public T ResultObject { get; set; }
        
        public object ReturnObject { get; set; }
        public int DelaySeconds { get; set; }
        public CancellationToken CancelToken { get; set; }
        public Action<T> TaskAction { get; set; }
        public Task<T> AsyncTask { get; set; }
        public Task<T>[] AsyncTasks { get; set; }
        public Func<T> AsyncFunc { get; set; }
        public Guid GuildParameter { get; set; }
        public string Description { get; set; }
    }

    public class AsyncReturn<T>
    {
        public T AsyncResult { get; set; }
    }

    public class AsyncResults
    {
        public object SingleResult { get; set; }
        public List<object> MultipleResults { get; set; }

        public double SingleTime { get; set; }
        public double[] MultipleTimes { get; set; }

        /// <summary>
        /// Starts MultipleResults as an empty list so callers can add to it at once; SingleResult,
        /// Parameter and MultipleTimes stay null until set.
        /// </summary>
        public AsyncResults()
        {
            MultipleResults = new List<object>();
        }
        

        public object Parameter { get; set; }
    }

    /// <summary>
    /// Each setter goes through MvvmHelpers' SetProperty, which stores the value and raises
    /// PropertyChanged only when it differs, so bound views update.
    /// </summary>
    public class HealthBoardExtra : BaseViewModel
    {
        private int noNotifacations;
        public int NoNotifacations
        {
            get => noNotifacations;
            set => SetProperty(ref noNotifacations, value);
        }

        private HealthBoard userHealthBoard;
        public HealthBoard UserHealthBoard 
        {
            get => userHealthBoard;
            set => SetProperty(ref userHealthBoard, value);
        }

        private string displayName;
        public string DisplayName 
        {
            get => displayName;
            set => SetProperty(ref displayName, value);
        }

        private bool isCalculating;
        public bool IsCalculating
        {
            get => isCalculating;
            set => SetProperty(ref isCalculating, value);
        }
    }

    public class MatchPatientSimple
    {
        public string FirstName { get; set; }
        public string Surname { get; set; }
        public string HospitalNumber { get; set; }
        public string NhsNumber { get; set; }
        public DateTime DateOfBirth { get; set; }
        public string Gender { get; set; }
        public string AddressLine1 { get; set; }
        public string PostCode { get; set; }
    }

    public class GALLALIADateTime
    {
        public DateTime ActualDateTime { get; set; }

        public string DateDetails { get; set; } = "N/A";

        public string ShortDate { get; set; } = "";
        public string ShortTime { get; set; } = "";

        public string ShortDateDetails { get; set; } = "N/A";

        public bool IsVisible { get; set; } = true;

        /// <summary>
        /// Null and DateTime.MinValue both mean no date: the object is hidden and keeps its
        /// defaults, "N/A" for the details and empty short date and time.
        /// </summary>
        public GALLALIADateTime(DateTime? dateTime)
        {
            if (dateTime == null)
            {
                IsVisible = false;
                return;
            }

            if (dateTime == DateTime.MinValue)
            {
                IsVisible = false;
                return;
            }

            SetDate(dateTime.Value);
        }

        /// <summary>
        /// A null or empty string hides the object and sets both short fields to "N/A"; any other
        /// string is parsed with en-GB rules, day before month, and text that does not parse throws
        /// here, outside SetDate's catch.
        /// </summary>
        public GALLALIADateTime(string dateTimeString)
        {
            if (string.IsNullOrEmpty(dateTimeString))
            {
                IsVisible = false;

                ShortDate = "N/A";
                ShortTime = "N/A";

                return;
            }

            var parsedDate = DateTime.Parse(dateTimeString, System.Globalization.CultureInfo.GetCultureInfo("en-gb"));

            SetDate(parsedDate);
        }

        /// <summary>
        /// ShortTime is taken from the full value first, because the round trip through
        /// ToLongDateString drops the time of day: a value at 14:30 gives ShortTime from 14:30 but
        /// ActualDateTime at midnight of the same day, and both date strings come from that
        /// date-only value. Any exception is swallowed, leaving the fields set before it and the
        /// defaults for the rest.
        /// </summary>
        private void SetDate(DateTime dateTime)
        {
            try
            {
                ShortTime = string.Format(Application.Current.Resources["TimeFormat"].ToString(), dateTime);
                dateTime = DateTime.Parse(dateTime.ToLongDateString(),
                    System.Globalization.CultureInfo.GetCultureInfo("en-gb"));
                ActualDateTime = dateTime;
                DateDetails = string.Format(Application.Current.Resources["DateTimeFormat"].ToString(), dateTime);
                ShortDate = string.Format(Application.Current.Resources["DateFormat"].ToString(), dateTime);

                ShortDateDetails = ShortTime != "N/A"
                    ? ShortDate + " " + ShortTime
                    : ShortDate;
            }
            catch
            {
                // ignored
            }
        }
    }

    public class PatientSimple
    {
        public string HospitalNumber { get; set; }
        public int IssuingAuthority { get; set; }

        public string NhsNumber { get; set; }
        public string FormattedNhsNumber => NhsNumber.AsNhsNumber();
        public bool HasNhsNumber => !string.IsNullOrWhiteSpace(NhsNumber);

        public string FullName { get; set; }
        public string FamilyName { get; set; }
        public string GivenName { get; set; }
        public DateTime DateOfBirth { get; set; }
        public DateTime DateOfDeath { get; set; }
        public string FormattedDateOfBirth => $"{DateOfBirth.ToString(DateTimeConstants.DateFormat)} ({Age}y)";

        public string FormattedName => GALLALIA.Helpers.FormatHelper.FormatName(FamilyName, GivenName, Sex);

        public string Sex { get; set; }
        public int Age => DateTimeHelper.CalculateAge(DateOfBirth, DateOfDeath);

        /// <summary>
        /// An unset DateOfDeath keeps DateTime.MinValue, so only a stored later date marks the
        /// patient as deceased.
        /// </summary>
        public bool IsDeceased => DateOfDeath > DateTime.MinValue;
        public string AdmittedSpecialty { get; set; }
        public string SpecialtyCode { get; set; }
        public string Ward { get; set; }
        public string WardCode { get; set; }
        public string AdmittedClinician { get; set; }
        public bool PatientIsOnWatchList { get; set; }
        public string AddOrRemoveWatchlist => !PatientIsOnWatchList ? "Add" : "Remove";
        public bool HasTestResults { get; set; }
        public bool HasToDos { get; set; }
        public bool ToDoIsUrgent { get; set; }
        public bool ToDoIsCritical { get; set; }

        public bool HasNotifications { get; set; }
        /// <summary>
        /// Uses the formatted NHS number when one is present and not blank, else the hospital
        /// number; DisplayIDType picks the matching label the same way.
        /// </summary>
        public string DisplayID => !HasNhsNumber ? HospitalNumber : FormattedNhsNumber;

        public string DisplayIDType => !HasNhsNumber ? "Hospital Number: " : "NHS Number: ";

        /// <summary>
        /// Only a null hospital number counts as absent; an empty string still reads as present.
        /// </summary>
        public bool NotInLocalPas => HospitalNumber == null;
        public bool ReadOnly { get; set; }
        /// <summary>
        /// Admission details are hidden for read-only views and for admitted patients, and a
        /// non-blank ward or admitting clinician is enough to count as admitted.
        /// </summary>
        public bool HideAdmission => ReadOnly || IsAdmitted;
        public bool IsAdmitted => !string.IsNullOrWhiteSpace(Ward) || !string.IsNullOrWhiteSpace(AdmittedClinician);

        /// <summary>
        /// With six or more characters it keeps the first character and the last three and puts
        /// Length minus 4 stars between them, so "A123456" becomes "A***456". Shorter numbers
        /// become all stars and a blank one becomes empty.
        /// </summary>
        public string ObfuscatedHospitalNumber
        {
            get
            {
                if (string.IsNullOrWhiteSpace(HospitalNumber))
                    return string.Empty;

                if (HospitalNumber.Length >= 6)
                    return HospitalNumber.Substring(0, 1) + new string('*', HospitalNumber.Length - 4) +
                           HospitalNumber.Substring(HospitalNumber.Length - 3);

                return new string('*', HospitalNumber.Length);
            }
        }
    }

    public class RequestResultItemSimple
    {
        /// <summary>
        /// Creates MatchPatient up front so a new item never has a null patient to fill in.
        /// </summary>
        public RequestResultItemSimple()
        {
            MatchPatient = new MatchPatientSimple();
        }

        public MatchPatientSimple MatchPatient { get; set; }
        public string Details { get; set; }
        public bool IsAbnormalResult { get; set; }
        public bool IsNewResult { get; set; }
        public bool IsSensitive { get; set; }
        public bool IsSignedOff { get; set; }
        public DateTime DateOfBirth { get; set; }
        public long ReportId { get; set; }
        public string ReportIdString { get; set; }
        public string ID { get; set; }
        public string Department { get; set; }
        public string Location { get; set; }
        public string Requestor { get; set; }

        public string DisplayDate { get; set; }

        public bool IsNew { get; set; }

        /// <summary>
        /// Builds a new GALLALIADateTime from DisplayDate on every read, so the string is parsed
        /// each time and a null or empty date gives a hidden value.
        /// </summary>
        public GALLALIADateTime DisplayDateTime => new GALLALIADateTime(DisplayDate);
    }

    public class ToDoDisplay
    {
        public ToDoItem ToDo { get; set; }
        public string TaskWarning { get; set; }
        public System.Drawing.Color AlarmColour { get; set; }
        public bool IsRedAlarm { get; set; }
        public string ToDoText { get; set; }
    }
}
