using System;

namespace CalveTix.GALLALIA.EventArguments
{
    /// <summary>
    /// Raised when a popup closes: whether it was confirmed, and the text a prompt returns.
    /// </summary>
    public class PopupEventArgs : EventArgs
    {
        public PopupEventArgs(bool isSuccessful, string promptTextReturn)
        {
            IsSuccessful = isSuccessful;
            PromptTextReturn = promptTextReturn;
        }

        public bool IsSuccessful { get; }

        public string PromptTextReturn { get; }
    }
}
