/*
 * Dialog for choosing, adding and removing time recording models from a shared model's table. When
 * the dialog loads, it asks the parent page to refresh its child data. Leaving a row in the grid
 * saves it. Double-clicking a row or pressing Auswählen saves the row and copies its values into
 * AktEinstellungen before closing, while Abbrechen saves the selected row and clears
 * AktEinstellungen.
 */
using privoRo.Lohn.Zeiterfassung;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaktionslogik für DlgZeiterfassungModellEdit.xaml
    /// </summary>
    public partial class DlgZeiterfassungModellEdit : MyRadWindowBase
    {
        /// <summary>
        /// Provides the grid's table, the AktEinstellungen object that receives the chosen values,
        /// and the save and remove operations.
        /// </summary>
        private ModelLohnEinstellungenZeiterfassungModell _model { get; set; }

        public DlgZeiterfassungModellEdit(ModelLohnEinstellungenZeiterfassungModell model)
        {
            InitializeComponent();

            _model = model;
            this.DataContext = _model;
            GridZeiterfassungModell.ItemsSource = _model.TableZeiterfassungModell;

            GridZeiterfassungModell.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgZeiterfassungModellEdit_Loaded;
        }

        private void DlgZeiterfassungModellEdit_Loaded(object sender, RoutedEventArgs e)
        {
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewEinstellung(object sender, RoutedEventArgs e)
        {
            GridZeiterfassungModell.SelectedItem = _model.NewEinstellungen();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {

            _model.SaveEinstellungen(e.Row?.Item as DataZeiterfassungStammModell);
            // AktEinstellungen is filled through CopyFrom rather than being replaced, so any
            // existing reference to it sees the new values.
            _model.AktEinstellungen.CopyFrom(e.Row?.Item as DataZeiterfassungStammModell);
            Close();
        }

        private void OnClickRemoveEinstellung(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each item in AddedItems is passed to the model's Remove.
            foreach (var item in e.AddedItems)
            {
                _model.Remove(item as DataZeiterfassungStammModell);
            }
            CheckButtons();
        }

        private void GridZeiterfassungModell_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Only the row being left is saved. Selecting a row does not change AktEinstellungen
            // until it is confirmed.
            foreach (var item in e.RemovedItems)
            {
                _model.SaveEinstellungen(item as DataZeiterfassungStammModell);
            }

            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            // Auswählen is enabled only while a row is selected.
            BtnAuswaehlen.IsEnabled = (GridZeiterfassungModell.SelectedItem != null);
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveEinstellungen(GridZeiterfassungModell.SelectedItem as DataZeiterfassungStammModell);
            _model.AktEinstellungen.CopyFrom(GridZeiterfassungModell.SelectedItem as DataZeiterfassungStammModell);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveEinstellungen(GridZeiterfassungModell.SelectedItem as DataZeiterfassungStammModell);
            // Cancelling keeps edits to the selected row, but empties AktEinstellungen.
            _model.AktEinstellungen.Clear();
            Close();
        }

    }
}
