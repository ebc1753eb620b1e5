// Stands in for the CalveTix back-end's operations on patients: searches, lists, watch lists, to-dos, notes, transfers.
using System;
using System.Collections.Generic;
using System.Linq;
using CalveTix.Droid.AppService;

namespace CalveTix.Server
{
    public partial class Operations
    {
        const string NhsDomain = "NHSnumber";

        /// <summary>The patients of the caller's health board known to its PAS (eMPI-only patients have no hospital number).</summary>
        IEnumerable<Patient> PasPatients => seed.Patients.Where(p => p.IssuingAuthority == issuingAuthority && !string.IsNullOrEmpty(p.HospitalNumber));

        Patient FindPatient(string hospitalNumber) => PasPatients.FirstOrDefault(p => p.HospitalNumber == hospitalNumber);

        static AdmissionDetailsStructure Current(Patient patient) => patient.AdmissionDetails?.FirstOrDefault(a => a.AdmissionType == AdmissionDetailsType.Current);

        IEnumerable<Patient> Find(string domain, string patientId) => PasPatients.Where(p =>
            string.Equals(domain, NhsDomain, StringComparison.OrdinalIgnoreCase) ? p.NhsNumber == patientId?.Replace(" ", "") : p.HospitalNumber == patientId);

        /// <summary>The patient as the caller sees it: watch list, new results, to-dos and notes filled in.</summary>
        Patient Shown(Patient patient)
        {
            patient.PatientIsOnWatchList = WatchList(Username).Contains(patient.HospitalNumber);
            patient.Notifications = NotificationsOf(patient.HospitalNumber);
            patient.HasNotifications = patient.Notifications.Length > 0;
            patient.ToDoItems = GetToDoItemsByPatient(patient.HospitalNumber);
            patient.PatientInformationHistory = GetPatientInformationHistoryByPatient(patient.HospitalNumber);
            return patient;
        }

        PatientSimple Simple(Patient patient)
        {
            var admission = Current(patient);
            var toDos = GetToDoItemsByPatient(patient.HospitalNumber).Where(t => !t.IsCompleted).ToList();
            return new PatientSimple
            {
                HospitalNumber = patient.HospitalNumber, IssuingAuthority = patient.IssuingAuthority, NhsNumber = patient.NhsNumber,
                GivenName = patient.GivenName, FamilyName = patient.FamilyName, FullName = $"{patient.FamilyName?.ToUpperInvariant()}, {patient.GivenName}",
                DateOfBirth = patient.DateOfBirth, DateOfDeath = patient.DateOfDeath, Sex = patient.Sex,
                Ward = admission?.InPatientLocation?.Ward?.Rubric, WardCode = admission?.InPatientLocation?.Ward?.TypeId,
                AdmittedClinician = admission?.Consultant, AdmittedSpecialty = admission?.Specialty,
                PatientIsOnWatchList = patient.PatientIsOnWatchList, HasNotifications = patient.HasNotifications,
                HasTestResults = seed.Results.Any(r => r.HospitalNumber == patient.HospitalNumber),
                HasToDos = toDos.Count > 0, ToDoIsCritical = toDos.Any(t => t.Due < DateTime.Now), ToDoIsUrgent = toDos.Any(t => t.Due < DateTime.Now.AddHours(1)) && !toDos.Any(t => t.Due < DateTime.Now)
            };
        }

        PagedPatientList Page(IEnumerable<Patient> patients, int page, bool simple)
        {
            var all = patients.OrderBy(p => p.FamilyName).ThenBy(p => p.GivenName).ToList();
            var size = Math.Max(seed.PageSize, 1);
            var shown = all.Skip(page * size).Take(size).Select(Shown).ToArray();
            return new PagedPatientList
            {
                Patients = simple ? new Patient[0] : shown,
                PatientsSimple = simple ? shown.Select(Simple).ToArray() : new PatientSimple[0],
                TotalCount = all.Count,
                MoreAvailable = (page + 1) * size < all.Count
            };
        }

