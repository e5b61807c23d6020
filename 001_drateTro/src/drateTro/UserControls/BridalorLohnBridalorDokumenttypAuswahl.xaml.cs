/*
 * Lets the user pick a document type from ItemsSource in one of two ways: by typing into a
 * RadAutoSuggestBox that filters the list by BezeichnungGlobal, or through a generic selection
 * dialog opened by the box's query button. Both paths raise OnBeforeAuswahlChanged first and stop
 * if a handler sets Cancel. Otherwise they write the chosen number to the Wert dependency property
 * and raise OnAfterAuswahlChanged. Every change of Wert runs OnWertChanged, which copies the
 * matching item's label into the box, so the text follows Wert. The control registers itself with
 * its Model once it is loaded.
 */
using System.Linq;
using System.Windows;
using drateTro.Global;
using privoRo.Global;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.AutoSuggestBox;

namespace drateTro.UserControls
{
    public partial class BridalorLohnBridalorDokumenttypAuswahl : MyBridalorControl
    {
        #region events

        /// <summary>
        /// Carries the document type number and its keyword number to handlers of both selection
        /// events.
        /// </summary>
        public class DokumenttypAuswahlEventArgs : RoutedEventArgs
        {
            public DokumenttypAuswahlEventArgs(RoutedEvent routedEvent, int dokumentTypLfdNr, int stichwortLfdNr) : base(routedEvent)
            {
                BridalorDokumentTypLfdNr = dokumentTypLfdNr;
                StichwortLfdNr = stichwortLfdNr;
            }

            public int BridalorDokumentTypLfdNr { get; set; }
            public int StichwortLfdNr { get; set; }

            /// <summary>
            /// Read by the raiser right after RaiseEvent returns; true leaves Wert unchanged and
            /// suppresses the after event.
            /// </summary>
            public bool Cancel { get; set; }
        }

        /// <summary>
        /// Makes the box show and fill in BezeichnungGlobal, hooks typing and submission, and hands
        /// it QueryButtonCommand, whose getter creates the command here on first access.
        /// </summary>
        public BridalorLohnBridalorDokumenttypAuswahl()
        {
            InitializeComponent();
            Loaded += BridalorLohnBridalorDokumenttypAuswahl_Loaded;

            radSuggestBox.DisplayMemberPath = "BezeichnungGlobal";
            radSuggestBox.TextMemberPath = "BezeichnungGlobal";
            radSuggestBox.TextChanged += RadSuggestBox_TextChanged;
            radSuggestBox.QuerySubmitted += RadSuggestBox_QuerySubmitted;
            radSuggestBox.QueryButtonCommand = QueryButtonCommand;
        }

        private void RadSuggestBox_QuerySubmitted(object sender, QuerySubmittedEventArgs e)
        {
            // Submitting free text without picking a suggestion does nothing, so this path only
            // ever sets Wert to a listed item.
            if (e.Suggestion == null)
                return;

            if (e.Suggestion is privoRo.Lohn.DataLohnBridalorDokumenttyp dokumenttyp)
            {
                // OnBeforeAuswahlChangedEvent vor der Zuweisung anfordern
                var args = new DokumenttypAuswahlEventArgs(OnBeforeAuswahlChangedEvent, dokumenttyp.BridalorDokumenttypLfdNr, dokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr);
                // RaiseEvent runs the handlers synchronously, so Cancel already holds their
                // decision on the next line.
                RaiseEvent(args);
                if (args.Cancel)
                    return;

                // Setting Wert fires OnWertChanged, which rewrites the box text to this item's
                // label before the after event is raised.
                Wert = dokumenttyp.BridalorDokumenttypLfdNr;


                // OnAfterAuswahlChangedEvent nach der Zuweisung anfordern
                var args2 = new DokumenttypAuswahlEventArgs(OnAfterAuswahlChangedEvent, dokumenttyp.BridalorDokumenttypLfdNr, dokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr);
                RaiseEvent(args2);
            }
        }

        private void RadSuggestBox_TextChanged(object? sender, TextChangedEventArgs e)
        {

            switch (e.Reason)
            {
                case TextChangeReason.UserInput:
                    // Rebuilds the suggestion list from the full ItemsSource on each keystroke
                    // with a case-insensitive substring match. Typing "ab" keeps the labels "Abc"
                    // and "xAB". An empty text keeps every item, since IndexOf of an empty string
                    // is 0. Items with a null label drop out, because null > -1 is false. Without
                    // an ItemsSource an empty collection is shown.
                    radSuggestBox.ItemsSource = ItemsSource?.Where((a) => a.BezeichnungGlobal?.IndexOf(radSuggestBox.Text, System.StringComparison.CurrentCultureIgnoreCase) > -1) ??  new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnBridalorDokumenttyp>();
                    break;
                case TextChangeReason.SuggestionChosen:
                    if (ItemsSource.Any((a)=>a.BridalorDokumenttypLfdNr.Equals(radSuggestBox.Text)))
                    {
                        Wert = ItemsSource.FirstOrDefault((a)=>a.BridalorDokumenttypLfdNr.Equals(radSuggestBox.Text)).BridalorDokumenttypLfdNr;
                    }
                    break;
                default:
                    break;
            }
        }

