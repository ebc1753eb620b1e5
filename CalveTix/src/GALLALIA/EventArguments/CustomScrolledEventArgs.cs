using System;

namespace CalveTix.GALLALIA.EventArguments
{
    /// <summary>
    /// A list's scroll position and the height of its view.
    /// </summary>
    public class CustomScrolledEventArgs : EventArgs
    {
        public double ScrollY { get; set; }

        public double ViewHeight { get; set; }
    }
}
