/*
 * Implements a dropdown multi-select filter. The bound Items list is shown through a separate
 * filtered collection, which the text box narrows, and the dropdown's caption reports how many
 * items are selected. The selection state is copied into OriginalList whenever Items is replaced
 * or the user confirms. When the dropdown closes, selections are restored from that snapshot, so
 * confirming keeps changes while cancelling or simply closing discards them. Confirm and cancel
 * reach ancestors as bubbling routed events.
 */
using privoRo.Lohn.Auswertungen.Einstellungen;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{

    /// <summary>
    /// Interaktionslogik für MyBridalorAuswertungFilterLookup.xaml
    /// </summary>
    public partial class MyBridalorAuswertungFilterLookup : MyBridalorControl
    {
        /// <summary>
        /// Bubbling routed event, raised after the snapshot has been refreshed and the dropdown
        /// closed, so handlers see the confirmed selection.
        /// </summary>
        public static readonly RoutedEvent OnConfirmEvent = EventManager.RegisterRoutedEvent(
            "OnConfirm", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyBridalorAuswertungFilterLookup));

        /// <summary>
        /// Raised on cancel; the selection itself reverts when the closing dropdown runs ResetList.
        /// </summary>
        public static readonly RoutedEvent OnCancelEvent = EventManager.RegisterRoutedEvent(
            "OnCancel", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyBridalorAuswertungFilterLookup));

        /// <summary>
        /// Shares OnCaptionChange with Caption, so switching between the summary text and the
        /// caption-based text shows at once.
        /// </summary>
        public static readonly DependencyProperty IsBezeichnungAnzeigenProperty = DependencyProperty.Register(
            "IsBezeichnung", typeof(bool), typeof(MyBridalorAuswertungFilterLookup),
            new PropertyMetadata(false, OnCaptionChange));

        /// <summary>
        /// Assigning a new collection snapshots its selection state and refills the displayed list;
        /// adding or changing items inside the same collection does not run this callback.
        /// </summary>
        public static readonly DependencyProperty ItemsProperty = DependencyProperty.Register(
            "Items", typeof(RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>), typeof(MyBridalorAuswertungFilterLookup),
            new PropertyMetadata(null, OnItemsChanged));

        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register(
            "Caption", typeof(string), typeof(MyBridalorAuswertungFilterLookup),
            new PropertyMetadata(null, OnCaptionChange));

        /// <summary>
        /// Backing field for the list the list box displays; it holds the same item objects as
        /// Items, so checking an item in a filtered view changes that item in Items.
        /// </summary>
        private RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> _myFilteredItems;

        public event RoutedEventHandler OnConfirm
        {
            add => AddHandler(OnConfirmEvent, value);
            remove => RemoveHandler(OnConfirmEvent, value);
        }

        public event RoutedEventHandler OnCancel
        {
            add => AddHandler(OnCancelEvent, value);
            remove => RemoveHandler(OnCancelEvent, value);
        }

        public RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> Items
        {
            get => (RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>)GetValue(ItemsProperty);
            set => SetValue(ItemsProperty, value);
        }

        public string Caption
        {
            get => (string)GetValue(CaptionProperty);
            set => SetValue(CaptionProperty, value);
        }

        public bool IsBezeichnungAnzeigen
        {
            get => (bool)GetValue(IsBezeichnungAnzeigenProperty);
            set => SetValue(IsBezeichnungAnzeigenProperty, value);
        }

        public RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile> MyFilteredItems
        {
            get => _myFilteredItems;
            set => SetProperty(ref _myFilteredItems, value, nameof(MyFilteredItems));
        }

        public Brush LBPrimaryAccentBrush { get; set; }

        public Brush LBDefaultForeground { get; set; }

        /// <summary>
        /// Copies made by CloneOriginalList that carry only Primaerschluessel, Nummer and
        /// IsSelected; ResetList reads IsSelected back from them.
        /// </summary>
        private List<DataLohnAuswertungEinstellungenFilterZeile> OriginalList { get; set; }

        public MyBridalorAuswertungFilterLookup()
        {
            InitializeComponent();

            Loaded += MyBridalorAuswertungFilterLookup_Loaded;
            radListBox.SelectionChanged += RadListBoxOnSelectionChanged;
            radDropdown.DropDownOpened += RadDropdownOnDropDownOpened;
            radDropdown.DropDownClosed += RadDropdownOnDropDownClosed;

            // The list box is bound to this very instance below, so later updates clear and refill
            // it rather than replace it.
            MyFilteredItems = new ObservableItemCollection<DataLohnAuswertungEinstellungenFilterZeile>();

            // FindResource throws when a key is missing; the as cast leaves the brush null if the
            // resource is not a Brush.
            LBPrimaryAccentBrush = Application.Current.FindResource("LBPrimaryAccentBrush") as Brush;
            LBDefaultForeground = Application.Current.FindResource("LBDefaultForeground") as Brush;

            radListBox.ItemsSource = MyFilteredItems;
            filter.TextChanged += Filter_TextChanged;
        }

        private void Filter_TextChanged(object sender, TextChangedEventArgs e)
        {
            if (sender is TextBox textBox)
            {
                UpdateFilteredItems(textBox.Text);
            }
        }

        private void RadDropdownOnDropDownClosed(object sender, RoutedEventArgs e)
        {
            ResetList();
        }

        private void RadDropdownOnDropDownOpened(object sender, RoutedEventArgs e)
        {
            if (filter == null)
            {
                return;
            }

            // Clearing raises TextChanged when text was present, which refills the displayed list
            // with all Items; focusing lets the user type a filter straight away.
            filter.Clear();
            filter.Focus();
        }

        private void RadListBoxOnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            UpdateCaption();
        }

        private void MyBridalorAuswertungFilterLookup_Loaded(object sender, RoutedEventArgs e)
        {
            // Registration waits for Loaded; a null Model is skipped.
            Model?.Register(this);
        }

        private static void OnCaptionChange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MyBridalorAuswertungFilterLookup control)
            {
                control.UpdateCaption();
            }
        }

        /// <summary>
        /// Counts selected entries across all Items, not only the filtered ones, and a null Items
        /// counts as 0. Example: Caption "Kasse", IsBezeichnungAnzeigen true and 3 selected gives
        /// "Kasse (3)" in the accent brush; with none selected it shows just "Kasse" in the default
        /// foreground.
        /// </summary>
        public void UpdateCaption()
        {
            var anzahl = Items?.Count(x => x.IsSelected) ?? 0;

            if (anzahl > 0)
            {
                radDropdown.Content = IsBezeichnungAnzeigen
                    ? string.Format("{0} ({1})", Caption, anzahl)
                    : string.Format("Ausgewählte Filter ({0})", anzahl);
                radDropdown.Foreground = LBPrimaryAccentBrush;
                return;
            }

            radDropdown.Foreground = LBDefaultForeground;
            radDropdown.Content = IsBezeichnungAnzeigen ? Caption : "Kein ausgewählter Filter";
        }

        private static void OnItemsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MyBridalorAuswertungFilterLookup control)
            {
                // A null Items leaves the previous snapshot and displayed list as they were.
                if (control.Items == null)
                {
                    return;
                }

                // Snapshot first, so a dropdown closed without confirming restores the selection
                // the new items arrived with.
                control.CloneOriginalList();
                control.MyFilteredItems.Clear();
                control.MyFilteredItems.AddRange(control.Items);
                control.UpdateCaption();
            }
        }

        private void CloneOriginalList()
        {
            // Rebuilt from scratch each time, so entries removed from Items drop out of the
            // snapshot; with Items null it stays empty and ResetList then does nothing.
            OriginalList = new List<DataLohnAuswertungEinstellungenFilterZeile>();

            if (Items != null)
            {
                foreach (var zeile in Items)
                {
                    OriginalList.Add(new DataLohnAuswertungEinstellungenFilterZeile
                    {
                        Primaerschluessel = zeile.Primaerschluessel,
                        Nummer = zeile.Nummer,
                        IsSelected = zeile.IsSelected
                    });
                }
            }
        }

        private void BtnConfirm_OnClick(object sender, RoutedEventArgs e)
        {
            // The snapshot must be taken before closing, so that the ResetList run on close
            // restores these confirmed values rather than the older ones.
            CloneOriginalList();
            radDropdown.IsOpen = false;
            RaiseEvent(new RoutedEventArgs(OnConfirmEvent));
        }

        /// <summary>
        /// Restores IsSelected on each item from the snapshot entry with the same Wert. An item
        /// with no match keeps its current state, and one whose Wert occurs in two or more snapshot
        /// entries is skipped, since SingleOrDefault would throw there. Example: the snapshot has
        /// Wert 7 selected, the user unchecks item 7 and closes, and the item is selected again.
        /// </summary>
        private void ResetList()
        {
            if (OriginalList?.Count > 0)
            {
                foreach (var item in Items)
                {
                    if (OriginalList.Count(x => x.Wert == item.Wert) <= 1)
                    {
                        var original = OriginalList.SingleOrDefault(x => x.Wert == item.Wert);
                        item.IsSelected = original?.IsSelected ?? item.IsSelected;
                    }
                }
            }

            if (OriginalList?.Count > 0)
            {
                foreach (var item in Items)
                {
                    if (OriginalList.Count(x => x.Wert == item.Wert) <= 1)
                    {
                        var original = OriginalList.SingleOrDefault(x => x.Wert == item.Wert);
                        item.IsSelected = original?.IsSelected ?? item.IsSelected;
                    }
                }
            }

            // Refreshes the caption because selections may just have been restored.
            UpdateCaption();
        }

        private void BtnCancel_OnClick(object sender, RoutedEventArgs e)
        {
            // No snapshot is taken, so selections made since the last confirm are reverted once
            // the dropdown has closed.
            radDropdown.IsOpen = false;
            RaiseEvent(new RoutedEventArgs(OnCancelEvent));
        }

        private void UpdateFilteredItems(string filterText)
        {
            MyFilteredItems.Clear();

            // A null or empty filter shows every item again.
            if (string.IsNullOrEmpty(filterText))
            {
                MyFilteredItems.AddRange(Items);
                return;
            }

            // Case-insensitive substring match on Bezeichnung; items without a Bezeichnung never
            // match a non-empty filter. Example: filter "LOHN" keeps an item named "Bruttolohn".
            MyFilteredItems.AddRange(Items
                .Where(x => x.Bezeichnung != null && x.Bezeichnung.ToLower().Contains(filterText.ToLower()))
                .ToList());
        }

        private void ToggleButton_Checked(object sender, RoutedEventArgs e)
        {
            if (!(sender is CheckBox checkBox))
            {
                return;
            }

            // Applies to every item in Items, including those hidden by the current filter; an
            // indeterminate (null) check state counts as unchecked.
            foreach (var zeile in Items)
            {
                zeile.IsSelected = checkBox.IsChecked.HasValue && checkBox.IsChecked.Value;
            }

            UpdateCaption();
        }

        /// <summary>
        /// Clears every item and then confirms, so the empty selection becomes the snapshot, the
        /// dropdown closes and OnConfirm is raised.
        /// </summary>
        internal void ClearAllSelections()
        {
            if (Items != null)
            {
                foreach (var zeile in Items)
                {
                    zeile.IsSelected = false;
                }
            }

            UpdateCaption();
            // Null sender and arguments are fine here because the handler reads neither.
            BtnConfirm_OnClick(null, null);
        }
    }
}
