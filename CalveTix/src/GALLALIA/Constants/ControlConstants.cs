/*
 * A multiline entry height held as a string, and a toast duration.
 */
namespace CalveTix.GALLALIA.Constants
{
    public class ControlConstants
    {
        public const string MultilineEntryHeight = "95";
        public const int DefaultToastDuration = 200;
    }
}
