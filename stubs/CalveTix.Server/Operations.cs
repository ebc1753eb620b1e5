// Stands in for the CalveTix back-end's operations: sign-in, authorisation, settings and what the app logs.
using System;
using System.Collections.Generic;
using System.Linq;
using CalveTix.Droid.AppService;

namespace CalveTix.Server
{
    /// <summary>
    /// One public method per SOAP operation, named as the operation, its parameters named as the request's.
    /// The answers are worked out from the seed data, the request and what earlier requests saved.
    /// </summary>
    public partial class Operations
    {
        class Session
        {
            public Guid Id;
            public string Token;
            public SeedUser User;
            public string NotificationToken;
        }

        readonly Seed seed;
        readonly Dictionary<Guid, Session> sessions = new Dictionary<Guid, Session>();
        readonly List<ErrorLog> errorLogs = new List<ErrorLog>();
        readonly List<ScreenshotAudit> screenshotAudits = new List<ScreenshotAudit>();
        readonly List<UserPatientAccessHistory> accessHistory;
        readonly HashSet<string> acknowledged = new HashSet<string>();
        Session session;
        int issuingAuthority;

        public Operations(Seed seed)
        {
            this.seed = seed;
            accessHistory = (seed.AccessHistory ?? new UserPatientAccessHistory[0]).ToList();
        }

        SeedUser User => session.User;

        string Username => session.User.User.Username;

        /// <summary>
        /// Finds the caller from the authorisationRequirements it carries (a known AuthorisationId with the token it was
        /// issued for, and one of the user's health boards); refused calls get the fault the app reads as a 401.
        /// ValidateAuthorisation answers false instead, and UpdateErrorLogs is taken before sign-in with a token only.
        /// </summary>
        public void Authorise(string operation, AuthorisationRequirements requirements)
        {
            session = null;
            if (operation.StartsWith("AuthoriseUser"))
                return;
            if (requirements != null && sessions.TryGetValue(requirements.AuthorisationId, out var found) && found.Token == requirements.AzureToken
                && (requirements.IssuingAuthority == 0 || found.User.IssuingAuthorities.Contains(requirements.IssuingAuthority)))
            {
                session = found;
                issuingAuthority = requirements.IssuingAuthority == 0 ? found.User.IssuingAuthorities[0] : requirements.IssuingAuthority;
                return;
            }
            if (operation == nameof(ValidateAuthorisation) || operation == nameof(UpdateErrorLogs) && !string.IsNullOrEmpty(requirements?.AzureToken))
                return;
            throw new Fault("Client", "Status: 401 Unauthorized: the authorisation has ended or is not known.");
        }

        public AuthorisationResult AuthoriseUser(string azureToken, string email, AuthorisationAuditData authorisationData, string notificationToken)
        {
            var user = seed.Users.FirstOrDefault(u => string.Equals(u.User.Email, email, StringComparison.OrdinalIgnoreCase));
            if (string.IsNullOrEmpty(azureToken) || user == null)
                return new AuthorisationResult
                {
                    Date = DateTime.Now,
                    ErrorDetail = new ErrorDetail { ErrorCode = 403, ErrorHeading = "Not registered", ErrorBody = $"{email} is not registered to use CalveTix." }
                };
            var created = new Session { Id = Guid.NewGuid(), Token = azureToken, User = user, NotificationToken = notificationToken };
            sessions[created.Id] = created;
            return new AuthorisationResult { AuthorisationID = created.Id, Date = DateTime.Now, User = user.User, HealthBoards = BoardsOf(user) };
        }

        public bool ValidateAuthorisation() => session != null;

        public bool LogOut() => sessions.Remove(session.Id);

        public bool UpdateAzureToken(string newAzureToken)
        {
            session.Token = newAzureToken;
            return true;
        }

        public bool UpdateNotificationToken(string notificationToken)
        {
            session.NotificationToken = notificationToken;
            return true;
        }

        public int GetScreenTimeout() => seed.ScreenTimeout;

        public int GetMaximumMultiSelect() => seed.MaximumMultiSelect;

        public string GetUserAlert() => seed.UserAlert;

        public HealthBoard[] GetUserHealthBoards() => BoardsOf(User);

