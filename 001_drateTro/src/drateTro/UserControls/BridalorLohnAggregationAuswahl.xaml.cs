/*
 * Lets the user pick a wage aggregation from ItemsSource and stores its number in Wert. The user
 * picks either by typing into a Telerik auto-suggest box or through a query button that opens a
 * generic selection dialog. Both paths first raise the bubbling OnBeforeAuswahlChanged event with
 * the candidate number, and a handler that sets Cancel keeps the old value. Each change of Wert,
 * whether from a pick or a binding, writes the matching BezeichnungGlobal into the box or clears
 * it. The control registers with the base class's Model when it is loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.AutoSuggestBox;
using Telerik.Windows.Data;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for BridalorLohnAggregationAuswahl.xaml
    /// </summary>
    public partial class BridalorLohnAggregationAuswahl: MyBridalorControl
    {
        public BridalorLohnAggregationAuswahl()
        {
            InitializeComponent();
            this.Loaded+=BridalorLohnAggregationAuswahl_Loaded;
            // Display and text both use BezeichnungGlobal, so the box shows and writes names,
            // never numbers.
            radSuggestBox.DisplayMemberPath = "BezeichnungGlobal";
            radSuggestBox.TextMemberPath = "BezeichnungGlobal";
            radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
            radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
            // Reading the property creates the cached command on first use.
            radSuggestBox.QueryButtonCommand = QueryButtonCommand;
        }

        private void RadSuggestBox_QuerySubmitted(object sender, QuerySubmittedEventArgs e)
        {
            // Submitting free text without choosing a suggestion gives a null Suggestion and
            // leaves Wert unchanged.
            if (e.Suggestion != null)
            {
                if (e.Suggestion is privoRo.Lohn.DataLohnAggregation b)
                {
                    // Handlers see the candidate number before Wert changes.
                    AggregationauswahlEventArgs args = new AggregationauswahlEventArgs(OnBeforeAuswahlChangedEvent, b.DatevLohnAggregationLfdNr);
                    RaiseEvent(args);
                    if (args.Cancel)
                    {
                        return; // Auswahl wurde abgebrochen
                    }
                    Wert = b.DatevLohnAggregationLfdNr;
                }
            }
        }

        private void RadSuggestBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Keeps the items whose name contains the typed text, ignoring case under the current
            // culture; for example, "lohn" matches "Grundlohn". An item with a null name is
            // dropped, because the lifted comparison null > -1 is false. A null ItemsSource gives
            // an empty list.
            if (e.Reason == TextChangeReason.UserInput)
                radSuggestBox.ItemsSource = ItemsSource?.Where(a => a.BezeichnungGlobal?.IndexOf(radSuggestBox.Text, StringComparison.CurrentCultureIgnoreCase) >-1) ?? new RadObservableCollection<privoRo.Lohn.DataLohnAggregation>(); 
            else if (e.Reason == TextChangeReason.SuggestionChosen)
            {
                if (ItemsSource.Any(a => a.DatevLohnAggregationLfdNr.Equals(radSuggestBox.Text)))
                    Wert = ItemsSource.FirstOrDefault(a => a.DatevLohnAggregationLfdNr.Equals(radSuggestBox.Text)).DatevLohnAggregationLfdNr;
            }
        }

        private void BridalorLohnAggregationAuswahl_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire again after the control is unloaded, and each time it registers
            // again.
            Model?.Register(this);
        }

        private void ExecuteQueryButton(object obj)
        {



            var dropDownItems = new List<privoRo.Global.DataComboboxAuswahl<int>>();
            // Maps each aggregation to a dialog entry, with its name as the label and its number
            // as the value. ItemsSource must not be null here.
            dropDownItems.AddRange(ItemsSource.Select(a => new privoRo.Global.DataComboboxAuswahl<int>() { Bezeichnung = a.BezeichnungGlobal, Wert = a.DatevLohnAggregationLfdNr }));

            // The title comes from a translation key, and the dialog is 900 by 800.
            DlgGenericAuswahl<privoRo.Global.DataComboboxAuswahl<int>> myDlg = new DlgGenericAuswahl<privoRo.Global.DataComboboxAuswahl<int>>(drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-AggregationAuswaehlen"), dropDownItems, 900, 800);
            // ShowDialog returns a nullable bool, and only true counts; closing or cancelling
            // leaves Wert unchanged.
            if (myDlg.ShowDialog() == true)// Dialogergebnis
            {
                AggregationauswahlEventArgs args = new AggregationauswahlEventArgs(OnBeforeAuswahlChangedEvent, myDlg.SelectedItem.Wert);
                RaiseEvent(args);
                if (args.Cancel)
                {
                    return; // Auswahl wurde abgebrochen
                }
                Wert = myDlg.SelectedItem.Wert; // Lohnaggregation lfdNr
            }

        }

        /// <summary>
        /// Backing field for QueryButtonCommand, filled on first access.
        /// </summary>
        private DelegateCommand _queryButtonCommand;

        #region Properties

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(RadObservableCollection<privoRo.Lohn.DataLohnAggregation>), typeof(BridalorLohnAggregationAuswahl));


        /// <summary>
        /// The default of -1 clears the text unless some item has that number. Setting the value
        /// Wert already holds raises no callback, so the text is not refreshed then.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register("Wert", typeof(int), typeof(BridalorLohnAggregationAuswahl), new PropertyMetadata(-1, new PropertyChangedCallback(OnWertChanged)));
        private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not BridalorLohnAggregationAuswahl control) return;

            // When no item matches, or ItemsSource is null, the box is cleared. ItemsSource has no
            // callback of its own, so replacing it does not update the text until Wert changes.
            if (control.ItemsSource?.FirstOrDefault(a => a.DatevLohnAggregationLfdNr ==control.Wert)!=null)
                control.radSuggestBox.Text = control.ItemsSource.FirstOrDefault(a => a.DatevLohnAggregationLfdNr == control.Wert).BezeichnungGlobal;
            else control.radSuggestBox.Text = "";
        }

        public RadObservableCollection<privoRo.Lohn.DataLohnAggregation> ItemsSource
        {
            get { return (RadObservableCollection<privoRo.Lohn.DataLohnAggregation>)GetValue(ItemsSourceProperty); }
            set { SetValue(ItemsSourceProperty, value); }
        }

        public int Wert
        {
            get { return (int)GetValue(WertProperty); }
            set { SetValue(WertProperty, value); }
        }

        #endregion

        private void BtnLookup_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(ClickEvent));
        }
        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }
        /// <summary>
        /// Raised by the lookup button and bubbles up the element tree.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLohnAggregationAuswahl));

        public class AggregationauswahlEventArgs : RoutedEventArgs
        {
            public AggregationauswahlEventArgs(RoutedEvent routedEvent, int datevLohnAggregationLfdNr)
                : base(routedEvent)
            {
                DatevLohnAggregationLfdNr = datevLohnAggregationLfdNr;
            }

            public int DatevLohnAggregationLfdNr { get; set; }

            /// <summary>
            /// Starts as false, and any handler along the bubble route may set it to stop the
            /// change.
            /// </summary>
            public bool Cancel { get; set; }
        }

        public event RoutedEventHandler OnBeforeAuswahlChanged
        {
            add { AddHandler(OnBeforeAuswahlChangedEvent, value); }
            remove { RemoveHandler(OnBeforeAuswahlChangedEvent, value); }
        }

        public RadAutoSuggestBox RadAutoSuggestBox { get; private set; }

        public static readonly RoutedEvent OnBeforeAuswahlChangedEvent = EventManager.RegisterRoutedEvent("OnBeforeAuswahlChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLohnAggregationAuswahl));

        /// <summary>
        /// The command is created once and reused after that.
        /// </summary>
        public DelegateCommand QueryButtonCommand => _queryButtonCommand ?? (_queryButtonCommand = new DelegateCommand(new Action<object>(this.ExecuteQueryButton)));
    }
}
