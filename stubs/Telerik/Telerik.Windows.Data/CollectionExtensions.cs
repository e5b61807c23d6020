// Stand-in for Telerik UI for WPF: collection helpers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Controls
{
    public static class CollectionExtensions
    {
        /// <summary>Removes every item that matches the condition.</summary>
        public static void RemoveAll<T>(this ICollection<T> collection, Func<T, bool> condition)
        {
            foreach (var item in collection.Where(condition).ToList())
                collection.Remove(item);
        }
    }
}
