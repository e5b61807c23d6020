/*
 * Backs the dialog that imports monthly wage-type values from a file into a Mappe. The caller sets
 * AktZeitraum and, if needed, TemplateLfdNr before Init. Init sends both to the server and copies
 * the returned Mappe into AktMappe. ImportMonatsdaten then uploads a file's bytes under that
 * Mappe's LfdNr and reports an error or success in an alert owned by Parent.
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
    public class ModelLohnMonatserfassungBetaLohnartWert : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte;

        public ModelLohnMonatserfassungBetaLohnartWert()
            : base()
        {
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            // 0 is the template number Init sends when the caller sets none.
            TemplateLfdNr = 0;
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init()
        {
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            // The template number travels as QueryParamKey1 together with the period LfdNr.
            request.QueryParamKey1 = TemplateLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungLohnartWert, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        public void ImportMonatsdaten(string dateiname)
        {
            // Without a Mappe LfdNr of at least 1 there is no import and no message. A missing
            // file is skipped the same way at the next check.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            if (File.Exists(dateiname))
            {
                var content = File.ReadAllBytes(dateiname);
                var request = new LohnRequest();
                request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
                request.Content = content;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungLohnartWert, request);
                if (result != null && result.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    // A null or empty detail text becomes empty, leaving only the error name and a
                    // newline.
                    var error = string.IsNullOrEmpty(result.WertString01) ? "" : result.WertString01;
                    new MyBridalorAlert("Fehler", $"{result.Fehlermeldung.ToString()}\n{error}", Parent).ShowDialog();
                }
                // Only KeinFehler brings the read confirmation, so the error alert and the
                // confirmation exclude each other.
                if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    MyRadWindow.Alert("GlobalHeader-DateiEingelesen", false, this.Parent);
                }                
            }
        }

        public void OnPageExit()
        {
        }

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }

        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }

        public DlgLohnMonatserfassungBetaLohnartWert Parent { get; set; }

        public int TemplateLfdNr { get; set; }
    }
}
