/*
 * Serves as the view model for editing Dayforce integrations, and talks to the server only through
 * WebApiLohn.Execute calls that each carry a LohnRequest. The page's background worker calls
 * BeginRefresh with an action. That call stores the server reply in _result, and EndRefresh with
 * the same action copies the reply into the bound collections and updates the permission flags
 * through CheckButtons. AktIntegration is the shared current integration. Requests read from it,
 * and it is filled in place with CopyFrom so that bindings keep the same instance. For each kind
 * of mapping there are New, Select, Save and Remove methods that send one record with one command.
 * The selection dialogs offer only entries that no other mapping already uses.
 */
using System;
using System.IO;
using System.Linq;
using Telerik.Windows.Data;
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
using privoRo.Lohn.Integrationen;
using privoRo.Lohn.Integrationen.Dayforce;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
    /// <summary>
    /// Viewmodel für ModelLohnEinstellungenIntegrationDayforce
    /// </summary>
    public class ModelLohnEinstellungenIntegrationDayforce : BindableBase
    {
        #region Membervariablen

        /// <summary>
        /// Permission set that BeginRefresh fills from the server reply for RefreshChildPage and
        /// Export. RefreshDetails does not touch it, so the rights from the last list load stay in
        /// force while details are shown.
        /// </summary>
        MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Holds the last server reply from BeginRefresh until the matching EndRefresh reads it.
        /// EndRefresh accesses it only with ?., so a null reply passes null into the Replace and
        /// CopyFrom calls.
        /// </summary>
        LohnResult       _result;
        /// <summary>
        /// Cached result of the write permission check, set only by CheckButtons; it stays false
        /// until CheckButtons has run once.
        /// </summary>
        bool             _isWriteAccess;
        /// <summary>
        /// Cached result of the permission check for the first setup of absence types, set only by
        /// CheckButtons and exposed as IsErstbestueckung.
        /// </summary>
        bool             _isErstbestueckung;

        #endregion

        #region Konstruktor 

        /// <summary>
        /// Konstruktor für ModelLohnEinstellungenIntegrationDayforce
        /// </summary>
        public ModelLohnEinstellungenIntegrationDayforce() 
        {
            // Initalisierung von Membervariablen, Listen, Command's etc.
            _zugriffsrechte      = new MyZugriffsrechte();
            // No reply exists until the first BeginRefresh, so EndRefresh called before it sees
            // null everywhere.
            _result              = null;

            // Datenstrukturen für Grids
            TableIntegrationen                = new RadObservableCollection<DataBridalorIntegrationDayforce>();
            // This class creates the collections once and never reassigns them; later loads swap
            // their contents with Replace or Add/Remove, so grids bound to these instances keep
            // working.
            TableFeldMappings                 = new RadObservableCollection<DataBridalorIntegrationDayforceFeld>();
            // Holds the payroll field definitions that SelectFeldBridalor filters against
            // TableFeldMappings by FeldName.
            TableFelderBridalor               = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
            // Holds the Dayforce fields that SelectFeldDayforce filters against TableFeldMappings
            // by DayforceKey.
            TableFelderDayforce               = new RadObservableCollection<DataDayforceFeld>();
            // Holds the conversion rules of only one field mapping at a time;
            // SelectAllFeldUeberleitung reloads it.
            TableFelderUeberleitung           = new RadObservableCollection<DataBridalorIntegrationDayforceFeldUeberleitung>();
            // Holds the pay adjustment mappings, which SelectPayAdjustmentBridalor also uses to
            // exclude absence types already in use.
            TablePayAdjustmentMappings        = new RadObservableCollection<DataBridalorIntegrationDayforcePayAdjustment>();
            // Holds the synced Dayforce pay adjustments; new entries are added here and removed
            // entries are taken out without a reload.
            TablePayAdjustmentsDayforce       = new RadObservableCollection<DataBridalorSyncDayforcePayAdjustment>();
            // Holds the absence types offered by SelectPayAdjustmentBridalor.
            TableFehlzeitenBridalor           = new RadObservableCollection<DataBridalorIntegrationFehlzeitenStamm>();
            // Holds the document type mappings, which SelectDocumentTypeBridalor uses to exclude
            // document types already in use.
            TableDocumentTypeMappings         = new RadObservableCollection<DataBridalorIntegrationDayforceDocumentType>();
            // Holds the synced Dayforce document types, maintained in place by NewSyncDocumentType
            // and RemoveSyncDocumentType.
            TableDocumentTypesDayforce        = new RadObservableCollection<DataBridalorSyncDayforceDocumentType>();
            // Holds the document types offered by SelectDocumentTypeBridalor.
            TableDokumenttypenBridalor        = new RadObservableCollection<DataLohnBridalorDokumenttyp>();

            // Datenstrukturen für Single-Werte
            AktIntegration                    = new DataBridalorIntegrationDayforce();
            // AktIntegration above and this parameter object are sent by reference in requests.
            // This class only changes them in place, so they are not null in the getters and
            // request methods.
            AktParamInit                      = new DataBridalorIntegrationErstbestuecken();
            // An empty file name makes the Export branch of EndRefresh write nothing.
            Dateiname                         = "";
        }

        #endregion

        #region Allgemeine Abfragen

        /// <summary>
        /// Vorbereitung zum Abruf von Daten
        /// </summary>
        /// <param name="action"></param>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // The reply is cleared first, so an action not handled below, or a call that returns
            // null, leaves EndRefresh with nothing to apply.
            _result = null;

            // The three action checks are separate ifs and compare against distinct values, so at
            // most one request is sent per call.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The list query sends an empty request, so the server alone decides which
                // integrations are returned.
                var p = new LohnRequest();
                // Loads all integrations for the list view.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenDayforce, p);
                // The same reply also carries the user's rights, which CheckButtons later reads
                // during EndRefresh.
                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                var p = new LohnRequest();
                // Only AktIntegration identifies the record, so it must already hold the wanted
                // integration; SelectIntegration fills it before it starts this refresh.
                p.BridalorIntegrationDayforce = AktIntegration;
                // The reply carries the integration and all of its mapping and lookup tables for
                // the detail view.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationDayforce, p);
            }


            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                var p = new LohnRequest();
                // Sends the current integration to be exported.
                p.BridalorIntegrationDayforce = AktIntegration;
                // The export is produced on the server and comes back as the byte array
                // _result.Content, which EndRefresh writes to Dateiname.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecuteBridalorIntegrationDayforceSwagger, p);
                // Rights are reloaded here as well, so CheckButtons sees the current rights if it
                // runs after an export.
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Ergebnis des Datenabrufs verarbeiten
        /// </summary>
        /// <param name="action"></param>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Each branch must match the action given to BeginRefresh, because _result is read as
            // the reply to that request.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The list is refilled in place, and then the permission-driven properties are
                // raised again.
                TableIntegrationen.Replace(_result?.BridalorIntegrationDayforce);
                // Refreshes the permission flags from the rights just loaded by BeginRefresh.
                CheckButtons();
            }

            // Applies the detail reply to every table of the detail view.
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // The reply is copied into the existing AktIntegration instead of replacing the
                // reference, so controls bound to AktIntegration see the new values.
                AktIntegration.CopyFrom(_result?.BridalorIntegrationDayforce);
                // The field mappings are replaced in place; SelectFeldDayforce and
                // SelectFeldBridalor filter their dialog lists against this table.
                TableFeldMappings.Replace(_result?.BridalorIntegrationDayforceFeld);
                // The payroll field list is nested inside the evaluation settings of the reply; if
                // any part of the chain is missing, Replace receives null.
                TableFelderBridalor.Replace(_result?.LohnAuswertungEinstellungenMitarbeiterlisteMaui?.AuswertungFelder);
                // The Dayforce field catalogue comes with the same reply.
                TableFelderDayforce.Replace(_result?.DayforceFeld);
                // The pay adjustment mappings and the tables they refer to are loaded with the
                // rest of the details.
                TablePayAdjustmentMappings.Replace(_result?.BridalorIntegrationDayforcePayAdjustment);
                TablePayAdjustmentsDayforce.Replace(_result?.BridalorSyncDayforcePayAdjustment);
                // The absence types offered by SelectPayAdjustmentBridalor are reloaded here.
                TableFehlzeitenBridalor.Replace(_result?.BridalorIntegrationFehlzeitenStamm);
                // The document type mappings and the tables they refer to are loaded with the rest
                // of the details.
                TableDocumentTypeMappings.Replace(_result?.BridalorIntegrationDayforceDocumentType);
                TableDocumentTypesDayforce.Replace(_result?.BridalorSyncDayforceDocumentType);
                TableDokumenttypenBridalor.Replace(_result?.BridalorDokumenttypen);
                // CheckButtons runs after the copy because IsEnabled, IsReadOnly and IsReadWrite
                // depend on the id of AktIntegration, which may have just changed.
                CheckButtons();
            }

            // Handles the finished export.
            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                // A file is written only when the server returned content and a file name is set;
                // otherwise the export ends without any message.
                if (_result?.Content != null && !String.IsNullOrWhiteSpace(Dateiname))
                {
                    try
                    {
                        // File.WriteAllBytes creates the file or overwrites an existing one
                        // completely.
                        File.WriteAllBytes(Dateiname, _result.Content);
                        // Shows the success message only after the write has finished.
                        MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
                    }
                    catch (Exception e)
                    {
                        // IO errors such as a locked file or a missing folder are shown in a
                        // dialog and not rethrown, so the background worker flow goes on.
                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
                    }
                }
            }
        }

        #endregion

        #region Routinen für Integration

        /// <summary>
        /// Neue Integration anlegen (Id automatisch vergeben)
        /// </summary>
        /// <returns></returns>
        public DataBridalorIntegrationDayforce NewIntegration()
        {
            // Neue Integration anlegen
            var p = new LohnRequest();
            // A blank record is sent; the server assigns the id, and only the mandant group from
            // the session is set here.
            p.BridalorIntegrationDayforce = new DataBridalorIntegrationDayforce();
            // Ties the new integration to the mandant group of the current session.
            p.BridalorIntegrationDayforce.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            // Inserts the new integration on the server.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationDayforce, p);

            // Neue Integration in Liste übernehmen
            p.BridalorIntegrationDayforce.CopyFrom(r?.BridalorIntegrationDayforce);
            // After CopyFrom the request object holds the server values, including the new id, and
            // that same instance is added to the list.
            TableIntegrationen.Add(p.BridalorIntegrationDayforce);

            // The caller gets the instance that is in TableIntegrationen and can pass it straight
            // to SelectIntegration.
            return p.BridalorIntegrationDayforce;
        }

        /// <summary>
        /// Integration einlesen
        /// </summary>
        /// <returns></returns>
        public void SelectIntegration(DataBridalorIntegrationDayforce integration)
        {
            // The copy must come before the refresh, because BeginRefresh(RefreshDetails) sends
            // AktIntegration as the key of the detail query.
            AktIntegration.CopyFrom(integration);

            // Runs through the page's background refresh, which in turn calls BeginRefresh and
            // EndRefresh with RefreshDetails.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Integration speichern
        /// </summary>
        /// <returns></returns>
        public void SaveIntegration(DataBridalorIntegrationDayforce integration)
        {
            // An id below 1 means no saved integration, for example the blank AktIntegration
            // before any selection, so nothing is sent to the server.
            if (integration == null || integration.BridalorIntegrationDayforceLfdNr < 1) return;

            // Sends the whole record, so every edited property of the integration is stored in one
            // update.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforce = integration;
            // After the integration, the field mapping currently selected in the page's field grid
            // is saved too; a null grid or a selection of another type gives null, which
            // SaveFeldMapping ignores.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationDayforce, p);

            // Bridalor-Feld speichern
            SaveFeldMapping((Parent?.GridFelder?.SelectedItem as DataBridalorIntegrationDayforceFeld));
        }

        /// <summary>
        /// Integration löschen
        /// </summary>
        /// <returns></returns>
        public void RemoveIntegration(DataBridalorIntegrationDayforce integration)
        {
            // Unsaved or missing integrations cannot be deleted; the method returns before asking
            // for confirmation.
            if (integration == null || integration.BridalorIntegrationDayforceLfdNr < 1) return;

            // Vor dem Löschen um Bestätigung bitten
            if (!MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen")) return;

            // The integration is deleted on the server only after the user has confirmed.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforce = integration;
            // Deletes the integration; the list is then reloaded instead of removing the row from
            // TableIntegrationen directly.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationDayforce, p);

            // Alle Integrationen einlesen, weil auch Zugriffsrechte geändert werden können.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Verbindung zu Dayforce testen
        /// </summary>
        /// <returns></returns>
        public void TestVerbindung()
        {
            // The test works on the current integration, so a record must be selected in
            // AktIntegration first.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforce = AktIntegration;
            // The server runs the connection test and returns its outcome as text in WertString01.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecuteBridalorIntegrationDayforce, p);

            // Testergebnis anzeigen
            MyRadWindow.Alert(r?.WertString01 ?? "Null-Fehler", true);
        }

        #endregion

        #region Routinen für Dayforce-Felder

        /// <summary>
        /// Zuweisung eines Dayforce-Feldes ändern
        /// </summary>
        public void SelectFeldDayforce(DataBridalorIntegrationDayforceFeld feldMapping)
        {
            // Rows flagged IsKeineZuweisungDayforce cannot get a Dayforce field;
            // SelectFeldBridalor sets this flag when the chosen payroll field is a hidden column.
            if (feldMapping == null || feldMapping.IsKeineZuweisungDayforce) return;

            // The dialog gets Dayforce fields that no mapping uses yet, plus the key of this
            // mapping so that it stays selectable. Example: mappings use keys A and B, this
            // mapping has B, and the catalogue holds A, B and C; the dialog then offers B and C.
            var dlg = new DlgFeldDayforceAuswaehlen(new RadObservableCollection<DataDayforceFeld>(TableFelderDayforce.Where(p => !TableFeldMappings.Any(q => q.DayforceKey == p.Key) || p.Key == feldMapping.DayforceKey)));
            // The dialog is modal; Auswahl stays null if the user cancels.
            dlg.ShowDialog();
            // Cancelling the dialog leaves the mapping unchanged and unsaved.
            if (dlg.Auswahl == null) return;

            // Key and label are set on the bound row first, so the grid shows them, and then
            // stored on the server.
            feldMapping.DayforceKey              = dlg.Auswahl.Key;
            feldMapping.BeschreibungFeldDayforce = dlg.Auswahl.Label;
            // Saves the mapping right away; SaveFeldMapping skips it if the row has no id yet.
            SaveFeldMapping(feldMapping);
        }

        #endregion

        #region Routinen für Bridalor-Felder

        /// <summary>
        /// Zuweisung eines Bridalor-Feldes ändern
        /// </summary>
        public void SelectFeldBridalor(DataBridalorIntegrationDayforceFeld feldMapping)
        {
            // A null row is ignored.
            if (feldMapping == null) return;

            // Offers payroll fields that no mapping uses yet, compared by FeldName, plus the field
            // of this mapping, sorted by BezeichnungGlobal for display.
            var dlg = new DlgFeldBridalorAuswaehlen(new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>(TableFelderBridalor.Where(p => !TableFeldMappings.Any(q => q.BridalorFeldName == p.FeldName) || p.FeldName == feldMapping.BridalorFeldName).OrderBy(a => a.BezeichnungGlobal)));
            // The dialog is modal; Auswahl stays null if the user cancels.
            dlg.ShowDialog();
            // Cancelling the dialog changes nothing.
            if (dlg.Auswahl == null) return;

            // The FeldName is the key that later filters exclude.
            feldMapping.BridalorFeldName         = dlg.Auswahl.FeldName;
            // A blank or whitespace FeldBeschreibung falls back to BezeichnungGlobal, so the
            // description is never just spaces when a global name exists.
            feldMapping.BeschreibungFeldBridalor = String.IsNullOrWhiteSpace(dlg.Auswahl.FeldBeschreibung) ? dlg.Auswahl.BezeichnungGlobal : dlg.Auswahl.FeldBeschreibung;
            // A hidden column is flagged as having no Dayforce assignment, which then blocks
            // SelectFeldDayforce for this row.
            feldMapping.IsKeineZuweisungDayforce  = dlg.Auswahl.IsSpalteAusblenden;
            // Stores the new assignment at once; rows without an id are skipped by
            // SaveFeldMapping.
            SaveFeldMapping(feldMapping);
        }

        #endregion

        #region Routinen für Felder-Mapping

        /// <summary>
        /// Neues Feld-Mapping anlegen (Id automatisch vergeben)
        /// </summary>
        public DataBridalorIntegrationDayforceFeld NewFeldMapping()
        {
            // Mappings belong to an integration, so without a saved AktIntegration, that is an id
            // below 1, nothing is created and the caller gets null.
            if (AktIntegration.BridalorIntegrationDayforceLfdNr < 1) return null;

            // Neue Zeile in Tabelle Felder-Mapping anlegen
            var p                                             = new LohnRequest();
            // A blank mapping is sent, and the server assigns its id.
            p.BridalorIntegrationDayforceFeld                 = new DataBridalorIntegrationDayforceFeld();
            // Mandant group from the session and the current integration as parent are the only
            // values set before the insert.
            p.BridalorIntegrationDayforceFeld.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            // Links the new mapping to the current integration.
            p.BridalorIntegrationDayforceFeld.FkBridalorIntegrationDayforceLfdNr = AktIntegration.BridalorIntegrationDayforceLfdNr;
            // Inserts the mapping on the server.
            var r                                           = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationDayforceFeld, p);

            // Neue Werte für übergebenen Datensatz ermitteln
            p.BridalorIntegrationDayforceFeld.CopyFrom(r?.BridalorIntegrationDayforceFeld);
            // The new row is added locally instead of reloading all details, so the user keeps the
            // current grid state.
            TableFeldMappings.Add(p.BridalorIntegrationDayforceFeld);

            // Returns the same instance that is in TableFeldMappings.
            return p.BridalorIntegrationDayforceFeld;
        }

        /// <summary>
        /// Daten direkt für Element einlesen
        /// </summary>
        public void SelectFeldMapping(DataBridalorIntegrationDayforceFeld feldMapping)
        {
            // Reloads one mapping from the server and copies it into the given instance, so rows
            // already bound in the grid update in place.
            var p = new LohnRequest();
            // The argument itself goes into the request and is also the target of CopyFrom, so it
            // must not be null.
            p.BridalorIntegrationDayforceFeld = feldMapping;
            // Reads the stored state of this one mapping.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationDayforceFeld, p);
            // Overwrites the local values, including unsaved edits, with the server values.
            feldMapping.CopyFrom(r?.BridalorIntegrationDayforceFeld);
        }
        /// <summary>
        /// Grid mit Konfiguration speichern
        /// </summary>
        public void SaveFeldMapping(DataBridalorIntegrationDayforceFeld feldMapping)
        {
            // Rows without a server id are not saved, since an update needs an existing record.
            if (feldMapping == null || feldMapping.BridalorIntegrationDayforceFeldLfdNr < 1) return;

            // Sends the whole mapping record to the server.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforceFeld = feldMapping;

            // The reply is not evaluated; a failed update is not shown here.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationDayforceFeld, p);
        }

        /// <summary>
        /// Feld löschen
        /// </summary>
        /// <returns></returns>
        public void RemoveFeldMapping(DataBridalorIntegrationDayforceFeld feldMapping)
        {
            // Unsaved rows or null are ignored before the confirmation is shown.
            if (feldMapping == null || feldMapping.BridalorIntegrationDayforceFeldLfdNr < 1) return;

            // Vor dem Löschen um Bestätigung bitten
            if (!MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen")) return;

            // Integration speichern, weil der UI-Referenzen-Zähler verwendet wird.
            SaveIntegration(AktIntegration);

            // The mapping is deleted on the server only after the user has confirmed.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforceFeld = feldMapping;
            // Deletes the mapping.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationDayforceFeld, p);

            // Details are reloaded so that the grid and the dialog filters no longer see the
            // deleted mapping.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        #endregion

        #region Routinen für Überleitungen

        /// <summary>
        /// Überleitung von Zuweisung Dayforce
        /// </summary>
        public void ReplaceFeldDayforce(DataBridalorIntegrationDayforceFeld feldMapping)
        {
            // The dialog gets this view model and the field mapping, and works on the conversion
            // rules through the methods below.
            if (feldMapping == null) return;
            // Opens the conversion rules dialog.
            var dlg = new DlgFeldDayforceUeberleitung(this, feldMapping);
            // The dialog is modal; nothing is reloaded after it closes.
            dlg.ShowDialog();
        }

        /// <summary>
        /// Evtl. vorhandene Überleitung ermitteln
        /// </summary>
        public void SelectAllFeldUeberleitung(DataBridalorIntegrationDayforceFeld feldMapping)
        {
            // With no saved mapping the rule list is emptied, so rules from a previously selected
            // field do not stay visible.
            if (feldMapping == null || feldMapping.BridalorIntegrationDayforceFeldLfdNr < 1)
            {
                // Empties the rule list.
                TableFelderUeberleitung.Clear();
                return;
            }

            // Loads the rules of exactly one field mapping.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforceFeld = feldMapping;
            // Requests all conversion rules of the given field mapping.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationDayforceFeldUeberleitung, p);
            // Replaces the whole list with the server result.
            TableFelderUeberleitung.Replace(r?.BridalorIntegrationDayforceFeldUeberleitung);
        }

        /// <summary>
        /// Neue Überleitung für ein Feld anlegen (Id automatisch vergeben)
        /// </summary>
        public DataBridalorIntegrationDayforceFeldUeberleitung NewFeldUeberleitung(DataBridalorIntegrationDayforceFeld feldMapping)
        {
            // A rule needs a saved parent field mapping; otherwise null is returned and nothing is
            // sent.
            if (feldMapping == null || feldMapping.BridalorIntegrationDayforceFeldLfdNr < 1) return null;

            // Neue Zeile in Tabelle Felder-Überleitung anlegen
            var p = new LohnRequest();
            // A blank rule is sent, and the server assigns its id.
            p.BridalorIntegrationDayforceFeldUeberleitung = new DataBridalorIntegrationDayforceFeldUeberleitung();
            p.BridalorIntegrationDayforceFeldUeberleitung.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            // Links the rule to the field mapping, not directly to the integration.
            p.BridalorIntegrationDayforceFeldUeberleitung.FkBridalorIntegrationDayforceFeldLfdNr = feldMapping.BridalorIntegrationDayforceFeldLfdNr;
            // Inserts the rule on the server.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationDayforceFeldUeberleitung, p);

            // Neue Werte für übergebenen Datensatz ermitteln
            p.BridalorIntegrationDayforceFeldUeberleitung.CopyFrom(r?.BridalorIntegrationDayforceFeldUeberleitung);
            // The new rule is added to the list that is currently shown for this field.
            TableFelderUeberleitung.Add(p.BridalorIntegrationDayforceFeldUeberleitung);

            // Returns the same instance that is in TableFelderUeberleitung.
            return p.BridalorIntegrationDayforceFeldUeberleitung;
        }

        /// <summary>
        /// Daten direkt für Element einlesen
        /// </summary>
        public void SelectFeldUeberleitung(DataBridalorIntegrationDayforceFeldUeberleitung feldUeberleitung)
        {
            // Reloads a single rule from the server into the given instance; the argument must not
            // be null because CopyFrom is called on it.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforceFeldUeberleitung = feldUeberleitung;
            // Reads the stored state of this one rule.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationDayforceFeldUeberleitung, p);
            // Overwrites the local values with the server values.
            feldUeberleitung.CopyFrom(r?.BridalorIntegrationDayforceFeldUeberleitung);
        }
        /// <summary>
        /// Grid mit Konfiguration speichern
        /// </summary>
        public void SaveFeldUeberleitung(DataBridalorIntegrationDayforceFeldUeberleitung feldUeberleitung)
        {
            // Only rules that already exist on the server are updated.
            if (feldUeberleitung == null || feldUeberleitung.BridalorIntegrationDayforceFeldUeberleitungLfdNr < 1) return;

            // Sends the whole rule record to the server.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforceFeldUeberleitung = feldUeberleitung;

            // The reply is not evaluated.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationDayforceFeldUeberleitung, p);
        }

        /// <summary>
        /// Überleitung löschen
        /// </summary>
        /// <returns></returns>
        public void RemoveFeldUeberleitung(DataBridalorIntegrationDayforceFeldUeberleitung feldUeberleitung)
        {
            // Null or unsaved rules are ignored.
            if (feldUeberleitung == null || feldUeberleitung.BridalorIntegrationDayforceFeldUeberleitungLfdNr < 1) return;

            // Vor dem Löschen um Bestätigung bitten
            if (!MyRadWindow.Confirm("GlobalHeader-UeberleitungLoeschen")) return;

            // Integration speichern, weil der UI-Referenzen-Zähler verwendet wird.
            SaveIntegration(AktIntegration);

            // The integration is saved before this step, and the rule is deleted only after
            // confirmation.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforceFeldUeberleitung = feldUeberleitung;
            // Deletes the rule on the server.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationDayforceFeldUeberleitung, p);
        }

        #endregion

        #region Routinen für PayAdjustment in Dayforce

        /// <summary>
        /// Zuweisung eines PayAdjustment in Dayforce ändern
        /// </summary>
        public void SelectPayAdjustmentDayforce(DataBridalorIntegrationDayforcePayAdjustment payAdjustmentMapping)
        {
            // A null row is ignored.
            if (payAdjustmentMapping == null) return;

            // The dialog gets the whole view model, not a prefiltered list, so it reads the
            // Dayforce pay adjustments from here.
            var dlg = new DlgPayAdjustmentDayforceAuswaehlen(this);
            // The dialog is modal; Auswahl stays null if the user cancels.
            dlg.ShowDialog();
            // Cancelling the dialog leaves the mapping unchanged.
            if (dlg.Auswahl == null) return;

            // Alle notwendigen Daten in der Tabelle speichern
            payAdjustmentMapping.FkDayforcePayAdjustmentLfdNr = dlg.Auswahl.BridalorSyncDayforcePayAdjustmentLfdNr;
            // Stores the id and Kurzname of the chosen synced pay adjustment, and saves the
            // mapping at once.
            payAdjustmentMapping.Kurzname = dlg.Auswahl.Kurzname;
            // Rows without an id are skipped by SavePayAdjustmentMapping.
            SavePayAdjustmentMapping(payAdjustmentMapping);
        }

        #endregion

        #region Routinen für Fehlzeitenart in Bridalor

        /// <summary>
        /// Zuweisung eines Bridalor-PayAdjustment/Abwesenheit ändern
        /// </summary>
        public void SelectPayAdjustmentBridalor(DataBridalorIntegrationDayforcePayAdjustment payAdjustmentMapping)
        {
            // A null row is ignored.
            if (payAdjustmentMapping == null) return;

            // Offers absence types whose Ausfallschluessel is not yet used by any pay adjustment
            // mapping, plus the one of this mapping. Example: if rows use keys 3 and 5 and this
            // row has 5, a type with key 3 is hidden and types with 5 or 7 are offered.
            var dlg = new DlgFehlzeitenartBridalorAuswaehlen(new RadObservableCollection<DataBridalorIntegrationFehlzeitenStamm>(TableFehlzeitenBridalor.Where(p => !TablePayAdjustmentMappings.Any(q => q.FkFehlzeitenStammAusfallschluesselLfdNr == p.FkFehlzeitenStammAusfallschluesselLfdNr) || p.FkFehlzeitenStammAusfallschluesselLfdNr == payAdjustmentMapping.FkFehlzeitenStammAusfallschluesselLfdNr)));
            // The dialog is modal; Auswahl stays null if the user cancels.
            dlg.ShowDialog();
            // Cancelling the dialog changes nothing.
            if (dlg.Auswahl == null) return;

            // The display texts and both keys, the Ausfallschluessel and its group, are copied
            // together so that they describe the same absence type.
            payAdjustmentMapping.BeschreibungAbwesenheitBridalor = dlg.Auswahl.BezeichnungFehlzeit;
            payAdjustmentMapping.FkFehlzeitenStammAusfallschluesselLfdNr = dlg.Auswahl.FkFehlzeitenStammAusfallschluesselLfdNr;
            payAdjustmentMapping.FkFehlzeitenStammAusfallschluesselGruppeLfdNr = dlg.Auswahl.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
            payAdjustmentMapping.BezeichnungAusfallschluesselgruppe = dlg.Auswahl.BezeichnungAusfallschluesselgruppe;

            // Saves the mapping right away; rows without an id are skipped.
            SavePayAdjustmentMapping(payAdjustmentMapping);
        }

        #endregion

        #region Routinen für Payadjustments-Mapping

        /// <summary>
        /// Neues Payadjustments-Mapping anlegen (Id automatisch vergeben)
        /// </summary>
        public DataBridalorIntegrationDayforcePayAdjustment NewPayAdjustmentMapping()
        {
            // Without a saved current integration, no mapping is created and null is returned.
            if (AktIntegration.BridalorIntegrationDayforceLfdNr < 1) return null;

            // Neue Zeile in Tabelle Payadjustments-Mapping anlegen
            var p = new LohnRequest();
            // A blank mapping is sent, and the server assigns its id.
            p.BridalorIntegrationDayforcePayAdjustment = new DataBridalorIntegrationDayforcePayAdjustment();
            // Only the session's mandant group and the current integration are set before the
            // insert.
            p.BridalorIntegrationDayforcePayAdjustment.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            p.BridalorIntegrationDayforcePayAdjustment.FkBridalorIntegrationDayforceLfdNr = AktIntegration.BridalorIntegrationDayforceLfdNr;
            // Inserts the mapping on the server.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationDayforcePayAdjustment, p);

            // Neue Werte für übergebenen Datensatz ermitteln
            p.BridalorIntegrationDayforcePayAdjustment.CopyFrom(r?.BridalorIntegrationDayforcePayAdjustment);
            // The new row is added locally without a reload.
            TablePayAdjustmentMappings.Add(p.BridalorIntegrationDayforcePayAdjustment);

            // Returns the instance that is in TablePayAdjustmentMappings.
            return p.BridalorIntegrationDayforcePayAdjustment;
        }

        /// <summary>
        /// Daten direkt für Element einlesen
        /// </summary>
        public void SelectPayAdjustmentMapping(DataBridalorIntegrationDayforcePayAdjustment payAdjustmentMapping)
        {
            // Reloads one pay adjustment mapping from the server into the given instance; null is
            // not allowed because CopyFrom is called on it.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforcePayAdjustment = payAdjustmentMapping;
            // Reads the stored state of this one mapping.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationDayforcePayAdjustment, p);
            // Overwrites the local values with the server values.
            payAdjustmentMapping.CopyFrom(r?.BridalorIntegrationDayforcePayAdjustment);
        }
        /// <summary>
        /// Grid mit Konfiguration speichern
        /// </summary>
        public void SavePayAdjustmentMapping(DataBridalorIntegrationDayforcePayAdjustment payAdjustmentMapping)
        {
            // Only mappings with a server id are updated.
            if (payAdjustmentMapping == null || payAdjustmentMapping.BridalorIntegrationDayforcePayAdjustmentLfdNr < 1) return;

            // Sends the whole record to the server.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforcePayAdjustment = payAdjustmentMapping;

            // The reply is not evaluated.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationDayforcePayAdjustment, p);
        }

        /// <summary>
        /// Payadjustment löschen
        /// </summary>
        /// <returns></returns>
        public void RemovePayAdjustmentMapping(DataBridalorIntegrationDayforcePayAdjustment payAdjustmentMapping)
        {
            // Null or unsaved rows are ignored before the confirmation is shown.
            if (payAdjustmentMapping == null || payAdjustmentMapping.BridalorIntegrationDayforcePayAdjustmentLfdNr < 1) return;

            // Vor dem Löschen um Bestätigung bitten
            if (!MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen")) return;

            // Integration speichern, weil der UI-Referenzen-Zähler verwendet wird.
            SaveIntegration(AktIntegration);

            // The mapping is deleted only after confirmation and after AktIntegration has been
            // saved.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforcePayAdjustment = payAdjustmentMapping;
            // Deletes the mapping on the server.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationDayforcePayAdjustment, p);

            // Details are reloaded so the absence type filter in SelectPayAdjustmentBridalor no
            // longer sees the deleted row.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        #endregion

        #region Routinen für Sync-PayAdjustment in Dayforce

        /// <summary>
        /// Neuen Sync-PayAdjustment-Datensatz anlegen (Id automatisch vergeben)
        /// </summary>
        public DataBridalorSyncDayforcePayAdjustment NewSyncPayAdjustment()
        {
            // Synced pay adjustments are stored per integration, so a saved AktIntegration is
            // required; otherwise null is returned.
            if (AktIntegration.BridalorIntegrationDayforceLfdNr < 1) return null;

            // Neue Zeile in Tabelle Sync-PayAdjustment anlegen
            var p = new LohnRequest();
            // A blank record is sent, and the server assigns its id.
            p.BridalorSyncDayforcePayAdjustment = new DataBridalorSyncDayforcePayAdjustment();
            // Sets the session's mandant group and the current integration as owners of the
            // record.
            p.BridalorSyncDayforcePayAdjustment.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            p.BridalorSyncDayforcePayAdjustment.FkBridalorIntegrationDayforceLfdNr = AktIntegration.BridalorIntegrationDayforceLfdNr;
            // Inserts the record on the server.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorSyncDayforcePayAdjustment, p);

            // Neue Werte für übergebenen Datensatz ermitteln
            p.BridalorSyncDayforcePayAdjustment.CopyFrom(r?.BridalorSyncDayforcePayAdjustment);
            // Added to the list that the pay adjustment dialog and grid read.
            TablePayAdjustmentsDayforce.Add(p.BridalorSyncDayforcePayAdjustment);

            // Returns the same instance that is in TablePayAdjustmentsDayforce.
            return p.BridalorSyncDayforcePayAdjustment;
        }

        /// <summary>
        /// Daten direkt für Element einlesen
        /// </summary>
        public void SelectSyncPayAdjustment(DataBridalorSyncDayforcePayAdjustment syncPayAdjustment)
        {
            // Reloads one synced pay adjustment into the given instance; the argument must not be
            // null.
            var p = new LohnRequest();
            p.BridalorSyncDayforcePayAdjustment = syncPayAdjustment;
            // Reads the stored state of this one record.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorSyncDayforcePayAdjustment, p);
            // Overwrites the local values with the server values.
            syncPayAdjustment.CopyFrom(r?.BridalorSyncDayforcePayAdjustment);
        }
        /// <summary>
        /// Grid mit Konfiguration speichern
        /// </summary>
        public void SaveSyncPayAdjustment(DataBridalorSyncDayforcePayAdjustment syncPayAdjustment)
        {
            // Only records with a server id are updated.
            if (syncPayAdjustment == null || syncPayAdjustment.BridalorSyncDayforcePayAdjustmentLfdNr < 1) return;

            // Sends the whole record to the server.
            var p = new LohnRequest();
            p.BridalorSyncDayforcePayAdjustment = syncPayAdjustment;

            // The reply is not evaluated.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorSyncDayforcePayAdjustment, p);
        }

        /// <summary>
        /// Eintrag löschen
        /// </summary>
        /// <returns>True when the entry was deleted.</returns>
        public bool RemoveSyncPayAdjustment(DataBridalorSyncDayforcePayAdjustment syncPayAdjustment)
        {
            // Returns false for null, unsaved or cancelled deletions, so the caller knows that
            // nothing changed.
            if (syncPayAdjustment == null || syncPayAdjustment.BridalorSyncDayforcePayAdjustmentLfdNr < 1) return false;

            // Vor dem Löschen um Bestätigung bitten
            if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen")) return false;

            // The record is deleted only after the user has confirmed.
            var p = new LohnRequest();
            p.BridalorSyncDayforcePayAdjustment = syncPayAdjustment;
            // Deletes the record on the server.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorSyncDayforcePayAdjustment, p);
            // The row is taken out of the local list instead of reloading details, and the method
            // reports true.
            TablePayAdjustmentsDayforce.Remove(syncPayAdjustment);
            return true;
        }

        #endregion

        #region Routinen für DocumentType in Dayforce

        /// <summary>
        /// Zuweisung eines DocumentType in Dayforce ändern
        /// </summary>
        public void SelectDocumentTypeDayforce(DataBridalorIntegrationDayforceDocumentType documentTypeMapping)
        {
            // A null row is ignored.
            if (documentTypeMapping == null) return;

            // The dialog gets the view model and reads the synced Dayforce document types from it.
            var dlg = new DlgDocumentTypeDayforceAuswaehlen(this);
            // The dialog is modal; Auswahl stays null if the user cancels.
            dlg.ShowDialog();
            // Cancelling the dialog leaves the mapping unchanged.
            if (dlg.Auswahl == null) return;

            // Alle notwendigen Daten in der Tabelle speichern
            documentTypeMapping.FkBridalorSyncDayforceDocumentTypeLfdNr = dlg.Auswahl.BridalorSyncDayforceDocumentTypeLfdNr;
            // The Kurzname of the chosen document type becomes the Dayforce description shown in
            // the mapping row.
            documentTypeMapping.DayforceBeschreibung = dlg.Auswahl.Kurzname;
            // Saves the mapping right away; rows without an id are skipped.
            SaveDocumentTypeMapping(documentTypeMapping);
        }

        #endregion

        #region Routinen für Dokumenttyp in Bridalor

        /// <summary>
        /// Zuweisung eines Bridalor-Dokumenttyps ändern
        /// </summary>
        public void SelectDocumentTypeBridalor(DataBridalorIntegrationDayforceDocumentType documentTypeMapping)
        {
            // A null row is ignored.
            if (documentTypeMapping == null) return;

            // Offers payroll document types that no mapping refers to, compared by id, plus the
            // one already set on this mapping.
            var dlg = new DlgDokumenttypAuswaehlen(new RadObservableCollection<DataLohnBridalorDokumenttyp>(TableDokumenttypenBridalor.Where(p => !TableDocumentTypeMappings.Any(q => q.FkBridalorDokumenttypLfdNr == p.BridalorDokumenttypLfdNr) || p.BridalorDokumenttypLfdNr == documentTypeMapping.FkBridalorDokumenttypLfdNr)));
            // The dialog is modal; Auswahl stays null if the user cancels.
            dlg.ShowDialog();
            // Cancelling the dialog changes nothing.
            if (dlg.Auswahl == null) return;

            // Alle notwendigen Daten in der Tabelle speichern
            documentTypeMapping.FkBridalorDokumenttypLfdNr = dlg.Auswahl.BridalorDokumenttypLfdNr;
            // Sets the display name together with the id chosen above, so that the row shows the
            // name of the chosen type.
            documentTypeMapping.BezeichnungDokumenttyp = dlg.Auswahl.BezeichnungGlobal;
            // Saves the mapping right away; rows without an id are skipped.
            SaveDocumentTypeMapping(documentTypeMapping);
        }

        #endregion

        #region Routinen für DocumentType-Mapping

        /// <summary>
        /// Neues DocumentType-Mapping anlegen (Id automatisch vergeben)
        /// </summary>
        public DataBridalorIntegrationDayforceDocumentType NewDocumentTypeMapping()
        {
            // Without a saved current integration, no mapping is created and null is returned.
            if (AktIntegration.BridalorIntegrationDayforceLfdNr < 1) return null;

            // Neue Zeile in Tabelle DocumentType-Mapping anlegen
            var p = new LohnRequest();
            // A blank mapping is sent, and the server assigns its id.
            p.BridalorIntegrationDayforceDocumentType = new DataBridalorIntegrationDayforceDocumentType();
            // Only the session's mandant group and the current integration are set before the
            // insert.
            p.BridalorIntegrationDayforceDocumentType.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            p.BridalorIntegrationDayforceDocumentType.FkBridalorIntegrationDayforceLfdNr = AktIntegration.BridalorIntegrationDayforceLfdNr;
            // Inserts the mapping on the server.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationDayforceDocumentType, p);

            // Neue Werte für übergebenen Datensatz ermitteln
            p.BridalorIntegrationDayforceDocumentType.CopyFrom(r?.BridalorIntegrationDayforceDocumentType);
            // The new row is added locally without a reload.
            TableDocumentTypeMappings.Add(p.BridalorIntegrationDayforceDocumentType);

            // Returns the instance that is in TableDocumentTypeMappings.
            return p.BridalorIntegrationDayforceDocumentType;
        }

        /// <summary>
        /// Daten direkt für Element einlesen
        /// </summary>
        public void SelectDocumentTypeMapping(DataBridalorIntegrationDayforceDocumentType documentTypeMapping)
        {
            // Reloads one document type mapping into the given instance; the argument must not be
            // null.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforceDocumentType = documentTypeMapping;
            // Reads the stored state of this one mapping.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationDayforceDocumentType, p);
            // Overwrites the local values with the server values.
            documentTypeMapping.CopyFrom(r?.BridalorIntegrationDayforceDocumentType);
        }
        /// <summary>
        /// Grid mit Konfiguration speichern
        /// </summary>
        public void SaveDocumentTypeMapping(DataBridalorIntegrationDayforceDocumentType documentTypeMapping)
        {
            // Only mappings with a server id are updated.
            if (documentTypeMapping == null || documentTypeMapping.BridalorIntegrationDayforceDocumentTypeLfdNr < 1) return;

            // Sends the whole record to the server.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforceDocumentType = documentTypeMapping;

            // The reply is not evaluated.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationDayforceDocumentType, p);
        }

        /// <summary>
        /// DocumentType löschen
        /// </summary>
        /// <returns></returns>
        public void RemoveDocumentTypeMapping(DataBridalorIntegrationDayforceDocumentType documentTypeMapping)
        {
            // Null or unsaved rows are ignored before the confirmation is shown.
            if (documentTypeMapping == null || documentTypeMapping.BridalorIntegrationDayforceDocumentTypeLfdNr < 1) return;

            // Vor dem Löschen um Bestätigung bitten
            if (!MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen")) return;

            // Integration speichern, weil der UI-Referenzen-Zähler verwendet wird.
            SaveIntegration(AktIntegration);

            // The mapping is deleted only after confirmation and after AktIntegration has been
            // saved.
            var p = new LohnRequest();
            p.BridalorIntegrationDayforceDocumentType = documentTypeMapping;
            // Deletes the mapping on the server.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationDayforceDocumentType, p);

            // Details are reloaded, so the document type filter in SelectDocumentTypeBridalor no
            // longer excludes the freed type.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        #endregion

        #region Routinen für Sync-DocumentType in Dayforce

        /// <summary>
        /// Neuen Sync-DocumentType-Datensatz anlegen (Id automatisch vergeben)
        /// </summary>
        public DataBridalorSyncDayforceDocumentType NewSyncDocumentType()
        {
            // Requires a saved current integration; otherwise null is returned.
            if (AktIntegration.BridalorIntegrationDayforceLfdNr < 1) return null;

            // Neue Zeile in Tabelle Sync-DocumentType anlegen
            var p = new LohnRequest();
            // A blank record is sent, and the server assigns its id.
            p.BridalorSyncDayforceDocumentType = new DataBridalorSyncDayforceDocumentType();
            // Sets the session's mandant group and the current integration as owners of the
            // record.
            p.BridalorSyncDayforceDocumentType.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            p.BridalorSyncDayforceDocumentType.FkBridalorIntegrationDayforceLfdNr = AktIntegration.BridalorIntegrationDayforceLfdNr;
            // Inserts the record on the server.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorSyncDayforceDocumentType, p);

            // Neue Werte für übergebenen Datensatz ermitteln
            p.BridalorSyncDayforceDocumentType.CopyFrom(r?.BridalorSyncDayforceDocumentType);
            // Added to the list that the document type dialog reads.
            TableDocumentTypesDayforce.Add(p.BridalorSyncDayforceDocumentType);

            // Returns the same instance that is in TableDocumentTypesDayforce.
            return p.BridalorSyncDayforceDocumentType;
        }

        /// <summary>
        /// Daten direkt für Element einlesen
        /// </summary>
        public void SelectSyncDocumentType(DataBridalorSyncDayforceDocumentType syncDocumentType)
        {
            // Reloads one synced document type into the given instance; the argument must not be
            // null.
            var p = new LohnRequest();
            p.BridalorSyncDayforceDocumentType = syncDocumentType;
            // Reads the stored state of this one record.
            var r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorSyncDayforceDocumentType, p);
            // Overwrites the local values with the server values.
            syncDocumentType.CopyFrom(r?.BridalorSyncDayforceDocumentType);
        }
        /// <summary>
        /// Grid mit Konfiguration speichern
        /// </summary>
        public void SaveSyncDocumentType(DataBridalorSyncDayforceDocumentType syncDocumentType)
        {
            // Only records with a server id are updated.
            if (syncDocumentType == null || syncDocumentType.BridalorSyncDayforceDocumentTypeLfdNr < 1) return;

            // Sends the whole record to the server.
            var p = new LohnRequest();
            p.BridalorSyncDayforceDocumentType = syncDocumentType;

            // The reply is not evaluated.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorSyncDayforceDocumentType, p);
        }

        /// <summary>
        /// Eintrag löschen und aus der Liste entfernen
        /// </summary>
        /// <returns></returns>
        public bool RemoveSyncDocumentType(DataBridalorSyncDayforceDocumentType syncDocumentType)
        {
            // Returns false for null, unsaved or cancelled deletions.
            if (syncDocumentType == null || syncDocumentType.BridalorSyncDayforceDocumentTypeLfdNr < 1) return false;

            // Vor dem Löschen um Bestätigung bitten
            if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen")) return false;

            // The record is deleted only after the user has confirmed.
            var p = new LohnRequest();
            p.BridalorSyncDayforceDocumentType = syncDocumentType;
            // Deletes the record on the server.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorSyncDayforceDocumentType, p);
            // Takes the row out of the local list without reloading, then reports success.
            TableDocumentTypesDayforce.Remove(syncDocumentType);
            return true;
        }

        #endregion

        #region Routinen für Erstbestueckung Fehlzeittypen

        /// <summary>
        /// Fehlzeitarten anlegen
        /// </summary>
        /// <returns></returns>
        public void ErstbestueckungFehlzeiten()
        {
            // Sends AktIntegration together with AktParamInit; the reply is ignored and no table
            // is reloaded afterwards.
            var p = new LohnRequest();
            // Names the integration for which the absence types are created.
            p.BridalorIntegrationDayforce = AktIntegration;
            // The parameters come from AktParamInit, which the page edits by binding.
            p.BridalorIntegrationErstbestuecken = AktParamInit;
            // Starts the first setup of absence types on the server.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExecuteBridalorIntegrationDayforceErstbestueckungFehlzeiten, p);
        }

        #endregion

        #region Hilfsroutinen

        /// <summary>
        /// Prüfung Buttons aktiv
        /// </summary>
        public void CheckButtons()
        {
            // A missing rights object counts as no right. IsReadOnly is true when this flag is
            // false or no integration is selected. Example: with write access and an id of 0,
            // IsReadOnly is true, IsReadWrite is false and IsReadOnlySelect is false, so the user
            // can still choose an integration.
            _isWriteAccess = _zugriffsrechte?.IsAccess(@"Lohn#Einstellungen#Integrationen#Dayforce#Schreiben") ?? false;
            // A separate right decides whether the first setup of absence types is offered.
            _isErstbestueckung = _zugriffsrechte?.IsAccess(@"Lohn#Einstellungen#Integrationen#Dayforce#FehlzeitenErstbestueckung") ?? false;
            // All six derived properties are raised, because they depend on the two flags and on
            // the id of AktIntegration.
            OnPropertyChanged("IsReadWrite");
            OnPropertyChanged("IsReadOnly");
            OnPropertyChanged("IsReadOnlySelect");
            OnPropertyChanged("IsEnabled");
            OnPropertyChanged("IsWriteAccess");
            OnPropertyChanged("IsErstbestueckung");
        }

        /// <summary>
        /// Beim Verlassen der Seite aufgerufen
        /// </summary>
        public void OnPageExit()
        {
            // Stores pending edits of the current integration and of the selected field mapping
            // when the page is left; with no saved integration, the id guard makes this do
            // nothing.
            SaveIntegration(AktIntegration);
        }

        #endregion

        #region Member-Eigenschaften

        /// <summary>
        /// Readonly?
        /// </summary>
        public bool IsReadOnly        => !_isWriteAccess || AktIntegration.BridalorIntegrationDayforceLfdNr == 0;

        /// <summary>
        /// Readonly?
        /// </summary>
        public bool IsReadOnlySelect  => !_isWriteAccess;

        /// <summary>
        /// Lese-Schreibzugriff?
        /// </summary>
        public bool IsReadWrite       => _isWriteAccess && AktIntegration.BridalorIntegrationDayforceLfdNr > 0;

        /// <summary>
        /// Hat Benutzer Schreibrechte?
        /// </summary>
        public bool IsWriteAccess     => _isWriteAccess;

        /// <summary>
        /// Gültige Integration ausgewählt -> Einstellungen aktiv?
        /// </summary>
        public bool IsEnabled         => AktIntegration.BridalorIntegrationDayforceLfdNr > 0;

        /// <summary>
        /// Hat Benutzer Rechte zur Fehlzeitenerstbestückung?
        /// </summary>
        public bool IsErstbestueckung => _isErstbestueckung;

        /// <summary>
        /// Liste für Integrationen
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationDayforce> TableIntegrationen { set; get; }
        /// <summary>
        /// Holds the field mappings of the current integration, which the Dayforce and payroll
        /// field dialogs filter against.
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationDayforceFeld> TableFeldMappings { set; get; }

        /// <summary>
        /// Vom Anwender als Einstellungen definierte Tabellenkonfiguration der Auswertung
        /// </summary>
        public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> TableFelderBridalor { set; get; }

        /// <summary>
        /// Tabelle der Felder in Dayforce
        /// </summary>
        public RadObservableCollection<DataDayforceFeld> TableFelderDayforce { set; get; }

        /// <summary>
        /// Tabelle der Über- und Abarbeitungsregeln der Felder
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationDayforceFeldUeberleitung> TableFelderUeberleitung { set; get; }

        /// <summary>
        /// Liste für PayAdjustment-Mapping
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationDayforcePayAdjustment> TablePayAdjustmentMappings { set; get; }

        /// <summary>
        /// Liste der Dayforce-PayAdjustments
        /// </summary>
        public RadObservableCollection<DataBridalorSyncDayforcePayAdjustment> TablePayAdjustmentsDayforce { set; get; }

        /// <summary>
        /// Tabelle der Fehlzeitenarten in Bridalor
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationFehlzeitenStamm> TableFehlzeitenBridalor { set; get; }

        /// <summary>
        /// Liste für DocumentType-Mapping
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationDayforceDocumentType> TableDocumentTypeMappings { set; get; }

        /// <summary>
        /// Liste der Dayforce-DocumentTypes
        /// </summary>
        public RadObservableCollection<DataBridalorSyncDayforceDocumentType> TableDocumentTypesDayforce { set; get; }

        /// <summary>
        /// Tabelle der Dokumenttypen in Bridalor
        /// </summary>
        public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypenBridalor { set; get; }

        /// <summary>
        /// Aktuell ausgewählte Integration
        /// </summary>
        public DataBridalorIntegrationDayforce AktIntegration { set; get; }

        /// <summary>
        /// Paramter für Erstbestückung
        /// </summary>
        public DataBridalorIntegrationErstbestuecken AktParamInit { set; get; }

        /// <summary>
        /// Import/Export-Dateiname
        /// </summary>
        public string Dateiname { set; get; }

        /// <summary>
        /// Parent-Instanz
        /// </summary>
        public PageLohnEinstellungenIntegrationenDayforce Parent { set; get; }

        #endregion
    }
}
