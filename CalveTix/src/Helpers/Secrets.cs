/*
 * Holds an internal string constant, which the compiler copies into each place it is used.
 */
namespace CalveTix.Helpers
{
    static class Secrets
    {
        internal const string SampleSecret = "A secret from the Secret JSON file";
    }
}
