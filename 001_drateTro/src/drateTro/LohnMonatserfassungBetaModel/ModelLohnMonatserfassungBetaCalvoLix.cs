/*
 * Backs a dialog that loads the current entry batch for a period and fills a table with rows the
 * server parses from an uploaded file. Init sends the period number with a create command, sets
 * access rights from the result, copies the returned batch into AktMappe and empties the table.
 * ImportPlanday then reads a local file, sends its bytes with the batch number, shows an alert for
 * any error code and replaces the table with the returned rows. Init has to run first, because the
 * import does nothing while the batch number is below 1.
 */
using drateTro.Global;
using drateTro.LohnMonatserfassungBetaPages;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Planday;
using privoRo.Lohn.Monatsdaten;
using System.IO;

namespace drateTro.LohnMonatserfassungBetaModel
{
    public class ModelLohnMonatserfassungBetaCalvoLix : privoRo.Global.BindableBase
    {
        #region Attributes

        /// <summary>
        /// Access rights, set from the result of each Init call.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        #endregion


        #region Constructors

        public ModelLohnMonatserfassungBetaCalvoLix()
        {
            // The view binds to this one collection instance, so later changes go through Clear
            // and Replace and never a new collection.
            TableLohndaten = new Telerik.Windows.Data.RadObservableCollection<DataBridalorIntegrationPlandayLohndaten>();
            AktZeitraum = new DataLohnMonatsdatenVorerfassungMainShort();
            AktMappe = new DataLohnMonatsdatenVorerfassungMappe();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        #endregion


        #region Methods

        public void Init()
        {
            LohnRequest req = new LohnRequest();
            req.LohnMonatsdatenVorerfassungMainLfdNr = AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;

            LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateMonatsdatenVorerfassungCalvolixBewegungsdaten, req);
            _zugriffsrechte.Init(res);
            // CopyFrom fills the existing batch object, so anyone holding the AktMappe reference
            // keeps seeing the current values.
            AktMappe.CopyFrom(res?.LohnMonatsdatenVorerfassungMappe);
            // Rows from an earlier import would otherwise stay visible under the newly loaded
            // batch.
            TableLohndaten.Clear();
        }

        public void ImportPlanday(string dateiname)
        {
            // A batch number below 1 means Init has not yet produced a batch, so there is nothing
            // to import into.
            if (AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr < 1)
            {
                return;
            }

            // The whole file goes into memory and into the request; a missing or unreadable file
            // throws out of this method, since nothing here catches it.
            byte[] array = File.ReadAllBytes(dateiname);

            LohnRequest req = new LohnRequest();
            req.LohnMonatsdatenVorerfassungMappeLfdNr = AktMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
            req.Content = array;
            LohnResult res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungCalvolixBewegungsdaten, req);

            // The alert appears only for a non-null result with a code other than KeinFehler; a
            // null result shows nothing.
            if (res != null && res.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                // WertString01 is added below the error code as a second line and becomes an empty
                // line when the server sends none.
                string strBridalorID = string.IsNullOrEmpty(res.WertString01) ? "" : res.WertString01;
                MyBridalorAlert dlg = new MyBridalorAlert(MyGlobal.GetTranslation("Global-Fehler"), (res.Fehlermeldung.ToString() + "\n" + strBridalorID), Parent);
                dlg.ShowDialog();
            }
            // Replace also runs after an error, so the table shows whatever rows the server
            // returned in that case.
            TableLohndaten.Replace(res?.BridalorIntegrationPlandayLohndaten);
        }

        public void OnPageExit()
        {
        }

        #endregion


        #region Properties

        public Telerik.Windows.Data.RadObservableCollection<DataBridalorIntegrationPlandayLohndaten> TableLohndaten { get; set; }

        public DataLohnMonatsdatenVorerfassungMainShort AktZeitraum { get; set; }

        public DataLohnMonatsdatenVorerfassungMappe AktMappe { get; set; }

        /// <summary>
        /// Used as the owner of the error alert.
        /// </summary>
        public DlgLohnMonatserfassungBetaCalvoLix Parent { get; set; }

        #endregion
    }
}