        private void BridalorLohnBridalorDokumenttypAuswahl_Loaded(object? sender, RoutedEventArgs e)
        {
            // Registers with the base control's Model once loaded; a null Model is skipped.
            Model?.Register(this);
        }

        private static void OnWertChanged(DependencyObject d,
            DependencyPropertyChangedEventArgs e)
        {
            // Runs on every change of Wert; the new value is read back from control.Wert rather
            // than from e.
            if (d is not BridalorLohnBridalorDokumenttypAuswahl control) return;

            var dtpControl = (BridalorLohnBridalorDokumenttypAuswahl)d;

            // A number absent from ItemsSource, such as the default -1 when no item carries it, or
            // a missing ItemsSource, finds no item, and the text is cleared below.
            var item = (control.ItemsSource?.FirstOrDefault(a => a.BridalorDokumenttypLfdNr == control.Wert));

            if (item != null)
            {
                control.radSuggestBox.Text = item.BezeichnungGlobal;
                return;
            }

            control.radSuggestBox.Text = "";
        }

        private void ExecuteQueryButton(object obj)
        {
            // Projects each document type to a label and number pair the generic dialog can list;
            // the number of the chosen pair is mapped back to the item below.
            var translatedItems = ItemsSource.Select(
                    a => new DataComboboxAuswahl<int>
                    {
                        Bezeichnung = a.BezeichnungGlobal, 
                        Wert = a.BridalorDokumenttypLfdNr
                    }).ToList();

            DlgGenericAuswahl<DataComboboxAuswahl<int>> dlg = new DlgGenericAuswahl<DataComboboxAuswahl<int>>(
                drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-DokumenttypAuswaehlenTitle"), 
                translatedItems, 900, 800);
            
            var dialogResult = dlg.ShowDialog();
            // A null or false result, from a closed or cancelled dialog, leaves everything
            // unchanged.
            if (dialogResult.HasValue && dialogResult.Value)
            {
                // Findet den ausgewählten Dokumenttyp
                var selectedDokumenttyp = ItemsSource.FirstOrDefault(x => x.BridalorDokumenttypLfdNr == dlg.SelectedItem.Wert);
                
                if (selectedDokumenttyp == null)
                    return;

                // OnBeforeAuswahlChangedEvent vor der Zuweisung anfordern
                var args = new DokumenttypAuswahlEventArgs(OnBeforeAuswahlChangedEvent, dlg.SelectedItem.Wert, selectedDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr);
                RaiseEvent(args);
                if (args.Cancel)
                    return;

                Wert = dlg.SelectedItem.Wert;

                // OnAfterAuswahlChangedEvent nach der Zuweisung anfordern
                var args2 = new DokumenttypAuswahlEventArgs(OnAfterAuswahlChangedEvent, dlg.SelectedItem.Wert, selectedDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr);
                RaiseEvent(args2);
            }
        }

        #endregion

        public RadAutoSuggestBox RadAutoSuggestBox { get; private set; }

        /// <summary>
        /// Created lazily on first access and cached in _queryButtonCommand, so the box and any
        /// later reader share one instance.
        /// </summary>
        public DelegateCommand QueryButtonCommand => _queryButtonCommand
                                                               ?? (_queryButtonCommand = new DelegateCommand(ExecuteQueryButton));

        private DelegateCommand _queryButtonCommand;

        public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnBridalorDokumenttyp> ItemsSource
        {
            get => (Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnBridalorDokumenttyp>)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public int Wert
        {
            get => (int)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }

        /// <summary>
        /// Re-raises the lookup button's click as this control's own bubbling Click event.
        /// </summary>
        private void BtnLookup_Click(object sender, RoutedEventArgs e)
        {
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
        public event RoutedEventHandler OnAfterAuswahlChanged
        {
            add
            {
                this.AddHandler(OnAfterAuswahlChangedEvent, value);
            }
            remove
            {
                this.RemoveHandler(OnAfterAuswahlChangedEvent, value);
            }
        }


        /// <summary>
        /// All three events bubble, so handlers on ancestor elements also receive them.
        /// </summary>
        public static readonly RoutedEvent ClickEvent = EventManager.RegisterRoutedEvent(
            "Click", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLohnBridalorDokumenttypAuswahl));

        public static readonly RoutedEvent OnBeforeAuswahlChangedEvent = EventManager.RegisterRoutedEvent(
            "OnBeforeAuswahlChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLohnBridalorDokumenttypAuswahl));
        
        public static readonly RoutedEvent OnAfterAuswahlChangedEvent = EventManager.RegisterRoutedEvent(
            "OnAfterAuswahlChanged", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorLohnBridalorDokumenttypAuswahl));


        #region DependencyProperties
        /// <summary>
        /// ItemsSource has no change callback, so replacing it neither refilters the list nor
        /// refreshes the text. Assigning Wert shows a label only if ItemsSource already holds the
        /// item.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            "ItemsSource", typeof(Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.DataLohnBridalorDokumenttyp>), typeof(BridalorLohnBridalorDokumenttypAuswahl));

        /// <summary>
        /// Wert defaults to -1, and each change runs OnWertChanged to sync the box text.
        /// </summary>
        public static readonly DependencyProperty WertProperty = DependencyProperty.Register(
            "Wert", typeof(int), typeof(BridalorLohnBridalorDokumenttypAuswahl), new PropertyMetadata(-1, OnWertChanged));
        #endregion
    }
}
