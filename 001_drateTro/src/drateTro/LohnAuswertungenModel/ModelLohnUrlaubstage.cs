/*
 * Builds a per-employee leave-day list for a range of whole months and exports it to an Excel
 * workbook. BeginRefresh asks the payroll web API for the rows and fills a staging collection.
 * EndRefresh then copies that staging collection into the bound TableMitarbeiter and lets the page
 * update its buttons. The two steps share the staging collection, so EndRefresh shows only what
 * the last BeginRefresh loaded. Export builds the workbook from the staging rows using the current
 * settings.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModelExcel;
using drateTro.LohnAuswertungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using System;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using static drateTro.GlobalPages.MyLohnAuswertungenPage;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnUrlaubstage : BindableBase, Global.IMyLohnAuswertungenModel
    {
        /// <summary>
        /// Backing field of TableMitarbeiter, the list the page shows.
        /// </summary>
        private RadObservableCollection<DataLohnAbwesendheitZeile> _tableMitarbeiter1;

        private PageLohnAuswertungenUrlaubstage _parentPage;

        private eAction _backgroundAction;

        private RadGridView _gridMitarbeiterliste;

        private DataLohnAuswertungEinstellungen _aktEinstellungen;

        private DataLohnLuGMandant _lohnLuGMandant;

        private DateTime _periodeVon;

        private DateTime _periodeBis;

        /// <summary>
        /// Backing field of the public _tableMitarbeiter staging list, filled in BeginRefresh and
        /// copied over in EndRefresh.
        /// </summary>
        private RadObservableCollection<DataLohnAbwesendheitZeile> _tableMitarbeiter2;
        public RadObservableCollection<DataLohnAbwesendheitZeile> _tableMitarbeiter
        {
            get => _tableMitarbeiter2;
            set => SetProperty(ref _tableMitarbeiter2, value);
        }

        public RadObservableCollection<DataLohnAbwesendheitZeile> TableMitarbeiter
        {
            get => _tableMitarbeiter1;
            set => SetProperty(ref _tableMitarbeiter1, value);
        }

        public PageLohnAuswertungenUrlaubstage ParentPage
        {
            get => _parentPage;
            set => SetProperty(ref _parentPage, value);
        }

        public eAction BackgroundAction
        {
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

        public RadGridView GridMitarbeiterliste
        {
            get => _gridMitarbeiterliste;
            set => SetProperty(ref _gridMitarbeiterliste, value);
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
            get { return _periodeVon; }
            set { SetProperty(ref _periodeVon, value); }
        }

        public DateTime PeriodeBis
        {
            get { return _periodeBis; }
            set { SetProperty(ref _periodeBis, value); }
        }

        public ModelLohnUrlaubstage()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            LohnLuGMandant = new DataLohnLuGMandant();
            TableMitarbeiter = new RadObservableCollection<DataLohnAbwesendheitZeile>();
            _tableMitarbeiter = new RadObservableCollection<DataLohnAbwesendheitZeile>();
            // Both ends start one month back, so the first refresh covers a single month.
            PeriodeBis = DateTime.Now.AddMonths(-1);
            PeriodeVon = DateTime.Now.AddMonths(-1);
        }

        public void BeginRefresh()
        {
            if (BackgroundAction == eAction.RefreshAuswertungen)
            {
                // The staging list is emptied before the request, so a failed call leaves it empty
                // rather than showing old rows.
                _tableMitarbeiter.Clear();
                LohnRequest request = new LohnRequest();
                if (AktEinstellungen.Urlaubsliste != null)
                {
                    // The period is widened to whole months: the start becomes the 1st of
                    // PeriodeVon's month, and the end becomes the 1st of the month after
                    // PeriodeBis minus one day, so a PeriodeBis in February of a non-leap year
                    // ends on the 28th.
                    request.DatumVon = new DateTime(PeriodeVon.Year, PeriodeVon.Month, 1);
                    request.DatumBis = new DateTime(PeriodeBis.Year, PeriodeBis.Month, 1).AddMonths(1).AddDays(-1);
                    // The widened dates are copied into the leave-list settings, which the Excel
                    // export reads. Without leave-list settings the request keeps its default
                    // dates.
                    AktEinstellungen.Urlaubsliste.VonDatum = request.DatumVon;
                    AktEinstellungen.Urlaubsliste.BisDatum = request.DatumBis;
                }
                request.LohnAuswertungEinstellungenLfdNr = AktEinstellungen.InternetLohnAuswertungEinstellungLfdNr;

                LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterUrlaub, request);
                // Without an answer or rows, the mandant data is left unchanged and the staging
                // list stays empty.
                if (result == null || result.LohnUrlaubZeilen == null)
                {
                    return;
                }
                LohnLuGMandant.CopyFrom(result.LohnMandant);
                _tableMitarbeiter.AddRange(result.LohnUrlaubZeilen);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == eAction.RefreshAuswertungen)
            {
                TableMitarbeiter.Clear();
                // Filling the shown list only here keeps BeginRefresh off the bound collection.
                TableMitarbeiter.AddRange(_tableMitarbeiter);
                ParentPage?.CheckButtons();
            }
        }

        public void Export(string dateiname)
        {
            // Without leave-list settings the export returns quietly, with no file and no message.
            if (AktEinstellungen == null || AktEinstellungen.Urlaubsliste == null) { return; }
            try
            {
                ModelLohnUrlaubstageExcel excel = new ModelLohnUrlaubstageExcel();
                excel.AktEinstellungen = AktEinstellungen;
                // The export uses the staging rows from the last BeginRefresh, copied into a new
                // list.
                excel.TableMitarbeiter = new System.Collections.Generic.List<ITableLohnGruppierung>(_tableMitarbeiter);
                var file = excel.ExportGruppiert();
                // Saved as xlsx at the given path; any failure while building or saving is caught
                // and reported.
                file.Save(dateiname, GemBox.Spreadsheet.SaveOptions.XlsxDefault);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }
    }
}
