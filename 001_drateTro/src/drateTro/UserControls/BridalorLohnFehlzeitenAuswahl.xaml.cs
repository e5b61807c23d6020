/*
 * Lets the user pick an absence entry from ItemsSource in one of two ways: by typing into a
 * RadAutoSuggestBox filtered on BezeichnungGlobal, or by choosing from a generic dialog opened
 * through the query button. Either path raises OnBeforeAuswahlChanged and returns if a handler
 * sets Cancel. Otherwise it stores the entry's number in the Wert dependency property. Changes to
 * Wert and to ItemsSource both run OnWertChanged, which shows the matching entry's label in the
 * box or clears it. The control registers with its Model once it is loaded.
 */
using System.Linq;
using System.Windows;
using drateTro.Global;
using privoRo.Global;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.AutoSuggestBox;

namespace drateTro.UserControls
{
    public partial class BridalorLohnFehlzeitenAuswahl : MyBridalorControl
    {
        #region events

        /// <summary>
        /// Passes the proposed entry number to OnBeforeAuswahlChanged handlers; setting Cancel to
        /// true keeps the current Wert.
        /// </summary>
        public class FehlzeitenAuswahlEventArgs : RoutedEventArgs
        {
            public FehlzeitenAuswahlEventArgs(RoutedEvent routedEvent, int datevLohnFehlzeitenLfdNr) : base(routedEvent)
            {
                DatevLohnFehlzeitenLfdNr = datevLohnFehlzeitenLfdNr;
            }

            public int DatevLohnFehlzeitenLfdNr { get; set; }

            public bool Cancel { get; set; }
        }

        public BridalorLohnFehlzeitenAuswahl()
        {
            InitializeComponent();
            Loaded += BridalorLohnFehlzeitenAuswahl_Loaded;

            radSuggestBox.DisplayMemberPath = "BezeichnungGlobal";
            radSuggestBox.TextMemberPath = "BezeichnungGlobal";
            radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
            radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
            radSuggestBox.QueryButtonCommand = QueryButtonCommand;
        }

        private void RadSuggestBox_QuerySubmitted(object sender, QuerySubmittedEventArgs e)
        {
            // Free text submitted without a chosen suggestion is ignored.
            if (e.Suggestion == null)
                return;

            if (e.Suggestion is privoRo.Lohn.DataLohnFehlzeiten fehlzeit)
            {
                var args = new FehlzeitenAuswahlEventArgs(OnBeforeAuswahlChangedEvent, fehlzeit.DatevLohnFehlzeitenLfdNr);
                // Handlers run synchronously inside RaiseEvent, so Cancel is final when it is
                // checked; this control raises no event after the assignment.
                RaiseEvent(args);
                if (args.Cancel)
                    return;

                Wert = fehlzeit.DatevLohnFehlzeitenLfdNr;
            }
        }

        private void RadSuggestBox_TextChanged(object? sender, TextChangedEventArgs e)
        {

            switch (e.Reason)
            {
                // Text set by OnWertChanged arrives here as a programmatic change and leaves the
                // suggestion list untouched.
                case TextChangeReason.ProgrammaticChange:
                    break;
                case TextChangeReason.UserInput:
                    // Filters the full ItemsSource by case-insensitive substring on the label. An
                    // empty text matches every entry, since IndexOf of an empty string is 0. A
                    // null label never matches, and a missing ItemsSource yields an empty list.
                    radSuggestBox.ItemsSource = ItemsSource?.Where((a) => a.BezeichnungGlobal?.IndexOf(radSuggestBox.Text, System.StringComparison.CurrentCultureIgnoreCase) > -1) ??  new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnFehlzeiten>();
                    break;
                case TextChangeReason.SuggestionChosen:
                    if (ItemsSource.Any((a)=>a.DatevLohnFehlzeitenLfdNr.Equals(radSuggestBox.Text)))
                    {
                        Wert = ItemsSource.FirstOrDefault((a)=>a.DatevLohnFehlzeitenLfdNr.Equals(radSuggestBox.Text)).DatevLohnFehlzeitenLfdNr;
                    }
                    break;
                default:
                    break;
            }
        }

        private void BridalorLohnFehlzeitenAuswahl_Loaded(object? sender, RoutedEventArgs e)
        {
            // Registration waits for Loaded; a null Model is skipped.
            Model?.Register(this);
        }

