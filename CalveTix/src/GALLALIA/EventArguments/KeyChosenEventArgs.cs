using System;

namespace CalveTix.GALLALIA.EventArguments
{
    /// <summary>
    /// Raised when a keyed item (e.g. a health board's issuing authority) is chosen.
    /// </summary>
    public class KeyChosenEventArgs : EventArgs
    {
        public KeyChosenEventArgs(bool isKeyChanged, int keySelected, string descriptionSelected)
        {
            IsKeyChanged = isKeyChanged;
            KeySelected = keySelected;
            DescriptionSelected = descriptionSelected;
        }

        public bool IsKeyChanged { get; }

        public int KeySelected { get; }

        public string DescriptionSelected { get; }
    }
}
