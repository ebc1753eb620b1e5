/*
 * Storage key names, each equal to its field name: PIN, Azure token, authorisation header, and the
 * two notification settings.
 */
namespace CalveTix.GALLALIA.Constants
{
	public static class SecureStorageConstants
	{
		public static readonly string PIN = "PIN";
		public static readonly string AzureToken = "AzureToken";
        public static readonly string AuthorisationHeader = "AuthorisationHeader";
        public static readonly string DisableNotifications = "DisableNotifications";
        public static readonly string NotificationToken = "NotificationToken";
    }
}
