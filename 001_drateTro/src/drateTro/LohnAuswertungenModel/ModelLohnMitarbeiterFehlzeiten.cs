/*
 * Fetches the staff absence list from the web API and lets the user save an Excel file that the
 * server creates. BeginRefresh, run on a worker thread, asks for the list together with the file
 * bytes and keeps both; EndRefresh, run on the main thread, copies the list into TableMitarbeiter
 * for display when BackgroundAction is RefreshAuswertungen. Export writes the stored bytes
 * unchanged, so nothing is generated locally.
 */
using System;
using System.Collections.Generic;
using System.IO;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyLohnAuswertungenPage;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnMitarbeiterFehlzeiten : BindableBase, IMyLohnAuswertungenModel
    {
        /// <summary>
        /// Buffer filled by BeginRefresh; the reference is fixed and only its contents change.
        /// </summary>
        private readonly List<DataLohnMitarbeiterlisteFehlzeiten> _tableMitarbeiter;
        /// <summary>
        /// Workbook bytes from the last successful refresh, or null when none are available.
        /// </summary>
        private byte[] _content;
        private RadObservableCollection<DataLohnMitarbeiterlisteFehlzeiten> _tableMitarbeiterAnzeige;
        private eAction _backgroundAction;
        private DataLohnLuGMandant _lohnLuGMandant;
        private DataLohnAuswertungEinstellungen _aktEinstellungen;
        private PageLohnAuswertungenMitarbeiterFehlzeiten _parentPage;
        #region Konstruktor

        public ModelLohnMitarbeiterFehlzeiten()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteFehlzeiten>();
            _tableMitarbeiter = new List<DataLohnMitarbeiterlisteFehlzeiten>();
        }

        #endregion Konstruktor

        #region Public Methods

        /// <summary>
        /// Diese Methode wird im Thread aufgerufen.
        /// </summary>
        public void BeginRefresh()
        {
            // Zurücksetzen
            _tableMitarbeiter.Clear();
            // Clearing the bytes first means a failed refresh leaves Export with nothing to write
            // rather than an older file.
            _content = null;

            // Setting IsCreateExcelFile goes with reading result.Content below, which Export saves
            // as the file.
            LohnRequest request = new LohnRequest {IsCreateExcelFile = true};
            LohnResult result =
                WebApiLohn.Execute(
                    eCommand.SelectMitarbeiterlisteFehlzeiten, request);

            // Without a list the refresh stops and _content stays null; the list can be present
            // while Content is null, in which case Export also does nothing.
            if (result?.LohnMitarbeiterlisteFehlzeiten == null)
            {
                return;
            }

            _content = result?.Content;
            _tableMitarbeiter.AddRange(result.LohnMitarbeiterlisteFehlzeiten);
        }

        /// <summary>
        /// Diese Methode wird im Mainthread aufgerufen.
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction != eAction.RefreshAuswertungen)
            {
                return;
            }

            TableMitarbeiter.Clear();
            TableMitarbeiter.AddRange(_tableMitarbeiter);

            ParentPage.CheckButtons();
        }

        public void Export(string dateiname)
        {
            // No bytes from a refresh means no file and no message.
            if (_content == null)
            {
                return;
            }

            try
            {
                // Writes the bytes as they came from the server; an existing file with that name
                // is overwritten.
                File.WriteAllBytes(dateiname, _content);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception e)
            {
                DlgException.Fehler(
                    MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
            }
        }

        public RadObservableCollection<DataLohnMitarbeiterlisteFehlzeiten> TableMitarbeiter
        {
            get => _tableMitarbeiterAnzeige;
            set => SetProperty(ref _tableMitarbeiterAnzeige, value);
        }

        public eAction BackgroundAction
        {
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

       

        

        public DataLohnLuGMandant LohnLuGMandant
        {
            get => _lohnLuGMandant;
            set => SetProperty(ref _lohnLuGMandant, value);
        }

        public DataLohnAuswertungEinstellungen AktEinstellungen
        {
            get => _aktEinstellungen;
            set => SetProperty(ref _aktEinstellungen, value);
        }

        public PageLohnAuswertungenMitarbeiterFehlzeiten ParentPage
        {
            get => _parentPage;
            set => SetProperty(ref _parentPage, value);
        }

        #endregion Public Methods
	    
	}
}
