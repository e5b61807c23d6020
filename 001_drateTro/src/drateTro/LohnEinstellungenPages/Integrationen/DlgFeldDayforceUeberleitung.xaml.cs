/*
 * Edits the value mappings of one Dayforce field, and hands all loading and storing to the model
 * passed in. The grid shows the model's TableFelderUeberleitung, and the model is asked to fill it
 * for the given field once the window has loaded. When the grid selection moves, the rows left
 * behind are saved before the newly selected rows are handed to the model. Closing through the
 * back button saves the row still selected. New and remove actions also go to the model, and every
 * removal is followed by a reload for the same field.
 */
#region Using Directives
using privoRo.Lohn.Integrationen.Dayforce;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.BridalorControls;

using System.Windows;

using Telerik.Windows.Controls.GridView;
#endregion

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class DlgFeldDayforceUeberleitung : MyRadWindowBase
    {
        /// <summary>
        /// The field whose mappings are edited; it is passed on every load and every new-row call.
        /// </summary>
        private DataBridalorIntegrationDayforceFeld _feld;
        private ModelLohnEinstellungenIntegrationDayforce _model;

        public DlgFeldDayforceUeberleitung(ModelLohnEinstellungenIntegrationDayforce model, DataBridalorIntegrationDayforceFeld feld)
        {
            _feld = feld;
            _model = model;

            InitializeComponent();
            this.Owner = Application.Current.MainWindow;

            this.GridWerte.ItemsSource = model.TableFelderUeberleitung;
            this.GridWerte.SelectionChanged += GridWert_SelectionChanged;

            this.Loaded += DlgFeldDayforceUeberleitung_Loaded;
        }

        private void DlgFeldDayforceUeberleitung_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs after the constructor has bound the grid to the table, so the rows the model
            // supplies for the field show up in the grid.
            _model.SelectAllFeldUeberleitung(_feld);
        }

        private void GridWert_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Removed rows are saved before the added ones are selected, so the edits of the row
            // being left are written first.
            foreach (DataBridalorIntegrationDayforceFeldUeberleitung item in e.RemovedItems)
            {
                _model.SaveFeldUeberleitung(item);
            }

            foreach (DataBridalorIntegrationDayforceFeldUeberleitung item in e.AddedItems)
            {
                _model.SelectFeldUeberleitung(item);
            }
        }

        private void OnClickNewWert(object sender, RoutedEventArgs e)
        {
            _model.NewFeldUeberleitung(_feld);
        }

        /// <summary>
        /// Each item in AddedItems of the selection event is removed, then the table is reloaded
        /// for the same field so the grid matches the model again.
        /// </summary>
        private void OnClickRemoveWert(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationDayforceFeldUeberleitung item in e.AddedItems)
            {
                _model.RemoveFeldUeberleitung(item);
            }

            _model.SelectAllFeldUeberleitung(_feld);
        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            // Closing raises no selection change, so the current row is saved explicitly here;
            // with no row selected, the argument is null.
            _model.SaveFeldUeberleitung(this.GridWerte.SelectedItem as DataBridalorIntegrationDayforceFeldUeberleitung);

            this.Close();
        }
    }
}
