/*
 * Loads the staff master data of the mandant from the web API, optionally filters it, sorts it for
 * display and saves it as an Excel workbook. BeginRefresh runs on a worker thread: it copies the
 * returned mandant into LohnLuGMandant and fills the private list from its Mitarbeiter values.
 * EndRefresh, on the main thread and only for RefreshAuswertungen, moves that list into the bound
 * TableMitarbeiter. Export builds the workbook from the private list with the current settings.
 */
using System;
using System.Linq;
using GemBox.Spreadsheet;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModelExcel;
using drateTro.LohnAuswertungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using System.Collections.Generic;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyLohnAuswertungenPage;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnMitarbeiterliste : BindableBase, IMyLohnAuswertungenModel
    {
        private PageLohnAuswertungenMitarbeiterliste _parentPage;
        /// <summary>
        /// Buffer between the worker thread and the main thread; the reference never changes, only
        /// its contents.
        /// </summary>
        private readonly List<DataLohnLuGMitarbeiter> _tableMitarbeiter;
        private RadObservableCollection<DataLohnLuGMitarbeiter> _tableMitarbeiterAnzeige;
        private eAction _backgroundAction;
        private DataLohnAuswertungEinstellungen _aktEinstellungen;
        private DataLohnLuGMandant _lohnLuGMandant;

        #region Konstruktor

        public ModelLohnMitarbeiterliste()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            LohnLuGMandant = new DataLohnLuGMandant();
            TableMitarbeiter = new RadObservableCollection<DataLohnLuGMitarbeiter>();
            _tableMitarbeiter = new List<DataLohnLuGMitarbeiter>();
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

            LohnRequest request = new();

            // Only the settings number is sent; no date range is set for this list.
            request.LohnAuswertungEinstellungenLfdNr =
                AktEinstellungen.InternetLohnAuswertungEinstellungLfdNr;
            LohnResult result =
                WebApiLohn.Execute(
                    eCommand.SelectAllMitarbeiterStammdaten, request);

            // A missing answer or mandant ends the refresh with an empty list and leaves
            // LohnLuGMandant as it was.
            if (result == null ||
                result.LohnMandant == null)
            {
                return;
            }

            LohnLuGMandant.CopyFrom(result.LohnMandant);

            // Without list settings the mandant is still copied but no staff rows are added, so
            // the table stays empty.
            if (AktEinstellungen.Mitarbeiterliste != null)
            {
                if (AktEinstellungen.Mitarbeiterliste.IsNurAktiveMitarbeiter)
                {
                    // Active means Eintritt on or before today and Austritt either
                    // DateTime.MinValue, treated as no exit, or today or later; someone leaving
                    // today is still listed, someone starting tomorrow is not.
                    IOrderedEnumerable<DataLohnLuGMitarbeiter> query = LohnLuGMandant
                        .Mitarbeiter.Values.Where(m =>
                            m.Eintritt <= DateTime.Now.Date &&
                            (m.Austritt == DateTime.MinValue || m.Austritt >= DateTime.Now.Date))
                        .OrderBy(m => m.Familienname)
                        .ThenBy(m => m.Vorname);
                    _tableMitarbeiter.AddRange(query);
                }
                else
                {
                    // Same ordering by Familienname then Vorname as the active branch, without the
                    // date filter.
                    IOrderedEnumerable<DataLohnLuGMitarbeiter> query = LohnLuGMandant.Mitarbeiter.Values
                        .OrderBy(m => m.Familienname).ThenBy(m => m.Vorname);
                    _tableMitarbeiter.AddRange(query);
                }
            }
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

            // Replaces the shown rows on the main thread, then asks the page, if one is set, to
            // recheck its buttons.
            TableMitarbeiter.Clear();
            TableMitarbeiter.AddRange(_tableMitarbeiter);
            ParentPage?.CheckButtons();
        }

        public void Export(string dateiname)
        {
            // Without settings the call returns without writing a file or showing a message.
            if (AktEinstellungen == null)
            {
                return;
            }

            try
            {
                // Exports the private list, which holds the last BeginRefresh result even if
                // EndRefresh has not shown it yet; errors in building or saving are reported in a
                // dialog.
                new ModelLohnMitarbeiterlisteExcel
                {
                    AktEinstellungen = AktEinstellungen,
                    TableMitarbeiter = new(_tableMitarbeiter)
                }.ExportGruppiert().Save(dateiname, SaveOptions.XlsxDefault);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception e)
            {
                DlgException.Fehler(
                    MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
            }
        }

        public PageLohnAuswertungenMitarbeiterliste ParentPage
        {
            get => _parentPage;
            set => SetProperty(ref _parentPage, value);
        }

        public RadObservableCollection<DataLohnLuGMitarbeiter> TableMitarbeiter
        {
            get => _tableMitarbeiterAnzeige;
            set => SetProperty(ref _tableMitarbeiterAnzeige, value);
        }

        public eAction BackgroundAction
        {
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

        public DataLohnAuswertungEinstellungen AktEinstellungen
        {
            get => _aktEinstellungen;
            set => SetProperty(ref _aktEinstellungen, value);
        }

        public DataLohnLuGMandant LohnLuGMandant
        {
            get => _lohnLuGMandant;
            set => SetProperty(ref _lohnLuGMandant, value);
        }

        #endregion Public Methods
	   
	}
}
