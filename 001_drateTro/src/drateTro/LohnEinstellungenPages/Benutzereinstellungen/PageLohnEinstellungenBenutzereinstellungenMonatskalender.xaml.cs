/*
 * A page editing the month calendar user settings held in the model's
 * AktMonatskalenderEinstellungen. The select button saves the current settings, opens an edit
 * dialog on the same model and, on confirmation, makes the dialog grid's selected entry current.
 * Absence-key and field buttons send their Tag to the model, which assigns the value. The key and
 * field labels are filled in code by UpdateLabels, so it runs after each such change, after a
 * confirmed dialog and after every refresh.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Benutzereinstellungen;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Benutzereinstellungen {
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenBenutzereinstellungenMonatskalender.xaml
    /// </summary>
    public partial class PageLohnEinstellungenBenutzereinstellungenMonatskalender : MyPageEinstellungen {

        LohnEinstellungenModel.Benutzereinstellungen.ModelLohnEinstellungenBenutzereinstellungenMonatskalender _model;

        public PageLohnEinstellungenBenutzereinstellungenMonatskalender() {
            _model = new LohnEinstellungenModel.Benutzereinstellungen.ModelLohnEinstellungenBenutzereinstellungenMonatskalender();
            InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;
        }

        private void OnAuswahlClick(object sender, RoutedEventArgs e) {
            // Saving first keeps pending edits from being lost when the dialog replaces the
            // current settings.
            _model.SaveAktEinstellungen(_model.AktMonatskalenderEinstellungen);

            var dlg = new DlgMonatskalenderEinstellungenEdit(_model);
            // ShowDialog returns a nullable bool; only true adopts the selection, while false or
            // null keeps the current settings and labels.
            if (dlg.ShowDialog() == true) {
                _model.AktMonatskalenderEinstellungen = dlg.GridMonatskalenderEinstellungen.SelectedItem as privoRo.Lohn.Benutzereinstellungen.DataBridalorBenutzereinstellungenMonatskalender;
                UpdateLabels();
            }
        }

        /// <summary>
        /// The button Tag names the entry kind whose key the model assigns, so every absence-key
        /// button shares this handler; a sender that is not a RadButton or has no string Tag is
        /// ignored.
        /// </summary>
        private void OnAusfallschluesselClick(object sender, RoutedEventArgs e) {
            var btn = sender as RadButton;
            if (btn == null) return;
            string tag = btn.Tag as string;
            if (tag == null) return;

            _model.OnAusfallschluesselClick(tag);

            UpdateLabels();
        }

        /// <summary>
        /// Same Tag pattern as the absence-key handler, but the model assigns a field instead of a
        /// key.
        /// </summary>
        private void OnFeldClick(object sender, RoutedEventArgs e) {
            var btn = sender as RadButton;
            if (btn == null) return;
            string tag = btn.Tag as string;
            if (tag == null) return;

            _model.OnFeldClick(tag);

            UpdateLabels();
        }

        /// <summary>
        /// Turns four absence-key numbers and two field ids of the current settings into display
        /// text via the model.
        /// </summary>
        private void UpdateLabels() {
            TxtHomeofficeLfdNr.Content = _model.GetAusfallschluesselText(_model.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselHomeofficeLfdNr);
            TxtStudiumLfdNr.Content = _model.GetAusfallschluesselText(_model.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselStudiumLfdNr);
            TxtBerufsschuleLfdNr.Content = _model.GetAusfallschluesselText(_model.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselBerufsschuleLfdNr);

            TxtEinzelversteuerungWohnungErsteTaetigkeitsstaetteFeld.Content = _model.GetFeldText(_model.AktMonatskalenderEinstellungen.IdFeldEinzelversteuerungWohnungErsteTaetigkeitsstaette);
            TxtFahrtkostenerstattungWohnungErsteTaetigkeitsstaetteFeld.Content = _model.GetFeldText(_model.AktMonatskalenderEinstellungen.IdFeldFahrtkostenerstattungWohnungErsteTaetigkeitsstaette);

            TxtDienstreiseLfdNr.Content = _model.GetAusfallschluesselText(_model.AktMonatskalenderEinstellungen.FkFehlzeitenStammAusfallschluesselDienstreiseLfdNr);
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action) { _model.BeginRefresh(action); }
        /// <summary>
        /// Labels are rewritten after the model refresh, because the current settings may have been
        /// reloaded.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action) { _model.EndRefresh(action); UpdateLabels(); }
        public override void OnPageExit() { _model.OnPageExit(); }
    }
}