        private static void OnWertChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // Shared by changes of Wert and of ItemsSource. It ignores e and looks up the current
            // Wert, so items loaded after Wert was set still fill in the label.
            if (d is not BridalorLohnFehlzeitenAuswahl control) return;

            var dtpControl = (BridalorLohnFehlzeitenAuswahl)d;

            // With no ItemsSource or no entry carrying this number, for example the default -1
            // when no entry has it, the text is cleared below.
            var item = (control.ItemsSource?.FirstOrDefault(a => a.DatevLohnFehlzeitenLfdNr == control.Wert));

            if (item != null)
            {
                control.radSuggestBox.Text = item.BezeichnungGlobal;
                return;
            }

            control.radSuggestBox.Text = "";
        }

        private void ExecuteQueryButton(object obj)
        {
            // Maps entries to label and number pairs for the generic dialog; the number of the
            // chosen pair becomes Wert directly.
            var translatedItems = ItemsSource.Select(a => new DataComboboxAuswahl<int>{Bezeichnung = a.BezeichnungGlobal, Wert = a.DatevLohnFehlzeitenLfdNr}).ToList<DataComboboxAuswahl<int>>();

            DlgGenericAuswahl<DataComboboxAuswahl<int>> dlg = new DlgGenericAuswahl<DataComboboxAuswahl<int>>(drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-AbwesenheitsgruppeAuswaehlen"), translatedItems, 900, 800);
            dlg.ShowDialog();
            // Only a true dialog result counts; closing or cancelling leaves Wert unchanged.
            if (dlg.DialogResult.HasValue && dlg.DialogResult.Value)
            {
                var selected = dlg.SelectedItem;
                // A confirmed dialog without a selection changes nothing.
                if (selected == null) return;
                var args = new FehlzeitenAuswahlEventArgs(OnBeforeAuswahlChangedEvent, selected.Wert);
                RaiseEvent(args);
                if (args.Cancel)
                    return;

                Wert = selected.Wert;
            }
        }

        #endregion

        public RadAutoSuggestBox RadAutoSuggestBox { get; private set; }

        /// <summary>
        /// Built lazily and cached, so the box, which receives it in the constructor, and later
        /// readers share one command.
        /// </summary>
        public DelegateCommand QueryButtonCommand => _queryButtonCommand
                                                               ?? (_queryButtonCommand = new DelegateCommand(ExecuteQueryButton));

        private DelegateCommand _queryButtonCommand;

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnFehlzeiten> ItemsSource
        {
            get => (Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnFehlzeiten>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int Wert
        {
            get => (int)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }

        private void BtnLookup_Click(object sender, RoutedEventArgs e)
        {
            // Forwards the lookup button's click as this control's bubbling Click event.
            RaiseEvent(new RoutedEventArgs(ClickEvent));
        }

        public event RoutedEventHandler Click       
        {
            add
            {
                this.AddHandler(ClickEvent, value);
            }
            remove
            {
                this.RemoveHandler(ClickEvent, value);
            }
        }
        public event RoutedEventHandler OnBeforeAuswahlChanged
        {
            add
            {
                this.AddHandler(OnBeforeAuswahlChangedEvent, value);
            }
            remove
            {
                this.RemoveHandler(OnBeforeAuswahlChangedEvent, value);
            }
        }


        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent(
            "Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLohnFehlzeitenAuswahl));

        public static readonly RoutedEvent OnBeforeAuswahlChangedEvent = EventManager.RegisterRoutedEvent(
            "OnBeforeAuswahlChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLohnFehlzeitenAuswahl));


        #region DependencyProperties
        /// <summary>
        /// Defaults to null. Its change callback reuses OnWertChanged, so setting new items
        /// refreshes the displayed label for the current Wert.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnFehlzeiten>), typeof(BridalorLohnFehlzeitenAuswahl), new PropertyMetadata(null, OnWertChanged));

        /// <summary>
        /// Defaults to -1; each change updates the box text through OnWertChanged.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register(
            "Wert", typeof(int), typeof(BridalorLohnFehlzeitenAuswahl), new PropertyMetadata(-1, OnWertChanged));
        #endregion
    }
}
