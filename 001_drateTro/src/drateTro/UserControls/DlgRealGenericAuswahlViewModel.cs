/*
 * Holds the state behind the generic selection dialog: the full item list, the filtered list shown
 * in the grid, the current selection and the search term. A change to SearchTerm triggers a
 * throttled reflection filter that rebuilds FilteredItems from the full list by matching the term
 * against the named properties. Commands for buttons, row activation and keys move the selection
 * within FilteredItems or end the dialog through CloseDialog. CloseDialog needs ParentPage to have
 * been set by the owning window first.
 */
using drateTro.Global;
using ReactiveUI;
using ReactiveUI.Binding;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using GridViewColumnCollection = Telerik.Windows.Controls.GridViewColumnCollection;

namespace drateTro.UserControls
{
    /// <summary>
    /// ViewModel für den generischen Auswahldialog
    /// </summary>
    public class DlgRealGenericAuswahlViewModel<T> : ReactiveObject where T : class
    {
        private GridViewColumnCollection? _gridColumns;
        /// <summary>
        /// The unfiltered source list, which this class never modifies; each filter pass only
        /// builds new lists from it.
        /// </summary>
        private List<T> _allItems;
        /// <summary>
        /// The list bound for display: either the same list object as _allItems when no filter
        /// applies, or a new list built by the filter.
        /// </summary>
        private List<T> _filteredItems;
        private string? _dialogTitle;
        private bool _isShowAusgeschiedeneMitarbeiter;
        private T? _selectedItem;
        private string? _searchTerm = string.Empty; // Initialisierung gegen CS8618




        #region Constructor

        /// <summary>
        /// An empty or null viewColumns leaves GridColumns empty; filterColumns names the public
        /// properties of T that the search compares against.
        /// </summary>
        public DlgRealGenericAuswahlViewModel(string title, List<T> list, GridViewDataColumn[]? viewColumns, string[]? filterColumns)
        {
            //
            // 
            GridColumns = new GridViewColumnCollection();
            if (viewColumns != null && viewColumns.Length > 0)
            {
                foreach (GridViewDataColumn viewColumn in viewColumns)
                {
                    GridColumns.Add(viewColumn);
                }
            }
            _allItems = list;
            //
            // Abbruch
            CommandCancel = ReactiveCommand.Create(() =>
            {
                SelectedItem = null;
                CloseDialog(false);
            });
            //
            // Auswahl
            var auswahlEnabled = this.WhenAnyValueUnsafe(_ => _.SelectedItem).Select(a => a is not null);
            CommandSelect = ReactiveCommand.Create(() =>
            {
                CloseDialog(true);
            }, auswahlEnabled);
            //
            // Ziel klick
            CommandRowActivated = ReactiveCommand.Create(() =>
            {
                CloseDialog(true);
            });
            //
            //
            CommandInputLoaded = ReactiveCommand.Create<object>((object o) =>
            {
                // Wählen Filter
                if (o is RoutedEventArgs e)
                {
                    // Focuses only when the event came from a TextBox, so the filter box gets
                    // keyboard focus as soon as it has loaded.
                    if (e.Source is TextBox tb)
                    {
                        tb.Focus();
                    }
                }
            });
            CommandPreviewKeyDown = ReactiveCommand.Create<KeyEventArgs>((KeyEventArgs args) =>
            {
                // Return = Auswahl
                if (args.Key == Key.Return)
                {
                    if (SelectedItem is not null)
                    {
                        CloseDialog(true);
                    }
                }
            });
            //
            //
            CommandInputPreviewKeyDown = ReactiveCommand.Create<KeyEventArgs>((KeyEventArgs args) =>
            {
                switch (args.Key)
                {
                    // Pfeiltaste hoch
                    case Key.Up:
                        // IndexOf returns -1 when the selection is null or not in the current
                        // filtered list, and then, as at index 0, the selection does not move.
                        // Example: with items A, B, C and B selected, the index is 1 and A becomes
                        // selected.
                        var index = this.FilteredItems.IndexOf(this.SelectedItem);
                        if (index > 0)
                        {
                            this.SelectedItem = this.FilteredItems[index - 1];
                        }
                        // Marking Up and Down as handled stops further processing of the key once
                        // the selection has been moved; Return is left unhandled.
                        args.Handled = true;
                        break;

                    // Return = Auswahl
                    case Key.Return:
                        if (this.SelectedItem is not null)
                        {
                            CloseDialog(true);
                        }
                        break;

                    // Pfeiltaste runter
                    case Key.Down:
                        if (this.SelectedItem is null)
                        {
                            // With nothing selected, Down selects the first filtered item, or null
                            // when the list is empty.
                            this.SelectedItem = this.FilteredItems.FirstOrDefault();
                        }
                        else
                        {
                            var index1 = this.FilteredItems.IndexOf(this.SelectedItem);
                            // Moves only when a next item exists. With A, B, C and C selected,
                            // index1 is 2, which equals Count - 1, so nothing changes; a selection
                            // that is missing from the list (index -1) also stays where it is.
                            if (this.FilteredItems.Count > 1)
                            {
                                if ((index1 >= 0) && (index1 < this.FilteredItems.Count - 1))
                                {
                                    this.SelectedItem = this.FilteredItems[index1 + 1];
                                }
                            }
                        }
                        args.Handled = true;
                        break;
                }
            });
            //
            //
            this.WhenAnyValueUnsafe(x => x.SearchTerm)
                .Throttle(TimeSpan.FromMilliseconds(25))
                .Subscribe(term =>
                {
                    SearchItemsByProperty(filterColumns, this.SearchTerm);
                });
            //
            // Titel
            this.DialogTitle = title;
        }


