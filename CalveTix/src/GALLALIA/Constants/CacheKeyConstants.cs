/*
 * Cache key strings, each starting with an underscore: search type, last searched ward, consultant
 * and specialty, and last watch list user id.
 */
namespace CalveTix.GALLALIA.Constants
{
    public static class CacheKeyConstants
    {
        public static string SearchType { get { return "_SearchType"; } }
        public static string LastSearchedWard { get { return "_LSWard"; } }
        public static string LastSearchedConsultant { get { return "_LSConsultant"; } }
        public static string LastSearchedSpecialty { get { return "_LSSpecialty"; } }
        public static string LastWatchListUserId { get { return "_WatchListUserId"; } }
    }
}
