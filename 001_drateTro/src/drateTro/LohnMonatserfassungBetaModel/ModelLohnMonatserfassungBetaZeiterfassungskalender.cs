/*
 * Backs the Zeiterfassungskalender dialog for one period and one template number, both given to
 * the constructor. Init sends the period LfdNr and the template number to the server and copies
 * the returned Mappe into AktMappe. ErzeugeVorlauf then runs an export command for that Mappe and
 * reports only success.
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
    public class ModelLohnMonatserfassungBetaZeiterfassungskalender : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte;
        private DataLohnMonatsdatenVorerfassungMainShort _aktZeitraum;

        public ModelLohnMonatserfassungBetaZeiterfassungskalender(DataLohnMonatsdatenVorerfassungMainShort aktZeitraum, int templateLfdNr)
            : base()
        {
            AktZeitraum = aktZeitraum;
            // Init later sends this template number as QueryParamKey1.
            TemplateLfdNr = templateLfdNr;
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
            TemplateLfdNr = templateLfdNr;
        }

        public void Init()
        {
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
            request.QueryParamKey1 = TemplateLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungZeiterfassungskalender, request);
            _zugriffsrechte.Init(result);
            AktMappe.CopyFrom(result?.LohnMonatsdatenVorerfassungMappe);
        }

        public void ErzeugeVorlauf()
        {
            // Returns silently while AktMappe has no LfdNr of at least 1.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportMonatsdatenVorerfassungZeiterfassungskalender, request);
            // Any Fehlermeldung other than KeinFehler ends the method without an alert, so the
            // user sees a message only on success.
            if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.Alert("GlobalHeader-VorlaufErzeugt", false, this.Parent);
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

        public int TemplateLfdNr {  get; set; }

        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }

        public DlgLohnMonatserfassungBetaZeiterfassungskalender Parent { get; set; }
    }
}
