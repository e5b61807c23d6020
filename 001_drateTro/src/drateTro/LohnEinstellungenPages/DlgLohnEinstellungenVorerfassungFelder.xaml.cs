/*
 * Lets the user pick pre-entry master records from one client and copy them. The constructor makes
 * one web API call that returns the records of every client. It groups them by MandantLfdNr into
 * _stammCache. Choosing a client through DlgMandantAuswaehlen refills the grid's collection from
 * that cache, with no further server call. The copy button sends one insert request per selected
 * row, after confirmation, and then closes with IsOk set. Callers read IsOk after the dialog has
 * closed.
 */
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Dieser Dialog ermöglicht es Stammdaten auszuwählen, welche von einem Mandanten in einen anderen kopiert werden sollen.
    /// Er bietet die Funktion, alle Stammdaten der Mandanten auf einmal zu laden und dann über eine Mandantenauswahl
    /// zwischen den einzelnen Mandanten ihrer zugehörigen Stammdaten zu wechseln oder die ausgewählten Stammdaten zu kopieren.
    /// </summary>
    public partial class DlgLohnEinstellungenVorerfassungFelder : MyRadWindowBase
    {
        /// <summary>
        /// Maps MandantLfdNr to that client's records, kept in the order the server returned them;
        /// LadeAlleStamm replaces the whole dictionary.
        /// </summary>
        private Dictionary<int, List<DataLohnMonatsdatenVorerfassungStamm>> _stammCache = new Dictionary<int, List<DataLohnMonatsdatenVorerfassungStamm>>();
        /// <summary>
        /// The grid stays bound to this one instance, so rows are changed with Clear and Add rather
        /// than by assigning a new collection.
        /// </summary>
        private readonly Telerik.Windows.Data.RadObservableCollection<DataLohnMonatsdatenVorerfassungStamm> _tableStamm;
        /// <summary>
        /// Set after the first load attempt, even a failed one, so the server is asked at most once
        /// per dialog instance.
        /// </summary>
        private bool _cacheGeladen = false;

        public DlgLohnEinstellungenVorerfassungFelder()
        {
            // Created before the grid is bound, so the grid and TableStamm share the same
            // instance.
            _tableStamm = new Telerik.Windows.Data.RadObservableCollection<DataLohnMonatsdatenVorerfassungStamm>();

            InitializeComponent();
            Owner = (ContentControl)Application.Current.MainWindow;
            DataContext = this;

            IsOk = false;
            _myBusyIndicator = busyIndicator;

            radGridStamm.ItemsSource = TableStamm;
            radGridStamm.SelectionChanged += RadGridStamm_SelectionChanged;
            // Runs synchronously, so building the dialog waits for the web call; the grid stays
            // empty until a client is chosen.
            LadeAlleStamm();
        }
        
        public Telerik.Windows.Data.RadObservableCollection<DataLohnMonatsdatenVorerfassungStamm> TableStamm
        {
            get { return _tableStamm; }
        }

        public bool IsOk { get; private set; }
              
        private void OnMandantAuswahlClick(object sender, RoutedEventArgs e)
        {
            DlgMandantAuswaehlen dlg = new DlgMandantAuswaehlen(MySession.ListeMandanten)
            {
                Owner = (ContentControl)Application.Current.MainWindow
            };
            dlg.ShowDialog();
            // A cancelled client choice leaves both the label text and the grid as they were.
            if (dlg.Auswahl == null) return;

            // The label shows name and number, for example BezeichnungBetrieb "Bakery" and
            // Mandantennummer 12 give "Bakery (12)".
            if (sender is BridalorControls.BridalorStammdatenAuswahl auswahl)
                auswahl.Text = string.Format("{0} ({1})", dlg.Auswahl.BezeichnungBetrieb, dlg.Auswahl.Mandantennummer);

            // The cache is looked up by MandantLfdNr, not by the Mandantennummer shown in the
            // label.
            ZeigeStammAusCache(dlg.Auswahl.MandantLfdNr);
        }

        private void LadeAlleStamm()
        {
            if (_cacheGeladen) return;

            // A single request with an empty LohnRequest returns the records of all clients at
            // once.
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllLohnMonatsdatenVorerfassungAbrufZuordnungKopieren, new LohnRequest());
            // If the result or its list is null, the cache keeps its previous, initially empty,
            // content.
            if (result?.LohnMonatsdatenVorerfassungStamm != null)
            {
                // Example: records a, b and c with MandantLfdNr 3, 5 and 3 give {3: [a, c], 5:
                // [b]}.
                _stammCache = result.LohnMonatsdatenVorerfassungStamm
                    .GroupBy(x => x.MandantLfdNr)
                    .ToDictionary(g => g.Key, g => g.ToList());
            }

            _cacheGeladen = true;
        }

        private void ZeigeStammAusCache(int mandantLfdNr)
        {
            // Cleared first, so a client with no cached entries ends up with an empty grid rather
            // than the previous client's rows.
            _tableStamm.Clear();

            if (!_stammCache.TryGetValue(mandantLfdNr, out List<DataLohnMonatsdatenVorerfassungStamm> stammListe))
                return;

            foreach (DataLohnMonatsdatenVorerfassungStamm s in stammListe)
                _tableStamm.Add(s);
        }

        private void RadGridStamm_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // derzeit keine zusätzliche Logik
        }

        private void OnKopierenClick(object sender, RoutedEventArgs e)
        {
            List<DataLohnMonatsdatenVorerfassungStamm> ausgewaehlt = GetSelectedItems();
            // With nothing selected the click does nothing and the dialog stays open.
            if (!ausgewaehlt.Any()) return;

            if (!MyRadWindow.Confirm("GlobalMsg-VorerfassungKopieren")) return;

            // Each selected entry goes out as its own insert request; the results of Execute are
            // not inspected, so IsOk becomes true once the loop finishes.
            foreach (DataLohnMonatsdatenVorerfassungStamm eintrag in ausgewaehlt)
            {
                LohnRequest req = new LohnRequest
                {
                    LohnMonatsdatenVorerfassungStamm = eintrag
                };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertLohnMonatsdatenVorerfassungAbrufZuordnungKopieren, req);
            }

            IsOk = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            IsOk = false;
            Close();
        }

        private List<DataLohnMonatsdatenVorerfassungStamm> GetSelectedItems()
        {
            // OfType keeps only items of the record type, in the grid's selection order.
            return radGridStamm.SelectedItems.OfType<DataLohnMonatsdatenVorerfassungStamm>().ToList();
        }
    }
}
