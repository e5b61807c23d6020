/*
 * Creates a Mappe for PelreVex hourly wages in a Zeitraum passed to the constructor, then uploads
 * a time-recording file into it. AktZeitraum raises change notifications through SetProperty;
 * AktMappe does not. Init must run before ImportZeiterfassung, because the import returns at once
 * while AktMappe's number is below 1.
 */
using drateTro.Global;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System;
using System.IO;


namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelLohnMonatserfassungBetaImportPelrevex : BindableBase
    {
        MyZugriffsrechte _zugriffsrechte;

        private DataLohnMonatsdatenVorerfassungMainShort _aktZeitraum;
        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum
        {
            get { return _aktZeitraum; }
            set { SetProperty(ref _aktZeitraum, value); }
        }
        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }


        public DlgLohnMonatserfassungBetaImportPelrevex Parent { get; set; }


        /// <summary>
        /// The given Zeitraum is stored as passed; Init reads its number, so it must not be null by
        /// the time Init runs.
        /// </summary>
        public ModelLohnMonatserfassungBetaImportPelrevex(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
        {
            AktZeitraum = aktZeitraum;
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init()
        {
            var request = new LohnRequest() { LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr };
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungPelreVexStundenloehne, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        /// <summary>
        /// Reads the whole file and sends it with AktMappe's number; a path that does not exist
        /// ends the method without any message.
        /// </summary>
        public void ImportZeiterfassung(string dateiname)
        {
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }
            if (System.IO.File.Exists(dateiname))
            {
                byte[] contentDateinname = File.ReadAllBytes(dateiname);
                LohnRequest request = new LohnRequest() { LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr };
                request.Content = contentDateinname;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungPelreVexStundenloehne, request);

                var ownerDialog = Parent;
                // On a server error, the alert has the fixed header "Fehler" and shows the enum
                // name with WertString01 on a second line.
                if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    string fehlermeldungText = String.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                    new UserControls.MyBridalorAlert("Fehler", result.Fehlermeldung.ToString() + "\n" + fehlermeldungText, ownerDialog).ShowDialog();
                }
                // The success notice appears only for a non-null result with KeinFehler; a null
                // result shows nothing.
                if (result?.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.Alert("GlobalHeader-DateiEingelesen", false, ownerDialog);
                }
            }
        }

        public void OnPageExit()
        {
        }
    }
}
