/*
 * Backs the settings page for Planday integrations: it loads integrations, field mappings,
 * absence-key mappings and Planday lookup lists from the payroll Web API, and writes user edits
 * back through single create, update and delete commands. Loading is split in two: BeginRefresh
 * calls the server and parks the answer in _result, and EndRefresh then moves that answer into the
 * bound collections. The child-page action loads the integration list and the access rights. The
 * details action needs AktIntegration to be set, because it is sent as the key. CheckButtons must
 * run after either refresh, since the read-only flags and the department and overtime labels are
 * derived from the rights and from the lookup tables.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Integrationen.Planday;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
    public class ModelLohnEinstellungenIntegrationPlanday : BindableBase
    {
        #region Variable

        /// <summary>
        /// Access rights for this page. They are filled only by the child-page refresh, and
        /// CheckButtons reads them to set the write and initial-load flags.
        /// </summary>
        MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        /// <summary>
        /// Server answer shared between BeginRefresh and EndRefresh. It is reset at the start of
        /// every BeginRefresh, so an action other than the two handled ones leaves it null.
        /// </summary>
        LohnResult? _result = null;

        /// <summary>
        /// Set by CheckButtons from the initial-load permission and exposed read-only through
        /// IsErstbestueckung.
        /// </summary>
        bool _isErstbestueckung = false;
        bool _isErstbestueckungUrlaub = false;
        bool _isErstbestueckungSonstigeFehlzeit = false;
        DateTime _datumErstbestueckungAb = DateTime.MinValue;
        /// <summary>
        /// Write permission cached by CheckButtons. IsReadOnly, IsReadOnlySelect, IsReadWrite and
        /// IsWriteAccess are all derived from it.
        /// </summary>
        bool _isWriteAccess = false;
        /// <summary>
        /// Display text of the selected Planday department, derived in CheckButtons from
        /// TableSyncDepartment.
        /// </summary>
        string _standardAbteilung;
        /// <summary>
        /// Display text of the selected overtime account type, derived in CheckButtons from
        /// TableSyncPlandayAccountTypes.
        /// </summary>
        string _ueberstundenkontotyp;
        #endregion

        #region Konstruktor

        /// <summary>
        /// Creates every collection once, up front. Later refreshes fill them through Replace and
        /// Insert, so bindings that are attached to these instances keep working.
        /// </summary>
        public ModelLohnEinstellungenIntegrationPlanday()
        {
            TableSyncDepartment = new RadObservableCollection<DataCombobox<int>>();
            TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationPlanday>();
            TableAusfallschluesselGruppen = new RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe>();
            TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            TableSyncPlandayShiftTypes = new  RadObservableCollection<DataCombobox<int>>();
            TableSyncPlandayAccountTypes = new RadObservableCollection<DataCombobox<int>>();
            TableAusfallschluesselMapping = new RadObservableCollection<DataBridalorIntegrationPlandayAusfallschluesselClient>();
            TableFelderBridalor = new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>();
            // An empty integration stands in as the selection until a list or detail refresh fills
            // it, so property getters that read AktIntegration never see null.
            AktIntegration = new DataBridalorIntegrationPlanday();
            DatumErstbestueckungAb = DateTime.MinValue;
            IsErstbestueckungSonstigeFehlzeit = false;
            IsErstbestueckungUrlaub = false;
            TableFeldMappings = new RadObservableCollection<DataBridalorIntegrationPlandayFeld>();
            TableFelder = new List<DataPlandayFeld>();
        }
        #endregion

        #region Methode

        /// <summary>
        /// Daten vom Server holen
        /// </summary>
        /// <param name="action"></param>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            // A list refresh fetches all integrations and initialises the access rights from the
            // same answer. A details refresh reuses those rights.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenPlanday, request);
                _zugriffsrechte.Init(_result);
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // The current selection is the key for the detail query, so AktIntegration must
                // point at a stored integration before RefreshDetails runs.
                LohnRequest request = new() { BridalorIntegrationPlanday = AktIntegration };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationPlanday, request);
            }
        }
        /// <summary>
        /// Neu eingelesene Daten aus Server-Abfrage in UI eintragen
        /// </summary>
        /// <param name="action"></param>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Replaces the integration list with the server answer. The null-conditional lets
                // a missing result pass through to Replace.
                TableIntegrationen.Replace(_result?.BridalorIntegrationPlanday);
                // The selection is cleared after a list refresh. CheckButtons then recomputes the
                // flags and labels against the cleared selection.
                AktIntegration.Clear();
                CheckButtons();
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Fills field mappings, payroll evaluation fields and the Planday field list from
                // the detail answer. Each line tolerates a missing result.
                TableFeldMappings.Replace(_result?.BridalorIntegrationPlandayFeld);
                TableFelderBridalor.Replace(_result?.LohnAuswertungEinstellungenMitarbeiterlisteMaui?.AuswertungFelder);
                // Like the lines around it, this one tolerates a missing result; the field list
                // is then empty.
                TableFelder = _result?.PlandayFelder ?? new List<DataPlandayFeld>();
                TableAusfallschluesselGruppen.Replace(_result?.FehlzeitenStammAusfallschluesselgruppe);
                TableAusfallschluessel.Replace(_result?.FehlzeitenStammAusfallschluessel);
                // The extra info holds the Planday lookup lists. It is kept as a property because
                // the absence-key dialog also receives it.
                BridalorIntegrationPlandayZusatzInfo = _result?.BridalorIntegrationPlandayZusatzInfo;
                TableSyncPlandayShiftTypes.Replace(BridalorIntegrationPlandayZusatzInfo?.TableSyncPlandayShiftTypes);
                // Shift types always get a blank entry with value 0 at index 0, so "no shift type"
                // can be chosen. This runs even when the server sent no list.
                TableSyncPlandayShiftTypes.Insert(0,new DataComboboxWithRowBackground<int> {Wert = 0, BezeichnungGlobal =""});
                if(BridalorIntegrationPlandayZusatzInfo != null)
                {
                    // Departments and account types get their blank value-0 entry only when the
                    // server sent a list. Otherwise the previous contents stay untouched.
                    if(BridalorIntegrationPlandayZusatzInfo.TableSyncPlandayDepartment != null)
                    {
                        TableSyncDepartment.Replace(BridalorIntegrationPlandayZusatzInfo?.TableSyncPlandayDepartment);
                        TableSyncDepartment.Insert(0, new DataCombobox<int> { Wert = 0, BezeichnungGlobal = "" });
                    }
                    if(BridalorIntegrationPlandayZusatzInfo?.TableSyncPlandayAccountTypes != null)
                    {
                        TableSyncPlandayAccountTypes.Replace(BridalorIntegrationPlandayZusatzInfo?.TableSyncPlandayAccountTypes);
                        TableSyncPlandayAccountTypes.Insert(0,new DataCombobox<int> { Wert = 0, BezeichnungGlobal = "" });
                    }
                }
                
                // Unlike the rest of EndRefresh, this step makes its own server call instead of
                // reading _result. The request carries no integration, so the absence-key mapping
                // list is loaded without the current selection as a filter.
                LohnRequest request = new LohnRequest();
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationPlandayAusfallschluessel, request);
                TableAusfallschluesselMapping.Replace(result?.BridalorIntegrationPlandayAusfallschluesselClient);
                // The stored integration is copied into the existing AktIntegration object rather
                // than replacing it. Bindings to AktIntegration therefore see the new values.
                AktIntegration.CopyFrom(_result?.BridalorIntegrationPlanday);
                // Runs after the lookup tables are filled. That order lets the department and
                // account-type labels resolve against the fresh lists.
                CheckButtons();
            }
        }

        /// <summary>
        /// Neue Integration im Server erstellen und im Client einfügen
        /// </summary>
        /// <returns></returns>
        public DataBridalorIntegrationPlanday NewIntegration()
        {

            // The new integration is tied to the client group of the current session, taken from
            // MySession.AktMandant.
            LohnRequest request = new()
            {
                BridalorIntegrationPlanday = new DataBridalorIntegrationPlanday
                {
                    FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr
                }
            };
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationPlanday, request);
            // The server's copy, which includes the assigned running number, is written back into
            // the request object. That same object is then added to TableIntegrationen and
            // returned, so the list entry and the caller share one instance.
            request.BridalorIntegrationPlanday.CopyFrom(result?.BridalorIntegrationPlanday);

            TableIntegrationen.Add(request.BridalorIntegrationPlanday);
            return request.BridalorIntegrationPlanday;
        }

        /// <summary>
        /// Integrationen auf dem Server aktualisieren
        /// </summary>
        /// <param name="integration"></param>
        public void SaveIntegration(DataBridalorIntegrationPlanday integration)
        {
            if (integration == null) { return; }
            // A running number below 1 means the integration was never stored, so there is nothing
            // to update.
            if (integration.BridalorIntegrationPlandayLfdNr < 1) { return; }

            LohnRequest request = new() { BridalorIntegrationPlanday = integration };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationPlanday, request);
        }

        /// <summary>
        /// Integrationen im Server löschen. Vor Lösch-Aufruf wird Rückfrage gestellt.
        /// </summary>
        /// <param name="integration"></param>
        public void RemoveIntegration(DataBridalorIntegrationPlanday integration)
        {
            if (integration == null) { return; }
            if (integration.BridalorIntegrationPlandayLfdNr < 1) { return; }

            // The server delete runs only after the user confirms. TableIntegrationen is not
            // changed here.
            if (!MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen")) { return; }

            LohnRequest request = new() { BridalorIntegrationPlanday = integration };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationPlanday, request);
        }

        /// <summary>
        /// Zugriffsrechte prüfen und die davon abhängigen Eigenschaften aktualisieren
        /// </summary>
        public void CheckButtons()
        {
            // When no rights object is present, both permissions default to false, which means
            // read-only with no initial load.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Planday#Schreiben") ?? false;
            _isErstbestueckung = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Planday#Erstbestueckung") ?? false;

            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            OnPropertyChanged(nameof(IsReadOnlySelect));
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(IsWriteAccess));
            OnPropertyChanged(nameof(IsErstbestueckung));

            // Resolves the stored id to display text. For example, id 7 with an entry {Wert 7,
            // "Sales"} gives "Sales", and id 0 matches the blank entry and gives an empty string.
            // An id that is not in the list gives null.
            StandardAbteilung = TableSyncDepartment.FirstOrDefault(x => x.Wert == AktIntegration.PlandayDepartmentId)?.BezeichnungGlobal;
            Ueberstundenkontotyp = TableSyncPlandayAccountTypes.FirstOrDefault(x => x.Wert == AktIntegration.PlandayUeberstundenKontoId)?.BezeichnungGlobal;
        }

        internal void Erstbestueckung()
        {
            if(AktIntegration.BridalorIntegrationPlandayLfdNr < 1) return;
            if (!IsErstbestueckungSonstigeFehlzeit && !IsErstbestueckungUrlaub) return;

            if (DatumErstbestueckungAb == DateTime.MinValue) return;

        }
        /// <summary>
        /// Saves the current integration when the page is left. SaveIntegration skips it if it was
        /// never stored.
        /// </summary>
        public void OnPageExit()
        {
            SaveIntegration(AktIntegration);
        }

        /// <summary>
        /// Dialog um einen Ausfallschlüssel von Planday auszuwählen.
        /// </summary>
        /// <param name="item"></param>
        internal void OpenDialogAusfallschluesselMapping(DataBridalorIntegrationPlandayAusfallschluesselClient item)
        {

            // Only absence keys from the group that is set on the current integration are offered
            // in the dialog.
            IEnumerable<DataFehlzeitenStammAusfallschluessel>? aaktAusfallschluessel = TableAusfallschluessel.Where(x => x.FkFehlzeitenStammAusfallschluesselGruppeLfdNr == AktIntegration.FkFehlzeitenStammAusfallschluesselGruppeLfdNr);

            // The dialog edits a separate object. For a new mapping it starts with the
            // integration, group and client-group keys. For an existing one it starts as a copy,
            // so cancelling leaves the passed item unchanged.
            DataBridalorIntegrationPlandayAusfallschluesselClient? thisitem = new DataBridalorIntegrationPlandayAusfallschluesselClient();

            if (item == null)
            {
                thisitem.FkBridalorIntegrationPlandayLfdNr = AktIntegration.BridalorIntegrationPlandayLfdNr;
                thisitem.FkFehlzeitenStammAusfallschluesselgruppeLfdNr = AktIntegration.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
                thisitem.FkBridalorMandantGruppeLfdNr = AktIntegration.FkBridalorMandantGruppeLfdNr;
            }
            else
            {
                thisitem.CopyFrom(item);
            }

            DlgIntegrationPlandayAusfallschluesselMapping dlg = new(thisitem, aaktAusfallschluessel, BridalorIntegrationPlandayZusatzInfo);
            bool? result = dlg.ShowDialog();

            if (result == true)
            {
                // A positive running number on the copied item means the mapping already exists
                // and is updated. Otherwise it is inserted.
                if(thisitem.BridalorIntegrationPlandayAusfallschluesselLfdNr > 0)
                {
                    // The ids of the account types chosen in the dialog travel in QueryParamList1.
                    // The value is null when the dialog has no selection.
                    LohnRequest request1 = new() { BridalorIntegrationPlandayAusfallschluessel = dlg.AktPlandayAusfallschluessel, QueryParamList1=(dlg.SelectedSyncPlandayAccountTypes != null? dlg.SelectedSyncPlandayAccountTypes?.Select(x => x.Wert).ToList():null) };
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationPlandayAusfallschluessel, request1);
                }
                else
                {
                    LohnRequest request = new() { BridalorIntegrationPlandayAusfallschluessel = dlg.AktPlandayAusfallschluessel, QueryParamList1=(dlg.SelectedSyncPlandayAccountTypes != null? dlg.SelectedSyncPlandayAccountTypes?.Select(x => x.Wert).ToList():null) };
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationPlandayAusfallschluessel, request);
                }                
            }
        }

        /// <summary>
        /// Löschen eines Ausfallschlüssels von Planday
        /// </summary>
        /// <param name="item"></param>
        internal void RemoveIntegrationPlandayAusfallschluessel(DataBridalorIntegrationPlandayAusfallschluessel item)
        {
            // The server delete runs only after the user confirms.
            if(!MyRadWindow.ConfirmFluent("GlobalHeader-DatensatzLoeschen", false, null)) return;

            LohnRequest request = new() { BridalorIntegrationPlandayAusfallschluessel = item };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationPlandayAusfallschluessel, request);
        }

        /// <summary>
        /// DB aktualisieren
        /// </summary>
        /// <param name="item"></param>
        internal void SaveFeldMapping(DataBridalorIntegrationPlandayFeld item)
        {
            if (item == null) { return; }
            // A field mapping that has no positive running number has not been stored yet, so no
            // update is sent.
            if (item.BridalorIntegrationPlandayFeldLfdNr < 1) { return; }
            LohnRequest request = new() { BridalorIntegrationPlandayFeld = item };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationPlandayFeld, request);
        }

        /// <summary>
        /// Den Wert für das Feld aus der DB neu laden
        /// </summary>
        /// <param name="item"></param>
        internal void SelectFeldMapping(DataBridalorIntegrationPlandayFeld item)
        {
            LohnRequest request = new LohnRequest { BridalorIntegrationPlandayFeld = item };
            LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationPlandayFeld, request);
            // The server values are copied into the existing item, so a bound grid row shows them
            // without being replaced.
            item.CopyFrom(result?.BridalorIntegrationPlandayFeld);
        }

        /// <summary>
        /// Einen neuen Feld-Mapping-Satz in die Datenbank einfügen
        /// </summary>
        /// <returns></returns>
        internal DataBridalorIntegrationPlandayFeld? NewFeldMapping()
        {
            // A field mapping needs a stored integration as its parent. Without one, no insert is
            // made and null is returned.
            if(AktIntegration.BridalorIntegrationPlandayLfdNr < 1) { return null; }

            LohnRequest request = new LohnRequest { BridalorIntegrationPlandayFeld = new DataBridalorIntegrationPlandayFeld { FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr, FkBridalorIntegrationPlandayLfdNr = AktIntegration.BridalorIntegrationPlandayLfdNr } };
            LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationPlandayFeld, request);
            // As in NewIntegration, the server answer fills the request object. That object is
            // then added to TableFeldMappings and returned.
            request.BridalorIntegrationPlandayFeld.CopyFrom(result?.BridalorIntegrationPlandayFeld);

            TableFeldMappings.Add(request.BridalorIntegrationPlandayFeld);
            return request.BridalorIntegrationPlandayFeld;
        }

        /// <summary>
        /// Löscht einen vorhandenen Satz aus der Datenbank
        /// </summary>
        /// <param name="item"></param>
        internal void RemoveFeldMapping(DataBridalorIntegrationPlandayFeld item)
        {
            if (item == null) { return; }
            if (item.BridalorIntegrationPlandayFeldLfdNr < 1) { return; }

            if (!MyRadWindow.Confirm("GlobalHeader-ZuordnungLoeschen")) { return; }

            // Saves pending edits to the integration first. The details refresh that follows
            // copies server data into AktIntegration, and unsaved changes would otherwise be
            // overwritten.
            SaveIntegration(AktIntegration);

            LohnRequest request = new() { BridalorIntegrationPlandayFeld = item };
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationPlandayFeld, request);

            // The deleted item is not removed from TableFeldMappings here. Instead, the parent
            // page is asked to refresh with the details action.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Das Bridalor-Feld für das Automatik-Mapping über ein Dialog auswählen
        /// </summary>
        /// <param name="item"></param>
        internal void SelectFeldBridalor(DataBridalorIntegrationPlandayFeld item)
        {
            if (item == null) { return; }

            // Offers only payroll fields that no mapping uses yet, plus the field this item
            // already has. With mappings on A and B, editing the B row offers every field except
            // A. As a result, each payroll field is mapped at most once.
            DlgFeldBridalorAuswaehlen dlg = new(new RadObservableCollection<DataLohnAuswertungEinstellungenFeld>(TableFelderBridalor.Where(p => !TableFeldMappings.Any(q => q.BridalorFeldName == p.FeldName) || p.FeldName == item.BridalorFeldName)));
            dlg.ShowDialog();
            if (dlg.Auswahl == null) { return; }

            item.BridalorFeldName = dlg.Auswahl.FeldName;
            // Uses the field description when it has text, and falls back to the global label
            // otherwise.
            item.BeschreibungFeldBridalor = string.IsNullOrWhiteSpace(dlg.Auswahl.FeldBeschreibung) ? dlg.Auswahl.BezeichnungGlobal : dlg.Auswahl.FeldBeschreibung;

            // The choice is saved at once. SaveFeldMapping ignores items that have not been
            // stored.
            SaveFeldMapping(item);
        }

        /// <summary>
        /// Das Planday-Feld für das Automatik-Mapping über ein Dialog auswählen
        /// </summary>
        /// <param name="item"></param>
        internal void SelectFeldPlanday(DataBridalorIntegrationPlandayFeld item)
        {
            if (item == null) { return; }

            // Every Planday field is offered, including fields that other mappings already use.
            DlgFeldPlandayAuswaehlen dlg = new(new RadObservableCollection<DataPlandayFeld>(TableFelder));
            dlg.ShowDialog();
            if (dlg.Auswahl == null) { return; }

            item.PlandayFeldName = dlg.Auswahl.Name;
            item.BeschreibungFeldPlanday = dlg.Auswahl.Beschreibung;


            SaveFeldMapping(item);
        }

        internal void OnAbteilungAuswahlClicked()
        {
            DlgIntegrationPlandayAbteilungAuswaehlen dlg = new(TableSyncDepartment.ToList());
            dlg.ShowDialog();
            if(dlg.Auswahl == null) { return; }
            // Only the id is set on AktIntegration and no save follows here. CheckButtons
            // refreshes the StandardAbteilung label.
            AktIntegration.PlandayDepartmentId = dlg.Auswahl.Wert;

            CheckButtons();
        }

        internal void OnUeberstundenKontotypClick()
        {
            DlgIntegrationPlandayAccountTypeAuswaehlen dlg = new(TableSyncPlandayAccountTypes.ToList());
            dlg.ShowDialog();
            if (dlg.Auswahl == null) { return; }
            // Only the account id is set here. CheckButtons then updates the Ueberstundenkontotyp
            // label from the lookup table.
            AktIntegration.PlandayUeberstundenKontoId = dlg.Auswahl.Wert;

            CheckButtons();
        }
        #endregion

        #region Property
        /// <summary>
        /// Read-only when write access is missing or no integration is selected (running number 0).
        /// With write access and number 5, the value is false.
        /// </summary>
        public bool IsReadOnly 
        {
            get=> !_isWriteAccess || AktIntegration.BridalorIntegrationPlandayLfdNr == 0;
        }

        /// <summary>
        /// Depends on rights alone, so selection controls can be used before an integration has
        /// been stored.
        /// </summary>
        public bool IsReadOnlySelect
        {
            get => !_isWriteAccess;
        }

        /// <summary>
        /// True only with write access and a stored integration. For non-negative numbers it is the
        /// opposite of IsReadOnly.
        /// </summary>
        public bool IsReadWrite
        {
            get => _isWriteAccess && AktIntegration.BridalorIntegrationPlandayLfdNr > 0;
        }

        public bool IsWriteAccess
        {
            get => _isWriteAccess;
        }

        public bool IsErstbestueckung
        {
            get=> _isErstbestueckung;
        }

        /// <summary>
        /// True once a stored integration is selected. Like the other flags it raises a change
        /// notification only through CheckButtons.
        /// </summary>
        public bool IsEnabled
        {
            get => AktIntegration.BridalorIntegrationPlandayLfdNr > 0;
        }

        /// <summary>
        /// Planday fields for the mapping dialog. The whole list is replaced on each details
        /// refresh and falls back to an empty list.
        /// </summary>
        public List<DataPlandayFeld> TableFelder { get; private set; }

        public RadObservableCollection<DataBridalorIntegrationPlanday> TableIntegrationen { get; set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluesselgruppe> TableAusfallschluesselGruppen { get; private set; }
        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; internal set; }
        public RadObservableCollection<DataBridalorIntegrationPlandayAusfallschluesselClient> TableAusfallschluesselMapping { get; internal set; }
        /// <summary>
        /// Set by the details refresh. Its lookup lists fill the combobox tables, and it is passed
        /// to the absence-key dialog.
        /// </summary>
        public DataBridalorIntegrationPlandayZusatzInfo BridalorIntegrationPlandayZusatzInfo { get; private set; }
        public RadObservableCollection<DataBridalorIntegrationPlandayAusfallschluessel> TablePlandayAusfallschluessel { get; }
        public RadObservableCollection<DataBridalorIntegrationPlandayFeld> TableFeldMappings { get; set; }
        public RadObservableCollection<DataLohnAuswertungEinstellungenFeld> TableFelderBridalor { get; set; }
        public DataBridalorIntegrationPlanday AktIntegration { get; set; }
        /// <summary>
        /// Selects vacation for the initial load. Together with the other-absence flag and the
        /// start date it gates Erstbestueckung.
        /// </summary>
        public bool IsErstbestueckungUrlaub {
            get => _isErstbestueckungUrlaub;

            set => SetProperty(ref _isErstbestueckungUrlaub, value);            
        }

        public bool IsErstbestueckungSonstigeFehlzeit {
            get => _isErstbestueckungSonstigeFehlzeit;

            set => SetProperty(ref _isErstbestueckungSonstigeFehlzeit, value);
            
        }

        /// <summary>
        /// Start date of the initial load. DateTime.MinValue means no date is chosen, and
        /// Erstbestueckung then stops.
        /// </summary>
        public DateTime DatumErstbestueckungAb {
            get => _datumErstbestueckungAb;

            set => SetProperty(ref _datumErstbestueckungAb, value);
            
        }
        /// <summary>
        /// Department choices with a blank value-0 entry first. They feed the department dialog and
        /// the StandardAbteilung label.
        /// </summary>
        public RadObservableCollection<DataCombobox<int>> TableSyncDepartment { get; private set; }
        public RadObservableCollection<DataCombobox<int>> TableSyncPlandayAccountTypes { get; private set; }
        public RadObservableCollection<DataCombobox<int>> TableSyncPlandayShiftTypes { get; set; } = new RadObservableCollection<DataCombobox<int>>();

        /// <summary>
        /// Owning page. RemoveFeldMapping uses it to trigger a details refresh.
        /// </summary>
        public PageLohnEinstellungenIntegrationenPlanday Parent {get; set;}

        public string StandardAbteilung {
            get => _standardAbteilung;

            set => SetProperty(ref _standardAbteilung, value);
            
        }

        public string Ueberstundenkontotyp {
            get => _ueberstundenkontotyp;
            
            set => SetProperty(ref _ueberstundenkontotyp, value);
        }
        #endregion

    }
}
