/*
 * Edits one login, with the passed login object as DataContext. Save hands the login to the
 * model's UpdateLogin and keeps the returned text in Fehlermeldung for the caller, while
 * cancelling closes without calling the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Extras;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgLoginBearbeitenMandant.xaml
    /// </summary>
    public partial class DlgLoginBearbeitenMandant : MyRadWindowBase
    {
        private ModelLohnEinstellungenZugriffsrechteBenutzer _model;
        public string Fehlermeldung { get; set; }
        public DataExtrasZugriffLogin AktLogin { get; set; }

        public DlgLoginBearbeitenMandant(ModelLohnEinstellungenZugriffsrechteBenutzer model, DataExtrasZugriffLogin aktLogin)
        {
            InitializeComponent();
            _model = model;
            this.AktLogin = aktLogin;
            // Stays empty when the dialog is cancelled, since only Save assigns it.
            this.Fehlermeldung = "";
            this.DataContext = AktLogin;
            this.Loaded += DlgLoginBearbeitenMandant_Loaded;
        }

        private void DlgLoginBearbeitenMandant_Loaded(object sender, RoutedEventArgs e)
        {
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            this.Fehlermeldung = _model.UpdateLogin(AktLogin);
            this.Close();
        }
        private void OnMitarbeiterAuswaehlen(object sender, RoutedEventArgs e)
        {
            DlgZugriffsrechteBenutzerMitarbeiterZuordnen dlg = new DlgZugriffsrechteBenutzerMitarbeiterZuordnen(_model.TableMitarbeiter);
            dlg.ShowDialog();
            // Auswahl is null when the picker closed without a choice, which leaves the login as
            // it was.
            if (null != dlg.Auswahl)
            {
                AktLogin.MitarbeiterKurzname = dlg.Auswahl.Kurzname2;
                AktLogin.InternetMandantMitarbeiterLfdNr = dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr;
                // The employee link is written through the model at once, whether the dialog is
                // later saved or cancelled.
                _model.UpdateLoginMitarbeiter(AktLogin);
            }
        }
    }
}
