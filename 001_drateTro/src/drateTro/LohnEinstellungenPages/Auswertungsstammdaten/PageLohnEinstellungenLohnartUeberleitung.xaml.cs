/*
 * A settings page that owns the transfer model, lists its TableUeberleitungenZeile rows and opens
 * the selection dialog on the same model instance. Changes made in the dialog therefore land
 * directly in this page's model. Row selection saves the row being left before selecting the new
 * one. Refresh and exit calls are passed straight to the model.
 */
using System.Windows.Controls;
using drateTro.GlobalPages;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Auswertungsstammdaten {
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenLohnartUeberleitung.xaml
    /// </summary>
    public partial class PageLohnEinstellungenLohnartUeberleitung : MyPageEinstellungen {

        LohnEinstellungenModel.Auswertungsstammdaten.ModelLohnEinstellungenLohnartUeberleitung _model;

        public PageLohnEinstellungenLohnartUeberleitung() {
            _model = new LohnEinstellungenModel.Auswertungsstammdaten.ModelLohnEinstellungenLohnartUeberleitung();
            InitializeComponent();
            // Parent is set after InitializeComponent; the dialog reaches back to this page
            // through it to request refreshes.
            _model.Parent = this;
            this.DataContext = _model;
            GridLohnarten.ItemsSource = _model.TableUeberleitungenZeile;
        }

        private void OnUeberleitungClick(object sender, System.Windows.RoutedEventArgs e) {
            // ShowDialog blocks until the dialog closes, and its result is ignored because the
            // dialog writes into the shared model.
            new DlgLohnartenUeberleitungAuswaehlen(_model).ShowDialog();
        }

        private void SelectLohnartClick(object sender, SelectionChangedEventArgs e) {

        }

        /// <summary>
        /// Removed rows are saved before added rows are selected, so the previous row is written
        /// before the next becomes current.
        /// </summary>
        private void GridLohnarten_SelectionChanged(object sender, SelectionChangeEventArgs e) {
            foreach (DataBridalorLohnartUeberleitungZeile v in e.RemovedItems) {
                _model.SaveZeile(v);
            }

            foreach (DataBridalorLohnartUeberleitungZeile v in e.AddedItems) {
                _model.SelectZeile(v);
            }
        }


        private void OnClickNewLohnart(object sender, System.Windows.RoutedEventArgs e) {
            _model.NewZeile();
        }

        /// <summary>
        /// Deletes each row listed in AddedItems of the triggering selection change.
        /// </summary>
        private void OnClickRemoveLohnart(object sender, SelectionChangedEventArgs e) {
            foreach (DataBridalorLohnartUeberleitungZeile v in e.AddedItems) {
                _model.LoescheZeile(v);
            }
        }

        /// <summary>
        /// The page does no refresh work itself; begin, end and exit go to the model.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action) { _model.BeginRefresh(action); }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action) { _model.EndRefresh(action); }
        public override void OnPageExit() { _model.OnPageExit(); }

    }
}
