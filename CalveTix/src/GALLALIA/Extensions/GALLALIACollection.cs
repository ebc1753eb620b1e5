using System.Collections.Generic;
using MvvmHelpers;

namespace CalveTix.GALLALIA.Extensions
{
    /// <summary>
    /// Observable collection whose AddRange raises a single change notification.
    /// </summary>
    public class GALLALIACollection<T> : ObservableRangeCollection<T>
    {
        public GALLALIACollection()
        {
        }

        public GALLALIACollection(IEnumerable<T> collection) : base(collection)
        {
        }
    }
}
