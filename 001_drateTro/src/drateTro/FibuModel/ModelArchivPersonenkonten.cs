using privoRo.Dms;
using drateTro.WebApi;
using privoRo.Fibu;
using privoRo.DatevReweData;
using privoRo.Global;
using drateTro.FibuPages;
using Telerik.Windows.Data;
using System.Collections.Generic;
using System.Linq;
using drateTro.DmsModel;

namespace drateTro.FibuModel
{
    /// <summary>
    /// Daten des Personenkontenarchivs.
    /// </summary>
    public class ModelArchivPersonenkonten : BindableBase
    {
        /// <summary>
        /// Daten des Personenkontenarchivs.
        /// </summary>
        public ModelArchivPersonenkonten()
        {
            // Server results land in these working lists first. RefreshGui copies them into the
            // bound collections, so fetching and updating the view run as separate steps.
            _tablePersonenkonten = new Dictionary<int, DataKonto>();
            _tableKostenstellen = new List<DataFibuKostenstelle>();
            _tableDokumente = new List<DataDmsDocumentKurzform>();

            // The bound collections start empty rather than null, so RefreshGui can call Clear and
            // AddRange without checks.
            TablePersonenkonten = new RadObservableCollection<DataKonto>();
            TableKostenstellen = new RadObservableCollection<DataFibuKostenstelle>();
            TableDokumente = new RadObservableCollection<DataDmsDocumentKurzform>();
            // AktKostenstelle starts as an empty object instead of null. RefreshPersonenkonten and
            // RefreshBelege read its fields unchecked, and RefreshGui copies into it.
            AktKostenstelle = new DataFibuKostenstelle();
            AktKonto = null;
            AktRechnung = null;
        }

        /// <summary>
        /// Refresh levels from coarsest to finest. Each level clears the lists below it and resets
        /// the selections beneath it.
        /// </summary>
        public enum eRefreshType {PersonenkontenKostenstellen, Personenkonten, Belege, Dokument}

        /// <summary>
        /// Enthält alle Personenkonten. Irrelevante Einträge müssen wg. der Performance aus der Liste entfernt werden.
        /// </summary>
        public Dictionary<int, DataKonto> _tablePersonenkonten;

        /// <summary>
        /// Kostenstellen des Mandanten.
        /// </summary>
        public List<DataFibuKostenstelle> _tableKostenstellen;

        /// <summary>
        /// Belege mit Eventmotiven.
        /// </summary>
        public List<DataDmsDocumentKurzform> _tableDokumente;
        
        /// <summary>
        /// Das GUI.
        /// </summary>
        public PageFibuArchivPersonenkonten Parent;

        /// <summary>
        /// Set this before RefreshFromServer and keep it unchanged until RefreshGui. Both methods
        /// branch on it and must take the same branch.
        /// </summary>
        public eRefreshType RefreshType;

        #region Binding-Felder

        private RadObservableCollection<DataKonto> _tablePersonenkonten1;
        private RadObservableCollection<DataFibuKostenstelle> _tableKostenstellen1;
        private RadObservableCollection<DataDmsDocumentKurzform> _tableDokumente1;
        private DataFibuKostenstelle _aktKostenstelle;
        private DataKonto _aktKonto;
        private DataDmsDocumentKurzform _aktRechnung;

        /// <summary>
        /// Tabelle der Personenkonten für GUI.
        /// </summary>
        public RadObservableCollection<DataKonto> TablePersonenkonten
        {
            get { return _tablePersonenkonten1; }
            set { SetProperty(ref _tablePersonenkonten1, value); }
        }

        /// <summary>
        /// Kopf für GUI.
        /// </summary>
        public RadObservableCollection<DataFibuKostenstelle> TableKostenstellen
        {
            get { return _tableKostenstellen1; }
            set { SetProperty(ref _tableKostenstellen1, value); }
        }

        /// <summary>
        /// Belege zur Anzeige.
        /// </summary>
        public RadObservableCollection<DataDmsDocumentKurzform> TableDokumente
        {
            get { return _tableDokumente1; }
            set { SetProperty(ref _tableDokumente1, value); }
        }

        /// <summary>
        /// Aktuelle Kostenstelle.
        /// </summary>
        public DataFibuKostenstelle AktKostenstelle
        {
            get { return _aktKostenstelle; }
            set { SetProperty(ref _aktKostenstelle, value); }
        }

        /// <summary>
        /// Aktueller Kreditor.
        /// </summary>
        public DataKonto AktKonto
        {
            get { return _aktKonto; }
            set { SetProperty(ref _aktKonto, value); }
        }

