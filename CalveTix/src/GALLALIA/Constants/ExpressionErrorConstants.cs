/*
 * User-facing error texts, most of them in pairs: a message body and a short title ending in
 * Header or Heading. The groups cover PAS transfer permissions, login, general, connection,
 * loading, timeout, session, authorisation, Active Directory, camera and scanner, document
 * retrieval, organisation access, updates, and PDF orientation. The fields are plain static
 * strings that callers read directly.
 */
namespace CalveTix.GALLALIA.Constants
{
	public static class ExpressionErrorConstants
	{
		/// <summary>
		/// The permission message is followed by a separate header and body pair for the same
		/// transfer failure.
		/// </summary>
		public static string PasPatientTransferPermErrorMessage = "You do not have the required permissions to Transfer a patient on PAS";
		public static string PasErrorTransferHeader = "Patient is not Transferred";
		public static string PasErrorTransferBody = "Permissions required in WPAS";

        /// <summary>
        /// The message and its header hold identical text.
        /// </summary>
        public static string LoginErrorUnauthorisedUser = "Unauthorised User";
        public static string LoginErrorUnauthorisedUserHeader = "Unauthorised User";
        public static string GeneralError = "There was an unknown error. Please contact your local administrator.";

        public static string GeneralErrorHeading = "Unknown Error";

        public static string ConnectionError = "Unable to connect to the App service. Please check your internet connection and try again later.";
        public static string ConnectionErrorHeader = "Connection Error";

        public static string ErrorLoadFailed =  "Loading failed, please contact your local administrator";
		public static string ErrorLoadHeading = "Load Failed";

		public static string TimeoutError = "The operation timed out. Please try again or contact your local administrator";
		public static string TimeoutErrorHeading = "Timeout Error";

		public static string SessionEndedError = "User session expired.";
		public static string SessionEndedErrorHeading = "Session Expired";

		public static string AuthorisationError = "User Authorisation invalid";
		public static string AuthorisationErrorHeading = "Authorisation Error";

		/// <summary>
		/// These interpolated strings have no placeholders, so each holds its literal text
		/// unchanged.
		/// </summary>
		public static string ActiveDirectoryError = $"Unable to refresh AD";
		public static string ActiveDirectoryErrorHeading = $"Active Directory Error";

		public static string GeneralKnownError = $"Please contact your local administrator.";
		
		public static string TooManyItemsSelected = $"Please unselect another item before selecting this one";

        public static string ToDoCompleteDateBeforeToday = $"Due Date and Time should be in the future";

		/// <summary>
		/// The camera and scanner texts are separate strings with no naming pair between them.
		/// </summary>
		public static string CameraAvailableError = "The camera is not available";

		public static string CameraPermissionsSet = $"GALDAVO Mobile does not have permissions to access the camera";

		public static string ScanErrorHeader = $"Unable to access Barcode Scanner";

		public static string CannotGetSOLRDocuments = $"Unable to Retrieve Document Information.";

		public static string InvalidHealthBoard = "You no long have access to to your last organisation";

		public static string InvalidHealthBoardHeader = "Invalid Organisation";

        public static string NewVersionAvailableBody = "New Version available, please update!";

        public static string RotateToViewPDFMessageBody = "Please turn the device to Landscape to view the PDF!";
    }
}
