/*
 * Holds the state and commands of the generic selection dialog: a search term, the list filtered
 * from it, the selected item and the title. Typing in the search box changes SearchTerm, which
 * after a 25 ms pause rebuilds FilteredItems. The arrow keys move SelectedItem through that
 * filtered list, and Return, row activation or the select command close the window with
 * DialogResult set to true.
 */
using privoRo.Global;
using ReactiveUI;
using ReactiveUI.Binding;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows;
using System.Windows.Input;

namespace drateTro.UserControls
{
    public class DlgGenericAuswahlViewModel<T> : ReactiveObject where T : DataComboboxAuswahl<int>
    {
        #region members
        private List<T> _allItems;
        private T _selectedItem = null;
        private string _searchTerm = string.Empty;
        private List<T> _filteredItems;
        private string _dialogTitle;
        private bool _isShowAusgeschiedeneMitarbeiter;
        #endregion members

        #region CTOR
        public DlgGenericAuswahlViewModel(string title, List<T> list)
        {
            // The list is kept by reference and not copied; a blank search term binds this same
            // instance to FilteredItems, while a real term yields a new list from FindAll.
            _allItems = list;

            CommandCancel = ReactiveCommand.Create(() =>
            {
                // Clearing the selection first makes DlgGenericAuswahl.SelectedItem return null
                // after a cancel.
                SelectedItem = null;
                CloseDialog(false);
            });

            // CommandSelect can execute only while an item is selected.
            IObservable<bool> dialogResultObservable = this.WhenAnyValueUnsafe(@_ => @_.SelectedItem).Select(a => a != null);
            CommandSelect = ReactiveCommand.Create(() =>
            {                
                 CloseDialog(true);
            }, dialogResultObservable);

            CommandRowActivated = ReactiveCommand.Create(() =>
            {
                     CloseDialog(true);                
            });

            CommandInputLoaded = ReactiveCommand.Create<object>(a =>
            {
                // Focuses the text box that raised the passed routed event, so typing starts
                // filtering at once.
                if (a is RoutedEventArgs rea)
                    if (rea.Source is System.Windows.Controls.TextBox textBox)
                    {
                        textBox.Focus();
                    }
            });

            CommandPreviewKeyDown = ReactiveCommand.Create<KeyEventArgs>(args =>
            {
                if (args.Key == Key.Return && SelectedItem != null)
                {                    
                    CloseDialog(true);
                }
            });

            CommandInputPreviewKeyDown = ReactiveCommand.Create<KeyEventArgs>(args =>
            {
                switch (args.Key)
                {
                    case Key.Up:
                        // With no selection, IndexOf yields -1 and the selection stays unchanged;
                        // at index 0 it also stays, so Up never wraps around.
                        int currentIndex = FilteredItems.IndexOf(SelectedItem);
                        if (currentIndex > 0)
                        {
                            SelectedItem = FilteredItems[currentIndex - 1];
                        }
                        // Marking the key as handled stops its further routing, so the text box
                        // does not process it.
                        args.Handled = true;
                        break;
                    case Key.Down:
                        if (SelectedItem is null)
                        {
                            SelectedItem = FilteredItems.FirstOrDefault();
                        }
                        else
                        {
                            int currentIndexd = FilteredItems.IndexOf(SelectedItem);
                            // Down moves only when a next item exists. For example, with three
                            // items and index 1 it selects index 2, but at index 2 (the last item)
                            // it stays. A selection that is no longer in the filtered list (index
                            // -1) also stays.
                            if (FilteredItems.Count > 1 && currentIndexd >= 0 && currentIndexd < FilteredItems.Count - 1)
                            {
                                SelectedItem = FilteredItems[currentIndexd + 1];
                            }
                        }
                        args.Handled = true;
                        break;
                    case Key.Return:
                        if (SelectedItem is not null)
                        {
                            CloseDialog(true);                                                       
                        }
                        break;
                }
            });

            // Throttle waits until the term has not changed for 25 ms, so quick typing runs the
            // filter once. The match is a case-insensitive substring test: "mai" keeps an item
            // whose Bezeichnung is "Maier", and a whitespace-only term shows the full list.
            this.WhenAnyValueUnsafe(x => x.SearchTerm)
                .Throttle(TimeSpan.FromMilliseconds(25))
                .Select(term =>
                {
                    if (!string.IsNullOrWhiteSpace(term))
                    {
                        return _allItems.FindAll(item => item.Bezeichnung.IndexOf(term, StringComparison.OrdinalIgnoreCase) > -1);
                    }

                    return _allItems;                    
                })
                .BindToUnsafe(this, x => x.FilteredItems);

            DialogTitle = title;
        }
        #endregion CTOR

        #region private methods
        private void CloseDialog(bool dialogResult)
        {
            // ParentPage must already be assigned here; DlgGenericAuswahl sets it right after
            // constructing this view model.
            ParentPage.DialogResult = dialogResult;
            ParentPage.Close();
        }
        #endregion

        #region properties
        public ReactiveCommand<RxVoid, RxVoid> CommandCancel { get; }

        public ReactiveCommand<RxVoid, RxVoid> CommandSelect { get; }

        public ReactiveCommand<RxVoid, RxVoid> CommandRowActivated { get; }
        public ReactiveCommand<KeyEventArgs, RxVoid> CommandPreviewKeyDown { get; }               
        public ReactiveCommand<KeyEventArgs, RxVoid> CommandInputPreviewKeyDown { get; }
        public ReactiveCommand<object, RxVoid> CommandInputLoaded { get; }

        public T SelectedItem
        {
            get
            {
                return _selectedItem;
            }
            set
            {
                // RaiseAndSetIfChanged notifies only on a real change, and that notification
                // drives the CanExecute of CommandSelect.
                this.RaiseAndSetIfChanged(ref _selectedItem, value);
            }
        }

        public string SearchTerm
        {
            get
            {
                return _searchTerm;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref _searchTerm, value);
            }
        }
        
        public List<T> FilteredItems
        {
            get
            {
                return _filteredItems;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref _filteredItems, value);
            }
        }
        
        public string DialogTitle
        {
            get
            {
                return _dialogTitle;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref _dialogTitle, value);
            }
        }

        public DlgGenericAuswahl<T> ParentPage { get; set; }
        #endregion properties
    }
}
