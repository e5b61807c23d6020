/*
 * Creates a Mappe for a Melvonor plan/actual comparison in a Zeitraum given to the constructor. It
 * uploads a planning file and writes the comparison the server returns next to that file.
 * AktZeitraum raises ReactiveUI change notifications; AktMappe does not. Init must run before
 * ImportPlanwerte, because the import returns at once while AktMappe's number is below 1.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using Microsoft.Win32;
using ReactiveUI;
using System;
using System.IO;
using System.Text.Json;
using System.Windows;


namespace drateTro.LohnMonatserfassungBetaModel {
    public class ModelLohnMonatserfassungBetaMelvonorPlanIstVergleich : ReactiveObject {
        MyZugriffsrechte _zugriffsrechte;

        private DataLohnMonatsdatenVorerfassungMainShort _aktZeitraum;
        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum {
            get { return _aktZeitraum; }
            set { this.RaiseAndSetIfChanged(ref _aktZeitraum, value); }
        }
        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }

        public LohnMonatserfassungBetaPages.DlgLohnMonatserfassungBetaMelvonorPlanIstVergleich Parent { get; set; }

        /// <summary>
        /// Init reads the number of the given Zeitraum, so a null argument fails when Init runs.
        /// </summary>
        public ModelLohnMonatserfassungBetaMelvonorPlanIstVergleich(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum) {
            AktZeitraum = aktZeitraum;
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init() {
            var request = new LohnRequest() { LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungMelvonorPlanIstVergleich, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }
        public void ImportPlanwerte(string dateiname) {
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1) {
                return;
            }
            // The whole file goes up as request.Content; a path that does not exist ends the
            // method without a message.
            if (System.IO.File.Exists(dateiname)) {
                byte[] contentDateinname = File.ReadAllBytes(dateiname);
                LohnRequest request = new LohnRequest() { LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr };
                request.Content = contentDateinname;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportMonatsdatenVorerfassungMelvonorPlanIstVergleich, request);

                var ownerDialog = Parent;
                // An error shows the fixed header "Fehler", the enum name, and WertString01 on a
                // second line.
                if(result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler) {
                    string fehlermeldungText = String.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                    new UserControls.MyBridalorAlert("Fehler", result.Fehlermeldung.ToString() + "\n" + fehlermeldungText, ownerDialog).ShowDialog();
                }
                // A file is written only for a non-null result with KeinFehler and a non-empty
                // Content; a success without bytes shows nothing.
                if(result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler && result.Content != null && result.Content.Length > 0) {
                    string path = Path.GetDirectoryName(dateiname);
                    string name = Path.GetFileNameWithoutExtension(dateiname);
                    string ext = Path.GetExtension(dateiname);
                    // The result name is built from the upload's name: for Plan.xlsx it becomes
                    // "Plan Vergleich " plus the Zeitraum formatted as yyyy-MM, then ".xlsx", in
                    // the same folder.
                    string zeitraum = AktZeitraum.Zeitraum.ToString("yyyy-MM");
                    string dateinameErgebnis = name + " Vergleich " + zeitraum + ext;
                    // Path.GetDirectoryName returns an empty string for a bare file name; in that
                    // case the result is written relative to the current directory.
                    if (!String.IsNullOrEmpty(path)) {
                        dateinameErgebnis = Path.Combine(path, dateinameErgebnis);
                    }
                    // Only the write is guarded: a failure such as a locked or read-only target is
                    // shown through DlgException.Fehler instead of propagating, and an existing
                    // file of that name is overwritten.
                    try {
                        File.WriteAllBytes(dateinameErgebnis, result.Content);
                        MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false, ownerDialog);
                    }
                    catch(Exception ex) {
                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                    }
                }
            }
        }

        public void OnPageExit() {
        }
    }
}
