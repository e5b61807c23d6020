/*
 * Lists the current client's posting batches for a chosen fiscal year, shows the postings of a
 * chosen batch, exports a batch to a local file and deletes batches, all through WebApiFibu
 * requests. Loading has two steps: BeginRefresh fetches into private lists, and EndRefresh with
 * the same action copies them into the bound collections and resets the selection that depends on
 * them. AktWirtschaftsjahr decides which batches are fetched, and AktVorlauf decides which
 * postings are fetched.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using privoRo.Excel;
using privoRo.Fibu;
using static privoRo.DatevReweData.XmlDatevReweStamm;
using drateTro.Session;
using drateTro.WebApi;
using drateTro.Global;
using drateTro.TelerikExtensions;

namespace drateTro.FibuImportModel
{
    public class ModelFibuImportVorlauf
    {
        /// <summary>
        /// Staging lists that BeginRefresh fills and EndRefresh reads.
        /// </summary>
        private List<DataFibuVorlauf> _vorlaeufe;
        private List<DataFibuVorlaufBuchung> _buchungen;

        public ModelFibuImportVorlauf()
        {
            this._vorlaeufe = new List<DataFibuVorlauf>();
            this._buchungen = new List<DataFibuVorlaufBuchung>();

            this.TableVorlaeufe = new RadObservableCollection<DataFibuVorlauf>();
            this.TableBuchungen = new RadObservableCollection<DataFibuVorlaufBuchung>();

            this.TableWirtschaftsjahre = new RadObservableCollection<XmlDatevReweStammWirtschaftsjahr>();
            this.AktWirtschaftsjahr = null;
        }

        //=================================================================

        public void BeginRefresh(ModelFibuImportMain.eAction action)
        {
            if (action == ModelFibuImportMain.eAction.RefreshVorlaeufe)
            {
                // Both lists are cleared before the null check, so with no fiscal year selected
                // EndRefresh shows empty tables.
                this._vorlaeufe.Clear();
                this._buchungen.Clear();

                if (this.AktWirtschaftsjahr == null)
                    return;

                FibuRequest request = new FibuRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.PeriodeVon = this.AktWirtschaftsjahr.WirtschaftsjahrVon;
                request.PeriodeBis = this.AktWirtschaftsjahr.WirtschaftsjahrBis;

                var result = WebApiFibu.Execute(FibuRequest.eCommand.FibuLiesVorlaeufe, request);
                // A missing response or list leaves the staging list empty instead of failing.
                if (result?.DatevFibuVorlaeufe != null)
                    this._vorlaeufe.AddRange(result.DatevFibuVorlaeufe);
            }
            if (action == ModelFibuImportMain.eAction.RefreshBuchungen)
            {
                this._buchungen.Clear();

                if (this.AktVorlauf == null)
                    return;

                FibuRequest request = new FibuRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.DatevFibuVorlaufLfdNr = this.AktVorlauf.DatevFibuVorlaufLfdNr;

                var result = WebApiFibu.Execute(FibuRequest.eCommand.FibuLiesVorlaufDetails, request);
                if (result?.DatevFibuVorlaufBuchungen != null)
                    this._buchungen.AddRange(result.DatevFibuVorlaufBuchungen);
            }
        }

        public void EndRefresh(ModelFibuImportMain.eAction action)
        {
            // Only this action rebuilds the fiscal-year list, and it has no BeginRefresh step.
            // Years appear in reverse of their stored order, so stored A, B, C becomes C, B, A.
            // The selection is reset, so nothing is fetched until a year is chosen again.
            if (action == ModelFibuImportMain.eAction.RefreshMandant)
            {
                MySession.VerifyDatevLoaded();

                var datevStamm = MySession.AktMandant.DatevReweStamm;

                this.TableWirtschaftsjahre.Clear();
                this.TableWirtschaftsjahre.AddRange(datevStamm.Wirtschaftsjahre.AsEnumerable().Reverse());
                this.AktWirtschaftsjahr = null;
            }

            if (action == ModelFibuImportMain.eAction.RefreshVorlaeufe)
            {
                this.TableVorlaeufe.Clear();
                this.TableBuchungen.Clear();

                this.TableVorlaeufe.AddRange(this._vorlaeufe);
                // Because AktVorlauf is reset, a later RefreshBuchungen shows nothing until a
                // batch is selected.
                this.AktVorlauf = null;
            }
            if (action == ModelFibuImportMain.eAction.RefreshBuchungen)
            {
                this.TableBuchungen.Clear();
                this.TableBuchungen.AddRange(this._buchungen);
            }
        }

        //=================================================================

        public bool ExportVorlauf()
        {
            // Returns false when no batch is selected, when there is no export result, or when
            // writing fails. Returns true once the file is written.
            if (this.AktVorlauf == null)
                return false;

            FibuRequest request = new FibuRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.DatevFibuVorlaufLfdNr = this.AktVorlauf.DatevFibuVorlaufLfdNr;

            var result = WebApiFibu.Execute(FibuRequest.eCommand.FibuExportVorlauf, request);
            if (result?.FibuVorlauf == null)
                return false;

            // The file name is joined to the folder path.
            var tempFilename = System.IO.Path.Combine(Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                this.AktVorlauf.Dateiname);
            // Lines are written in code page 1252 to the user's Personal folder, replacing any
            // file of the same name.
            Encoding enc = Encoding.GetEncoding(1252);

            try
            {
                if (System.IO.File.Exists(tempFilename))
                    System.IO.File.Delete(tempFilename);

                System.IO.File.WriteAllLines(tempFilename, result.FibuVorlauf, enc);
            }
            catch
            {
                // Any exception from deleting or writing lands here, and the alert shows the full
                // path.
                MyRadWindow.AlertAsync($"{MyGlobal.GetTranslation("GlobalHeader-FehlerBeimErstellenDerDatei")}: {tempFilename}", true, null);
                return false;
            }

            // The first format argument is the returned line count minus 2, so 52 lines report 50.
            // Month and year come from the batch's DatumBis.
            MyRadWindow.AlertAsync(string.Format(MyGlobal.GetTranslation("GlobalHeader-FibuVorlaufGeschrieben"), result.FibuVorlauf.Count - 2, this.AktVorlauf.DatumBis.Month, this.AktVorlauf.DatumBis.Year), true, null);

            return true;
        }

        public void RemoveVorlauf(DataFibuVorlauf vorlauf)
        {
            // The batch leaves the table and the selection is cleared before the delete request is
            // sent. The request's result is not used, so the local removal stands whatever comes
            // back.
            this.TableVorlaeufe.Remove(vorlauf);
            this.TableBuchungen.Clear();
            this.AktVorlauf = null;

            FibuRequest request = new FibuRequest();
            // Uses the batch's own FkMandantLfdNr rather than the session's current client.
            request.MandantLfdNr = vorlauf.FkMandantLfdNr;
            request.DatevFibuVorlaufLfdNr = vorlauf.DatevFibuVorlaufLfdNr;

            var result = WebApiFibu.Execute(FibuRequest.eCommand.FibuLoescheVorlauf, request);
        }

        //=================================================================

        public void OnPageExit()
        {

        }

        //=================================================================

        public DataFibuVorlauf AktVorlauf { get; set; }

        public RadObservableCollection<DataFibuVorlauf> TableVorlaeufe { get; set; }

        public RadObservableCollection<DataFibuVorlaufBuchung> TableBuchungen { get; set; }

        public RadObservableCollection<XmlDatevReweStammWirtschaftsjahr> TableWirtschaftsjahre { get; set; }

        public XmlDatevReweStammWirtschaftsjahr AktWirtschaftsjahr { get; set; }
    }
}
