// Stand-in for Telerik UI for WPF: the item view of a data control, over the WPF collection view it shows.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Controls;

namespace Telerik.Windows.Data
{
    /// <summary>The items as the control shows them (filtered, sorted, grouped), with currency; Add, Insert, Remove and Clear change the source collection.</summary>
    public partial class DataItemCollection : ICollectionView, IList
    {
        private readonly ItemCollection inner;

        public DataItemCollection(ItemCollection inner)
        {
            this.inner = inner ?? throw new ArgumentNullException(nameof(inner));
        }

        public int Count => inner.Count;

        public object this[int index]
        {
            get => inner[index];
            set => throw new NotSupportedException();
        }

        public int IndexOf(object value) => inner.IndexOf(value);

        public bool Contains(object item) => inner.Contains(item);

        public CultureInfo Culture { get => inner.Culture; set => inner.Culture = value; }

        public IEnumerable SourceCollection => inner.SourceCollection;

        public Predicate<object> Filter { get => inner.Filter; set => inner.Filter = value; }

        public bool CanFilter => inner.CanFilter;

        public SortDescriptionCollection SortDescriptions => inner.SortDescriptions;

        public bool CanSort => inner.CanSort;

        public bool CanGroup => inner.CanGroup;

        public System.Collections.ObjectModel.ObservableCollection<GroupDescription> GroupDescriptions => inner.GroupDescriptions;

        public System.Collections.ObjectModel.ReadOnlyObservableCollection<object> Groups => inner.Groups;

        public bool IsEmpty => inner.IsEmpty;

        public object CurrentItem => inner.CurrentItem;

        public int CurrentPosition => inner.CurrentPosition;

        public bool IsCurrentAfterLast => inner.IsCurrentAfterLast;

        public bool IsCurrentBeforeFirst => inner.IsCurrentBeforeFirst;

        public event NotifyCollectionChangedEventHandler CollectionChanged
        {
            add => ((INotifyCollectionChanged)inner).CollectionChanged += value;
            remove => ((INotifyCollectionChanged)inner).CollectionChanged -= value;
        }

        public event CurrentChangingEventHandler CurrentChanging
        {
            add => inner.CurrentChanging += value;
            remove => inner.CurrentChanging -= value;
        }

        public event EventHandler CurrentChanged
        {
            add => inner.CurrentChanged += value;
            remove => inner.CurrentChanged -= value;
        }

        public IDisposable DeferRefresh() => inner.DeferRefresh();

        public void Refresh() => inner.Refresh();

        public bool MoveCurrentTo(object item) => inner.MoveCurrentTo(item);

        public bool MoveCurrentToFirst() => inner.MoveCurrentToFirst();

        public bool MoveCurrentToLast() => inner.MoveCurrentToLast();

        public bool MoveCurrentToNext() => inner.MoveCurrentToNext();

        public bool MoveCurrentToPrevious() => inner.MoveCurrentToPrevious();

        public bool MoveCurrentToPosition(int position) => inner.MoveCurrentToPosition(position);

        public IEnumerator GetEnumerator() => ((IEnumerable)inner).GetEnumerator();

        /// <summary>The collection the items come from: ItemsSource, or the control's own items when no ItemsSource is set.</summary>
        private IList Source => inner.SourceCollection as IList ?? throw new NotSupportedException();

        public bool IsReadOnly => (inner.SourceCollection as IList)?.IsReadOnly ?? true;

        public bool IsFixedSize => (inner.SourceCollection as IList)?.IsFixedSize ?? true;

        public object SyncRoot => this;

        public bool IsSynchronized => false;

        public int Add(object value) => Source.Add(value);

        public void Clear() => Source.Clear();

        public void Insert(int index, object value) => Source.Insert(index, value);

        public void Remove(object value) => Source.Remove(value);

        public void RemoveAt(int index) => Source.Remove(inner[index]);

        public void CopyTo(Array array, int index) => ((ICollection)inner).CopyTo(array, index);
    }
}
