/*
 * A modal dialog for picking, creating or removing an entry of the model's TableUeberleitungen,
 * handing the choice back to the model it shares with the calling page. Grid selection changes
 * save the entry being left before selecting the new one, so edits reach the model before the
 * cursor moves. Activating a row, the select button and cancel all save the current entry and
 * close; only cancel reports null to SelectUeberleitung. On load the model's parent page is asked
 * to refresh its data.
 */
using System.Windows;
using drateTro.GlobalPages;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Auswertungsstammdaten {

    /// <summary>
    /// Interaction logic for DlgLohnartenUeberleitungAuswaehlen.xaml
    /// </summary>
    public partial class DlgLohnartenUeberleitungAuswaehlen : MyRadWindowBase {

        private LohnEinstellungenModel.Auswertungsstammdaten.ModelLohnEinstellungenLohnartUeberleitung _model { get; set; }

        public DlgLohnartenUeberleitungAuswaehlen(LohnEinstellungenModel.Auswertungsstammdaten.ModelLohnEinstellungenLohnartUeberleitung model) {
            // The main window becomes the owner, so this dialog stays above it while open.
            this.Owner = Application.Current.MainWindow;
            InitializeComponent();

            _model = model;
            DataContext = _model;

            GridUeberleitung.ItemsSource = _model.TableUeberleitungen;
            GridUeberleitung.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgUeberleitungGfosAuswaehlen_Loaded;
        }

        /// <summary>
        /// Triggers a RefreshChildPage refresh through _model.Parent.ParentPage once the dialog is
        /// shown.
        /// </summary>
        private void DlgUeberleitungGfosAuswaehlen_Loaded(object sender, System.Windows.RoutedEventArgs e) {
            _model.Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewUeberleitung(object sender, RoutedEventArgs e) {
            GridUeberleitung.SelectedItem = _model.NewUeberleitung();
            CheckButtons();
        }

        /// <summary>
        /// Saves and selects the activated row, then closes; a missing row or an item of another
        /// type sends null to both calls.
        /// </summary>
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e) {
            _model.SaveUeberleitung(e.Row?.Item as DataBridalorLohnartUeberleitung);
            _model.SelectUeberleitung(e.Row?.Item as DataBridalorLohnartUeberleitung);
            this.Close();
        }

        /// <summary>
        /// Each item in AddedItems of the triggering selection change is removed through the model,
        /// then the button state is recomputed.
        /// </summary>
        private void OnClickRemoveUeberleitung(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
            foreach (DataBridalorLohnartUeberleitung v in e.AddedItems) {
                _model.RemoveUeberleitung(v);
            }
            CheckButtons();
        }

        /// <summary>
        /// Saving removed items before selecting added ones writes the old entry back before the
        /// next one is loaded.
        /// </summary>
        private void GridUeberleitung_SelectionChanged(object sender, SelectionChangeEventArgs e) {
            foreach (DataBridalorLohnartUeberleitung v in e.RemovedItems) {
                _model.SaveUeberleitung(v);
            }

            foreach (DataBridalorLohnartUeberleitung v in e.AddedItems) {
                _model.SelectUeberleitung(v);
            }

            CheckButtons();
        }


        public override void CheckButtons() {
            base.CheckButtons();

            // The select button stays disabled until a row is selected.
            BtnAuswaehlen.IsEnabled = GridUeberleitung.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e) {
            _model.SaveUeberleitung(GridUeberleitung.SelectedItem as DataBridalorLohnartUeberleitung);
            _model.SelectUeberleitung(GridUeberleitung.SelectedItem as DataBridalorLohnartUeberleitung);
            Close();
        }

        /// <summary>
        /// Edits to the selected entry are still saved, but the model is told that nothing was
        /// chosen.
        /// </summary>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e) {
            _model.SaveUeberleitung(GridUeberleitung.SelectedItem as DataBridalorLohnartUeberleitung);
            _model.SelectUeberleitung(null);
            Close();
        }
    }
}