        /// <summary>
        /// Aktuelle Rechnung.
        /// </summary>
        public DataDmsDocumentKurzform AktRechnung
        {
            get { return _aktRechnung; }
            set { SetProperty(ref _aktRechnung, value); }
        }

        #endregion

        /// <summary>
        /// Aktualisierung der Listen.
        /// </summary>
        public void RefreshFromServer()
        {
            // Frequenz: selten.
            if (RefreshType == eRefreshType.PersonenkontenKostenstellen) RefreshPersonenkontenKostenstellen();

            // Am wenigsten ändert sich die Zuordnung Kreditor / Kostenstelle. Danach die Rechnungen
            // zu einem Kreditoren. Hier ändert sich am meisten, wenn aus der Importhalde neue Rechnungen
            // abgebildet werden. Am häufigsten ist natürlich das selektive einzelner Rechnungen.
            if (RefreshType == eRefreshType.Personenkonten) RefreshPersonenkonten();
            // Only one branch runs per call, because RefreshType holds a single value.
            if (RefreshType == eRefreshType.Belege) RefreshBelege();

            // Bei Änderung nur den aktuellen Beleg aktualisieren.
            if (RefreshType == eRefreshType.Dokument) RefreshDocument();
        }

        /// <summary>
        /// Aktualisierung aller Personenkonten eines Mandanten plus Kostenstellen.
        /// </summary>
        private void RefreshPersonenkontenKostenstellen()
        {
            // All three lists are cleared before the request, so a failed or empty result leaves
            // empty lists rather than old data.
            _tablePersonenkonten.Clear();
            _tableDokumente.Clear();
            _tableKostenstellen.Clear();

            // Fehler beim Abrufen enthält Balloon.
            DmsResult result = WebApiDms.Execute(DmsRequest.eCommand.SelectKreditorenKostenstellen, null);

            // Both the creditors and the cost centres must be present. If either part is missing,
            // neither list is filled.
            if (result != null && result.DmsStammMandant != null &&
                result.DmsStammMandant.DmsStammKreditoren != null && result.DmsStammMandant.DmsStammKostenstellen != null)
            {
                // Konten einföllen.
                foreach (KeyValuePair<int, XmlDatevReweKonto> pair in result.DmsStammMandant.DmsStammKreditoren)
                {
                    // Add throws on a duplicate key. The keys come from one server dictionary, so
                    // they are unique within a result.
                    _tablePersonenkonten.Add(pair.Key, new DataKonto(pair.Value));
                }

                // Kostenstellen einfüllen.
                foreach (KeyValuePair<string, DataKorKostKostenstellen> pair in result.DmsStammMandant.DmsStammKostenstellen)
                {
                    _tableKostenstellen.Add(new DataFibuKostenstelle(pair.Value));
                }
            }

            // Zurücksetzen.
            AktKonto = null;
            // The previous account and invoice may not exist in the new lists, so both selections
            // are cleared.
            AktRechnung = null;
        }

        /// <summary>
        /// Aktualisierung der Personenkonten, falls sich die Kostenstelle geändert hat.
        /// Hierbei reicht es, wenn nur die Buchungen geholt werden, die zur jeweiligen Kostenstelle gehören.
        /// </summary>
        private void RefreshPersonenkonten()
        {
            // The cost centres are kept. Only the accounts and documents depend on the selected
            // cost centre.
            _tablePersonenkonten.Clear();
            _tableDokumente.Clear();

            DmsRequest request = new DmsRequest();
            // IsAlleKostenstellen lets the "all cost centres" entry query across every centre
            // instead of filtering by Nummer.
            request.IsAlleKostenstellen = AktKostenstelle.IsAlleKostenstellen;
            request.Kostenstelle = AktKostenstelle.Nummer;

            // Fehler beim Abrufen enthält Balloon.
            DmsResult result = WebApiDms.Execute(DmsRequest.eCommand.SelectKreditorenByKostenstelle, request);

            if (result != null && result.DmsStammMandant != null && result.DmsStammMandant.DmsStammKreditoren != null)
            {
                // Konten einföllen.
                foreach (KeyValuePair<int, XmlDatevReweKonto> pair in result.DmsStammMandant.DmsStammKreditoren)
                {
                    _tablePersonenkonten.Add(pair.Key, new DataKonto(pair.Value));
                }
            }

            // Zurücksetzen.
            AktKonto = null;
            AktRechnung = null;
        }

