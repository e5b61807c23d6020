// Stand-in for Telerik UI for WPF: routed event args, selection args and visual-tree helpers.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Telerik.Windows
{
    public delegate void RadRoutedEventHandler(object sender, RadRoutedEventArgs e);

    public partial class RadRoutedEventArgs : RoutedEventArgs
    {
        public RadRoutedEventArgs()
        {
        }

        public RadRoutedEventArgs(RoutedEvent routedEvent) : base(routedEvent)
        {
        }

        public RadRoutedEventArgs(RoutedEvent routedEvent, object source) : base(routedEvent, source)
        {
        }
    }
}

namespace Telerik.Windows.Controls
{
    public delegate void SelectionChangeEventHandler(object sender, SelectionChangeEventArgs e);

    /// <summary>
    /// Items added to and removed from a selection. Derives from the WPF selection args, so handlers that
    /// take SelectionChangedEventArgs or RoutedEventArgs bind to the grid's SelectionChanged as well.
    /// </summary>
    public partial class SelectionChangeEventArgs : System.Windows.Controls.SelectionChangedEventArgs
    {
        /// <summary>
        /// In Telerik UI for WPF this type derives from RadRoutedEventArgs; here it derives from
        /// SelectionChangedEventArgs, and this constructor gives it the routed event
        /// Selector.SelectionChangedEvent, with null lists turned into empty ones.
        /// </summary>
        public SelectionChangeEventArgs(IList<object> removedItems, IList<object> addedItems)
            : base(System.Windows.Controls.Primitives.Selector.SelectionChangedEvent, (removedItems ?? new List<object>()).ToList(), (addedItems ?? new List<object>()).ToList())
        {
            RemovedItems = removedItems ?? new List<object>();
            AddedItems = addedItems ?? new List<object>();
        }

        public SelectionChangeEventArgs(RoutedEvent routedEvent, IList removedItems, IList addedItems)
            : base(routedEvent, removedItems ?? new object[0], addedItems ?? new object[0])
        {
            RemovedItems = (removedItems ?? new object[0]).Cast<object>().ToList();
            AddedItems = (addedItems ?? new object[0]).Cast<object>().ToList();
        }

        public new IList<object> AddedItems { get; }

        public new IList<object> RemovedItems { get; }
    }

    public delegate void RadSelectionChangedEventHandler(object sender, RadSelectionChangedEventArgs e);

    public partial class RadSelectionChangedEventArgs : System.Windows.Controls.SelectionChangedEventArgs
    {
        public RadSelectionChangedEventArgs(RoutedEvent routedEvent, IList removedItems, IList addedItems)
            : base(routedEvent, removedItems ?? new object[0], addedItems ?? new object[0])
        {
        }
    }

    /// <summary>Walks the visual tree up and down.</summary>
    public static class ParentOfTypeExtensions
    {
        public static T ParentOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            if (element == null)
                return null;
            DependencyObject parent = GetParent(element);
            while (parent != null)
            {
                if (parent is T match)
                    return match;
                parent = GetParent(parent);
            }
            return null;
        }

        public static T GetVisualParent<T>(this DependencyObject element) where T : DependencyObject => ParentOfType<T>(element);

        internal static DependencyObject GetParent(DependencyObject element)
        {
            if (element is Visual || element is System.Windows.Media.Media3D.Visual3D)
            {
                var parent = VisualTreeHelper.GetParent(element);
                if (parent != null)
                    return parent;
            }
            if (element is FrameworkElement fe)
                return fe.Parent ?? fe.TemplatedParent;
            if (element is FrameworkContentElement fce)
                return fce.Parent;
            return LogicalTreeHelper.GetParent(element);
        }
    }

    public static class ChildrenOfTypeExtensions
    {
        public static IEnumerable<T> ChildrenOfType<T>(this DependencyObject element) where T : DependencyObject
        {
            if (element == null)
                yield break;
            var queue = new Queue<DependencyObject>();
            queue.Enqueue(element);
            while (queue.Count > 0)
            {
                var current = queue.Dequeue();
                int count = current is Visual || current is System.Windows.Media.Media3D.Visual3D ? VisualTreeHelper.GetChildrenCount(current) : 0;
                for (int i = 0; i < count; i++)
                {
                    var child = VisualTreeHelper.GetChild(current, i);
                    if (child is T match)
                        yield return match;
                    queue.Enqueue(child);
                }
            }
        }

        public static T FindChildByType<T>(this DependencyObject element) where T : DependencyObject => ChildrenOfType<T>(element).FirstOrDefault();
    }
}
