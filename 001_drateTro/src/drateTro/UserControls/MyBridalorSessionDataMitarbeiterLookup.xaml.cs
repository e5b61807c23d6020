/*
 * Lets the user pick an employee entry from ItemsSource by typing into a Telerik suggest box, and
 * keeps the chosen entry's InternetMandantLohnMitarbeiterLfdNr in Wert. Typing filters the list.
 * Choosing a suggestion or submitting one sets Wert and raises a bubbling routed event that
 * carries the entry. The change callbacks of Wert and ItemsSource both turn the number back into
 * the Kurzname shown in the box, so the text follows whichever of the two is set last, and
 * RefreshSelection does the same on request. The suggest box's query button and the lookup button
 * both raise the bubbling Click event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using privoRo.Lohn;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.AutoSuggestBox;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaktionslogik für MyBridalorSessionDataMitarbeiterLookup.xaml
    /// </summary>
    public partial class MyBridalorSessionDataMitarbeiterLookup : MyBridalorControl
    {
        /// <summary>
        /// Created on first read of QueryButtonCommand and reused after that.
        /// </summary>
        private DelegateCommand _queryButtonCommand;

        public MyBridalorSessionDataMitarbeiterLookup()
        {
            InitializeComponent();
            radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
            radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
            // Routes the suggest box's query button to ExecuteQueryButton, which raises Click
            // instead of submitting a query.
            radSuggestBox.QueryButtonCommand = QueryButtonCommand;
        }

        private void RadSuggestBox_QuerySubmitted(object sender, QuerySubmittedEventArgs e)
        {
            // Only a real list entry is taken; submitted free text that is not an entry leaves
            // Wert and the events untouched.
            if (e.Suggestion is DataLohnMitarbeiterlisteEnterprise S)
            {
                Wert = S.InternetMandantLohnMitarbeiterLfdNr;
                RaiseEvent(new MitarbeiterChoosenEventArgs(MitarbeiterChoosenEvent, S));
                // Scrolls the inner TextBox back to its start, so a long Kurzname shows from its
                // first character after the choice.
                radSuggestBox.ChildrenOfType<System.Windows.Controls.TextBox>()?.FirstOrDefault()?.ScrollToHorizontalOffset(0);
            }
        }

        private void RadSuggestBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            switch (e.Reason)
            {
                case TextChangeReason.UserInput:
                    // Keeps entries that have no exit date (DateTime.MinValue) or whose Austritt
                    // is later than two months before now, and whose non-null Kurzname contains
                    // the typed text, ignoring case. For example, with "mei" typed, "Meier" who
                    // left a month ago is kept and "Meiner" who left three months ago is dropped.
                    // Empty text matches every such entry because IndexOf returns 0. A null
                    // ItemsSource gives an empty list.
                    radSuggestBox.ItemsSource = ItemsSource is not null ? ItemsSource.Where(a => (a.Austritt==DateTime.MinValue || a.Austritt > DateTime.Now.AddMonths(-2)) && a.Kurzname != null && a.Kurzname.IndexOf(radSuggestBox.Text, StringComparison.CurrentCultureIgnoreCase) > -1) : new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
                    break;
                 case TextChangeReason.SuggestionChosen:
                    // The text must equal a Kurzname exactly, including case, for Wert to change.
                    if (ItemsSource.Any(a => string.Equals(a.Kurzname, radSuggestBox.Text)))
                    {
                        // If several entries share the Kurzname, the first one in ItemsSource is
                        // taken.
                        var SUGGESTEDITEM = ItemsSource.FirstOrDefault(a => string.Equals(a.Kurzname, radSuggestBox.Text));
                        Wert = SUGGESTEDITEM.InternetMandantLohnMitarbeiterLfdNr;
                        // This case raises MyBridalorSessionDataMandantLookup.ItemChoosenEvent, not
                        // MitarbeiterChoosenEvent as QuerySubmitted does, so a handler on
                        // MitarbeiterChoosen sees only one of the two paths.
                        RaiseEvent(new MitarbeiterChoosenEventArgs(MyBridalorSessionDataMandantLookup.ItemChoosenEvent, SUGGESTEDITEM));
                    }

                    break;
              
            }
        }

        #region ItemsSource

        /// <summary>
        /// Reads and writes the dependency property; its change callback moves the collection
        /// subscription and updates the shown text.
        /// </summary>
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> ItemsSource
        {
            get { return (RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        /// <summary>
        ///    The <see cref='ItemsSource'/> dependency property.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource),
            typeof(IEnumerable<DataLohnMitarbeiterlisteEnterprise>),
            typeof(MyBridalorSessionDataMitarbeiterLookup),
            new PropertyMetadata(OnItemsSourcePropertyChanged));

        /// <summary>
        ///     Event Handler for the ItemsSource Changed Event
        /// </summary>
        /// <param name="sender">MyBridalorSessionDataMitarbeiterLookup Instance</param>
        /// <param name="e">Old and New Value</param>
        private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is not MyBridalorSessionDataMitarbeiterLookup control)
            {
                return;
            }

            // Moves the CollectionChanged subscription to the new list, then finds Wert in it.
            // This is needed because Wert may be set before the list arrives. With the default
            // Wert of -1, or a number not in the list, the box is cleared.
            control.OnItemsSourceChanged((RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>)e.OldValue, (RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>)e.NewValue);
            var item = control.ItemsSource?.FirstOrDefault(a=>a.InternetMandantLohnMitarbeiterLfdNr==control.Wert);
            control.radSuggestBox.Text = item == null ? "" : item.Kurzname;
        }

        /// <summary>
        ///     Called when the ItemsSource changes (updates subscriptions).
        /// </summary>
        /// <param name="oldValue">Previous collection.</param>
        /// <param name="newValue">New collection.</param>
        private void OnItemsSourceChanged(RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> oldValue, RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> newValue)
        {
            // Unsubscribing keeps a replaced collection from holding a handler on this control.
            if (oldValue != null)
            {
                oldValue.CollectionChanged -= newValueINotifyCollectionChanged_CollectionChanged;
            }

            if (newValue != null)
            {
                newValue.CollectionChanged += newValueINotifyCollectionChanged_CollectionChanged;
            }
        }

        private void newValueINotifyCollectionChanged_CollectionChanged(object sender, System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Number of the selected entry; it is matched against InternetMandantLohnMitarbeiterLfdNr
        /// in ItemsSource.
        /// </summary>
        public int Wert
        {
            get { return (int)GetValue(WertProperty); }
            set { SetValue(WertProperty, value); }
        }

        /// <summary>
        /// The default of -1 shows an empty box unless some entry carries that number.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register("Wert", typeof(int), typeof(MyBridalorSessionDataMitarbeiterLookup), new PropertyMetadata(-1, OnWertChanged));


        private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not MyBridalorSessionDataMitarbeiterLookup) return;
            var control = (MyBridalorSessionDataMitarbeiterLookup)d;
            // A null ItemsSource yields an empty array, so the box is cleared.
            var suggestedvalue = control.ItemsSource?.Where(a => a.InternetMandantLohnMitarbeiterLfdNr == (int)e.NewValue);
            var IEnumerableSuggestedValue = suggestedvalue as DataLohnMitarbeiterlisteEnterprise[] ?? suggestedvalue?.ToArray() ?? new DataLohnMitarbeiterlisteEnterprise[0];
            // The Kurzname is shown only when exactly one entry has the new number. With no match
            // or with duplicates the box is cleared, while Wert keeps the number.
            if (IEnumerableSuggestedValue.Count() == 1)
            {
                // Writes back the number it already holds. WPF does not call the change callback
                // again for an equal value, so this does not recurse.
                control.Wert = IEnumerableSuggestedValue.First().InternetMandantLohnMitarbeiterLfdNr;
                ((MyBridalorSessionDataMitarbeiterLookup)d).radSuggestBox.Text = IEnumerableSuggestedValue.First().Kurzname;
            }
            else
            {
                ((MyBridalorSessionDataMitarbeiterLookup)d).radSuggestBox.Text = "";
            }
        }
        #endregion ItemsSource

        /// <summary>
        /// Raises Click; the query button only tells listeners that it was pressed.
        /// </summary>
        private void ExecuteQueryButton(object obj)
        {
            RaiseEvent(new RoutedEventArgs(ClickEvent));
        }

        /// <summary>
        /// Recomputes the shown text from the current Wert and ItemsSource. Unlike OnWertChanged,
        /// it takes the first match even when numbers are duplicated.
        /// </summary>
        public void RefreshSelection()
        {
            var item = ItemsSource?.FirstOrDefault(a => a.InternetMandantLohnMitarbeiterLfdNr == Wert);
            radSuggestBox.Text = item == null ? "" : item.Kurzname;
        }

        #region "+"-Button

        /// <summary>
        /// Bubbles, so a parent can handle the query button and the lookup button in one place.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(MyBridalorSessionDataMitarbeiterLookup));

        public event RoutedEventHandler Click
        {
            add => AddHandler(ClickEvent, value);
            remove => RemoveHandler(ClickEvent, value);
        }
       
        private void BtnLookup_Click(object sender, RoutedEventArgs e)
        {
            // Raises the same Click as the query button, so handlers cannot tell the two apart.
            RaiseEvent(new RoutedEventArgs(ClickEvent));
        }

        #endregion "+"-Button

        #region Mitarbeiter choosen
        public delegate void MitarbeiterChoosenEventHandler(object sender, MitarbeiterChoosenEventArgs e);
        /// <summary>
        /// Bubbles up the tree; the chosen entry travels in
        /// MitarbeiterChoosenEventArgs.Mitarbeiter.
        /// </summary>
        public static readonly RoutedEvent MitarbeiterChoosenEvent = EventManager.RegisterRoutedEvent("MitarbeiterChoosen", RoutingStrategy.Bubble,
           typeof(MitarbeiterChoosenEventHandler), typeof(MyBridalorSessionDataMitarbeiterLookup));
        public event MitarbeiterChoosenEventHandler MitarbeiterChoosen
        {
            add => AddHandler(MitarbeiterChoosenEvent, value);
            remove => RemoveHandler(MitarbeiterChoosenEvent, value);
        }
        public class MitarbeiterChoosenEventArgs : RoutedEventArgs
        {
            private readonly DataLohnMitarbeiterlisteEnterprise _mitarbeiter;

            /// <summary>
            /// Takes the routed event as a parameter, so the same args type serves whichever event
            /// is raised.
            /// </summary>
            public MitarbeiterChoosenEventArgs(RoutedEvent routedEvent, DataLohnMitarbeiterlisteEnterprise mitarbeiter) : base(routedEvent)
            {
                _mitarbeiter = mitarbeiter;
            }
            public DataLohnMitarbeiterlisteEnterprise Mitarbeiter => _mitarbeiter;
        }

        #endregion Mitarbeiter choosen


        /// <summary>
        /// DelegateCommand for the query button of the suggest box
        /// </summary>
        public DelegateCommand QueryButtonCommand
        {
            get
            {
                return this._queryButtonCommand ?? (this._queryButtonCommand = new DelegateCommand(this.ExecuteQueryButton));
            }
        }
    }

}
