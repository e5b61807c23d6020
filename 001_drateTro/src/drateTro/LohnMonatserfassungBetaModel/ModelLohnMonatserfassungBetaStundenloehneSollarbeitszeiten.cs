/*
 * Backs the Stundenloehne/Sollarbeitszeiten dialog for one period. The constructor takes the
 * period. Init creates the Mappe for the period's LfdNr and copies it into AktMappe.
 * ErstelleZeiterfassung then sends only that Mappe's LfdNr with an update command, uploads no
 * file, and reports either the server's error or a confirmation in an alert owned by Parent.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelLohnMonatserfassungBetaStundenloehneSollarbeitszeiten : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte;
        private DataLohnMonatsdatenVorerfassungMainShort _aktZeitraum;

        public ModelLohnMonatserfassungBetaStundenloehneSollarbeitszeiten(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
            : base()
        {
            // Stored through SetProperty, the same setter that later assignments to AktZeitraum
            // use.
            AktZeitraum = aktZeitraum;
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init()
        {
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungStundenloehneSollarbeitszeiten, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        public void ErstelleZeiterfassung()
        {
            // Returns silently while AktMappe has no LfdNr of at least 1.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            // The request carries only the Mappe LfdNr and no content.
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungStundenloehneSollarbeitszeiten, request);
            var dialog = this.Parent as DlgLohnMonatserfassungBetaStundenloehneSollarbeitszeiten;
            if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                // A null or empty detail becomes empty, so the alert then shows the error name
                // followed by a bare newline.
                var error = string.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                new MyBridalorAlert("Fehler", $"{result.Fehlermeldung.ToString()}\n{error}", dialog).ShowDialog();
            }
            // KeinFehler is the only outcome that shows the confirmation.
            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.Alert("GlobalHeader-BuchungenErstellt", false, dialog);
            }            
        }

        public void OnPageExit()
        {
        }

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum
        {
            get
            {
                return _aktZeitraum;
            }
            set
            {
                SetProperty(ref _aktZeitraum, value);
            }
        }

        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }

        public DlgLohnMonatserfassungBetaStundenloehneSollarbeitszeiten Parent { get; set; }
    }
}
