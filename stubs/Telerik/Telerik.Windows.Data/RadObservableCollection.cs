// Stand-in for Telerik UI for WPF: observable collection with range operations and suspendable notifications.
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;

namespace Telerik.Windows.Data
{
    /// <summary>ObservableCollection that adds and removes ranges with a single reset notification.</summary>
    public partial class RadObservableCollection<T> : ObservableCollection<T>
    {
        private int suspendCount;
        private bool changedWhileSuspended;

        public RadObservableCollection()
        {
        }

        public RadObservableCollection(IEnumerable<T> collection) : base(collection)
        {
        }

        public RadObservableCollection(List<T> list) : base(list)
        {
        }

        public bool NotificationsSuspended => suspendCount > 0;

        public void SuspendNotifications()
        {
            suspendCount++;
        }

        public void ResumeNotifications()
        {
            if (suspendCount == 0)
                return;
            suspendCount--;
            if (suspendCount == 0 && changedWhileSuspended)
            {
                changedWhileSuspended = false;
                Reset();
            }
        }

        /// <summary>Raises one reset notification for the current content.</summary>
        public void Reset()
        {
            OnPropertyChanged(new PropertyChangedEventArgs(nameof(Count)));
            OnPropertyChanged(new PropertyChangedEventArgs("Item[]"));
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }

        public virtual void AddRange(IEnumerable<T> items)
        {
            if (items == null)
                return;
            var list = items.ToList();
            if (list.Count == 0)
                return;
            SuspendNotifications();
            try
            {
                foreach (var item in list)
                    Add(item);
            }
            finally
            {
                ResumeNotifications();
            }
        }

        public virtual void InsertRange(IEnumerable<T> items, int index)
        {
            if (items == null)
                return;
            SuspendNotifications();
            try
            {
                foreach (var item in items.ToList())
                    Insert(index++, item);
            }
            finally
            {
                ResumeNotifications();
            }
        }

        public virtual void RemoveRange(IEnumerable<T> items)
        {
            if (items == null)
                return;
            var list = items.ToList();
            if (list.Count == 0)
                return;
            SuspendNotifications();
            try
            {
                foreach (var item in list)
                    Remove(item);
            }
            finally
            {
                ResumeNotifications();
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (NotificationsSuspended)
            {
                changedWhileSuspended = true;
                return;
            }
            base.OnCollectionChanged(e);
        }

        protected override void OnPropertyChanged(PropertyChangedEventArgs e)
        {
            if (NotificationsSuspended)
            {
                changedWhileSuspended = true;
                return;
            }
            base.OnPropertyChanged(e);
        }
    }

    /// <summary>RadObservableCollection that also reports property changes of its items.</summary>
    public partial class ObservableItemCollection<T> : RadObservableCollection<T>
    {
        public ObservableItemCollection()
        {
        }

        public ObservableItemCollection(IEnumerable<T> collection) : base(collection)
        {
            foreach (var item in this)
                Attach(item);
        }

        /// <summary>Raised when a property of an item in the collection changes.</summary>
        public event System.EventHandler<ItemChangedEventArgs<T>> ItemChanged;

        protected override void InsertItem(int index, T item)
        {
            base.InsertItem(index, item);
            Attach(item);
        }

        protected override void SetItem(int index, T item)
        {
            Detach(this[index]);
            base.SetItem(index, item);
            Attach(item);
        }

        protected override void RemoveItem(int index)
        {
            Detach(this[index]);
            base.RemoveItem(index);
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                Detach(item);
            base.ClearItems();
        }

        private void Attach(T item)
        {
            if (item is INotifyPropertyChanged npc)
                npc.PropertyChanged += Item_PropertyChanged;
        }

        private void Detach(T item)
        {
            if (item is INotifyPropertyChanged npc)
                npc.PropertyChanged -= Item_PropertyChanged;
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ItemChanged?.Invoke(this, new ItemChangedEventArgs<T>((T)sender, e.PropertyName));
        }
    }

    public partial class ItemChangedEventArgs<T> : System.EventArgs
    {
        public ItemChangedEventArgs(T item, string propertyName)
        {
            Item = item;
            PropertyName = propertyName;
        }

        public T Item { get; }

        public string PropertyName { get; }
    }
}
