/*
 * Produces a travel-expense spreadsheet for a period and, optionally, a single employee. Export
 * stores the target file name and asks ParentPage to run the Export action. BeginRefresh then
 * requests the file from the payroll web API into _result, and EndRefresh writes its bytes under
 * that name. PeriodeVon, PeriodeBis and InternetMandantLohnMitarbeiterLfdNr are set through
 * SetProperty so the page can bind and edit them.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using Telerik.Windows.Data;
using int32 = System.Int32;
using drateTro.WebApi;
using System;
using System.IO;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnReisekostenAllgemein: BindableBase, IMyLohnAuswertungenModel
    {
        //---Properties----------------------------------------------------
        public MyLohnAuswertungenPage.eAction BackgroundAction { get; set; }
        public DataLohnLuGMandant LohnLuGMandant { get; set; }             //der aktive Lohn-Mandant
        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }

        public PageLohnAuswertungenReisekostenAllgemein ParentPage { get; set; }            //wird vom ParentPage gesetzt

        //---Eigene Daten---------------------------------------------------------
        private DateTime periodeVon;
        public DateTime PeriodeVon
        {
            get { return periodeVon; }
            set { SetProperty(ref periodeVon, value); }
        }
        private DateTime periodeBis;
        public DateTime PeriodeBis
        {
            get { return periodeBis; }
            set { SetProperty(ref periodeBis, value); }
        }

        //Auswahl
        private int internetMandantLohnMitarbeiterLfdNr;                                            //Default: 0, für alle
        /// <summary>
        /// Passed unchanged as InternetMandantMitarbeiterLfdNr in the export request.
        /// </summary>
        public int InternetMandantLohnMitarbeiterLfdNr
        {
            get { return internetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref internetMandantLohnMitarbeiterLfdNr, value); }
        }

        private LohnResult _result;         //für den Datenaustausch mit einem Hintergrundthread

        /// <summary>
        /// Set only by Export and read by EndRefresh. The Export action must therefore be started
        /// through Export for the file to be written under the chosen name.
        /// </summary>
        private String _dateiname;

        //---ModelLohnReisekostenAllgemein()---------------------------
        public ModelLohnReisekostenAllgemein()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();

            DateTime todayFirstDay = MyDateTimeExtensions.BeginOfMonth(DateTime.Now);
            PeriodeVon = todayFirstDay.Date;
            // The default period is the current month: the first day plus one month minus one day
            // gives the last day. For example, this is day 1 to day 31 in a 31-day month and day 1
            // to day 28 in a non-leap February.
            PeriodeBis = PeriodeVon.AddMonths(1).AddDays(-1);
            InternetMandantLohnMitarbeiterLfdNr = 0;    //für alle

            _result = null;       //für den Datenaustausch mit einem Hintergrundthread
        }

        //---BeginRefresh()-------------------------------------------------
        public void BeginRefresh()
        {
            //Sicherstellen, dass der Austausch leer ist
            _result = null;

            //Excel-Liste
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Export)
            {
                // Both period bounds and the employee filter go into one request. The answer stays
                // in _result until EndRefresh reads it.
                var request = new LohnRequest() { IsCreateExcelFile = true };
                request.DatumVon = PeriodeVon;
                request.DatumBis = PeriodeBis;
                request.InternetMandantMitarbeiterLfdNr = InternetMandantLohnMitarbeiterLfdNr;
                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllAuswertungenReisekostenAllgemein, request);
            }
        }

        //---EndRefresh()---------------------------------------------------
        public void EndRefresh()
        {
            //Excel-Liste
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Export)
            {
                // Nothing is written and no message is shown when the server returned no file.
                if (_result?.Content != null)
                {
                    try
                    {
                        File.WriteAllBytes(_dateiname, _result.Content);

                        MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
                    }
                    catch (Exception ex)
                    {
                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                    }
                }
            }
        }

        //---Export()-------------------------------------------------------
        public void Export(string dateiname)
        {
            _dateiname = dateiname;
            ParentPage.RefreshData(MyLohnAuswertungenPage.eAction.Export);
        }
    }
}
