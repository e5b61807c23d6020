/*
 * Lets the user pick a staff member's time-recording personnel number, held in Wert. Typing
 * filters ItemsSource into the suggestion box. Choosing a suggestion, submitting a query, leaving
 * the box, or picking from the dialog opened by the query button all write to Wert. Each change of
 * Wert runs OnWertChanged, which writes the value back into the box text. A click on the lookup
 * button is passed on as the bubbling Click event.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.LohnPersonalaktePages;
using privoRo.Lohn.ZeiterfassungGateway;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.AutoSuggestBox;
using Telerik.Windows.Data;
using TextChangedEventArgs = Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for BridalorZeiterfassungMitarbeiterStammLookup.xaml
    /// </summary>
    public partial class BridalorZeiterfassungMitarbeiterStammLookup : MyBridalorControl
    {

        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent("Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorZeiterfassungMitarbeiterStammLookup));
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(RadObservableCollection<DataZeiterfassungMitarbeiterStamm>), typeof(BridalorZeiterfassungMitarbeiterStammLookup));
        /// <summary>
        /// Wert defaults to the empty string. WPF runs OnWertChanged only when the new value
        /// differs from the old one.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register("Wert", typeof(string), typeof(BridalorZeiterfassungMitarbeiterStammLookup), new PropertyMetadata("", OnWertChanged));

        public BridalorZeiterfassungMitarbeiterStammLookup()
        {
            this.InitializeComponent();
            this.Loaded += BridalorZeiterfassungMitarbeiterStammLookup_Loaded;
           
            radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
            radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
            // Reading QueryButtonCommand here creates the command, so the box and the public
            // property share one instance.
            radSuggestBox.QueryButtonCommand = QueryButtonCommand;
            radSuggestBox.LostFocus += RadSuggestBox_LostFocus;
        }



        /// <summary>
        /// Takes the typed text as it stands, even when it matches no number in ItemsSource, so
        /// free text can become Wert.
        /// </summary>
        private void RadSuggestBox_LostFocus(object sender, RoutedEventArgs e)
        {
            Wert = radSuggestBox.Text;
        }

        /// <summary>
        /// A query submitted without a suggestion, or with a suggestion of another type, leaves
        /// Wert unchanged. That text reaches Wert only on LostFocus.
        /// </summary>
        private void RadSuggestBox_QuerySubmitted(object sender, QuerySubmittedEventArgs e)
        {
            if (e.Suggestion != null)
            {
                DataZeiterfassungMitarbeiterStamm stamm = e.Suggestion as DataZeiterfassungMitarbeiterStamm;
                if (stamm != null)
                {
                    Wert = stamm.PersonalnummerZeiterfassung;
                }
            }
        }

        private void RadSuggestBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            switch (e.Reason)
            {
                case TextChangeReason.UserInput:
                {
                    // This is a case-insensitive substring match in the current culture: typing
                    // "12" lists "0123" and "A12". A null number gives a null result that is not
                    // greater than -1, so that entry drops out. Empty text matches every other
                    // entry, since IndexOf of an empty string is 0. The Where is lazy, so the text
                    // is read again each time the box enumerates it.
                    radSuggestBox.ItemsSource =
                        ItemsSource == null
                            ? new RadObservableCollection<DataZeiterfassungMitarbeiterStamm>()
                            : ItemsSource.Where(mitarbeiter =>
                                mitarbeiter.PersonalnummerZeiterfassung?.IndexOf(radSuggestBox.Text,
                                    StringComparison.CurrentCultureIgnoreCase) > -1);
                    break;
                }
                // Here ItemsSource is used without a null check, entries with a null number are
                // skipped, and the comparison is exact and case-sensitive.
                case TextChangeReason.SuggestionChosen:
                    if (ItemsSource.Any(mitarbeiter =>
                            mitarbeiter.PersonalnummerZeiterfassung?.Equals(radSuggestBox.Text) == true))
                    {
                        // With duplicates, the first matching entry supplies the value.
                        Wert = ItemsSource.FirstOrDefault(mitarbeiter =>
                            mitarbeiter.PersonalnummerZeiterfassung?.Equals(radSuggestBox.Text) == true).PersonalnummerZeiterfassung;
                    }

                    break;
            }
        }

        private void BridalorZeiterfassungMitarbeiterStammLookup_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }

        private static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // The callback is static and shared by all instances, so the control is taken from d.
            var control = d as BridalorZeiterfassungMitarbeiterStammLookup;
            if (control == null)
            {
                return;
            }

            var source = control.ItemsSource;
            // This is an exact, case-sensitive comparison. Both branches of the next line yield a
            // string equal to Wert, so the box text always ends up as Wert.
            var treffer = source?.FirstOrDefault(mitarbeiter => mitarbeiter.PersonalnummerZeiterfassung == control.Wert);
            control.radSuggestBox.Text = treffer == null ? control.Wert : treffer.PersonalnummerZeiterfassung;
        }

        private void ExecuteQueryButton(object obj)
        {
            // Opens a modal dialog over the whole ItemsSource. A null Auswahl leaves Wert as it
            // was.
            var myDialog = new drateTro.LohnPersonalaktePages.DlgMANrAbweichendAuswaehlen(ItemsSource);
            myDialog.ShowDialog();
            if (myDialog.Auswahl == null)
            {
                return;
            }

            Wert = myDialog.Auswahl.PersonalnummerZeiterfassung;
        }

        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        public RadObservableCollection<DataZeiterfassungMitarbeiterStamm> ItemsSource
        {
            get => (RadObservableCollection<DataZeiterfassungMitarbeiterStamm>) GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string Wert
        {
            get => (string) GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }

        private void BtnLookup_Click(object sender, RoutedEventArgs e)
        {
            // Raised from this control with bubbling, so handlers on ancestor elements receive it
            // too.
            RaiseEvent(new RoutedEventArgs(ClickEvent));
        }


        public RadAutoSuggestBox RadAutoSuggestBox { get; private set; }

        private DelegateCommand _queryButtonCommand;
        public DelegateCommand QueryButtonCommand =>
            _queryButtonCommand ?? (_queryButtonCommand = new DelegateCommand(ExecuteQueryButton));
    }
}
