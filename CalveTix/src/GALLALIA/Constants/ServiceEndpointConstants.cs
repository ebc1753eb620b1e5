namespace CalveTix.GALLALIA.Constants
{
    public class ServiceEndpointConstants
	{
		public const string ClientID = "<client-id>";
		public const string Authority = "https://login.microsoftonline.com/common";
		public const string ReturnUri = "http://authtest.example";
		public const string CalveTixService = "https://calvetix.example/Service";
		public const string AzureADResource = "https://calvetix.example/";
		/// <summary>
		/// FullURL is not built from CalveTixService, so update both when the host changes.
		/// </summary>
		public static string FullURL = System.Environment.GetEnvironmentVariable("CALVETIX_SERVICE_URL") ?? "https://calvetix.example/Service/MobileServices_2_2.asmx";
	}
}
