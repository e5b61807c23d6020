/*
 * Holds the state and server calls for a page that edits the
 * DataBridalorIntegrationGfosStammFehlzeit rows of one integration at a time. BeginRefresh fetches
 * all integrations and the access rights into _result, and EndRefresh then copies them into
 * TableGFOSIntegrationen and sets the edit flags. Changing SelectedItemGfosIntegration runs
 * CommandLoadGfosSchluessel, which fetches that integration's rows and replaces
 * TableGfosStammFehlzeit on the main thread. Select loads the key list that
 * OnAuswahlBuchungsschluessel offers in a picker. The picked values are written into the row
 * selected in the parent page's grid, and OnPageExit sends that row through Save.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenPages.Zeiterfassung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Gfos;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    public class ModelLohnEinstellungenZeiterfassungGFOSEinstellungenBuchungsschluessel : BindableBase
    {

        #region Definition
        private DataBridalorIntegrationGfos _selectedItemGfosIntegration;
        public DataBridalorIntegrationGfos SelectedItemGfosIntegration { get { return _selectedItemGfosIntegration; } set { SetProperty(ref _selectedItemGfosIntegration, value); } }
        /// <summary>
        /// Takes an integration and yields its rows; the subscription in the constructor is the
        /// only place those rows reach TableGfosStammFehlzeit.
        /// </summary>
        public ReactiveUI.ReactiveCommand<DataBridalorIntegrationGfos, List<DataBridalorIntegrationGfosStammFehlzeit>> CommandLoadGfosSchluessel { get; }
        public Telerik.Windows.Data.RadObservableCollection<DataBridalorIntegrationGfos> TableGFOSIntegrationen { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataBridalorIntegrationGfosStammFehlzeit> TableGfosStammFehlzeit { get; set; }
        /// <summary>
        /// Filled by Select from the server's key list and handed to the picker in
        /// OnAuswahlBuchungsschluessel; it keeps its old content when a Select answer has no
        /// details.
        /// </summary>
        public Telerik.Windows.Data.RadObservableCollection<DataGfosMitarbeiterStammdatenZusatzinfo.DataGfosSchluessel> TableListeFehlzeiten { get; }

        public LohnEinstellungenPages.PageLohnEinstellungenZeiterfassungGFOSEinstellungenBuchungsschluessel Parent { get; set; }
        public DataGfosMitarbeiterStammdatenZusatzinfo GfosMitarbeiterStammdaten { get; private set; }

        MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Response of the last BeginRefresh, read by EndRefresh, so the two calls must run in that
        /// order for the same action.
        /// </summary>
        LohnResult _result;

        bool _isReadWrite;
        /// <summary>
        /// IsReadOnly is computed from this field, so its name is passed to SetPropertyEx together
        /// with this property.
        /// </summary>
        public bool IsReadWrite { get => _isReadWrite; set => SetPropertyEx(ref _isReadWrite, value, nameof(IsReadOnly)); }
        public bool IsReadOnly { get => !_isReadWrite; }

        bool _isEnabled;
        public bool IsEnabled { get => _isEnabled; set => SetProperty(ref _isEnabled, value); }
        #endregion

        #region Constructor
        public ModelLohnEinstellungenZeiterfassungGFOSEinstellungenBuchungsschluessel()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            // Because this is not null, the WhenAnyValue subscription below, which also emits the
            // current value when it subscribes, starts a first load right away with this blank
            // integration.
            SelectedItemGfosIntegration = new DataBridalorIntegrationGfos();

            TableGFOSIntegrationen = new Telerik.Windows.Data.RadObservableCollection<DataBridalorIntegrationGfos>();
            TableGfosStammFehlzeit = new Telerik.Windows.Data.RadObservableCollection<DataBridalorIntegrationGfosStammFehlzeit>();
            TableListeFehlzeiten = new Telerik.Windows.Data.RadObservableCollection<DataGfosMitarbeiterStammdatenZusatzinfo.DataGfosSchluessel>();

            IsReadWrite = false;
            IsEnabled = false;

            CommandLoadGfosSchluessel = ReactiveUI.ReactiveCommand.CreateFromObservable<DataBridalorIntegrationGfos, List<DataBridalorIntegrationGfosStammFehlzeit>>(LoadGfosSchluessel);
            // ObserveOn moves the result to the main thread before the bound collection is
            // touched; a null result leaves the table empty, since it is cleared first.
            this.CommandLoadGfosSchluessel.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                TableGfosStammFehlzeit.Clear();
                if (result != null) TableGfosStammFehlzeit.AddRange(result);
            });

            // Null selections are filtered out, so clearing the selection keeps the previous
            // integration's rows on screen.
            this.WhenAnyValue(x => x.SelectedItemGfosIntegration).Where(x => x != null).Subscribe(integration =>
            {
                // Execute returns a cold observable, so the empty Subscribe is what actually runs
                // the command.
                this.CommandLoadGfosSchluessel.Execute(integration).Subscribe();
            });
        }

        #endregion

        #region Commands
        /// <summary>
        /// Builds a request from the session's BridalorMandantGruppeLfdNr and the integration's
        /// key, and returns the row list of the answer, or null when the call gives no result.
        /// </summary>
        private IObservable<List<DataBridalorIntegrationGfosStammFehlzeit>> LoadGfosSchluessel(DataBridalorIntegrationGfos gfos)
        {
            return Signal.Start(() =>
            {
                var request = new LohnRequest();
                request.BridalorIntegrationGfosStammFehlzeit = new DataBridalorIntegrationGfosStammFehlzeit();
                request.BridalorIntegrationGfosStammFehlzeit.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
                request.BridalorIntegrationGfosStammFehlzeit.FkBridalorIntegrationGfosLfdNr = gfos.BridalorIntegrationGfosLfdNr;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammGFOSEinstellungenBuchungsschluessel, request);
                return result?.BridalorIntegrationGfosStammFehlzeiten;
            });
        }

        #endregion

        #region Page Members

        public void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that a failed call cannot leave an earlier response for EndRefresh.
            _result = null;

            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFehlzeitenStammGFOSEinstellungenBuchungsschluessel, request);
                // Access rights are read from the same response before EndRefresh asks IsAccess.
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The list is rebuilt from scratch on each child-page refresh, and editing stays
                // disabled until CheckButtons sees a grid selection.
                TableGFOSIntegrationen.Clear();
                IsEnabled = false;

                if (_result?.BridalorIntegrationGfos != null)
                {
                    TableGFOSIntegrationen.AddRange(_result.BridalorIntegrationGfos);
                }

                // Zugriffsrechte für die Buttons prüfen ...
                IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Fehlzeiten#GfosEinstellungenBuchungsschluessel#Schreiben");
                CheckButtons();
            }

            if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // A details refresh only re-evaluates the button state and fetches nothing.
                CheckButtons();
            }
        }


        public void OnPageExit()
        {
            // Only the row selected in the grid at exit is sent; Save ignores a null selection.
            Save(Parent.GridGfosschluessel.SelectedItem as DataBridalorIntegrationGfosStammFehlzeit);
        }



        public void RefreshTableSchluessel()
        {
            // Reloads for the current selection. A null selection makes no reload.
            if (SelectedItemGfosIntegration == null) return;
            this.CommandLoadGfosSchluessel.Execute(SelectedItemGfosIntegration).Subscribe();
        }

        public void CheckButtons()
        {
            // Reads the parent page's grid, so Parent must be assigned before a refresh or a
            // selection call reaches this.
            IsEnabled = Parent.GridGfosschluessel.SelectedItem != null;
        }

        #endregion

        #region Databaseops
        /// <summary>
        /// Sends the row as it is; the local tables are not changed.
        /// </summary>
        internal void Save(DataBridalorIntegrationGfosStammFehlzeit item)
        {
            if (item == null) return;

            var req = new LohnRequest();
            req.BridalorIntegrationGfosStammFehlzeit = item;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateFehlzeitenStammGFOSEinstellungenBuchungsschluessel, req);
        }

        public void Remove(DataBridalorIntegrationGfosStammFehlzeit gfosSchluessel)
        {
            // Nothing is sent unless the user confirms the dialog.
            if (gfosSchluessel == null || !MyRadWindow.Confirm("GlobalHeader-AusfallschluesselLoeschen")) return;

            var req = new LohnRequest();
            req.BridalorIntegrationGfosStammFehlzeit = gfosSchluessel;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveFehlzeitenStammGFOSEinstellungenBuchungsschluessel, req);

            // The table is reloaded from the server for the current integration instead of
            // removing the row locally.
            RefreshTableSchluessel();
        }

        /// <summary>
        /// Replaces TableListeFehlzeiten with the key list of the answer; when the answer has no
        /// details, the previous list stays.
        /// </summary>
        public void Select(DataBridalorIntegrationGfosStammFehlzeit item)
        {
            var req = new LohnRequest();
            req.BridalorIntegrationGfosStammFehlzeit = item;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFehlzeitenStammGFOSEinstellungenBuchungsschluessel, req);
            if (result?.GfosMitarbeiterStammdatenZusatzinfo != null)
            {
                TableListeFehlzeiten.Replace(result.GfosMitarbeiterStammdatenZusatzinfo.ListeGfosSchluessel);
            }

            CheckButtons();
        }

        public DataBridalorIntegrationGfosStammFehlzeit NewGfosschluessel()
        {
            // Needs a selected integration whose key is 1 or higher; otherwise it returns null
            // without any call.
            if (SelectedItemGfosIntegration == null || SelectedItemGfosIntegration.BridalorIntegrationGfosLfdNr < 1) return null;

            var req = new LohnRequest();
            req.BridalorIntegrationGfosStammFehlzeit = new DataBridalorIntegrationGfosStammFehlzeit();
            req.BridalorIntegrationGfosStammFehlzeit.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
            req.BridalorIntegrationGfosStammFehlzeit.FkBridalorIntegrationGfosLfdNr = SelectedItemGfosIntegration.BridalorIntegrationGfosLfdNr;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertFehlzeitenStammGFOSEinstellungenBuchungsschluessel, req);
            // An empty or missing answer returns null and adds nothing to the table.
            if (result?.BridalorIntegrationGfosStammFehlzeiten == null || result.BridalorIntegrationGfosStammFehlzeiten.Count < 1) return null;

            // Only the first returned row is taken and appended locally, with no reload.
            var newItem = result.BridalorIntegrationGfosStammFehlzeiten.FirstOrDefault();
            TableGfosStammFehlzeit.Add(newItem);
            return newItem;
        }

        public void OnAuswahlBuchungsschluessel()
        {
            // The picker offers the list loaded by the last Select.
            var dlg = new LohnEinstellungenPages.Zeiterfassung.DlgZeiterfassungSchluesselGfos(TableListeFehlzeiten, drateTro.Global.MyGlobal.GetTranslation("GlobalHeader-BuchungsschluesselAuswaehlen"));
            dlg.ShowDialog();

            // Cancelling leaves the selected row unchanged.
            if (dlg.Auswahl == null) return;

            if (Parent.GridGfosschluessel.SelectedItem is DataBridalorIntegrationGfosStammFehlzeit stammFehlzeit)
            {
                // The fields are set only on the grid's selected row and nothing is sent here; the
                // change reaches the server through a later Save, such as the one in OnPageExit.
                stammFehlzeit.SetBezeichnungGlobal(privoRo.Global.MyGlobal.eSprache.deutsch, dlg.Auswahl.Bezeichnung);
                stammFehlzeit.GfosSchluessel = dlg.Auswahl.Wert;
                stammFehlzeit.GfosBezeichnung = dlg.Auswahl.Bezeichnung;
                stammFehlzeit.SonderfunktionFehlzeit = dlg.Auswahl.Sonderfunktion;
            }
        }

        #endregion
    }
}
