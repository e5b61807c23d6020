/*
 * Lets the user pick an int key from a list of label/key entries in three ways: typing into the
 * suggest box filters the entries by label, choosing a suggestion sets Wert, and the query button
 * raises LookupClickedEvent and, unless a handler marks it handled, opens a modal selection
 * dialog. Wert holds the selected key. Whenever Wert or ItemsSource changes, the box text is reset
 * to the label of the matching entry, or to empty when none matches. On Loaded the control
 * registers itself with the bound Model.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Collections.Specialized;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaktionslogik für MyBridalorComboboxAuswahlIntLookup.xaml
    /// </summary>
    public partial class MyBridalorComboboxAuswahlIntLookup : MyBridalorControl
    {

        /// <summary>
        /// Raised by the query button before the dialog opens; a handler that sets Handled replaces
        /// the built-in dialog.
        /// </summary>
        public static readonly RoutedEvent OnLookupClickedEvent = EventManager.RegisterRoutedEvent("LookupClickedEvent", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyBridalorComboboxAuswahlIntLookup));
        /// <summary>
        /// Bubbling event raised only from BtnLookup_Click; nothing in this class handles it.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyBridalorComboboxAuswahlIntLookup));

        /// <summary>
        /// Entries to choose from; the suggest box never shows this collection itself, only
        /// filtered sequences built from it in RadSuggestBox_TextChanged.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(RadObservableCollection<DataComboboxAuswahl<int>>), typeof(MyBridalorComboboxAuswahlIntLookup), new PropertyMetadata(OnItemsSourcePropertyChanged));
        public RadObservableCollection<DataComboboxAuswahl<int>> ItemsSource
        {
            get => (RadObservableCollection<DataComboboxAuswahl<int>>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }


        /// <summary>
        /// Selected key; with the default of -1 the text stays empty unless an entry has key -1.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register(nameof(Wert), typeof(int), typeof(MyBridalorComboboxAuswahlIntLookup),
                                                                new PropertyMetadata(-1,OnWertChanged));
        public int Wert
        {
            get => (int)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }



        public MyBridalorComboboxAuswahlIntLookup()
        {
            InitializeComponent();
            this.Loaded += BridalorComboboxAuswahlInt_Loaded;
            radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
            radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
            // Wires the box's query button to ExecuteQueryButton through the lazily created
            // command.
            radSuggestBox.QueryButtonCommand = QueryButtonCommand;
        }

        private void RadSuggestBox_QuerySubmitted(object sender, global::Telerik.Windows.Controls.AutoSuggestBox.QuerySubmittedEventArgs e)
        {
            // Only suggestions of the entry type set Wert; OnWertChanged then updates the text.
            if (e.Suggestion is DataComboboxAuswahl<int> value)
            {
                Wert = value.Wert;
            }    
        }

        private void RadSuggestBox_TextChanged(object sender, global::Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs e)
        {
            switch (e.Reason)
            {
                case global::Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.UserInput:
                    // Keeps entries whose label contains the typed text, case-insensitive in the
                    // current culture. Entries with a null label drop out because the lifted
                    // comparison with null is false, and empty text keeps every entry because
                    // IndexOf of an empty string is 0. Example: text "an" keeps "Hans" and "Anna".
                    // Without ItemsSource the box gets an empty collection.
                    radSuggestBox.ItemsSource = ItemsSource?.Where(a => a.Bezeichnung?.IndexOf(radSuggestBox.Text, StringComparison.CurrentCultureIgnoreCase) > -1) ?? new RadObservableCollection<DataComboboxAuswahl<int>>();
                    break;
                case global::Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason.SuggestionChosen:
                    var collection = ItemsSource;
                    // Matching here is exact and case-sensitive, and the first entry with an equal
                    // label supplies the key. Any runs first, so FirstOrDefault cannot return
                    // null.
                    if (collection != null && collection.Any(a => string.Equals(a.Bezeichnung, radSuggestBox.Text)))
                    {
                        Wert = collection.FirstOrDefault(a => string.Equals(a.Bezeichnung, radSuggestBox.Text)).Wert;
                    }    
                    break;
                default:
                    break;
            }

        
        }

        private void BridalorComboboxAuswahlInt_Loaded(object sender, RoutedEventArgs e)
        {
            // Model is null unless bound. Loaded fires again whenever the control re-enters the
            // visual tree, so Register can be called more than once for the same control.
            Model?.Register(this);

            
        }

        private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is not MyBridalorComboboxAuswahlIntLookup control)
                return;

            // Moves the CollectionChanged subscription from the old collection to the new one
            // before the text is synced.
            control.OnItemsSourceChanged((RadObservableCollection<DataComboboxAuswahl<int>>)e.OldValue, (RadObservableCollection<DataComboboxAuswahl<int>>)e.NewValue);

            // Re-syncs the text with the current Wert. Example: Wert 5 and an entry (5, "Lager")
            // show "Lager"; no match gives empty text.
            var treffer = control.ItemsSource?.FirstOrDefault(a => a.Wert == control.Wert);
            control.radSuggestBox.Text = (treffer == null) ? "" : treffer.Bezeichnung;
        }

        private void OnItemsSourceChanged(RadObservableCollection<DataComboboxAuswahl<int>> oldValue, RadObservableCollection<DataComboboxAuswahl<int>> newValue)
        {
            if (oldValue != null)
                oldValue.CollectionChanged -= newValueINotifyCollectionChanged_CollectionChanged;
            if (newValue != null)
                newValue.CollectionChanged += newValueINotifyCollectionChanged_CollectionChanged;
        }

        private void newValueINotifyCollectionChanged_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        { 
        }

        private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if(d is not MyBridalorComboboxAuswahlIntLookup control) 
                return;

            var sender = (MyBridalorComboboxAuswahlIntLookup)d;
            // SingleOrDefault throws InvalidOperationException when two entries share the new key.
            // With no ItemsSource or no match, the text is cleared while Wert keeps the unmatched
            // value.
            var treffer = sender.ItemsSource?.SingleOrDefault(a=>a.Wert == (int)e.NewValue);
            if(treffer != null)
            {
                sender.Wert = treffer.Wert;
                control.radSuggestBox.Text = treffer.Bezeichnung;
            }
            else
            {
                control.radSuggestBox.Text = "";
            }
          

        }

        private void ExecuteQueryButton(object obj)
        {
            //==> OnLookupClicked
            RoutedEventArgs newEventArgs = new RoutedEventArgs(OnLookupClickedEvent);
            // Raised first so that a handler can set Handled and take over the lookup.
            RaiseEvent(newEventArgs);

            if (newEventArgs.Handled)
                return;

            // A single column bound to Bezeichnung, with a translated header.
            GridViewDataColumn[] col = new List<GridViewDataColumn>()
                                    {
                                            new GridViewDataColumn
                                            {
                                                DataMemberBinding = new System.Windows.Data.Binding(nameof(DataComboboxAuswahl<int>.Bezeichnung)),
                                                Header = MyGlobal.GetTranslation("GlobalHeader-Bezeichnung"),
                                                Width = GridViewLength.Auto,
                                                MinWidth = 300
                                            }
                                        }.ToArray();

            // The dialog receives a list copy of the entries, or an empty list when ItemsSource is
            // null, and searches on Bezeichnung.
            var wnd = new DlgRealGenericAuswahl<DataComboboxAuswahl<int>>(MyGlobal.GetTranslation("GlobalHeader-DatensatzAuswaehlen"),
                                                                                ItemsSource?.ToList() ?? new List<DataComboboxAuswahl<int>>(), col, [nameof(DataComboboxAuswahl<int>.Bezeichnung)], 900,800);
            wnd.ShowDialog();

            // With no SelectedItem after the dialog, Wert and the text stay unchanged.
            if (wnd.SelectedItem is null)
                return;

            // When the key is found, setting Wert already updates the text through OnWertChanged;
            // the next line also sets it directly.
            Wert = wnd.SelectedItem.Wert;
            radSuggestBox.Text = wnd.SelectedItem.Bezeichnung;
        }

        public event RoutedEventHandler LookupClickedEvent
        {
            add => AddHandler(OnLookupClickedEvent, value);
            remove => RemoveHandler(OnLookupClickedEvent, value);
        }

        public event RoutedEventHandler Click
        {
            add => AddHandler(ClickEvent, value);
            remove => RemoveHandler(ClickEvent, value);
        }



        private void BtnLookup_Click(object sender, RoutedEventArgs e)
        {
            // Only raises the bubbling Click event; the lookup dialog runs through
            // QueryButtonCommand instead.
            RaiseEvent(new RoutedEventArgs(MyBridalorComboboxAuswahlIntLookup.ClickEvent));
        }

        /// <summary>
        /// Sets Wert and the text together; with no matching entry the text becomes null.
        /// </summary>
        internal void UpdateWert(int wert)
        {
            Wert = wert;
            radSuggestBox.Text = ItemsSource?.FirstOrDefault(x=>x.Wert == wert)?.Bezeichnung;
        }

        private Telerik.Windows.Controls.DelegateCommand _queryButtonCommand;

        public Telerik.Windows
.Controls.DelegateCommand QueryButtonCommand
        {
            // Created on first access, so the constructor and every later read share one command
            // instance.
            get { return _queryButtonCommand ?? (_queryButtonCommand = new DelegateCommand(ExecuteQueryButton)); }
        }
    }
}
