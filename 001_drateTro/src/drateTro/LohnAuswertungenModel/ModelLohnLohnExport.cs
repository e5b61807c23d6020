/*
 * Loads payroll export rows for a month range from the web API, shows them and saves them as an
 * Excel workbook. BeginRefresh runs on a worker thread and fills the buffer _tableLohnExport and
 * the LohnLuGMandant copy; EndRefresh then runs on the main thread and copies the buffer into the
 * bound TableLohnExport. Both steps do nothing unless BackgroundAction is RefreshAuswertungen, so
 * that must be set before a refresh. Export reads the buffer, not the shown collection.
 */
using System;
using GemBox.Spreadsheet;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModelExcel;
using drateTro.LohnAuswertungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using System.Collections.Generic;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyLohnAuswertungenPage;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnLohnExport : BindableBase, IMyLohnAuswertungenModel
    {
        private RadObservableCollection<DataLohnExportLohnarten> _tableLohnExportAnzeige;
        private PageLohnAuswertungenLohnExport _parentPage;
        private eAction _backgroundAction;
        private DataLohnAuswertungEinstellungen _aktEinstellungen;
        private DataLohnLuGMandant _lohnLuGMandant;
        #region Konstruktor

        public ModelLohnLohnExport()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            LohnLuGMandant = new DataLohnLuGMandant();
            TableLohnExport = new RadObservableCollection<DataLohnExportLohnarten>();
            _tableLohnExport = new RadObservableCollection<DataLohnExportLohnarten>();
            // Both periods start one month before now; BeginRefresh rounds them to the first and
            // last day of their months, so by default the range is the whole previous month.
            PeriodeBis = DateTime.Now.AddMonths(-1);
            PeriodeVon = DateTime.Now.AddMonths(-1);
        }

        #endregion Konstruktor

        #region Public Methods

        /// <summary>
        /// Diese Methode wird im Thread aufgerufen.
        /// </summary>
        public void BeginRefresh()
        {
            // Any other action leaves the buffer and the mandant as they were.
            if (BackgroundAction != eAction.RefreshAuswertungen)
            {
                return;
            }

            // Zurücksetzen
            _tableLohnExport.Clear();

            LohnRequest request = new();

            // Dates are rounded and written back into the export settings only when those settings
            // exist; otherwise the request's date fields are not set here.
            if (AktEinstellungen.LohnExport != null)
            {
                request.DatumVon = new DateTime(
                    PeriodeVon.Year, PeriodeVon.Month, 1);
                // Last day of the PeriodeBis month: April becomes the 1st of April, plus one month
                // the 1st of May, minus one day 30 April.
                request.DatumBis = new DateTime(
                        PeriodeBis.Year, PeriodeBis.Month, 1).
                    AddMonths(1).AddDays(-1);
                AktEinstellungen.LohnExport.VonDatum = request.DatumVon;
                AktEinstellungen.LohnExport.BisDatum = request.DatumBis;
            }
            request.LohnAuswertungEinstellungenLfdNr =
                AktEinstellungen.InternetLohnAuswertungEinstellungLfdNr;
            LohnResult result =
                WebApiLohn.Execute(
                    eCommand.SelectAllMitarbeiterAbrechnungsdatenMitLohnkonto, request);

            // A missing part of the answer ends the refresh with the buffer already cleared, so
            // EndRefresh shows an empty table.
            if (result == null ||
                result.LohnMandant == null ||
                result.LohnExportLohnarten == null)
            {
                return;
            }

            // CopyFrom updates the existing mandant instance, so the property setter is not called
            // and raises no change notification.
            LohnLuGMandant.CopyFrom(result.LohnMandant);
            _tableLohnExport.AddRange(result.LohnExportLohnarten);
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
            TableLohnExport.Clear();
            TableLohnExport.AddRange(_tableLohnExport);
            ParentPage?.CheckButtons();
        }

        public void Export(string dateiname)
        {
            // Without export settings the call returns without writing a file or showing a
            // message.
            if (AktEinstellungen == null || AktEinstellungen.LohnExport == null)
            {
                return;
            }

            try
            {
                // Built from a new collection made from the buffer, so the file reflects the last
                // BeginRefresh even if EndRefresh has not run; build and save errors go to a
                // dialog instead of the caller.
                new ModelLohnLohnExportExcel
                {
                    AktEinstellungen = AktEinstellungen,
                    TableMitarbeiter = new(_tableLohnExport)
                }.ExportGruppiert().Save(dateiname, SaveOptions.XlsxDefault);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception e)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
            }
        }

        public RadObservableCollection<DataLohnExportLohnarten> TableLohnExport
        {
            get => _tableLohnExportAnzeige;
            set => SetProperty(ref _tableLohnExportAnzeige, value);
        }

        public PageLohnAuswertungenLohnExport ParentPage
        {
            get => _parentPage;
            set => SetProperty(ref _parentPage, value);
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
        public DateTime PeriodeVon
        {
            get => _periodeVon;
            set => SetProperty(ref _periodeVon, value);
        }
        public DateTime PeriodeBis
        {
            get => _periodeBis;
            set => SetProperty(ref _periodeBis, value);
        }
        /// <summary>
        /// Despite its field-style name this is the public buffer property that BeginRefresh fills
        /// and EndRefresh and Export read.
        /// </summary>
        public RadObservableCollection<DataLohnExportLohnarten> _tableLohnExport
        {
            get => __tableLohnExport;
            set => SetProperty(ref __tableLohnExport, value);
        }
        private DateTime _periodeVon;
        private DateTime _periodeBis;
        private RadObservableCollection<DataLohnExportLohnarten> __tableLohnExport;

        #endregion Public Methods

		
	}
}
