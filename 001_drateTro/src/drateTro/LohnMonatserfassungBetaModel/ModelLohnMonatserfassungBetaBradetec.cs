/*
 * Drives a dialog that prepares a Bradetec Mappe for one period and exports it as a PensExpert
 * file. The constructor stores the period and an empty AktMappe. Init must run first: it sends the
 * period's LfdNr with a create command and copies the returned Mappe into AktMappe.
 * OnClickPensexpert then exports by that Mappe's LfdNr, writes the returned bytes to the chosen
 * file and shows them in a result dialog owned by Parent.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System;
using System.IO;
using System.Text;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelLohnMonatserfassungBetaBradetec : BindableBase
    {
        /// <summary>
        /// Filled from the create result in Init.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        private DataLohnMonatsdatenVorerfassungMainShort _aktZeitraum;

        public ModelLohnMonatserfassungBetaBradetec(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum)
            : base()
        {
            AktZeitraum = aktZeitraum;
            // Starts empty so that Init has an object to copy the server's Mappe into.
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        public void Init()
        {
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungMappeBradetec, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        public void OnPageExit()
        {
        }

        public void OnClickMobiko()
        {
        }

        public void OnClickPensexpert(string dateiname)
        {
            var requestBradetec = new LohnRequest();
            // Uses the Mappe LfdNr that Init copied in, so the export only refers to a real Mappe
            // after Init has run.
            requestBradetec.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            var resultBradetec = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportMonatsdatenVorerfassungMappeBradetecPensexpert, requestBradetec);
            // Without content there is nothing to write, so the error alert replaces both the file
            // write and the result dialog.
            if (resultBradetec.Content == null)
            {
                MyRadWindow.AlertAsync("GlobalHeader-FehlerBeimErstellenDerDatei", false, Parent);
                return;
            }
            try
            {
                // The result dialog opens only after the write succeeded and shows the same bytes
                // decoded as UTF-8. An exception from writing or from showing the dialog lands in
                // the catch below.
                File.WriteAllBytes(dateiname, resultBradetec.Content);
                new DlgLohnMonatserfassungBetaBradetecErgebnis(Encoding.UTF8.GetString(resultBradetec.Content)) { Owner = Parent }.ShowDialog();
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }


        public string DateinamePensExpert
        {
            get
            {
                // Formats the period as a four-digit year, a hyphen and a two-digit month, so the
                // suggested name follows the pattern PensExpert yyyy-MM.csv.
                return "PensExpert " + this._aktZeitraum.Zeitraum.ToString("yyyy-MM") + ".csv";
            }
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

        public DlgLohnMonatserfassungBetaBradetec Parent { get; set; }
    }
}
