// Stand-in for Telerik UI for WPF: collection helpers.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Telerik.Windows.Controls
{
    public static class CollectionExtensions
    {
        /// <summary>Removes every item that matches the condition; a RadObservableCollection reports it as one reset.</summary>
        public static void RemoveAll<T>(this ICollection<T> collection, Func<T, bool> condition)
        {
            var matches = collection.Where(condition).ToList();
            if (collection is Telerik.Windows.Data.RadObservableCollection<T> observable)
            {
                observable.RemoveRange(matches);
                return;
            }
            foreach (var item in matches)
                collection.Remove(item);
        }
    }
}
