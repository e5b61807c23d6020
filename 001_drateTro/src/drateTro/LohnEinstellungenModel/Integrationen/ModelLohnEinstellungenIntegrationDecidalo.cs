/*
 * Backs a settings page for Decidalo integrations. It loads the list of integration records and
 * document types, then, for a chosen integration, its detail record, the Decidalo field list, the
 * local evaluation fields and the field mappings between them. Each refresh runs in two steps:
 * BeginRefresh calls WebApiLohn and parks the reply in _result, and EndRefresh with the same
 * action copies that reply into the bound collections and AktIntegration, then calls CheckButtons.
 * Access rights come only with the list refresh and drive the read-only flags that CheckButtons
 * republishes. Edits go back per record through insert, update and remove commands, and
 * AktIntegration stays one instance filled by CopyFrom.
 */
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Integrationen.Decidalo;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
    public class ModelLohnEinstellungenIntegrationDecidalo: BindableBase
    {
        /// <summary>
        /// Initialised only from the RefreshChildPage reply; CheckButtons reads write access from
        /// it.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte= new MyZugriffsrechte();
        /// <summary>
        /// Carries the reply from BeginRefresh to EndRefresh. It is reset to null at each
        /// BeginRefresh, and EndRefresh's null-conditional reads then pass null on.
        /// </summary>
        private LohnResult _result = null;

        /// <summary>
        /// Cached result of the write-access check, updated only in CheckButtons; every IsRead*,
        /// IsWriteAccess and IsReadOnlySelect getter derives from it.
        /// </summary>
        private bool _isWriteAccess;

        /// <summary>
        /// Display labels of the document types chosen for Bewerbung and Lebenslauf, resolved in
        /// CheckButtons from TableDokumenttypen.
        /// </summary>
        private string _stichwortBewerbung;
        private string _stichwortLebenslauf;

        /// <summary>
        /// Creates every collection empty so bindings have instances before the first refresh; the
        /// two combobox tables are copied from static lists on the data classes.
        /// </summary>
        public ModelLohnEinstellungenIntegrationDecidalo()
        {
            TableFelder=new List<DataDecidaloFeld>();
            TableFelderBridalor = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
            TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationDecidalo>();
            TableFeldMappings = new RadObservableCollection<DataBridalorIntegrationDecidaloFeld>();
            TableDokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>();
            AktIntegration = new DataBridalorIntegrationDecidalo();
            TableDecidaloFeldArt = new RadObservableCollection<DataCombobox<DataBridalorIntegrationDecidaloFeld.eDecidaloFeldArt>>(DataBridalorIntegrationDecidaloFeld.TableDecidaloFeldArt);
            TableStammdatenAbgleichen = new RadObservableCollection<DataCombobox<DataBridalorIntegrationDecidalo.eStammdatenAbgleichenDecidalo>>(DataBridalorIntegrationDecidalo.TableStammdatenAbgleichen);
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so EndRefresh cannot apply a reply left over from an earlier action.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenDecidalo, request);
                // Rights arrive only with the list reply; the detail refresh does not update them.
                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var request = new LohnRequest();
                // The current selection tells the server which integration to load, so
                // SelectIntegration must have filled AktIntegration first.
                request.BridalorIntegrationDecidalo = AktIntegration;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationDecidalo, request);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Replace refills the existing collections, keeping bound controls attached. After
                // a list reload no integration is selected, so AktIntegration is emptied and the
                // flags are recomputed.
                TableIntegrationen.Replace(_result?.BridalorIntegrationDecidalo);
                TableDokumenttypen.Replace(_result?.BridalorDokumenttypen);
                AktIntegration.Clear();
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Copies into the existing AktIntegration instance rather than replacing it,
                // because bindings and the other methods hold that reference.
                AktIntegration.CopyFrom(_result?.BridalorIntegrationDecidalo);
                // A plain list, reassigned rather than refilled. It falls back to an empty list
                // when the reply has none, so SelectFeldDecidalo has a list to copy.
                TableFelder = _result?.DecidaloFeld ?? new List<DataDecidaloFeld>();
                TableFelderBridalor.Replace(_result?.LohnAuswertungEinstellungenMitarbeiterlisteMaui?.AuswertungFelder);
                TableFeldMappings.Replace(_result?.BridalorIntegrationDecidaloFeld);
                CheckButtons();
            }
        }

        public DataBridalorIntegrationDecidalo NewIntegration()
        {
            var request = new LohnRequest();
            request.BridalorIntegrationDecidalo = new DataBridalorIntegrationDecidalo();
            // A new record is tied to the session's current mandant group before the insert.
            request.BridalorIntegrationDecidalo.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationDecidalo, request);
            // Copies the server's stored record, including its assigned number, back into the
            // request object, which is then both added to the list and returned.
            request.BridalorIntegrationDecidalo.CopyFrom(result?.BridalorIntegrationDecidalo);
            TableIntegrationen.Add(request.BridalorIntegrationDecidalo);
            return request.BridalorIntegrationDecidalo;
        }
        
        public void SelectIntegration(DataBridalorIntegrationDecidalo integration)
        {
            AktIntegration.CopyFrom(integration);
            // BeginRefresh(RefreshDetails) uses the copied selection as its request key.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        
        public void SaveIntegration(DataBridalorIntegrationDecidalo integration)
        {
            // Records without a positive number (unsaved or cleared) are not sent.
            if (integration == null || integration.BridalorIntegrationDecidaloLfdNr < 1)
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationDecidalo = integration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationDecidalo, request);
            
            // Also saves the mapping row selected in the grid, so an edit there is written with
            // the integration; SaveFeldMapping ignores null or unsaved rows.
            SaveFeldMapping(Parent?.GridFelder?.SelectedItem as DataBridalorIntegrationDecidaloFeld);
        }

        public void RemoveIntegration(DataBridalorIntegrationDecidalo integration)
        {
            if (integration == null || integration.BridalorIntegrationDecidaloLfdNr < 1)
                return;
            // Nothing is removed unless the user confirms.
            if (!MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen"))
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationDecidalo = integration;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationDecidalo, request);
            // A full list reload follows, and its EndRefresh clears AktIntegration.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void TestToken()
        {
            var request = new LohnRequest();
            request.BridalorIntegrationDecidalo = AktIntegration;
            // Sends the current integration with the execute command; the outcome text comes back
            // in WertString01.
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecuteBridalorIntegrationDecidalo, request);
            
            // Shows "Null-Fehler" when either the reply or its text is null.
            MyRadWindow.Alert(result?.WertString01 ?? "Null-Fehler");
        }

        public void CheckButtons()
        {
            // Without rights data the check falls back to false, which makes the page read-only.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Decidalo#Schreiben") ?? false;
            
            // The flags are computed getters, so each must be announced here after _isWriteAccess
            // or AktIntegration changes.
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsReadOnlySelect");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
            // Resolves the label of the document type whose key matches the integration's
            // Bewerbung key, or null if none matches; for example, key 7 and a type with key 7
            // labelled X gives X.
            StichwortBewerbung = TableDokumenttypen.FirstOrDefault(x => x.FkLohnPersonalakteStichwortPostartLfdNr == AktIntegration.FkLohnPersonalakteStichwortPostartBewerbungLfdNr)?.BezeichnungGlobal;
            StichwortLebenslauf = TableDokumenttypen.FirstOrDefault(x => x.FkLohnPersonalakteStichwortPostartLfdNr == AktIntegration.FkLohnPersonalakteStichwortPostartLebenslaufLfdNr)?.BezeichnungGlobal;
        }

        public void OnPageExit()
        {
            // Persists the open integration on leaving; SaveIntegration's guard skips unsaved or
            // cleared records.
            SaveIntegration(AktIntegration);
        }

        internal DataBridalorIntegrationDecidaloFeld NewFeldMapping()
        {
            // Mappings need a saved parent integration; otherwise null is returned, so callers
            // must handle null.
            if (AktIntegration.BridalorIntegrationDecidaloLfdNr < 1)
                return null;
            var request = new LohnRequest();
            request.BridalorIntegrationDecidaloFeld = new DataBridalorIntegrationDecidaloFeld();
            request.BridalorIntegrationDecidaloFeld.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            request.BridalorIntegrationDecidaloFeld.FkBridalorIntegrationDecidaloLfdNr = AktIntegration.BridalorIntegrationDecidaloLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationDecidaloFeld, request);
            // Copies the stored row with its assigned number back before adding it to the grid.
            request.BridalorIntegrationDecidaloFeld.CopyFrom(result?.BridalorIntegrationDecidaloFeld);
            TableFeldMappings.Add(request.BridalorIntegrationDecidaloFeld);
            
            return request.BridalorIntegrationDecidaloFeld;
        }

        internal void RemoveFeldMapping(DataBridalorIntegrationDecidaloFeld feldMapping)
        {
            if (feldMapping == null || feldMapping.BridalorIntegrationDecidaloFeldLfdNr < 1)
                return;
            if (!MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen"))
                return;

            // Saves pending integration edits first, because the RefreshDetails below overwrites
            // AktIntegration with the server copy.
            SaveIntegration(AktIntegration);
            
            var request = new LohnRequest();
            request.BridalorIntegrationDecidaloFeld = feldMapping;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationDecidaloFeld, request);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        internal void SelectFeldDecidalo(DataBridalorIntegrationDecidaloFeld feldMapping)
        {
            if (feldMapping == null)
                return;
            // The dialog gets its own collection built from TableFelder.
            var dlg = new DlgFeldDecidaloAuswaehlen(new RadObservableCollection<DataDecidaloFeld>(TableFelder));
            dlg.ShowDialog();
            if (dlg.Auswahl == null)
                return;
            
            // Only name, kind and custom-field flag are taken from the chosen field, and the
            // mapping is saved at once.
            feldMapping.DecidaloFeldName = dlg.Auswahl.Name;
            feldMapping.DecidaloFeldKind = dlg.Auswahl.Kind;
            feldMapping.DecidaloFeldIstCustomField = dlg.Auswahl.IstCustomField;
            
            SaveFeldMapping(feldMapping);
        }

        internal void SelectFeldBridalor(DataBridalorIntegrationDecidaloFeld feldMapping)
        {
            if (feldMapping == null)
                return;
            // Offers only local fields not yet used by any mapping, plus the one this mapping
            // already holds; for example, with mappings on A and B, this one holding B, and fields
            // A, B and C, the dialog shows B and C.
            var dlg = new DlgFeldBridalorAuswaehlen(new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>(TableFelderBridalor.Where(p => TableFeldMappings.Any(q => q.BridalorFeldName == p.FeldName) == false || p.FeldName == feldMapping.BridalorFeldName)));
            dlg.ShowDialog();
            if (dlg.Auswahl == null)
                return;
            
            feldMapping.BridalorFeldName = dlg.Auswahl.FeldName;
            // The description falls back to BezeichnungGlobal when FeldBeschreibung is null or
            // whitespace.
            feldMapping.BeschreibungFeldBridalor = string.IsNullOrWhiteSpace(dlg.Auswahl.FeldBeschreibung) ? dlg.Auswahl.BezeichnungGlobal : dlg.Auswahl.FeldBeschreibung;

            SaveFeldMapping(feldMapping);
        }
        
        internal void SaveFeldMapping(DataBridalorIntegrationDecidaloFeld item)
        {
            // Null and unsaved rows (number below 1) are ignored.
            if (item == null || item.BridalorIntegrationDecidaloFeldLfdNr < 1)
                return;

            var request = new LohnRequest();
            request.BridalorIntegrationDecidaloFeld = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationDecidaloFeld, request);
        }

        internal void SelectFeldMapping(DataBridalorIntegrationDecidaloFeld item)
        {
            var request = new LohnRequest();
            request.BridalorIntegrationDecidaloFeld = item;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationDecidaloFeld, request);
            // Reloads the row from the server into the same instance, so grid rows bound to it
            // update in place.
            item.CopyFrom(result?.BridalorIntegrationDecidaloFeld);
        }
        
        internal void OnAuswahlBewerbungClick()
        {
            var dlg = new DlgDokumenttypAuswaehlen(new RadObservableCollection<DataLohnBridalorDokumenttyp>(TableDokumenttypen));
            dlg.ShowDialog();
            if (dlg.Auswahl == null)
                return;
            // Only the key is set here; it reaches the server with a later SaveIntegration, and
            // CheckButtons refreshes the shown label.
            AktIntegration.FkLohnPersonalakteStichwortPostartBewerbungLfdNr = dlg.Auswahl.FkLohnPersonalakteStichwortPostartLfdNr;
            CheckButtons();
        }
        
        internal void OnAuswahlLebenslaufClick()
        {
            var dlg = new DlgDokumenttypAuswaehlen(new RadObservableCollection<DataLohnBridalorDokumenttyp>(TableDokumenttypen));
            dlg.ShowDialog();
            if (dlg.Auswahl == null)
                return;
            // Same flow as for Bewerbung, applied to the Lebenslauf key.
            AktIntegration.FkLohnPersonalakteStichwortPostartLebenslaufLfdNr = dlg.Auswahl.FkLohnPersonalakteStichwortPostartLfdNr;
            CheckButtons();
        }

        public string StichwortBewerbung
        {
            get => _stichwortBewerbung;
            set => SetProperty(ref _stichwortBewerbung, value);
        }

        public string StichwortLebenslauf
        {
            get => _stichwortLebenslauf;
            set => SetProperty(ref _stichwortLebenslauf, value);
        }

        public bool IsReadOnly
        {
            // Read-only when write access is missing or no stored integration is loaded (number
            // 0).
            get => !_isWriteAccess || AktIntegration.BridalorIntegrationDecidaloLfdNr == 0;
        }
        
        public bool IsReadOnlySelect
        {
            // Depends only on write access, not on whether an integration is loaded.
            get => !_isWriteAccess;
        }
        
        public bool IsReadWrite
        {
            get => _isWriteAccess && AktIntegration.BridalorIntegrationDecidaloLfdNr > 0;
        }

        public bool IsWriteAccess
        {
            get => _isWriteAccess;
        }

        public bool IsEnabled
        {
            get => AktIntegration.BridalorIntegrationDecidaloLfdNr > 0;
        }

        /// <summary>
        /// Replaced as a whole in EndRefresh, with no change notice raised.
        /// </summary>
        public List<DataDecidaloFeld> TableFelder { get; private set; }
        public RadObservableCollection<DataBridalorIntegrationDecidaloFeld> TableFeldMappings { get; set; }
        public RadObservableCollection<DataBridalorIntegrationDecidalo> TableIntegrationen { get; set; }
        public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> TableFelderBridalor { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }
        public DataBridalorIntegrationDecidalo AktIntegration { get; set; }
        public RadObservableCollection<DataCombobox<DataBridalorIntegrationDecidaloFeld.eDecidaloFeldArt>> TableDecidaloFeldArt { get; set; }
        public RadObservableCollection<DataCombobox<DataBridalorIntegrationDecidalo.eStammdatenAbgleichenDecidalo>> TableStammdatenAbgleichen { get; set; }
        public PageLohnEinstellungenIntegrationenDecidalo Parent { get; set; }
    }
}