        #endregion


        #region Methoden

        /// <summary>
        /// Schliesst den Dialog
        /// </summary>
        /// <param name="dialogResult">Ergebnis des Dialogs, bei false wird die Auswahl gelöscht</param>
        public void CloseDialog(bool dialogResult)
        {
            // Wenn nicht OK, wird die Auswahl gelöscht
            if (!dialogResult)
            {
                // Clearing the selection here means a dialog closed with false always reports no
                // selection through the window's SelectedItem.
                SelectedItem = null;
            }
            //
            this.ParentPage.DialogResult = dialogResult;
            // DialogResult is set just before closing, so the owner sees true or false once the
            // dialog ends. ParentPage must already be assigned, or the call throws a
            // NullReferenceException.
            this.ParentPage.Close();
        }


        /// <summary>
        /// Generische Filterung mit Reflection
        /// </summary>
        /// <param name="propertyNames">Namen der Eigenschaften, in denen gesucht wird</param>
        /// <param name="searchTerm">Suchbegriff</param>
        public void SearchItemsByProperty(string[] propertyNames, string searchTerm)
        {
            // A null, empty or whitespace term, or an empty list of property names, shows the
            // whole list again.
            if (propertyNames.Length == 0 || string.IsNullOrWhiteSpace(searchTerm))
            {
                this.FilteredItems = _allItems;
            }
            else
            {
                this.FilteredItems = _allItems
                    .Where(item => propertyNames.Any(propertyName =>
                    {
                        // GetProperty looks up a public property by its exact, case-sensitive
                        // name. A name that T lacks counts as no match for that property.
                        var property = typeof(T).GetProperty(propertyName);
                        // A null value makes the lifted comparison null >= 0 false. Example: with
                        // propertyNames Name and term "mei", an item whose Name is "Meier"
                        // matches, because the case-insensitive IndexOf returns 0.
                        return property != null && property.GetValue(item)?.ToString()?
                            .IndexOf(searchTerm, StringComparison.OrdinalIgnoreCase) >= 0;
                    }))
                    .ToList();
            }
        }


        #endregion


        #region Commands

        public ReactiveCommand<RxVoid, RxVoid> CommandCancel { get; }
        public ReactiveCommand<RxVoid, RxVoid> CommandSelect { get; }
        public ReactiveCommand<RxVoid, RxVoid> CommandRowActivated { get; }
        public ReactiveCommand<KeyEventArgs, RxVoid> CommandPreviewKeyDown { get; }
        public ReactiveCommand<KeyEventArgs, RxVoid> CommandInputPreviewKeyDown { get; }
        public ReactiveCommand<object, RxVoid> CommandInputLoaded { get; }

        #endregion


        #region Eigenschaften

        /// <summary>
        /// RaiseAndSetIfChanged raises a notification only when the value actually changes, and
        /// that notification feeds whether CommandSelect can execute.
        /// </summary>
        public T? SelectedItem
        {
            // Gibt die Selektion zurück
            get => this._selectedItem;

            // Selektierter Eintrag
            set => this.RaiseAndSetIfChanged(ref _selectedItem, value);
        }

        /// <summary>
        /// Für die Filterfunktion
        /// </summary>
        public string? SearchTerm
        {
            get => this._searchTerm;
            set => this.RaiseAndSetIfChanged(ref _searchTerm, value);
        }

        /// <summary>
        /// Für die Filterfunktion
        /// </summary>
        public List<T> FilteredItems
        {
            // Each filter pass replaces the list instead of editing it in place. Assigning
            // _allItems again while it is already shown raises no notification, because the
            // reference is unchanged.
            get => this._filteredItems;
            set => this.RaiseAndSetIfChanged(ref _filteredItems, value);
        }

        /// <summary>
        /// Überschrift
        /// </summary>
        public string? DialogTitle
        {
            get => this._dialogTitle;
            set => this.RaiseAndSetIfChanged(ref _dialogTitle, value);
        }

        /// <summary>
        /// Spaltenauswahl
        /// </summary>
        public GridViewColumnCollection? GridColumns
        {
            get => this._gridColumns;
            set => this.RaiseAndSetIfChanged(ref _gridColumns, value);
        }

        /// <summary>
        /// Übergeordneter Dialog
        /// </summary>
        public DlgRealGenericAuswahl<T>? ParentPage { get; set; }


        #endregion

    }


}
