using System;

namespace CalveTix.GALLALIA.EventArguments
{
    /// <summary>
    /// Tells a handler whether the action succeeded, with an optional id (e.g. a scanned number).
    /// </summary>
    public class GeneralEventArgs : EventArgs
    {
        public GeneralEventArgs(bool isSuccessful, string id = null)
        {
            IsSuccessful = isSuccessful;
            Id = id;
        }

        public bool IsSuccessful { get; }

        public string Id { get; }
    }
}
