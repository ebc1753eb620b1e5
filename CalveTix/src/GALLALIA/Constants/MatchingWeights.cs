/*
 * Integer weights for patient-matching fields. DOB and address weigh 3; first name, hospital
 * number and gender weigh 2; the rest weigh 1. Address also has a decimal correction factor.
 */
namespace CalveTix.GALLALIA.Constants
{
    public static class MatchingWeights
    {
        public const int FirstNameWeighting = 2;
        public const int LastNameWeighting = 1;
        public const int HospitalNumberWeighting = 2;
        public const int NhsNumberWeighting = 1;
        public const int GenderWeighting = 2;
        public const int DobWeighting = 3;
        public const int AddressWeighting = 3;
        public const decimal AddressCorrectionFactor = 2.5M;
        public const int PostcodeWeighting = 1;        
    }
}
