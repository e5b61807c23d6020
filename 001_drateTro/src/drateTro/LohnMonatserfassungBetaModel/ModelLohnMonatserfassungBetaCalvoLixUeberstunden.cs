/*
 * Creates a Mappe for CalvoLix overtime in the chosen Zeitraum, fetches its rows and a byte result
 * from the server, lets the user save those bytes as an .xlsx file, and posts the data. Init has
 * to run first: it sends AktZeitraum's number, copies the returned Mappe into AktMappe and empties
 * the table. ImportPlanday, ExportToExcel and OnVerbuchen then use AktMappe's number and the
 * Content bytes from the latest ImportPlanday. A failed call returns a Fehlermeldung value, with
 * optional text in WertString01.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Planday;
using privoRo.Lohn.Monatsdaten;
using System;
using System.IO;
using System.Windows;
using Telerik.Windows.Data;
using Microsoft.Win32;

namespace drateTro.LohnMonatserfassungBetaModel {
    public class ModelLohnMonatserfassungBetaCalvoLixUeberstunden : BindableBase {
        MyZugriffsrechte _zugriffsrechte;

        /// <summary>
        /// Rows shown in the dialog; Init empties it and each ImportPlanday response refills it.
        /// </summary>
        public RadObservableCollection<DataBridalorIntegrationPlandayLohndaten> TableLohndaten { get; set; }

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }
        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }

        public LohnMonatserfassungBetaPages.DlgLohnMonatserfassungBetaCalvoLixUeberstunden Parent { get; set; }
        /// <summary>
        /// Bytes from the latest ImportPlanday response; ExportToExcel writes them to disk
        /// unchanged.
        /// </summary>
        public byte[] Content { get; private set; }

        public ModelLohnMonatserfassungBetaCalvoLixUeberstunden() {
            TableLohndaten = new RadObservableCollection<DataBridalorIntegrationPlandayLohndaten>();
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        /// <summary>
        /// Asks the server to create the Mappe for AktZeitraum, so AktZeitraum must be set before
        /// this call; the access rights come from the same response.
        /// </summary>
        public void Init() {
            var request = new LohnRequest() { LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungCalvolixUeberstunden, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
            TableLohndaten.Clear();
        }

        public void ImportPlanday() {
            var request = new LohnRequest() { LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungCalvolixUeberstunden, request);
            // A null result shows no alert. A result whose Fehlermeldung differs from KeinFehler
            // shows the enum name on the first line and WertString01 below it.
            if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler) {
                string fehlermeldungText = String.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                new UserControls.MyBridalorAlert(MyGlobal.GetTranslation("Global-Fehler"), result.Fehlermeldung.ToString() + "\n" + fehlermeldungText, Parent).ShowDialog();
            }
            // This also runs after an error alert, so the table and Content take whatever the last
            // response held.
            TableLohndaten.Replace(result?.BridalorIntegrationPlandayLohndaten);
            Content = result?.Content;
            Parent.CheckButtons();
        }

        public void OnPageExit() {
        }

        internal void ExportToExcel() {
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            fileDialog.FileName = MyGlobal.GetTranslation("GlobalHeader-UeberstundenPlanday") + ".xlsx";
            fileDialog.FilterIndex = 0;
            fileDialog.CreatePrompt = false;
            fileDialog.OverwritePrompt = false;
            fileDialog.CheckPathExists = true;
            fileDialog.DefaultExt = "xlsx";
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            var dialogResult = fileDialog.ShowDialog();

            // Cancelling the dialog or leaving the name empty ends without writing;
            // OverwritePrompt is off, so an existing file is replaced without asking.
            if (dialogResult != true || String.IsNullOrEmpty(fileDialog.FileName)) {
                // Cancel
                return;
            }
            File.WriteAllBytes(fileDialog.FileName, Content);
        }

        /// <summary>
        /// Asks for confirmation and sends the update command for AktMappe. Only on success does it
        /// show a notice and call ImportPlanday, which fetches the rows and Content again after
        /// posting; the notice's result isn't awaited, so the reload starts right away.
        /// </summary>
        internal void OnVerbuchen() {
            if (!MyRadWindow.Confirm("GlobalHeader-UeberstundenPlandayVerbuchenConfirm", false, null)) {
                return;
            }
            var request = new LohnRequest() { LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungCalvolixUeberstunden, request);
            if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler) {
                string fehlermeldungText = String.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                new UserControls.MyBridalorAlert(MyGlobal.GetTranslation("Global-Fehler"), result.Fehlermeldung.ToString() + "\n" + fehlermeldungText, Parent).ShowDialog();
                return;
            }
            MyRadWindow.AlertAsync(MyGlobal.GetTranslation("GlobalHeader-UeberstundenPlandayVerbucht"), true, null);
            ImportPlanday();
        }



    }

}
