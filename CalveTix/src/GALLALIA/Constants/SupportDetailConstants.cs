/*
 * Support contact strings. Every field except LHB holds a spaced numeric contact number. LHB holds
 * a plain phrase instead, so its value is not a number.
 */
namespace CalveTix.GALLALIA.Constants
{
    static class SupportDetailConstants
    {
        public static readonly string PRIVITRA = "01632 960001";

        public static readonly string EVDEVIA = "01632 960002";

        public static readonly string TALDADOR = "01632 960003";

        public static readonly string LORVAZA = "01632 960004";

        public static readonly string JALVORO = "01632 960005";

        public static readonly string Cyvavo = "01632 960006";

        public static readonly string DRADENO = "01632 960007";

        public static readonly string BRAROREN = "01632 960008";

        public static readonly string LHB = "your local IT help desk";
    }
}
