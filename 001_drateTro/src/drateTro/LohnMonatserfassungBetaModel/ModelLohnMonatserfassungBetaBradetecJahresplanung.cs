/*
 * Backs the Bradetec annual planning dialog for one period. Init sends the period's LfdNr with a
 * create command and copies the returned Mappe into AktMappe, and both actions then work on that
 * Mappe's LfdNr. ImportBoni uploads the bytes of a chosen file, while UpdateEtrl sends only the
 * Mappe number. Both report the same way: a server error shows the error name plus an optional
 * detail text in an alert on Parent, and KeinFehler shows a short confirmation.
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
using System.IO;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelLohnMonatserfassungBetaBradetecJahresplanung : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte;
        private DataLohnMonatsdatenVorerfassungMainShort _aktZeitraum;

        public ModelLohnMonatserfassungBetaBradetecJahresplanung(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
            : base()
        {
            AktZeitraum = aktZeitraum;
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            // Filled from the create result in Init.
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init()
        {
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungBradetecJahresplanung, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        public void ImportBoni(string dateiname)
        {
            // An LfdNr below 1 ends the import silently, before the file is even checked or read.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            // A path with no file behind it is likewise ignored without a message.
            if (File.Exists(dateiname))
            {
                var content = File.ReadAllBytes(dateiname);
                var request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
                // The whole file travels as raw bytes in Content, next to the Mappe LfdNr that
                // tells the server where they belong.
                request.Content = content;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportMonatsdatenVorerfassungBradetecJahresplanung, request);
                var dialog = Parent as DlgLohnMonatserfassungBetaBradetecJahresplanung;

                if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    // WertString01 carries an optional detail, and null becomes empty. For an
                    // error whose enum name is N and that has no detail, the alert text is N
                    // followed by a newline and nothing else.
                    var error = string.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                    new MyBridalorAlert("Fehler", $"{result.Fehlermeldung.ToString()}\n{error}", dialog).ShowDialog();
                }
                // Only KeinFehler yields the confirmation, so a call that returns a result shows
                // at most one of the two alerts.
                if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.Alert("GlobalHeader-DateiEingelesen", false, dialog);
                }
            }
        }

        public void UpdateEtrl()
        {
            // Same guard as ImportBoni: without a Mappe LfdNr of at least 1 there is no server
            // call and no message.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            // Sends only the Mappe LfdNr and no file content.
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungBradetecJahresplanungEtrl, request);
            var dialog = Parent as DlgLohnMonatserfassungBetaBradetecJahresplanung;
            if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                var error = string.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                new MyBridalorAlert("Fehler", $"{result.Fehlermeldung.ToString()}\n{error}", dialog).ShowDialog();
            }
            // Both branches here test for null, so a null result shows neither alert.
            if (result != null && result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.Alert("GlobalHeader-EtrlWerteAktualisiert", false, dialog);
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

        public DlgLohnMonatserfassungBetaBradetecJahresplanung Parent { get; set; }
    }
}
