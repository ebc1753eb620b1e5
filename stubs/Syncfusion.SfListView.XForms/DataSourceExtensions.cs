// Stands in for Syncfusion.DataSource's enumerable extensions.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Syncfusion.DataSource.Extensions
{
    public static class EnumerableExtensions
    {
        public static List<T> ToList<T>(this IEnumerable source) => source.Cast<T>().ToList();
    }
}
