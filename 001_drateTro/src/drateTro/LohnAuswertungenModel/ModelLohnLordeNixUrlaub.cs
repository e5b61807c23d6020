/*
 * Backs a payroll evaluation page for LordeNixUrlaub rows: it loads them from the payroll web API,
 * starts recalculation and file import on the server, and reloads or saves single rows.
 * BackgroundAction picks the branch that both BeginRefresh and EndRefresh take, so it must stay
 * the same for the pair. BeginRefresh only calls the web API and keeps the answer in _result.
 * EndRefresh then applies that answer to TableMitarbeiter or asks ParentPage for a fresh load.
 * Export writes the file bytes from the latest _result, and Import stores file bytes in _content
 * for the Import1 request.
 */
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
using int32 = System.Int32;
using System;
using System.IO;
using System.Linq;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnLordeNixUrlaub: BindableBase, IMyLohnAuswertungenModel
    {
        //---Properties----------------------------------------------------
        public MyLohnAuswertungenPage.eAction BackgroundAction { get; set; }
        /// <summary>
        /// Rows shown by the page. EndRefresh replaces the whole content after each
        /// RefreshAuswertungen, and SelectMitarbeiter and SaveMitarbeiter update single rows in
        /// place.
        /// </summary>
        public RadObservableCollection<DataLohnAuswertungLordeNixUrlaub> TableMitarbeiter { get; set; }
        public DataLohnLuGMandant LohnLuGMandant { get; set; }             //der aktive Lohn-Mandant
        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }

        public PageLohnAuswertungenLordeNixUrlaub ParentPage { get; set; }     //wird vom ParentPage gesetzt

        //---Eigene Daten---------------------------------------------------------
        public DateTime PeriodeVon { get; set; }

        private LohnResult _result;         //für den Datenaustausch mit einem Hintergrundthread
        /// <summary>
        /// File bytes read by Import and sent by the Import1 branch of BeginRefresh. They stay set
        /// after a successful import and are reset to null only when reading the file fails.
        /// </summary>
        byte[] _content;

        //---ModelLohnLordeNixUrlaub()---------------------------
        public ModelLohnLordeNixUrlaub()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            TableMitarbeiter = new RadObservableCollection<DataLohnAuswertungLordeNixUrlaub>();
            PeriodeVon = DateTime.Now;

            //Austausch
            _result = null;
        }

        //---BeginRefresh()-------------------------------------------------
        public void BeginRefresh()
        {
            //Sicherstellen, dass der Austausch leer ist
            _result = null;

            //Aktualisieren der Auswertungen
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                // IsCreateExcelFile asks the server to return a file along with the rows. Export
                // later writes that Content, so Export has something to write only after a refresh
                // of this kind.
                var request = new LohnRequest() { IsCreateExcelFile = true };
                request.DatumVon = PeriodeVon;
                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllAuswertungenLordeNixUrlaub, request);
            }

            //Auswertungen neu berechnen
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Recalc)
            {
                var request = new LohnRequest();
                request.DatumVon = PeriodeVon;
                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RecalcAuswertungenLordeNixUrlaub, request);
            }

            //Import
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Import1)
            {
                var request = new LohnRequest();
                request.DatumVon = PeriodeVon;
                request.Content = _content;
                _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportAuswertungenLordeNixUrlaub, request);
            }
        }

        //---EndRefresh()---------------------------------------------------
        public void EndRefresh()
        {
            //Aktualisieren der Auswertungen
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                // The table is cleared first, so a failed or empty call leaves it empty instead of
                // showing the rows of an earlier load.
                TableMitarbeiter.Clear();
                if (_result?.LohnAuswertungLordeNixUrlaub != null)
                {
                    TableMitarbeiter.AddRange(_result.LohnAuswertungLordeNixUrlaub);
                }
            }

            //Neuberechnung
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Recalc)
            {
                // Recalc and Import1 return no rows to display, so the table is reloaded by a
                // second pass through the page with RefreshAuswertungen, which also replaces
                // _result.
                ParentPage.RefreshData(MyLohnAuswertungenPage.eAction.RefreshAuswertungen);       //Zwangsläufig den ganzen Tabelleninhalt aktualiseren
            }

            //Import
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.Import1)
            {
                ParentPage.RefreshData(MyLohnAuswertungenPage.eAction.RefreshAuswertungen);       //Zwangsläufig den ganzen Tabelleninhalt aktualiseren
            }
        }

        //---Export()-------------------------------------------------------
        public void Export(string dateiname)
        {
            // Returns without a message when no refresh has run yet or the server sent no file.
            if (_result?.Content == null)
                return;

            try
            {
                File.WriteAllBytes(dateiname, _result.Content);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        //---Import()-------------------------------------------------------
        public void Import(string dateiname)
        {
            try
            {
                // The whole file is read into memory before the request is started. If reading
                // fails, _content is reset, an error is shown and no import runs.
                _content = File.ReadAllBytes(dateiname);
                ParentPage.RefreshData(MyLohnAuswertungenPage.eAction.Import1);
            }
            catch (Exception ex)
            {
                _content = null;
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
            }
        }

        //---SelectMitarbeiter()--------------------------------------------
        public void SelectMitarbeiter(DataLohnAuswertungLordeNixUrlaub data)
        {
            LohnRequest request = new LohnRequest();
            request.LohnAuswertungLordeNixUrlaub = data;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAuswertungenLordeNixUrlaub, request);
            // Only the first returned row is used. When the call returns no rows, the passed row
            // keeps its current values.
            if (result?.LohnAuswertungLordeNixUrlaub != null && result.LohnAuswertungLordeNixUrlaub.Any())
            {
                // CopyFrom overwrites the existing object, so the row already held in
                // TableMitarbeiter shows the server values without replacing the list entry.
                data.CopyFrom(result.LohnAuswertungLordeNixUrlaub.First());
            }
        }

        //---SaveMitarbeiter()----------------------------------------------
        public void SaveMitarbeiter(DataLohnAuswertungLordeNixUrlaub data)
        {
            // Rows whose number is below 1 are not sent to the server, and a null row is ignored.
            if (data == null || data.InternetMandantMitarbeiterMonatLfdNr < 1)
                return;

            LohnRequest request = new LohnRequest();
            request.LohnAuswertungLordeNixUrlaub = data;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateAuswertungenLordeNixUrlaub, request);
            if (result?.LohnAuswertungLordeNixUrlaub != null && result.LohnAuswertungLordeNixUrlaub.Any())
            {
                data.CopyFrom(result.LohnAuswertungLordeNixUrlaub.First());
            }
        }
    }
}
