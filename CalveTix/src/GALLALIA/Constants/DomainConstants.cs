/*
 * Domain key strings. WatchList and HospitalNumber hold the same word in different letter case.
 */
namespace CalveTix.GALLALIA.Constants
{
    static class DomainConstants
    {
        public static readonly string WatchList = "HospitalNumber";
        public static readonly string HospitalNumber = "HOSPITALNUMBER";
        public static readonly string NHSNumber = "NHSnumber";
    }
}
