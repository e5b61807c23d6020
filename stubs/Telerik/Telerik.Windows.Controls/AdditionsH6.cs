// Part of the Telerik stand-in (RadComboBox multi-selection), written from the callers.
using System.Collections;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows.Controls;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public partial class RadComboBox
    {
        private ObservableCollection<object> _selectedItems;
        private bool _syncingSelection;

        /// <summary>
        /// The selected items. With AllowMultipleSelection a click on an item adds it or takes it out
        /// and the drop-down stays open; otherwise it holds the one selected item. The box shows the
        /// first selected item; each change raises SelectionChanged.
        /// </summary>
        public IList SelectedItems
        {
            get
            {
                if (_selectedItems == null)
                {
                    _selectedItems = new ObservableCollection<object>();
                    if (SelectedItem != null)
                        _selectedItems.Add(SelectedItem);
                    _selectedItems.CollectionChanged += SelectedItems_CollectionChanged;
                }
                return _selectedItems;
            }
        }

        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_syncingSelection)
                return;
            _syncingSelection = true;
            try
            {
                var first = _selectedItems.Count > 0 ? _selectedItems[0] : null;
                if (!Equals(SelectedItem, first))
                    SelectedItem = first;
                else
                    RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, e.OldItems ?? new object[0], e.NewItems ?? new object[0]));
            }
            finally
            {
                _syncingSelection = false;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (!_syncingSelection && _selectedItems != null)
            {
                _syncingSelection = true;
                try
                {
                    if (!AllowMultipleSelection)
                        _selectedItems.Clear();
                    foreach (var item in e.AddedItems)
                        if (!_selectedItems.Contains(item))
                            _selectedItems.Add(item);
                }
                finally
                {
                    _syncingSelection = false;
                }
            }
            base.OnSelectionChanged(e);
        }

        internal void ToggleSelected(object item)
        {
            if (SelectedItems.Contains(item))
                SelectedItems.Remove(item);
            else
                SelectedItems.Add(item);
        }
    }

    public partial class RadComboBoxItem
    {
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (ItemsControl.ItemsControlFromItemContainer(this) is RadComboBox box && box.AllowMultipleSelection)
            {
                box.ToggleSelected(box.ItemContainerGenerator.ItemFromContainer(this));
                e.Handled = true;
                return;
            }
            base.OnMouseLeftButtonUp(e);
        }
    }
}
