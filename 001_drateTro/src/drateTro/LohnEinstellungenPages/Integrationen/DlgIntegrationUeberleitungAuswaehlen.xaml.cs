/*
 * A modal window owned by the application's main window lets the user pick, create or remove an
 * Ueberleitung entry from the model's table shown in GridUeberleitung. When the grid selection
 * changes, each row that lost selection is saved through the model and each newly selected row is
 * selected in the model. Activating a row or clicking the select button saves and selects the
 * current row, then closes. Cancel closes without a further save. After each change, CheckButtons
 * updates the window's buttons, the model's buttons and the select button.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using privoRo.Lohn.Integrationen;
using Telerik.Windows.Controls.GridView;
using System.Windows;
using Telerik.Windows.Controls;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaktionslogik für DlgIntegrationUeberleitungAuswaehlen.xaml
    /// </summary>
    public partial class DlgIntegrationUeberleitungAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// The caller's model instance, shared for the dialog's lifetime. The chosen entry is left
        /// in the model rather than returned by the window.
        /// </summary>
        private ModelLohnEinstellungenIntegrationUeberleitungen _model { get; set; }

        public DlgIntegrationUeberleitungAuswaehlen(ModelLohnEinstellungenIntegrationUeberleitungen model)
        {
            Owner = Application.Current.MainWindow;
            InitializeComponent();
            _model = model;
            DataContext = _model;
            GridUeberleitung.ItemsSource = _model.TableIntegrationenUeberleitungen;
            GridUeberleitung.RowActivated += GridAuswahl_RowActivated;
            GridUeberleitung.SelectionChanged += GridUeberleitung_SelectionChanged;
        }

        private void OnClickNewUeberleitung(object sender, RoutedEventArgs e)
        {
            // The current entry is saved before IntegrationUeberleitungTabelle is replaced, so its
            // edits are not dropped when the new entry takes its place.
            if(_model.IntegrationUeberleitungTabelle != null)
            {
                _model.SaveIntegrationUeberleitung(_model.IntegrationUeberleitungTabelle);
            }
            _model.IntegrationUeberleitungTabelle = _model.NewUeberleitung();
            // Selecting the new entry gives the grid a SelectedItem, so CheckButtons enables the
            // select button.
            GridUeberleitung.SelectedItem = _model.IntegrationUeberleitungTabelle;
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A null row reaches both model calls as null, and so does an item of another type.
            _model.SaveIntegrationUeberleitung(((RadRowItem)e.Row)?.Item as DataBridalorIntegrationUeberleitungTabelle);
            _model.SelectIntegrationUeberleitung(((RadRowItem)e.Row)?.Item as DataBridalorIntegrationUeberleitungTabelle);
            Close();
        }

        private void GridUeberleitung_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Deselected rows are saved before the added rows are selected, so the model stores
            // the old row before it switches.
            foreach (DataBridalorIntegrationUeberleitungTabelle entry in e.RemovedItems)
            {
                _model.SaveIntegrationUeberleitung(entry);
            }
            foreach (DataBridalorIntegrationUeberleitungTabelle entry in e.AddedItems)
            {
                _model.SelectIntegrationUeberleitung(entry);
            }
            CheckButtons();
        }

        private void OnClickRemoveUeberleitung(object sender, SelectionChangedEventArgs e)
        {
            // Every item listed in AddedItems is passed to the model for removal. An empty list
            // removes nothing but still refreshes the buttons.
            foreach (DataBridalorIntegrationUeberleitungTabelle item in e.AddedItems)
            {
                _model.RemoveIntegrationUeberleitung(item);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            _model.CheckButtons();
            // The select button is enabled only while the grid has a selection.
            BtnAuswaehlen.IsEnabled = GridUeberleitung.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // This follows the same save-then-select order as row activation. With no selection,
            // null is passed to both calls.
            _model.SaveIntegrationUeberleitung(GridUeberleitung.SelectedItem as DataBridalorIntegrationUeberleitungTabelle);
            _model.SelectIntegrationUeberleitung(GridUeberleitung.SelectedItem as DataBridalorIntegrationUeberleitungTabelle);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Only saves already made by earlier selection changes remain.
            Close();
        }
    }
}