        PagedPatientList Admitted(Func<AdmissionDetailsStructure, string> code, string[] codes, int page, bool simple) =>
            Page(PasPatients.Where(p => Current(p) is AdmissionDetailsStructure a && codes.Contains(code(a))), page, simple);

        static string WardOf(AdmissionDetailsStructure a) => a.InPatientLocation?.Ward?.TypeId;

        public Patient GetPatient(string domain, string patientId) => Find(domain, patientId).Select(Shown).FirstOrDefault();

        public Patient[] SearchForPatient(string domain, string patientId) => Find(domain, patientId).Select(Shown).ToArray();

        public PatientSimple[] SearchForPatientSimple(string domain, string patientId) => SearchForPatient(domain, patientId).Select(Simple).ToArray();

        /// <summary>The eMPI holds every patient of every health board, with or without a hospital number.</summary>
        public Patient[] SearchEMPIByNHSNumber(string nhsNumber) => seed.Patients.Where(p => p.NhsNumber == nhsNumber?.Replace(" ", "")).ToArray();

        public Patient[] SearchEMPIBySearchCriteria(EMPISearchCriteria searchCriteria) => seed.Patients.Where(p =>
            string.Equals(p.FamilyName, searchCriteria.FamilyName?.Trim(), StringComparison.OrdinalIgnoreCase)
            && (string.IsNullOrWhiteSpace(searchCriteria.GivenName) || p.GivenName.StartsWith(searchCriteria.GivenName.Trim(), StringComparison.OrdinalIgnoreCase))
            && p.DateOfBirth.Date == searchCriteria.DateOfBirth.Date).ToArray();

        public PagedPatientList GetPatientsByWard(string wardCode, int page) => Admitted(WardOf, new[] { wardCode }, page, false);

        public PagedPatientList GetPatientsByWardSimple(string wardCode, int page) => Admitted(WardOf, new[] { wardCode }, page, true);

        public PagedPatientList GetPatientsByWardMultiple(string[] wardCodes, int page) => Admitted(WardOf, wardCodes, page, false);

        public PagedPatientList GetPatientsByWardMultipleSimple(string[] wardCodes, int page) => Admitted(WardOf, wardCodes, page, true);

        public PagedPatientList GetPatientsByClinician(string clinicianCode, int page) => Admitted(a => a.ConsultantCode, new[] { clinicianCode }, page, false);

        public PagedPatientList GetPatientsByClinicianSimple(string clinicianCode, int page) => Admitted(a => a.ConsultantCode, new[] { clinicianCode }, page, true);

        public PagedPatientList GetPatientsByClinicianMultiple(string[] clinicianCode, int page) => Admitted(a => a.ConsultantCode, clinicianCode, page, false);

        public PagedPatientList GetPatientsByClinicianMultipleSimple(string[] clinicianCode, int page) => Admitted(a => a.ConsultantCode, clinicianCode, page, true);

        public PagedPatientList GetPatientsBySpecialty(string specialtyCode, int page) => Admitted(a => a.SpecialtyCode, new[] { specialtyCode }, page, false);

        public PagedPatientList GetPatientsBySpecialtySimple(string specialtyCode, int page) => Admitted(a => a.SpecialtyCode, new[] { specialtyCode }, page, true);

        public PagedPatientList GetPatientsBySpecialtyMultiple(string[] specialtyCode, int page) => Admitted(a => a.SpecialtyCode, specialtyCode, page, false);

        public PagedPatientList GetPatientsBySpecialtyMultipleSimple(string[] specialtyCode, int page) => Admitted(a => a.SpecialtyCode, specialtyCode, page, true);

