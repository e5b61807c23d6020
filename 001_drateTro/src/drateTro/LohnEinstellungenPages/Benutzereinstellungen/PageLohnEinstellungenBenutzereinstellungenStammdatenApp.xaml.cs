/*
 * A page for the master data app user settings held in AktStammdatenAppEinstellungen. The select
 * button saves the current settings, opens an edit dialog on the same model and, on confirmation,
 * takes the dialog grid's selected entry as current. Refresh and exit calls go to the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Benutzereinstellungen;

namespace drateTro.LohnEinstellungenPages.Benutzereinstellungen {
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenBenutzereinstellungenStammdatenApp.xaml
    /// </summary>
    public partial class PageLohnEinstellungenBenutzereinstellungenStammdatenApp : MyPageEinstellungen {

        LohnEinstellungenModel.Benutzereinstellungen.ModelLohnEinstellungenBenutzereinstellungenStammdatenApp _model;

        public PageLohnEinstellungenBenutzereinstellungenStammdatenApp() {
            _model = new LohnEinstellungenModel.Benutzereinstellungen.ModelLohnEinstellungenBenutzereinstellungenStammdatenApp();
            InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;
        }

        private void OnAuswahlClick(object sender, RoutedEventArgs e) {
            // Pending edits are saved before the dialog can replace the current settings.
            _model.SaveAktEinstellungen(_model.AktStammdatenAppEinstellungen);

            var dlg = new DlgStammdatenAppEinstellungenEdit(_model);
            // Only a true result changes the current settings; no labels are updated in code
            // afterwards.
            if (dlg.ShowDialog() == true) {
                _model.AktStammdatenAppEinstellungen = dlg.GridStammdatenAppEinstellungen.SelectedItem as privoRo.Lohn.Benutzereinstellungen.DataBridalorBenutzereinstellungenStammdatenApp;
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action) { _model.BeginRefresh(action); }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action) { _model.EndRefresh(action); }
        public override void OnPageExit() { _model.OnPageExit(); }
    }
}
