/*
 * Reference data keys, and heading and detail texts for the biometric unlock options on each
 * platform.
 */
namespace CalveTix.GALLALIA.Constants
{
    static class ReferenceDataConstants
    {
        public static readonly string ToDoCategory = "ToDoCategory";
        public static readonly string UnsignedActions = "UnsignedActions";
        /// <summary>
        /// Android has a single fingerprint pair. iOS has separate fingerprint and Face ID pairs,
        /// and its fingerprint texts match the Android ones.
        /// </summary>
        public static readonly string AndroidFingerprintFaceHeading = "Fingerprint";
        public static readonly string AndroidFingerprintFaceDetails = "Allow Fingerprint authentication to unlock the application";
        public static readonly string iOSFingerprintHeading = "Fingerprint";
        public static readonly string iOSFingerprintDetails = "Allow Fingerprint authentication to unlock the application";
        public static readonly string iOSFaceHeading = "Face ID";
        public static readonly string iOSFaceDetails = "Allow Face ID authentication to unlock the application";
    }
}
