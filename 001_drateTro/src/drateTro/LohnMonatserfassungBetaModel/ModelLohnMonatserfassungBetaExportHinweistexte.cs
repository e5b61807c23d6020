/*
 * Loads the notes batch for a period and asks the server to export its notes. Init sends the
 * period number with a create command, sets access rights from the result and copies the batch
 * into AktMappe. ExportHinweise then sends that batch number with an update command and shows a
 * success or error alert. Init has to run first, since the export is skipped while the batch
 * number is below 1.
 */
using drateTro.Global;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System.Windows;

namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelLohnMonatserfassungBetaExportHinweistexte : BindableBase
    {
        #region Attributes

        private MyZugriffsrechte _zugriffsrechte;

        #endregion


        #region Constructors

        public ModelLohnMonatserfassungBetaExportHinweistexte()
        {
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        #endregion


        #region Methods

        public void Init()
        {
            LohnRequest req = new LohnRequest();
            LohnResult res = null;

            // The server picks or creates the batch from this period number alone.
            req.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;

            res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungHinweistext, req);
            _zugriffsrechte.Init(res);
            AktMappe.CopyFrom(res?.LohnMonatsdatenVorerfassungMappe);
        }

        public void OnPageExit()
        {
        }

        #endregion


        #region Actions

        internal void ExportHinweise()
        {
            // A batch number below 1 means Init has not supplied a batch yet.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            LohnRequest req = new LohnRequest();
            req.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;

            LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMonatsdatenVorerfassungHinweistext, req);
            // A null result counts as a failure and takes the error branch.
            if (res != null && res.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                MyRadWindow.AlertAsync("GlobalHeader-HinweiseExportiert");
            }
            else
            {
                MyRadWindow.AlertAsync("GlobalHeader-Fehler", true);
            }
        }

        #endregion


        #region Properties

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }

        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }

        public DlgLohnMonatserfassungBetaExportHinweistexte Parent { get; set; }

        #endregion
    }
}
