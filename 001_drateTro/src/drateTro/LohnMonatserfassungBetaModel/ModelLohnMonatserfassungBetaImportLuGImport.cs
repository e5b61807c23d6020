/*
 * Creates a Mappe for a Lohn-und-Gehalt import in the chosen Zeitraum and uploads a file's bytes
 * into it. The caller sets AktZeitraum and TemplateLfdNr, then calls Init before
 * ImportMonatsdaten, since the import does nothing while AktMappe's number is below 1. Results
 * reach the user through alerts owned by Parent.
 */
using drateTro.Global;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System;
using System.IO;

namespace drateTro.LohnMonatserfassungBetaModel {
    public class ModelLohnMonatserfassungBetaImportLuGImport : BindableBase {
        MyZugriffsrechte _zugriffsrechte;

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }
        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }
        public int TemplateLfdNr { get; set; }

        public DlgLohnMonatserfassungBetaImportLuGImport Parent { get; set; }

        public ModelLohnMonatserfassungBetaImportLuGImport() {
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            TemplateLfdNr = 0;
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init() {
            var request = new LohnRequest() { LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr };
            // TemplateLfdNr travels as QueryParamKey1; it stays 0 unless the caller changes it.
            request.QueryParamKey1 = TemplateLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungLohnUndGehaltImport, request);
            // Access rights are taken from the same response that carries the Mappe.
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        /// <summary>
        /// A missing file ends the method silently; otherwise the whole file is read into memory
        /// and sent as request.Content with AktMappe's number.
        /// </summary>
        public void ImportMonatsdaten(string dateiname) {
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1) {
                return;
            }
            if (System.IO.File.Exists(dateiname)) {
                byte[] contentDateinname = File.ReadAllBytes(dateiname);
                LohnRequest request = new LohnRequest() { LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr };
                request.Content = contentDateinname;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungLohnUndGehaltImport, request);
                // A null result triggers neither alert here, since result?.Fehlermeldung is then
                // null and cannot equal KeinFehler; only a non-null result with KeinFehler
                // confirms the read.
                if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler) {
                    string fehlermeldungText = String.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                    new UserControls.MyBridalorAlert(MyGlobal.GetTranslation("Global-Fehler"), result.Fehlermeldung.ToString() + "\n" + fehlermeldungText, Parent).ShowDialog();
                }
                if (result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler) {
                    MyRadWindow.Alert("GlobalHeader-DateiEingelesen", false, Parent);
                }
            }
        }

        public void OnPageExit() {
        }
    }
}
