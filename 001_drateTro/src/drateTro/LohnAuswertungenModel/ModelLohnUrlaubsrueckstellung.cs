/*
 * Loads, exports and imports a holiday-provision evaluation through the payroll web API, keeping
 * employee rows and their settings for the page. Export, Import and Calc only store their input
 * (file name or file bytes) and ask the parent page to refresh with a matching action.
 * BeginRefresh sends the request for that action and keeps the answer in _result. EndRefresh then
 * applies that answer to the table, the settings and the toolbar. So EndRefresh must follow
 * BeginRefresh for the same BackgroundAction, because the two share _result. Single rows are read
 * and saved directly with SelectMitarbeiter and SaveMitarbeiter.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnAuswertungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using System;
using System.IO;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnUrlaubsrueckstellung : BindableBase, IMyLohnAuswertungenModel
    {
        /// <summary>
        /// Answer of the last BeginRefresh; it is reset first, so an action with no matching branch
        /// leaves it null for EndRefresh.
        /// </summary>
        private LohnResult? _result = null;

        /// <summary>
        /// Target path set by Export and read by EndRefresh when the exported bytes arrive.
        /// </summary>
        private string _dateiname;

        /// <summary>
        /// Bytes sent with the import request; Calc sends the same import with this set to null.
        /// </summary>
        private byte[] _content;

        public DateTime PeriodeVon { get; set; }

        public MyLohnAuswertungenPage.eAction BackgroundAction { get; set; }

        public RadObservableCollection<DataLohnAuswertungUrlaubsrueckstellung> TableMitarbeiter { get; set; }

        public DataLohnLuGMandant LohnLuGMandant { get; set; }

        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }

        public DataLohnAuswertungEinstellungenUrlaubsrueckstellung AktEinstellungenUrlaub { get; set; }

        public PageLohnAuswertungenUrlaubsrueckstellung ParentPage { get; set; }

        public ModelLohnUrlaubsrueckstellung()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            AktEinstellungenUrlaub = new DataLohnAuswertungEinstellungenUrlaubsrueckstellung();
            TableMitarbeiter = new RadObservableCollection<DataLohnAuswertungUrlaubsrueckstellung>();
            PeriodeVon = DateTime.Now;
            _result = null;
        }
        public void BeginRefresh()
        {
            // Clearing first stops EndRefresh from applying an answer left over from an earlier
            // action.
            _result = null;
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                // Same select command as Export, but without asking the server to build an Excel
                // file.
                LohnRequest request = new LohnRequest()
                {
                    IsCreateExcelFile = false,
                };
                request.DatumVon = PeriodeVon;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllAuswertungenUrlaubsrueckstellung, request);
            }
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Export)
            {
                LohnRequest request = new LohnRequest()
                {
                    IsCreateExcelFile = true,
                };
                request.DatumVon = PeriodeVon;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllAuswertungenUrlaubsrueckstellung, request);
            }
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Import1)
            {
                LohnRequest request = new LohnRequest();
                request.DatumVon = PeriodeVon;
                request.Content = _content;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportAuswertungenUrlaubsrueckstellung, request);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                TableMitarbeiter.Clear();
                TableMitarbeiter.Replace(_result?.LohnAuswertungUrlaubsrueckstellung);
                AktEinstellungenUrlaub.CopyFrom(_result?.LohnAuswertungEinstellungenUrlaubsrueckstellung);
                // The settings just copied decide the toolbar: the Excel import button shows only
                // for the Excel data source, and the calc button only for Bridalor.
                ParentPage.ToolbarItems.BtnImportExcel.Visibility = AktEinstellungenUrlaub.Datenquelle == DataLohnAuswertungEinstellungenUrlaubsrueckstellung.eDatenquelle.Excel ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
                ParentPage.ToolbarItems.BtnCalc.Visibility = AktEinstellungenUrlaub.Datenquelle == DataLohnAuswertungEinstellungenUrlaubsrueckstellung.eDatenquelle.Bridalor ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            }
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Export)
            {
                TableMitarbeiter.Clear();
                TableMitarbeiter.Replace(_result?.LohnAuswertungUrlaubsrueckstellung);
                AktEinstellungenUrlaub.CopyFrom(_result?.LohnAuswertungEinstellungenUrlaubsrueckstellung);
                // No content means nothing is written and no message is shown; write errors are
                // caught and reported instead of being thrown.
                if (_result?.Content != null)
                {
                    try
                    {
                        File.WriteAllBytes(_dateiname, _result.Content);
                        MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false);
                    }
                    catch (Exception ex)
                    {
                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                    }
                }
            }
            // An import returns no rows to show, so a full reload with RefreshAuswertungen brings
            // the table up to date.
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Import1)
            {
                //Liste neu laden
                ParentPage.RefreshData(MyLohnAuswertungenPage.eAction.RefreshAuswertungen);
            }

        }

        /// <summary>
        /// True as soon as any row has taken leave or a positive change to last year's leave; an
        /// empty table gives false, and zero or negative values do not count.
        /// </summary>
        public bool IsUrlaubswerte()
        {
            bool result = false;
            foreach (var rec in TableMitarbeiter)
            {
                if (rec.UrlaubGenommen > 0 || rec.UrlaubVorjahrAenderung > 0)
                {
                    result = true;
                }
            }
            return result;
        }

        public void Export(string dateiname)
        {
            // Stored before the refresh so the Export branch of EndRefresh knows where to write.
            _dateiname = dateiname;
            ParentPage.RefreshData(MyLohnAuswertungenPage.eAction.Export);
        }

        public void Import(string dateiname)
        {
            try
            {
                // If the file can't be read, _content is cleared and no import is started.
                _content = File.ReadAllBytes(dateiname);
                ParentPage.RefreshData(MyLohnAuswertungenPage.eAction.Import1);
            }
            catch (Exception ex)
            {
                _content = null;
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
            }
        }

        public void Calc()
        {
            _content = null;
            // Runs the import command with no file, leaving the server to work out the values
            // itself.
            ParentPage.RefreshData(MyLohnAuswertungenPage.eAction.Import1);
        }

        public void SelectMitarbeiter(DataLohnAuswertungUrlaubsrueckstellung? data)
        {
            LohnRequest request = new LohnRequest();
            request.LohnAuswertungUrlaubsrueckstellung = data;
            LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAuswertungenUrlaubsrueckstellung, request);
            // The row passed in is updated in place from the first returned row; an empty or
            // missing answer leaves it unchanged.
            if (result?.LohnAuswertungUrlaubsrueckstellung != null && result.LohnAuswertungUrlaubsrueckstellung.Any())
            {
                data.CopyFrom(result.LohnAuswertungUrlaubsrueckstellung.First());
            }
        }

        public void SaveMitarbeiter(DataLohnAuswertungUrlaubsrueckstellung? data)
        {
            // Rows with no number, or a number of zero or below, are never sent, so nothing
            // happens for them.
            if (data == null || data.InternetMandantMitarbeiterMonatLfdNr < 1)
            {
                return;
            }
            LohnRequest request = new LohnRequest();
            request.LohnAuswertungUrlaubsrueckstellung = data;
            LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateAuswertungenUrlaubsrueckstellung, request);
            if (result?.LohnAuswertungUrlaubsrueckstellung != null && result.LohnAuswertungUrlaubsrueckstellung.Any())
            {
                data.CopyFrom(result.LohnAuswertungUrlaubsrueckstellung.First());
            }
        }
    }
}
