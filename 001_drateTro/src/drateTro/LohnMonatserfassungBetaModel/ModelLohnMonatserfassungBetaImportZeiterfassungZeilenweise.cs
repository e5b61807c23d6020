/*
 * Creates a Mappe for row-wise time-recording import in the chosen Zeitraum and uploads a file
 * into it. The calls go in this order: set AktZeitraum and TemplateLfdNr, call Init, then
 * ImportMonatsdaten. Init stores the returned Mappe in AktMappe and fills the access rights from
 * the same response. The import stays inactive while AktMappe's number is below 1.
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
    public class ModelLohnMonatserfassungBetaImportZeiterfassungZeilenweise : BindableBase {
        MyZugriffsrechte _zugriffsrechte;

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }
        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }
        public int TemplateLfdNr { get; set; }

        public DlgLohnMonatserfassungBetaImportZeiterfassungZeilenweise Parent { get; set; }

        public ModelLohnMonatserfassungBetaImportZeiterfassungZeilenweise() {
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            TemplateLfdNr = 0;
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init() {
            var request = new LohnRequest() { LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr };
            // QueryParamKey1 carries TemplateLfdNr, which is 0 by default.
            request.QueryParamKey1 = TemplateLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungZeiterfassungZeilenweise, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        /// <summary>
        /// Reads the entire file into memory; a path that does not exist returns silently.
        /// </summary>
        public void ImportMonatsdaten(string dateiname) {
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1) {
                return;
            }
            if (System.IO.File.Exists(dateiname)) {
                byte[] contentDateinname = File.ReadAllBytes(dateiname);
                LohnRequest request = new LohnRequest() { LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr };
                request.Content = contentDateinname;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungZeiterfassungZeilenweise, request);
                // Server errors show the Fehlermeldung enum name and, under it, WertString01 or an
                // empty line.
                if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler) {
                    string fehlermeldungText = String.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                    new UserControls.MyBridalorAlert(MyGlobal.GetTranslation("Global-Fehler"), result.Fehlermeldung.ToString() + "\n" + fehlermeldungText, Parent).ShowDialog();
                }
                // The read-in notice appears only for a non-null result with KeinFehler, so a null
                // result gives no feedback.
                if (result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler) {
                    MyRadWindow.Alert("GlobalHeader-DateiEingelesen", false, Parent);
                }
            }
        }

        public void OnPageExit() {
        }
    }
}
