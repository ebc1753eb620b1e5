using System;
using CalveTix.Models.Tests;

namespace CalveTix.GALLALIA.EventArguments
{
    /// <summary>
    /// Carries the test filters the user applied.
    /// </summary>
    public class TestsFilteredEventArgs : EventArgs
    {
        public TestsFilteredEventArgs(TestFilters testFilters)
        {
            TestFilters = testFilters;
        }

        public TestFilters TestFilters { get; }
    }
}
