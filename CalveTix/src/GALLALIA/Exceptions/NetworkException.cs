using System;

namespace CalveTix.GALLALIA.Exceptions
{
    /// <summary>
    /// The service could not be reached; handled like a WebException (the screen locks).
    /// </summary>
    public class NetworkException : Exception
    {
        public NetworkException(string message, Exception innerException = null) : base(message, innerException)
        {
        }
    }
}