        HealthBoard[] BoardsOf(SeedUser user) => seed.HealthBoards.Where(b => user.IssuingAuthorities.Contains(b.IssuingAuthority)).ToArray();

        public MessageOfTheDay GetMessageOfTheDay()
        {
            var message = seed.MessageOfTheDay;
            return message != null && message.StartDate <= DateTime.Now && (message.EndDate == null || message.EndDate > DateTime.Now) ? message : null;
        }

        public VersionCheck GetVersionCheck(int os) => seed.Versions?.FirstOrDefault(v => v.OperatingSystem == os);

        public bool UpdateErrorLogs(ErrorLog[] errorLogs)
        {
            this.errorLogs.AddRange(errorLogs ?? new ErrorLog[0]);
            return true;
        }

        public bool AuditUserScreenshot(ScreenshotAudit screenshotAudit) => AuditUserScreenshots(new[] { screenshotAudit });

        public bool AuditUserScreenshots(ScreenshotAudit[] screenshotAudits)
        {
            foreach (var audit in screenshotAudits ?? new ScreenshotAudit[0])
            {
                audit.ID = this.screenshotAudits.Count + 1;
                audit.Username = Username;
                audit.UserDisplayName = User.User.FullName;
                this.screenshotAudits.Add(audit);
            }
            return true;
        }

        public UserSetting GetUserSettings() => User.Settings;

        public bool SaveUserSettings(UserSetting userSettings)
        {
            userSettings.Username = Username;
            userSettings.IssuingAuthority = issuingAuthority;
            User.Settings = userSettings;
            return true;
        }

        public NotificationSetting GetNotificationSettings() => User.NotificationSettings;

        public bool SaveNotificationSettings(NotificationSetting notificationSettings)
        {
            notificationSettings.Username = Username;
            User.NotificationSettings = notificationSettings;
            return true;
        }

        public NotificationTimeSetting GetTimeSetting() => User.TimeSetting;

        public bool SaveNotificationTimeSettings(NotificationTimeSetting timeSetting)
        {
            timeSetting.Username = Username;
            User.TimeSetting = timeSetting;
            return true;
        }

        public ReferenceData[] GetReferenceData(string type) => seed.ReferenceData
            .Where(r => (type == null || r.Type == type) && (r.OrganisationID == 0 || r.OrganisationID == issuingAuthority)).ToArray();

        public ToDoCategory[] GetToDoCategories() => seed.ToDoCategories;

        public PickerItem[] GetWatchListUsers() => seed.Users.Where(u => u.IssuingAuthorities.Contains(issuingAuthority))
            .Select(u => new PickerItem { Code = u.User.Username, Description = u.User.FullName }).ToArray();

        public UserPatientAccessHistory[] GetPatientHistory(string userId, int issuingAuthority) => accessHistory
            .Where(h => h.Username == userId && h.IssuingAuthority == issuingAuthority).OrderByDescending(h => h.LastAccessed).ToArray();

        public bool SetPatientHistory(Patient patient, string userId)
        {
            var known = FindPatient(patient?.HospitalNumber) ?? patient;
            if (known == null)
                return false;
            var entry = accessHistory.FirstOrDefault(h => h.Username == userId && h.PatientID == known.HospitalNumber && h.IssuingAuthority == issuingAuthority);
            if (entry == null)
                accessHistory.Add(entry = new UserPatientAccessHistory
                {
                    ID = accessHistory.Count + 1, Username = userId, PatientID = known.HospitalNumber, IssuingAuthority = issuingAuthority, FirstAccessed = DateTime.Now
                });
            entry.NHSNumber = known.NhsNumber ?? "";
            entry.PatientName = $"{known.FamilyName?.ToUpperInvariant()}, {known.GivenName}";
            entry.DoB = known.DateOfBirth;
            entry.Age = AgeOn(known.DateOfBirth, known.DateOfDeath > DateTime.MinValue ? known.DateOfDeath : DateTime.Today);
            entry.Sex = known.Sex;
            entry.LastAccessed = DateTime.Now;
            return true;
        }

        static int AgeOn(DateTime born, DateTime day) => day.Year - born.Year - (day.DayOfYear < born.DayOfYear ? 1 : 0);
    }
}
