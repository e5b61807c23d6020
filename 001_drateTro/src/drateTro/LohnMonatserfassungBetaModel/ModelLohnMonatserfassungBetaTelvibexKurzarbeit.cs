/*
 * Backs the Telvibex Kurzarbeit dialog, which imports a time-tracking file for one period. The
 * constructor takes the period, Init creates the Mappe for it and copies it into AktMappe, and
 * ImportZeiterfassung uploads the file under that Mappe's LfdNr. Reading the file is guarded here:
 * a read failure is reported through DlgException and ends the import before any server call.
 * Server errors and success are reported in alerts owned by Parent.
 */
using drateTro.Global;
using drateTro.GlobalPages;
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
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelLohnMonatserfassungBetaTelvibexKurzarbeit : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte;
        private DataLohnMonatsdatenVorerfassungMainShort _aktZeitraum;

        public ModelLohnMonatserfassungBetaTelvibexKurzarbeit(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
            : base()
        {
            AktZeitraum = aktZeitraum;
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init()
        {
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungTelvibexKurzarbeit, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        public void ImportZeiterfassung(string dateiname)
        {
            // Without a Mappe LfdNr of at least 1 the method returns without a message. A path
            // with no file is ignored the same way.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            if (File.Exists(dateiname))
            {
                byte[] content;
                // File.Exists does not make the read succeed. A file that is deleted, locked or
                // denied between the check and the read throws here and is reported instead.
                try
                {
                    content = File.ReadAllBytes(dateiname);
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
                    // Returning here keeps a failed read from sending a request without content.
                    return;
                }

                var request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
                request.Content = content;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungTelvibexKurzarbeit, request);
                var dialog = Parent as DlgLohnMonatserfassungBetaTelvibexKurzarbeit;

                if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    // A null or empty detail becomes empty, so the alert shows the error name and
                    // a newline.
                    var error = string.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                    new MyBridalorAlert("Fehler", $"{result.Fehlermeldung.ToString()}\n{error}", dialog).ShowDialog();
                }
                // Only KeinFehler gives the read confirmation.
                if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.Alert("GlobalHeader-DateiEingelesen", false, dialog);
                }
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

        public DlgLohnMonatserfassungBetaTelvibexKurzarbeit Parent { get; set; }
    }
}
