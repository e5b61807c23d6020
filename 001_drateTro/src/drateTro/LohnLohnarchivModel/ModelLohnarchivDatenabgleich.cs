/*
 * Drives a payroll-archive page that reconciles employee master data with an external Excel
 * source. UI handlers pick a data source, a file or import fields, keep the results in private
 * fields, and then ask the parent's main page to run a background action. BeginRefresh sends the
 * Web API command for that action and stores the reply in _result. EndRefresh then reports errors,
 * saves a returned comparison workbook, or reloads the field tables. Selecting a data source and
 * every import end in a reload, which clears the pending file and field list and recomputes which
 * buttons are enabled.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Datenabgleich;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.Windows.Data;
#nullable enable

namespace drateTro.LohnLohnarchivModel
{
    /// <summary>
    /// Passed to DlgFelderAuswaehlen through the field-selection interface; after that dialog
    /// closes, OnImportExcel reads TableFelderSelected to learn which fields to import.
    /// </summary>
    public class ModelLohnarchivDatenabgleich : ModelLohnarchivBase, IModelLohnarchivFelderAuswahl
    {
        #region Properties
        /// <summary>
        /// External field rows for the current data source, filled only when a RefreshChildPage
        /// reload finishes.
        /// </summary>
        public RadObservableCollection<DataLohnDatenabgleichFeldExtern> TableFelder { get; set; } = null!;
        public RadObservableCollection<DataLohnFeldStammdaten> TableFelderSelected { get; set; } = null!;
        /// <summary>
        /// Receives all master-data fields from each reload, while TableFelderSelected is emptied
        /// at the same time.
        /// </summary>
        public RadObservableCollection<DataLohnFeldStammdaten> TableFelderNotSelected { get; set; } = null!;
        /// <summary>
        /// Its key is sent as QueryParamKey1 in every request, and a key of zero or less disables
        /// the three action buttons.
        /// </summary>
        public DataLohnDatenabgleichDatenquelle AktDatenquelle { get; set; } = null!;
        public ModelBridalorFelder AktModelFelder { get; set; } = null!;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Written by BeginRefresh and read by the following EndRefresh for the same action; null
        /// until the first background call.
        /// </summary>
        private LohnResult? _result = null;
        private MyZugriffsrechte _zugriffsrechte = null!;
        /// <summary>
        /// Field enums chosen for an import: filled from TableFelderSelected in OnImportExcel, sent
        /// with the import request, cleared on every reload.
        /// </summary>
        private List<MyGlobalEnums.eFeldStammdaten> _felder = null!;
        /// <summary>
        /// Bytes of the last Excel file read; used by both the read and the import requests and
        /// reset to null on reload.
        /// </summary>
        private byte[]? _content = null;

        /// <summary>
        /// Must be set before any handler or CheckButtons runs, because they all dereference it.
        /// </summary>
        public PageLohnarchivDatenabgleich ParentPage = null!;

        public ModelLohnarchivDatenabgleich()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _felder = new List<MyGlobalEnums.eFeldStammdaten>();
            _content = null;

            AktModelFelder = new ModelBridalorFelder();
            AktDatenquelle = new DataLohnDatenabgleichDatenquelle();

            TableFelder = new RadObservableCollection<DataLohnDatenabgleichFeldExtern>();
            TableFelderSelected = new RadObservableCollection<DataLohnFeldStammdaten>();
            TableFelderNotSelected = new RadObservableCollection<DataLohnFeldStammdaten>();
        }
        #endregion

        #region BackgroundWorker

        /// <summary>
        /// Runs in the background worker, so it only builds requests and calls the Web API; all UI
        /// work waits for EndRefresh.
        /// </summary>
        public override void BeginRefresh()
        {
            var action = BackgroundAction;
            if (action == MyBackgroundWorkerPage.eAction.DatenEinlesen)
            {
                var request = new LohnRequest();
                request.Content = _content;
                request.QueryParamKey1 = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;
                request.QueryParamBool1 = true;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.DatenabgleichMitarbeiterstammdatenEinlesen, request);
            }
            if (action == MyBackgroundWorkerPage.eAction.DatenVergleichen)
            {
                var request = new LohnRequest();
                // The comparison request carries the key of the current data source but no file;
                // the server compares against what it already stored for that source.
                request.QueryParamKey1 = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.DatenabgleichMitarbeiterstammdatenVergleichen, request);
            }
            if (action == MyBackgroundWorkerPage.eAction.Import)
            {
                var request = new LohnRequest();
                request.Content = _content;
                request.QueryParamKey1 = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;
                request.QueryParamFelder = _felder;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportDatenabgleichMitarbeiterstammdaten, request);
            }

            if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                var request = new LohnRequest();
                request.QueryParamKey1 = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDatenabgleichMitarbeiterstammdaten, request);

                // Access rights and the field model come from the same reload reply, so
                // CheckButtons in EndRefresh sees rights for the current data source.
                _zugriffsrechte.Init(_result);
                AktModelFelder.Init(_result);
            }
        }

        /// <summary>
        /// Runs after BeginRefresh with the same BackgroundAction and interprets the stored
        /// _result.
        /// </summary>
        public override void EndRefresh()
        {
            var action = BackgroundAction;
            if (action == MyBackgroundWorkerPage.eAction.DatenEinlesen)
            {
                // A missing reply counts as a failure, just like any error code other than
                // KeinFehler.
                if ((_result is null) || (_result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler))
                    MyRadWindow.Alert("GlobalHeader-FehlerDateiLaden");
                else
                    MyRadWindow.Alert("GlobalHeader-DateiEingelesen");
            }
            if (action == MyBackgroundWorkerPage.eAction.DatenVergleichen)
            {
                // If the reply has no workbook bytes, the method returns without showing any
                // message.
                if (_result?.Content == null) return;
                try
                {
                    var dlg = new SaveFileDialog();
                    dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
                    dlg.FileName = "Datenabgleich.xlsx";
                    dlg.FilterIndex = 0;
                    dlg.CreatePrompt = false;
                    // With OverwritePrompt off, an existing file at the chosen path is replaced
                    // without asking.
                    dlg.OverwritePrompt = false;
                    dlg.CheckPathExists = true;
                    dlg.DefaultExt = "xlsx";
                    dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    if (dlg.ShowDialog() == true)
                    {
                        // A failing write is caught below and reported through DlgException.
                        File.WriteAllBytes(dlg.FileName, _result.Content);
                        MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
                    }
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }
            if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // All tables, the field list and the file bytes are cleared before refilling, so
                // no selection or file carries over to another data source.
                TableFelder.Clear();
                TableFelderNotSelected.Clear();
                TableFelderSelected.Clear();
                _felder.Clear();
                _content = null;

                if (_result?.LohnFeldStammdaten != null)
                {
                    TableFelderNotSelected.AddRange(_result.LohnFeldStammdaten);
                }
                if (_result?.LohnDatenabgleichFeldExtern != null)
                {
                    TableFelder.AddRange(_result.LohnDatenabgleichFeldExtern);
                }
                // Called after the tables are refilled, once _zugriffsrechte has been initialized
                // from the new reply.
                CheckButtons();
            }

            if (action == MyBackgroundWorkerPage.eAction.Import)
            {
                if ((_result is null) || (_result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler))
                    MyRadWindow.Alert("GlobalMessage-FehlerDatenSpeichern");
                // The reload runs after a failed import as well, so the page always returns to a
                // freshly loaded state.
                ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }
        #endregion

        #region Events & Delegaten
        /// <summary>
        /// The selection from the dialog is copied whatever ShowDialog returns, and a reload
        /// follows every time.
        /// </summary>
        public void OnDatenquelle()
        {
            var x = new drateTro.LohnEinstellungenPages.DlgDatenquelleAuswaehlen();
            x.ShowDialog();
            AktDatenquelle.CopyFrom(x.Auswahl);
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Order matters: reset state, let the user choose fields, stop if none are chosen, record
        /// their enums, then read the file and start the import.
        /// </summary>
        public override void OnImportExcel()
        {
            _content = null;
            _felder.Clear();

            var x = new DlgFelderAuswaehlen(this);
            x.ShowDialog();
            // With no field selected, the method returns before the file dialog opens, leaving
            // _felder empty and _content null.
            if (!TableFelderSelected.Any()) return;

            foreach (var item in TableFelderSelected)
            {
                _felder.Add(item.FeldStammdaten);
            }

            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "xlsx";
            dlg.Filter = "Monatswerte (*.xlsx)|*.xlsx";
            dlg.Title = "Bitte die Monatswerte auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog() == true)
            {
                try
                {
                    _content = File.ReadAllBytes(dlg.FileName);
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
                    // When the file cannot be read, no import request is sent.
                    return;
                }
                ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.Import);
            }
        }

        /// <summary>
        /// Unlike the import, reading needs no field selection; only the file bytes are kept before
        /// the background action starts.
        /// </summary>
        public void OnDatenEinlesen()
        {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog() == true)
            {
                try
                {
                    _content = File.ReadAllBytes(dlg.FileName);
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
                    // When the file cannot be read, no read request is sent.
                    return;
                }
                ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.DatenEinlesen);
            }
        }
        /// <summary>
        /// The comparison needs no local state beyond the current data source key, which
        /// BeginRefresh reads.
        /// </summary>
        public void OnDatenVergleichen()
        {
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.DatenVergleichen);
        }
        #endregion

        #region Funktionen
        public override void CheckButtons()
        {
            // Example: a key of 0 makes isChecked false, so all three buttons are disabled
            // whatever the rights are; with a key of 5 each button follows its own access right.
            bool isChecked = AktDatenquelle.BridalorDatenabgleichDatenquelleLfdNr > 0;

            // The non-short-circuit & evaluates the access check even when isChecked is false; the
            // result is the same.
            ParentPage.MainPage.ToolbarItems.BtnImportExcel.IsEnabled = _zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Datenabgleich#Import") & isChecked;
            ParentPage.BtnDatenEinlesen.IsEnabled = _zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Datenabgleich#Einlesen") & isChecked;
            ParentPage.BtnDatenVergleichen.IsEnabled = _zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Datenabgleich#Vergleichen") & isChecked;

            base.CheckButtons();
        }

        /// <summary>
        /// Nothing is reset on exit, so files, fields and the data source stay in the model.
        /// </summary>
        public override void OnPageExit()
        {
        }
        #endregion
    }
}
