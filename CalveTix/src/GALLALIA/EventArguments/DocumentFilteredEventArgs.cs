using System;
using CalveTix.Models.Tests;

namespace CalveTix.GALLALIA.EventArguments
{
    /// <summary>
    /// Carries the document filters the user applied.
    /// </summary>
    public class DocumentFilteredEventArgs : EventArgs
    {
        public DocumentFilteredEventArgs(DocumentFilters documentFilters)
        {
            DocumentFilters = documentFilters;
        }

        public DocumentFilters DocumentFilters { get; }
    }
}
