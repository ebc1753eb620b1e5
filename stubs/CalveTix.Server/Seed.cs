// Stands in for the CalveTix back-end's database: the seed data read from seed.xml, in the client's own types.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using CalveTix.Droid.AppService;

namespace CalveTix.Server
{
    /// <summary>
    /// Everything the server answers from. seed.xml is this class as XmlSerializer writes it (namespace
    /// http://tempuri.org/ as the service's own types); what the app saves is added to it while the server runs.
    /// </summary>
    public class Seed
    {
        public const string Namespace = "http://tempuri.org/";

        public int PageSize;
        public int ScreenTimeout;
        public int MaximumMultiSelect;
        public int ResponseDelay;
        public string UserAlert;
        public MessageOfTheDay MessageOfTheDay;
        public VersionCheck[] Versions;
        public HealthBoard[] HealthBoards;
        public SeedUser[] Users;
        public SeedPASEntities[] PASEntities;
        public Patient[] Patients;
        public SeedResult[] Results;
        public SeedRequest[] Requests;
        public SeedDocument[] Documents;
        /// <summary>The health boards whose document index cannot be searched: their DAL counts come back as -2, as the service reports it.</summary>
        public int[] DocumentIndexUnavailable;
        public SeedPdf[] Pdfs;
        public ToDoCategory[] ToDoCategories;
        public ToDoItem[] ToDoItems;
        public PatientInformation[] PatientInformation;
        public UserPatientAccessHistory[] AccessHistory;
        public ReferenceData[] ReferenceData;

        public static Seed Load(string path)
        {
            using (var stream = File.OpenRead(path))
                return (Seed)new XmlSerializer(typeof(Seed), Namespace).Deserialize(stream);
        }
    }

    /// <summary>A user who may sign in (by the email the sign-in service gives), the health boards they work in, and their watch list.</summary>
    public class SeedUser
    {
        public User User;
        public int[] IssuingAuthorities;
        public List<string> WatchList;
        public string Team;
        /// <summary>The patients (hospital numbers) referred to the user and awaiting their prioritisation.</summary>
        public List<string> ReferralsAwaitingPrioritisation;
        public bool NoPasAccessRights;
        public UserSetting Settings;
        public NotificationSetting NotificationSettings;
        public NotificationTimeSetting TimeSetting;
    }

    /// <summary>The PAS lists of one health board: its hospitals with their wards, its specialties with their clinicians.</summary>
    public class SeedPASEntities : PASEntities
    {
        public int IssuingAuthority;
    }

    /// <summary>A test result: its report, the patient it belongs to, the clinician (GMC) it is in the name of, who placed it.</summary>
    public class SeedResult
    {
        public long ReportId;
        public string HospitalNumber;
        public string Gmc;
        public string PlacedBy;
        public DateTime Date;
        public EnhancedTestResult Result;
    }

    /// <summary>A request (lab or radiology) placed for a patient.</summary>
    public class SeedRequest
    {
        public string RequestNumber;
        public string HospitalNumber;
        public string Department;
        public string Details;
        public string Requestor;
        public string Location;
        public DateTime Date;
        public ClinicalObservations Lab;
        public WRRSRequest Radiology;
    }

    /// <summary>A document filed against a patient; Dal marks a discharge advice letter awaiting the author's sign-off.</summary>
    public class SeedDocument
    {
        public string HospitalNumber;
        public bool Dal;
        public DocumentDetail Document;
    }

    /// <summary>A PDF served by GetPDFBytes for the link it is named by.</summary>
    public class SeedPdf
    {
        public string Url;
        public byte[] Bytes;
    }
}
