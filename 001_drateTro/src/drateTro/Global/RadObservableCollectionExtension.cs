/*
 * Refills a Telerik observable collection from a new sequence, either by clearing it and adding
 * everything, or by merging by key so that existing items stay the same objects.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.Global
{
    public static class RadObservableCollectionExtension
    {
        public static void Replace<T>(
            this RadObservableCollection<T> target,
            IEnumerable<T> source)
        {
            target.Clear();

            if (source != null)
                target.AddRange(source);
        }

        public static void ReplaceKeepSelection<T>(
            this RadObservableCollection<T> target,
            IEnumerable<T> source,
            System.Func<T, int> getKey)
        {
            // New keys are appended at the end, items whose key is missing from source are
            // removed, and the rest stay in place; a null source empties the target.
            var liste = source == null ? new List<T>() : source.ToList();

            foreach (var item in liste)
            {
                if (!target.Any(a => getKey(a) == getKey(item)))
                    target.Add(item);
            }

            foreach (var item in target
                .Where(_ => !liste.Any(item => getKey(item) == getKey(_)))
                .ToList())
            {
                target.Remove(item);
            }
        }

    }
}
