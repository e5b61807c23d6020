/*
 * Backs the time-recording terminal configuration page: it loads all terminal configurations and
 * GFOS integration settings through the web API, tracks write permission, and manages which NFC
 * tokens belong to a configuration. Refresh runs in two phases: BeginRefresh fetches the data into
 * _result and sets up access rights, then EndRefresh copies it into the bound collections and
 * recomputes the permission flags. Selecting a configuration loads its tokens and splits them into
 * selected and unselected lists for location and activity tokens. Saving sends the selected token
 * ids back, and OnPageExit saves the grid's current selection. _result is shared: refresh, select
 * and save each overwrite it, and ExportExcel writes the Content of whichever call ran last.
 */
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Zeiterfassung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Gfos;
using privoRo.Lohn.Zeiterfassung;
using System;
using System.Collections.Generic;
using System.Linq;
using MyGlobal = drateTro.Global.MyGlobal;
using static drateTro.GlobalPages.MyPageBackgroundWorker;


namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    public class ModelLohnEinstellungenZeiterfassungTerminalkonfiguration : BindableBase
    {
        #region Felder
        /// <summary>
        /// Filled from the refresh result in BeginRefresh and queried in CheckButtons, so it only
        /// reflects server rights after a RefreshChildPage refresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        /// <summary>
        /// Latest web API response. BeginRefresh, SelectTerminalKonfiguration and
        /// SaveTerminalKonfiguration overwrite it; EndRefresh and ExportExcel read it.
        /// </summary>
        private LohnResult _result = null;
        /// <summary>
        /// Stays false until CheckButtons runs, so the page starts read-only.
        /// </summary>
        private bool _isWriteAccess = false;
        #endregion

        #region Konstruktor
        /// <summary>
        /// All collections are created once here, and later loads replace their contents rather
        /// than the instances, so UI bindings keep pointing at the same objects.
        /// </summary>
        public ModelLohnEinstellungenZeiterfassungTerminalkonfiguration() : base() {
            TableZeiterfassungTerminalKonfiguration = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammTerminalkonfiguration>();
            TableGfosEinstellungen = new Telerik.Windows.Data.RadObservableCollection<DataBridalorIntegrationGfosEinstellungen>();
            TableZeiterfassungStammNfcToken = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken>();
            TableZeiterfassungStammTerminalkonfigurationNfcToken = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammTerminalkonfigurationNfcToken>();
            TableOrtstokenNotSelected = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken>();
            TableOrtstokenSelected = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken>();
            TableTaetigkeitstokenSelected = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken>();
            TableTaetigkeitstokenNotSelected = new Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken>();
        }
        #endregion

        #region Eigenschaften
        /// <summary>
        /// These flags raise no change notification themselves; CheckButtons raises it by name, so
        /// renaming a property also means updating its string there.
        /// </summary>
        public bool IsReadOnly { get { return !_isWriteAccess; } }
        public bool IsReadWrite { get { return _isWriteAccess; } }
        public bool IsWriteAccess { get { return _isWriteAccess; } }

        public bool IsReadOnlySelect { get { return !_isWriteAccess; } }

        private DataZeiterfassungStammTerminalkonfiguration _selectedTerminalkonfiguration = null;
        public DataZeiterfassungStammTerminalkonfiguration SelectedTerminalkonfiguration
        {
            get { return _selectedTerminalkonfiguration; }
            set { SetProperty(ref _selectedTerminalkonfiguration, value); }
        }

        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammTerminalkonfiguration> TableZeiterfassungTerminalKonfiguration { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataBridalorIntegrationGfosEinstellungen> TableGfosEinstellungen { get; private set; }
        /// <summary>
        /// Must be set before OnPageExit runs, because that method reads the selected item of this
        /// page's grid.
        /// </summary>
        public PageLohnEinstellungenZeiterfassungTerminalKonfiguration Parent { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken> TableZeiterfassungStammNfcToken { get; private set; }
        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammTerminalkonfigurationNfcToken> TableZeiterfassungStammTerminalkonfigurationNfcToken { get; private set; }
        /// <summary>
        /// The four token lists below are rebuilt by SelectTerminalKonfiguration.
        /// SaveTerminalKonfiguration reads only the two Selected lists.
        /// </summary>
        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken> TableTaetigkeitstokenNotSelected { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken> TableTaetigkeitstokenSelected { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken> TableOrtstokenSelected { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataZeiterfassungStammNfcToken> TableOrtstokenNotSelected { get; set; }
        #endregion

        #region Methoden
        /// <summary>
        /// Holds only the server call, while EndRefresh holds the changes to bound collections. Any
        /// action other than RefreshChildPage leaves _result null and fetches nothing.
        /// </summary>
        public void BeginRefresh(eAction action)
        {
            _result = null;
            if (action == eAction.RefreshChildPage) {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungTerminalkonfiguration, request);
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(eAction action)
        {
            if (action == eAction.RefreshChildPage) {
                // The null-conditional keeps a null response from throwing here.
                TableZeiterfassungTerminalKonfiguration.Replace(_result?.ZeiterfassungStammTerminalkonfiguration);
                TableGfosEinstellungen.Replace(_result?.BridalorIntegrationGfosEinstellungen);
                // Runs after _zugriffsrechte.Init in BeginRefresh, so the write flags match the
                // freshly loaded rights.
                CheckButtons();
            }
        }

        public void OnPageExit()
        {
            // Persists the token choices of the configuration selected in the grid when leaving
            // the page. A null selection makes SaveTerminalKonfiguration return without a call.
            SaveTerminalKonfiguration(Parent.GridTerminalKonfiguration.SelectedItem as DataZeiterfassungStammTerminalkonfiguration);
        }

        public void CheckButtons()
        {
            // Write access depends on this permission key. A missing right, or a null result from
            // the null-conditional, yields false and therefore read-only.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Zeiterfassung#Terminalkonfiguration#Schreiben") ?? false;

            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsWriteAccess");
            OnPropertyChanged("IsReadOnlySelect");
        }

        /// <summary>
        /// The server creates the record, tied to the current session's client group. Only the
        /// first returned row is appended, and only when at least one row came back. The new row is
        /// not selected and _result is untouched.
        /// </summary>
        internal void NewTerminalkonfiguration()
        {
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungTerminalkonfiguration = new DataZeiterfassungStammTerminalkonfiguration();
            request.ZeiterfassungTerminalkonfiguration.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungTerminalkonfiguration, request);
            if (result?.ZeiterfassungStammTerminalkonfiguration != null && result.ZeiterfassungStammTerminalkonfiguration.Count >= 1)
            {
                DataZeiterfassungStammTerminalkonfiguration tknKonfig = result.ZeiterfassungStammTerminalkonfiguration[0];
                TableZeiterfassungTerminalKonfiguration.Add(tknKonfig);
            }
        }

        internal void RemoveTerminalKonfiguration(DataZeiterfassungStammTerminalkonfiguration terminalkonfiguration)
        {
            // Nothing happens if no configuration is given or if the user declines the delete
            // confirmation.
            if ((terminalkonfiguration == null) || (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen", false))) {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungTerminalkonfiguration = terminalkonfiguration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZeiterfassungTerminalkonfiguration, request);
            // The row is removed locally whatever the server returned, because the Execute result
            // is ignored.
            TableZeiterfassungTerminalKonfiguration.Remove(terminalkonfiguration);
        }

        /// <summary>
        /// Loads the full NFC token list and this configuration's token link rows, then derives the
        /// four selection lists from them. _result is used without a null check.
        /// </summary>
        internal void SelectTerminalKonfiguration(DataZeiterfassungStammTerminalkonfiguration terminalkonfiguration)
        {
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungTerminalkonfiguration = terminalkonfiguration;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZeiterfassungTerminalkonfiguration, request);

            TableZeiterfassungStammNfcToken.Replace(_result.ZeiterfassungStammNfcToken);
            TableZeiterfassungStammTerminalkonfigurationNfcToken.Replace(_result.ZeiterfassungStammTerminalkonfigurationNfcToken);

            // Join und select gibt Auskunft, welche Token bereits ausgewählt sind. Das sind unsere Checkboxen, die simuliert werden.
            var kSelectedNfcs = TableZeiterfassungStammTerminalkonfigurationNfcToken.Join(TableZeiterfassungStammNfcToken,
                                                                    tknKonf => tknKonf.FkZeiterfassungStammNfcTokenLfdNr,
                                                                    nfc => nfc.ZeiterfassungStammNfcTokenLfdNr,
                                                                    (tknKonf, nfc) => new { TokenKonfiguration = tknKonf, NfcToken = nfc });

            // Ids of linked tokens, split by kind. Example: links point to tokens 3 and 7, where 3
            // is a location token and 7 an activity token, giving the location set {3} and the
            // activity set {7}. A link row whose id matches no token is dropped by the join, and
            // duplicate links collapse in the set.
            var kSelectedOrtTokenLfdNrs = new HashSet<int>(from j in kSelectedNfcs
                                                         where j.NfcToken.ArtNfcToken == DataZeiterfassungStammNfcToken.eArtNfcToken.Ort
                                                         select j.NfcToken.ZeiterfassungStammNfcTokenLfdNr);

            var kSelectedTaetigkeitTokenLfdNrs = new HashSet<int>(from j in kSelectedNfcs
                                                           where j.NfcToken.ArtNfcToken == DataZeiterfassungStammNfcToken.eArtNfcToken.Taetigkeit
                                                           select j.NfcToken.ZeiterfassungStammNfcTokenLfdNr);

            // Each list is cleared before refilling so that switching configurations does not pile
            // up entries. The kind filter is repeated because the sets hold only ids. Continuing
            // the example, an unlinked location token 5 lands in TableOrtstokenNotSelected.
            TableOrtstokenSelected.Clear();
            TableOrtstokenSelected.AddRange(
                from t in TableZeiterfassungStammNfcToken
                where kSelectedOrtTokenLfdNrs.Contains(t.ZeiterfassungStammNfcTokenLfdNr) && (t.ArtNfcToken == DataZeiterfassungStammNfcToken.eArtNfcToken.Ort)
                select t);

            TableOrtstokenNotSelected.Clear();
            TableOrtstokenNotSelected.AddRange(
                from t in TableZeiterfassungStammNfcToken
                where !kSelectedOrtTokenLfdNrs.Contains(t.ZeiterfassungStammNfcTokenLfdNr) && (t.ArtNfcToken == DataZeiterfassungStammNfcToken.eArtNfcToken.Ort)
                select t);

            TableTaetigkeitstokenSelected.Clear();
            TableTaetigkeitstokenSelected.AddRange(
                from t in TableZeiterfassungStammNfcToken
                where kSelectedTaetigkeitTokenLfdNrs.Contains(t.ZeiterfassungStammNfcTokenLfdNr) && (t.ArtNfcToken == DataZeiterfassungStammNfcToken.eArtNfcToken.Taetigkeit)
                select t);

            TableTaetigkeitstokenNotSelected.Clear();
            TableTaetigkeitstokenNotSelected.AddRange(
                from t in TableZeiterfassungStammNfcToken
                where !kSelectedTaetigkeitTokenLfdNrs.Contains(t.ZeiterfassungStammNfcTokenLfdNr) && (t.ArtNfcToken == DataZeiterfassungStammNfcToken.eArtNfcToken.Taetigkeit)
                select t);
        }

        internal void SaveTerminalKonfiguration(DataZeiterfassungStammTerminalkonfiguration terminalkonfiguration)
        {
            // A null configuration, such as an empty grid selection on page exit, skips the save.
            if (terminalkonfiguration == null)
                return;
           
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungTerminalkonfiguration = terminalkonfiguration;

            // Ausgewählte Orts- und Tätigkeitstokens als Liste in ein Request Feld einfügen.
            IEnumerable<int> aktuellAusgewählteToken1 = from t in TableOrtstokenSelected
                                                select t.ZeiterfassungStammNfcTokenLfdNr;

            IEnumerable<int> aktuellAusgewählteToken2 = from t in TableTaetigkeitstokenSelected
                                                        select t.ZeiterfassungStammNfcTokenLfdNr;

            // Union merges both id lists and drops repeats, so the request carries the complete
            // current selection rather than a change set. Example: location ids {3} and activity
            // ids {7} give [3, 7].
            request.QueryParamList1 = aktuellAusgewählteToken1.Union(aktuellAusgewählteToken2).ToList();

            // The response replaces _result, so a later ExportExcel uses the save response's
            // Content.
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungTerminalkonfiguration, request);
        }

        /// <summary>
        /// Writes the raw bytes of the last response's Content to the chosen file and returns
        /// quietly when there is none. A write error is shown in an error dialog instead of
        /// propagating, and the success alert is not awaited.
        /// </summary>
        internal void ExportExcel(string fileName)
        {
            if (_result?.Content == null)
                return;

            try {
                System.IO.File.WriteAllBytes(fileName, _result.Content);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false);
            }
            catch (Exception ex) {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }
        #endregion
    }
}