        /// <summary>The PAS lists of the caller's health board.</summary>
        PASEntities BoardEntities => seed.PASEntities.Where(e => e.IssuingAuthority == issuingAuthority)
            .Select(e => new PASEntities { Hospitals = e.Hospitals, Specialties = e.Specialties }).FirstOrDefault() ?? new PASEntities { Hospitals = new Hospital[0], Specialties = new Specialty[0] };

        public PASEntities GetPASEntities() => BoardEntities;

        public PASEntities GetPASEntitiesFresh() => BoardEntities;

        public AdmissionDetailsStructure[] GetPatientAdmissionDetails(string hospitalNumber) => FindPatient(hospitalNumber)?.AdmissionDetails;

        /// <summary>Moves the patient's current admission to the hospital, ward, consultant and specialty of the ADT message.</summary>
        public bool TransferPatient(Patient patient, AdtModel adtModel)
        {
            var admission = FindPatient(patient?.HospitalNumber) is Patient known ? Current(known) : null;
            var hospital = BoardEntities.Hospitals.FirstOrDefault(h => h.Code == adtModel?.HospitalCode);
            var ward = hospital?.Wards.FirstOrDefault(w => w.Code == adtModel.WardCode);
            var specialty = BoardEntities.Specialties.FirstOrDefault(s => s.Code == adtModel?.SpecialityCode);
            var clinician = specialty?.Clinicians.FirstOrDefault(c => c.Code == adtModel.ClinicianCode);
            if (admission == null || ward == null || clinician == null)
                return false;
            // PAS answers as WPAS does: a user without PAS rights, or a transfer dated before the spell's last one.
            if (User.NoPasAccessRights)
                throw new Fault("Server", "Not A Valid User - No Access Rights");
            var transferDate = DateTime.ParseExact(adtModel.TransferDate, "yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture);
            if (admission.LastTransferDateSpecified && transferDate < admission.LastTransferDate)
                throw new Fault("Server", "WPAS error 9559: a transfer is recorded after this date and time");
            admission.InPatientLocation = new InPatientLocationStructure
            {
                Hospital = new TypeStructure { TypeId = hospital.Code, Rubric = hospital.Description },
                Ward = new TypeStructure { TypeId = ward.Code, Rubric = ward.Description }
            };
            admission.SpecialtyCode = specialty.Code;
            admission.Specialty = specialty.Description;
            admission.ConsultantCode = clinician.Code;
            admission.Consultant = clinician.Description;
            admission.LastTransferDate = transferDate;
            admission.LastTransferDateSpecified = true;
            return true;
        }

        public DocumentDetail[] GetDocumentDetailsByPatient(string patientId, string domain) => seed.Documents
            .Where(d => d.HospitalNumber == patientId && FindPatient(patientId) != null).Select(d => d.Document).OrderByDescending(d => d.DocumentDateTime).ToArray();

        List<string> WatchList(string username)
        {
            var user = seed.Users.FirstOrDefault(u => u.User.Username == username);
            if (user != null && user.WatchList == null)
                user.WatchList = new List<string>();
            return user?.WatchList ?? new List<string>();
        }

        IEnumerable<Patient> Watched(string username) => PasPatients.Where(p => WatchList(username).Contains(p.HospitalNumber));

        public int GetWatchListCount() => Watched(Username).Count();

        public int GetWatchListTestResultCount() => Watched(Username).Sum(p => NotificationsOf(p.HospitalNumber).Length);

        public int GetWatchListOverDueToDoCount() => Watched(Username).Sum(p => GetToDoItemsByPatient(p.HospitalNumber).Count(t => !t.IsCompleted && t.Due < DateTime.Now));

        public PagedPatientList GetWatchListPatients(int page) => Page(Watched(Username), page, false);

        public PagedPatientList GetWatchListPatientsByUsedId(int page, string userId) => Page(Watched(userId), page, false);

        public PagedPatientList GetWatchListPatientsByUsedIdSimple(int page, string userId) => Page(Watched(userId), page, true);

        public bool AddPatientToWatchList(Patient patient)
        {
            if (FindPatient(patient?.HospitalNumber) == null)
                return false;
            if (!WatchList(Username).Contains(patient.HospitalNumber))
                WatchList(Username).Add(patient.HospitalNumber);
            return true;
        }

        public bool RemovePatientFromWatchList(string domain, string patientId) => Find(domain, patientId).Count(p => WatchList(Username).Remove(p.HospitalNumber)) > 0;

        public bool UpdatePatientOnWatchList(Patient patient) => WatchList(Username).Contains(patient?.HospitalNumber);

        public bool IsPatientOnWatchList(string domain, string patientId) => Find(domain, patientId).Any(p => WatchList(Username).Contains(p.HospitalNumber));

        public ToDoItem[] GetToDoItemsByPatient(string patientId) => (seed.ToDoItems ?? new ToDoItem[0])
            .Where(t => t.PatientID == patientId && t.IssuingAuthority == issuingAuthority).OrderBy(t => t.Due).ToArray();

        /// <summary>Adds a to-do (ID 0, no MasterID) or replaces the one with its ID or MasterID, stamping who added, edited or completed it.</summary>
        public ToDoItem SaveToDoItem(ToDoItem toDoItem)
        {
            var items = (seed.ToDoItems ?? new ToDoItem[0]).ToList();
            // The app names the item it edits by its MasterID.
            var old = items.FirstOrDefault(t => (t.ID == toDoItem.ID && toDoItem.ID != 0) || (t.MasterID == toDoItem.MasterID && toDoItem.MasterID != Guid.Empty));
            toDoItem.IssuingAuthority = issuingAuthority;
            toDoItem.CategoryText = seed.ToDoCategories.FirstOrDefault(c => c.Id == toDoItem.CategoryID)?.Name ?? toDoItem.CategoryText;
            if (old == null)
            {
                toDoItem.ID = items.Select(t => t.ID).DefaultIfEmpty().Max() + 1;
                toDoItem.MasterID = Guid.NewGuid();
                toDoItem.DateAdded = DateTime.Now;
                toDoItem.AddedBy = Username;
                toDoItem.AddedByDisplayName = User.User.FullName;
            }
            else
            {
                items.Remove(old);
                toDoItem.ID = old.ID;
                toDoItem.MasterID = old.MasterID;
                toDoItem.DateAdded = old.DateAdded;
                toDoItem.AddedBy = old.AddedBy;
                toDoItem.AddedByDisplayName = old.AddedByDisplayName;
                toDoItem.Edited = DateTime.Now;
                toDoItem.EditedBy = Username;
                toDoItem.EditedByDisplayName = User.User.FullName;
            }
            if (toDoItem.IsCompleted && string.IsNullOrEmpty(toDoItem.CompletedByUsername))
            {
                toDoItem.CompletedByUsername = Username;
                toDoItem.CompletedByUserDisplayName = User.User.FullName;
            }
            items.Add(toDoItem);
            seed.ToDoItems = items.ToArray();
            return toDoItem;
        }

        public bool AddPatientInformation(string patientId, string text)
        {
            if (FindPatient(patientId) == null || string.IsNullOrWhiteSpace(text))
                return false;
            var notes = (seed.PatientInformation ?? new PatientInformation[0]).ToList();
            notes.Add(new PatientInformation
            {
                ID = notes.Count + 1, PatientID = patientId, Text = text, AddedDate = DateTime.Now,
                Author = Username, AuthorDisplayName = User.User.FullName, IssuingAuthority = issuingAuthority
            });
            seed.PatientInformation = notes.ToArray();
            return true;
        }

        public PatientInformation[] GetPatientInformationHistoryByPatient(string patientId) => (seed.PatientInformation ?? new PatientInformation[0])
            .Where(n => n.PatientID == patientId && n.IssuingAuthority == issuingAuthority).OrderByDescending(n => n.AddedDate).ToArray();
    }
}
