/*
 * Creates a Mappe for row-wise value import in the chosen Zeitraum and sends a file's bytes to it.
 * The caller sets AktZeitraum and optionally TemplateLfdNr, calls Init, then ImportMonatsdaten.
 * Until Init has copied a Mappe numbered 1 or higher, the import returns without doing anything.
 * Messages appear in alerts owned by Parent.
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
    public class ModelLohnMonatserfassungBetaImportWerteZeilenweise : BindableBase {
        MyZugriffsrechte _zugriffsrechte;

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }
        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }
        public int TemplateLfdNr { get; set; }

        public DlgLohnMonatserfassungBetaImportWerteZeilenweise Parent { get; set; }

        public ModelLohnMonatserfassungBetaImportWerteZeilenweise() {
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            TemplateLfdNr = 0;
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init() {
            var request = new LohnRequest() { LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr };
            // TemplateLfdNr goes to the server as QueryParamKey1 and stays 0 unless set before
            // Init.
            request.QueryParamKey1 = TemplateLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungWerteZeilenweise, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        /// <summary>
        /// Nothing happens for a path that does not exist; otherwise all bytes are read and sent as
        /// Content together with AktMappe's number.
        /// </summary>
        public void ImportMonatsdaten(string dateiname) {
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1) {
                return;
            }
            if (System.IO.File.Exists(dateiname)) {
                byte[] contentDateinname = File.ReadAllBytes(dateiname);
                LohnRequest request = new LohnRequest() { LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr };
                request.Content = contentDateinname;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungWerteZeilenweise, request);
                // An error result shows the enum name, a line break and WertString01, which falls
                // back to an empty string when it is null or empty.
                if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler) {
                    string fehlermeldungText = String.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                    new UserControls.MyBridalorAlert(MyGlobal.GetTranslation("Global-Fehler"), result.Fehlermeldung.ToString() + "\n" + fehlermeldungText, Parent).ShowDialog();
                }
                // Because of the null-conditional, a null result matches neither branch and the
                // user sees no message.
                if (result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler) {
                    MyRadWindow.Alert("GlobalHeader-DateiEingelesen", false, Parent);
                }
            }
        }

        public void OnPageExit() {
        }
    }
}
