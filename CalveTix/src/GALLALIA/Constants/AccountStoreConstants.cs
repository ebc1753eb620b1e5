/*
 * Service name and username strings for an account store entry.
 */
namespace CalveTix.GALLALIA.Constants
{
	public static class AccountStoreConstants
    {
		public static readonly string ServiceName = "GALDAVODatabase";
		public static readonly string Username = "GALDAVO";
	}
}