        /// <summary>
        /// Aktualisierung der Belege, falls sich Kostenstelle oder Kostenträger geändert hat.
        /// </summary>
        private void RefreshBelege()
        {
            // The list is cleared before the null check, so it ends up empty when no account is
            // selected.
            _tableDokumente.Clear();

            // Ohne Personenkonto gibt es auch keine Belege.
            if (AktKonto == null) return;

            // Filters by cost centre and account together, so only that account's invoices within
            // the selected centre are returned.
            DmsRequest request = new DmsRequest();
            request.IsAlleKostenstellen = AktKostenstelle.IsAlleKostenstellen;
            request.Kostenstelle = AktKostenstelle.Nummer;
            request.Kontonummer = AktKonto.Nummer;

            // Fehler beim Abrufen enthält Balloon.
            DmsResult result = WebApiDms.Execute(DmsRequest.eCommand.FilterDocumentsKreditorenKostenstellen, request);

            if (result != null && result.DmsDocumenteKurzform != null)
            {
                // Dokumente einfüllen.
                _tableDokumente.AddRange(result.DmsDocumenteKurzform);
            }

            // Fills in the account name from the loaded accounts. Documents whose account number
            // is not loaded keep their Kontoname, and ContainsKey avoids a KeyNotFoundException.
            foreach (DataDmsDocumentKurzform doc in _tableDokumente)
            {
                if (_tablePersonenkonten.ContainsKey(doc.Kontonummer))
                {
                    doc.Kontoname = _tablePersonenkonten[doc.Kontonummer].Bezeichnung;
                }
            }

            // Zurücksetzen.
            AktRechnung = null;
        }

        /// <summary>
        /// Aktualisierung des Dokuments wegen Auswahl in Belege.
        /// </summary>
        private void RefreshDocument()
        {
            // Ohne aktuellen Beleg ist hier ebenfalls Ende.
            if (AktRechnung == null) return;

            // Only loads the content into the cache. The viewer is opened later through the
            // selection set in RefreshGui.
            MyDocumentContentCache.GetDocument(AktRechnung, false, 0);
        }

        /// <summary>
        /// Aktualisierung des GUI.
        /// </summary>
        public void RefreshGui()
        {
            // Kontenträger, Kostenstellen, Personenkonto.
            if (RefreshType == eRefreshType.PersonenkontenKostenstellen)
            {
                // Runs after RefreshFromServer with the same RefreshType and copies the sorted
                // working lists into the bound collections.
                TablePersonenkonten.Clear();
                TableKostenstellen.Clear();
                TableDokumente.Clear();

                var konten = _tablePersonenkonten.Values.OrderBy(konto => konto.Bezeichnung);
                var kostenstellen = _tableKostenstellen.OrderBy(kost => kost.NummerSort);

                // The "all cost centres" entry is always added first, so
                // TableKostenstellen.First() below selects it.
                TableKostenstellen.Add(DataFibuKostenstelleExtension.AlleKostenstellen);

                // notwendig, sonst Fehler bei Auswahl des Kontoträgers: "Angegebener Index-Wert ist außerhalb des gültigen Bereichs."
                // Ursache ist ein Performance-Bug beim MyViewer.
                TableKostenstellen.AddRange(kostenstellen);
                TablePersonenkonten.AddRange(konten);

                // Während des Ladens ist der Eintrag noch nicht sichtbar.
                AktKostenstelle.CopyFrom(TableKostenstellen.First());
                // Clears the viewer so that no document from the previous lists stays displayed.
                Parent.MyViewer.SelectedItem = null;
            }

            // Nur Personenkonto.
            if (RefreshType == eRefreshType.Personenkonten)
            {
                TablePersonenkonten.Clear();
                TableDokumente.Clear();

                var konten = _tablePersonenkonten.Values.OrderBy(konto => konto.Bezeichnung);
                _tableKostenstellen.OrderBy(kost => kost.NummerSort);

                TablePersonenkonten.AddRange(konten);

                Parent.MyViewer.SelectedItem = null;
            }

            // Belege.
            if (RefreshType == eRefreshType.Belege)
            {
                TableDokumente.Clear();

                // Newest documents first, by document date.
                var dokumente = _tableDokumente.OrderByDescending(doc => doc.DatumBeleg);

                TableDokumente.AddRange(dokumente);

                Parent.MyViewer.SelectedItem = null;
            }

            // Es wurde lediglich der Beleg aktualisiert.
            if (RefreshType == eRefreshType.Dokument)
            {
                // Ansonsten wird aus der Selektion heraus kein Viewer geöffnet.
                Parent.MyViewer.SelectedItem = AktRechnung;            
            }
        }
    }
}
