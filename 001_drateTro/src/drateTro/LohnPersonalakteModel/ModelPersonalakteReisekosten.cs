/*
 * Drives the employee file's travel-expense page: it loads trips and trip types for a chosen
 * period, creates and edits trips through dialogs, deletes trips, and exports selected trips to an
 * Excel file. UI actions such as SelectZeitraum, NewReise and OnExportExcel store their input in
 * private fields and ask the main page to refresh with a specific action. BeginRefresh, run by the
 * background worker, sends the matching web API request and keeps the reply in _result.
 * EndRefresh, called afterwards on the UI thread, applies that reply to the bound collections or
 * opens dialogs. RemoveReise is the exception: it calls the API directly and then requests a
 * refresh.
 */
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using drateTro.LohnReisekostenPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel
{
    #region ModelPersonalakteReisekosten
    public class ModelPersonalakteReisekosten : ModelPersonalakteBase
    {
        #region Private Felder
        /// <summary>
        /// Reply of the latest BeginRefresh, read by EndRefresh; it is reset to null at the start
        /// of each BeginRefresh, so an action that sends no request leaves it null.
        /// </summary>
        private LohnResult _result = null;
        /// <summary>
        /// Export request built by OnExportExcel and sent by BeginRefresh for the Export action.
        /// </summary>
        private LohnRequest _request = null;
        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        /// <summary>
        /// Trip entered in the new-trip dialog; NewReise sets it before requesting the ReiseNew
        /// refresh that reads it.
        /// </summary>
        private DataReisekostenClientReiseBase _newReise = null;
        /// <summary>
        /// Period picked in the combobox; while it is null, a RefreshZeitraum sends no request.
        /// </summary>
        private DataComboboxZeitraum _aktZeitraum = null;
        #endregion

        public LohnPersonalaktePages.PageLohnPersonalakteReisekosten ParentPage;

        #region Konstruktor
        public ModelPersonalakteReisekosten()
        {
            // The shown code only clears and refills these collections and never replaces them, so
            // bindings keep pointing at the same instances.
            TableReisen = new RadObservableCollection<DataReisekostenDashboardFilter>();
            TableReisearten = new RadObservableCollection<DataReisekostenStammReiseart>();
            TableZeitraum = new RadObservableCollection<DataComboboxZeitraum>();
            AktReise = new DataReisekostenDashboardFilter();
            AktMitarbeiter = new DataReisekostenStammMitarbeiterstammdaten();
        }
        #endregion

        #region Database
        //####################################################################################
        //#
        //#   DatenbankZugriff
        //#
        //####################################################################################

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            // Without a selected period no request is made, _result stays null, and EndRefresh
            // just clears the tables.
            if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum && _aktZeitraum != null)
            {
                LohnRequest request = new LohnRequest();
                request.DatumVon = _aktZeitraum.DatumVon;
                request.DatumBis = _aktZeitraum.DatumBis;
                request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectPersonalakteReisekosten, request);
                // Access rights are initialised from the same reply as the trip list.
                _zugriffsrechte.Init(_result);
            }
            // The trip's Erfassungsart picks the create command: Ausgabenbeleg trips use their own
            // command, every other kind uses the standard one.
            if (action == MyPageBackgroundWorker.eAction.ReiseNew)
            {
                LohnRequest request = new LohnRequest();
                request.ReisekostenInsertReise = _newReise;
                if (_newReise.Erfassungsart == DataReisekostenClientReiseBase.eErfassungart.Ausgabenbeleg)
                {
                    _result = WebApiLohn.Execute(LohnRequest.eCommand.CreateReisekostenMitarbeiterAusgabenbeleg, request);
                }
                else
                {
                    _result = WebApiLohn.Execute(LohnRequest.eCommand.CreateReisekostenMitarbeiterStandard, request);
                }
            }
            if (action == MyPageBackgroundWorker.eAction.ReiseEdit)
            {
                LohnRequest request = new LohnRequest();
                // Loads the full trip for the dashboard row currently held in AktReise, keyed by
                // its number.
                request.QueryParamKey1 = AktReise.ReisekostenReiseStammLfdNr;
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectReisekostenReise, request);
            }
            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                // Sends the request prepared by OnExportExcel, including its list of trip numbers.
                _result = WebApiLohn.Execute(LohnRequest.eCommand.SelectAuswertungPersonalakteReisekostenaufstellung, _request);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // RefreshChildPage makes no request; it resets the tables, rebuilds the period list
            // from the main model's year, and selects the first period. If the list is empty,
            // FirstOrDefault gives null.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Tabellen erstellen
                AktReise.Clear();
                TableReisen.Clear();
                TableReisearten.Clear();

                TableZeitraum.Clear();
                TableZeitraum.AddRange(DataComboboxZeitraumExtension.Init(ParentPage.MainModel.Jahr));
                ParentPage.CbZeitraum.SelectedItem = TableZeitraum.FirstOrDefault();
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
            {
                AktReise.Clear();
                TableReisen.Clear();
                TableReisearten.Clear();
                // The null-conditional operators let an empty reply pass null to CopyFrom and skip
                // both AddRange calls.
                AktMitarbeiter.CopyFrom(_result?.ReisekostenMitarbeiterstammdaten);
                if (_result?.ReisekostenDashboardFilter != null)
                {
                    TableReisen.AddRange(_result.ReisekostenDashboardFilter);
                }
                if (_result?.ReisekostenStammReiseart != null)
                {
                    TableReisearten.AddRange(_result.ReisekostenStammReiseart);
                }
            }
            else if (action == MyPageBackgroundWorker.eAction.ReiseNew)
            {
                // A creation counts only if the reply holds the trip with a number of at least 1;
                // for example, a returned number of 0 ends here without opening the trip or
                // refreshing.
                if (_result?.ReisekostenInsertReise == null)
                {
                    return;
                }
                if (_result.ReisekostenInsertReise.ReisekostenReiseStammLfdNr < 1)
                {
                    return;
                }
                ModelReisekostenModify.CreateReise(_result, _newReise.Erfassungsart);
                // The period is reloaded afterwards so the new trip shows up in TableReisen.
                ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
            }
            else if (action == MyPageBackgroundWorker.eAction.ReiseEdit)
            {
                // The edit reply is checked the same way, through ReisekostenInsertReise and its
                // number.
                if (_result?.ReisekostenInsertReise == null)
                {
                    return;
                }
                if (_result.ReisekostenInsertReise.ReisekostenReiseStammLfdNr < 1)
                {
                    return;
                }
                // ReiseArtikel erstellen und Popupseite aufrufen
                ModelReise model = new ModelReise();
                model.Init(_result, true);
                // The dialog is chosen by Erfassungsart, as at creation. ShowDialog blocks, so the
                // refresh below runs only after the dialog is closed.
                if (model?.AktReise.Erfassungsart == DataReisekostenClientReiseBase.eErfassungart.Ausgabenbeleg)
                {
                    DlgReiseBearbeitenAusgabenbeleg page = new DlgReiseBearbeitenAusgabenbeleg(model) { Owner = System.Windows.Application.Current.MainWindow };
                    page.ShowDialog();
                }
                else
                {
                    DlgReiseBearbeiten page = new DlgReiseBearbeiten(model) { Owner = System.Windows.Application.Current.MainWindow };
                    page.ShowDialog();
                }
                ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
            }
            else if (action == MyPageBackgroundWorker.eAction.Export)
            {
                // Export without byte content returns silently, with no message.
                if (_result?.Content == null)
                {
                    return;
                }
                try
                {
                    SaveFileDialog dialog = new SaveFileDialog();
                    dialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
                    dialog.FileName = "Reisekostenaufstellung.xlsx";
                    dialog.FilterIndex = 0;
                    dialog.CreatePrompt = false;
                    // With OverwritePrompt off, an existing file of the chosen name is replaced
                    // without asking.
                    dialog.OverwritePrompt = false;
                    dialog.CheckPathExists = true;
                    dialog.DefaultExt = "xlsx";
                    dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (dialog.ShowDialog() == true)
                    {
                        // The reply bytes are written unchanged; exceptions from the dialog or the
                        // write are caught below and shown with a translated message.
                        System.IO.File.WriteAllBytes(dialog.FileName, _result.Content);
                        TelerikExtensions.MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                    }
                }
                catch (Exception ex)
                {
                    GlobalPages.DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }
        }
        #endregion

        #region Steuerung


        public DataReisekostenDashboardFilter AktReise { get; set; }
        public DataReisekostenStammMitarbeiterstammdaten AktMitarbeiter { get; set; }
        public RadObservableCollection<DataComboboxZeitraum> TableZeitraum { get; set; }
        public RadObservableCollection<DataReisekostenDashboardFilter> TableReisen { get; set; }
        public RadObservableCollection<DataReisekostenStammReiseart> TableReisearten { get; set; }

        //####################################################################################
        //#
        //#   Neue Reise
        //#
        //####################################################################################

        public void NewReise()
        {
            // Neue Fahrt erfassen
            DlgReiseNeuBasisdaten dlg = new DlgReiseNeuBasisdaten(MySession.AktMitarbeiter.MandantMitarbeiterLfdNr) { Owner = System.Windows.Application.Current.MainWindow };
            dlg.ShowDialog();
            // A cancelled dialog leaves AktReise null, and nothing is created.
            if (dlg.AktReise == null)
            {
                return;
            }
            _newReise = dlg.AktReise;
            // The trip is bound to the session's employee before the ReiseNew refresh sends it.
            _newReise.FkInternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.ReiseNew);
        }

        public void RemoveReise(DataReisekostenDashboardFilter aktReise)
        {
            // A missing row, or a number below 1, means there is no stored trip to delete.
            if (aktReise == null || aktReise.ReisekostenReiseStammLfdNr < 1)
            {
                return;
            }
            // Any DatumFestgeschrieben later than DateTime.MinValue blocks deletion with an alert.
            if (aktReise.DatumFestgeschrieben > DateTime.MinValue)
            {
                TelerikExtensions.MyRadWindow.AlertAsync("GlobalHeader-FehlerReiseFestgeschrieben");
                return;
            }
            if (!TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-ReiseLoeschen"))
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.PrimaryKey = aktReise.ReisekostenReiseStammLfdNr;
            // The delete runs synchronously on the calling thread and its reply is not inspected;
            // the page is refreshed with RefreshMitarbeiter either way.
            WebApiLohn.Execute(LohnRequest.eCommand.RemoveReisekostenReise, request);
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
        }

        public void SelectZeitraum(DataComboboxZeitraum data)
        {
            if (data == null)
            {
                return;
            }
            // Stored for BeginRefresh, which reads its DatumVon and DatumBis.
            _aktZeitraum = data;
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
        }

        public override void OnExportExcel()
        {
            _request = new LohnRequest();
            _request.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;
            _request.QueryParamList1 = new List<int>();
            // Each selected grid row adds its trip number, and null rows are skipped; with no
            // selection the list stays empty and the export request is still sent.
            foreach (DataReisekostenDashboardFilter reise in ParentPage.GridReisen.SelectedItems)
            {
                if (reise == null)
                {
                    continue;
                }
                _request.QueryParamList1.Add(reise.ReisekostenReiseStammLfdNr);
            }
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
        }
        public override void CheckButtons()
        {
            base.CheckButtons();
        }

        public override void OnPageExit()
        {
            base.OnPageExit();
        }
        #endregion
    }
    #endregion
}
