/*
 * Enums for list types, sorting, tabs and theme. The Description attributes give display text for
 * the patient and result list types.
 */
using System.ComponentModel;

namespace CalveTix.GALLALIA.Enums
{
    public enum PatientListType
    {
        [Description("Ward")]
        Ward,
        [Description("Consultant")]
        Consultant,
        [Description("Specialty")]
        Specialty
    }

    public enum PASEntityType
    {
        Ward,
        Consultant,
        /// <summary>
        /// This is spelt Speciality here but Specialty in PatientListType, so converting between
        /// the two enums by name does not match this member.
        /// </summary>
        Speciality
    }
    public enum RequestResultType
    {
        TestRequest,
        TestResult
    }

    public enum Tab
    {
        Find,
        Patients,
        WatchList,
        Results,
        Profile
    }

    public enum TestListType
    {
        Request,
        Result
    }

    public enum TestSort
    {
        Date,
        Tests,
        Department
    }

    public enum ResultListType
    {
        /// <summary>
        /// Values start at 4, so default(ResultListType), which is zero, is not a defined member.
        /// </summary>
        [Description("Results In My Name")]
        ResultsInMyName = 4,
        [Description("Results Placed By Me")]
        ResultsPlacedByMe = 5

    }

    public enum ThemeState
    {
        Light,
        Dark
    }

}
