/*
 * Lets the user pick a string value from a list of DataComboboxAuswahl<string> items in two ways:
 * by typing into a Telerik auto-suggest box, or through its query button, which opens a grid
 * selection dialog. Typed text filters ItemsSource by Bezeichnung or Wert, and choosing or
 * submitting a suggestion sets Wert. When Wert or ItemsSource changes, the item whose Wert matches
 * is looked up and the box text is rewritten in the format DisplayMemberType selects. On Loaded
 * the control registers itself with Model if one is set, and the lookup button raises a bubbling
 * Click event.
 */
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using drateTro.Global;
using drateTro.UserControls;
using privoRo.Global;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.AutoSuggestBox;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{
    public partial class BridalorComboboxAuswahlStringLookup
    {
        public event RoutedEventHandler Click
        {
            add { AddHandler(ClickEvent, value); }
            remove { RemoveHandler(ClickEvent, value); }
        }

        /// <summary>
        /// Bubble routing lets any ancestor element handle Click raised by BtnLookup_Click.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent(nameof(Click), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorComboboxAuswahlStringLookup));


        /// <summary>
        /// The change callback moves the CollectionChanged subscription to the new collection and
        /// refreshes the displayed text for the current Wert.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(RadObservableCollection<DataComboboxAuswahl<string>>), typeof(BridalorComboboxAuswahlStringLookup), new PropertyMetadata(OnItemsSourcePropertyChanged));

        /// <summary>
        /// Defaults to an empty string, which never matches an item because lookups skip items with
        /// an empty Wert.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register(
                nameof(Wert),
                typeof(string),
                typeof(BridalorComboboxAuswahlStringLookup),
                new PropertyMetadata(""
    , OnWertChanged));
        /// <summary>
        /// Created on first read of QueryButtonCommand and reused afterwards.
        /// </summary>
        DelegateCommand _queryButtonCommand;

        string _displayMemberValue;

        public BridalorComboboxAuswahlStringLookup()
        {
            InitializeComponent();

            Loaded += BridalorComboboxAuswahlStringLookup_Loaded;

            radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
            radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
            // The query button runs ExecuteQueryButton through the lazily created command.
            radSuggestBox.QueryButtonCommand = QueryButtonCommand;
        }

        void BridalorComboboxAuswahlStringLookup_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);
        }

        private void RadSuggestBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            // Any other change reason falls through with no action, including text written by
            // UpdateText, so the control's own text updates neither re-filter nor reset Wert.
            switch (e.Reason)
            {
                case TextChangeReason.UserInput:
                    // A case-insensitive substring search on both fields, so typing "ber" keeps an
                    // item with Bezeichnung "Oberteil" or with Wert "BER1"; empty text matches
                    // every item with a non-null field, and a null ItemsSource clears the
                    // suggestions.
                    this.radSuggestBox.ItemsSource =
                        this.ItemsSource?.Where(
                                a => a.Bezeichnung?.IndexOf(this.radSuggestBox.Text, StringComparison.CurrentCultureIgnoreCase) > -1 ||
                                     a.Wert?.IndexOf(this.radSuggestBox.Text, StringComparison.CurrentCultureIgnoreCase) > -1) ??
                            new RadObservableCollection<DataComboboxAuswahl<string>>();
                    break;
                // The text must equal a Bezeichnung exactly, including case, and the first such
                // item wins when there are duplicates; text that matches no item leaves Wert
                // unchanged.
                case TextChangeReason.SuggestionChosen:
                    // Setze Wert wenn Text dem einem Item der Combobox entspricht
                    if (this.ItemsSource != null && this.ItemsSource.Any(a => string.Equals(a.Bezeichnung, this.radSuggestBox.Text)))
                        this.Wert = this.ItemsSource.FirstOrDefault(a => string.Equals(a.Bezeichnung, this.radSuggestBox.Text)).Wert;
                    break;
            }
        }

        private void RadSuggestBox_QuerySubmitted(object sender, QuerySubmittedEventArgs e)
        {
            // A submit without a suggestion object, such as free typed text, leaves Wert
            // unchanged.
            if (e.Suggestion is DataComboboxAuswahl<string> auswahl)
            {
                this.Wert = auswahl.Wert;
            }
        }

        private static void OnItemsSourcePropertyChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is not BridalorComboboxAuswahlStringLookup control)
            {
                return;
            }

            control.OnItemsSourceChanged((RadObservableCollection<DataComboboxAuswahl<string>>)e.OldValue, (RadObservableCollection<DataComboboxAuswahl<string>>)e.NewValue);
            // Wert is compared exactly and items with a null or empty Wert are skipped; if nothing
            // matches, UpdateText returns and the box keeps its previous text.
            var auswahl = control.ItemsSource?.FirstOrDefault(a => !string.IsNullOrEmpty(a.Wert) && a.Wert.Equals(control.Wert));
            control.UpdateText(auswahl);
        }

        /// <summary>
        /// With Wert "A1" and Bezeichnung "Alpha", WertBezeichnung shows "A1 Alpha",
        /// BezeichnungWert shows "Alpha A1", and Wert shows "A1"; a null item or any other
        /// DisplayMemberType leaves the text as it is.
        /// </summary>
        private void UpdateText(DataComboboxAuswahl<string> auswahl)
        {
            if (auswahl == null)
                return;

            switch (this.DisplayMemberType)
            {
                case eDisplayMemberType.NurBezeichnung:
                    this.radSuggestBox.Text = auswahl.Bezeichnung;
                    break;
                case eDisplayMemberType.WertBezeichnung:
                    this.radSuggestBox.Text = $"{auswahl.Wert} {auswahl.Bezeichnung}";
                    break;
                case eDisplayMemberType.BezeichnungWert:
                    this.radSuggestBox.Text = $"{auswahl.Bezeichnung} {auswahl.Wert}";
                    break;
                case eDisplayMemberType.Wert:
                    this.radSuggestBox.Text = auswahl.Wert;
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Unsubscribing from the old collection keeps it from holding a handler on this control
        /// after it is replaced.
        /// </summary>
        void OnItemsSourceChanged(RadObservableCollection<DataComboboxAuswahl<string>> oldValue, RadObservableCollection<DataComboboxAuswahl<string>> newValue)
        {
            if (oldValue != null)
                oldValue.CollectionChanged -= this.newValueINotifyCollectionChanged_CollectionChanged;
            if (newValue != null)
                newValue.CollectionChanged += newValueINotifyCollectionChanged_CollectionChanged;
        }

        private void newValueINotifyCollectionChanged_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
        }

        /// <summary>
        /// Runs only when Wert actually changes, then finds the first item with that exact,
        /// non-empty Wert and shows it in the suggest box.
        /// </summary>
        static void OnWertChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not BridalorComboboxAuswahlStringLookup comboboxAuswahlString)
                return;

            var lookup = (BridalorComboboxAuswahlStringLookup)d;
            lookup.Wert = (string)e.NewValue;

            var auswahl = comboboxAuswahlString.ItemsSource?.FirstOrDefault(a => !string.IsNullOrEmpty(a.Wert) && a.Wert.Equals(lookup.Wert));
            lookup.UpdateText(auswahl);
        }

        /// <summary>
        /// Does nothing without an ItemsSource; otherwise it shows Bezeichnung and Wert as two
        /// auto-width columns with translated headers and a minimum width of 300 each.
        /// </summary>
        private void ExecuteQueryButton(object obj)
        {
            if (this.ItemsSource == null)
                return;

            GridViewDataColumn[] columns =
            {
                new GridViewDataColumn
                {
                    DataMemberBinding = new Binding("Bezeichnung"),
                    Header = MyGlobal.GetTranslation("GlobalHeader-Bezeichnung"),
                    Width = GridViewLength.Auto,
                    MinWidth = 300
                },
                new GridViewDataColumn
                {
                    DataMemberBinding = new Binding("Wert"),
                    Header = MyGlobal.GetTranslation("GlobalHeader-Wert"),
                    Width = GridViewLength.Auto,
                    MinWidth = 300
                }
            };

            DlgRealGenericAuswahl<DataComboboxAuswahl<string>> dlg = new DlgRealGenericAuswahl<DataComboboxAuswahl<string>>(
                this.DialogTitle, this.ItemsSource.ToList(), columns, new string[] { "Bezeichnung", "Wert" }, 900, 800);

            dlg.ShowDialog();

            // No selected item leaves both Wert and the text unchanged.
            if (dlg.SelectedItem == null)
                return;

            // Setting Wert first triggers OnWertChanged, which writes text in the
            // DisplayMemberType format; the next line then replaces it with Bezeichnung alone, so
            // a dialog pick always shows just Bezeichnung.
            this.Wert = dlg.SelectedItem.Wert;
            this.radSuggestBox.Text = dlg.SelectedItem.Bezeichnung;
        }

        #region Properties
        public RadObservableCollection<DataComboboxAuswahl<string>> ItemsSource
        {
            get => (RadObservableCollection<DataComboboxAuswahl<string>>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string Wert
        {
            get => (string)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }

        public string DialogTitle
        {
            get => (string)GetValue(DialogTitleProperty);
            set => SetValue(DialogTitleProperty, value);
        }

        public string DisplayMemberValue
        {
            get => _displayMemberValue;

            set => SetProperty(ref _displayMemberValue, value);
        }

        /// <summary>
        /// Registered without metadata, so until it is set it holds the enum's zero value.
        /// </summary>
        public eDisplayMemberType DisplayMemberType
        {
            get { return (eDisplayMemberType)GetValue(DisplayMemberTypeProperty); }
            set { SetValue(DisplayMemberTypeProperty, value); }
        }

        public RadAutoSuggestBox RadAutoSuggestBox { get; private set; }

        #endregion

        #region EventHandler

        private void BtnLookup_Click(object sender, RoutedEventArgs e)
        {
            // Only raises Click for outside handlers; the dialog lookup runs through
            // QueryButtonCommand instead.
            RaiseEvent(new RoutedEventArgs(ClickEvent));
        }

        /// <summary>
        /// The null-coalescing assignment creates the command once, so the suggest box and any
        /// other binding share one instance.
        /// </summary>
        public DelegateCommand QueryButtonCommand => this._queryButtonCommand ?? (this._queryButtonCommand = new DelegateCommand(this.ExecuteQueryButton));

        public static readonly DependencyProperty DisplayMemberTypeProperty = DependencyProperty.Register(
                nameof(DisplayMemberType),
                typeof(eDisplayMemberType),
                typeof(BridalorComboboxAuswahlStringLookup));
        public static readonly DependencyProperty DialogTitleProperty =
            DependencyProperty.Register(nameof(DialogTitle), typeof(string), typeof(BridalorComboboxAuswahlStringLookup));



        #endregion
    }
}
