/*
 * Runs a modal dialog that picks one task-settings entry from a grid bound to the model's
 * TableEinstellungen, and on load refreshes the parent page's child data. When the grid selection
 * moves, the entry being left is saved and the newly selected one is loaded into the model.
 * Activating a row, the select button and cancel all save the current entry before closing. Only
 * cancel passes null to SelectEinstellungen, so no entry counts as chosen. CheckButtons enables
 * the select button only while a row is selected.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Workflow;
using privoRo.Lohn.Workflow;
using drateTro.Global;
using System.Windows.Controls;



namespace drateTro.LohnEinstellungenPages.Workflow
{
    /// <summary>
    /// Interaction logic for DlgAufgabenEinstellungenAuswaehlen.xaml
    /// </summary>
    public partial class DlgAufgabenEinstellungenAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// The model is shared with the caller, and the dialog reports its result only through
        /// SelectEinstellungen on this object.
        /// </summary>
        private ModelLohnEinstellungenAufgaben _model { get; set; }

        public DlgAufgabenEinstellungenAuswaehlen(ModelLohnEinstellungenAufgaben model)
        {
            // Making the main window the owner keeps this dialog above it.
            this.Owner = System.Windows.Application.Current.MainWindow;

            InitializeComponent();
            _model = model;
            this.DataContext = _model;
            GridEinstellungen.ItemsSource = _model.TableEinstellungen;
            GridEinstellungen.RowActivated += GridAuswahl_RowActivated;

            this.Loaded += DlgAufgabenEinstellungenAuswaehlen_Loaded;
        }

        private void DlgAufgabenEinstellungenAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Detaildaten leeren
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewEinstellungen(object sender, RoutedEventArgs e)
        {
            GridEinstellungen.SelectedItem = _model.NewEinstellungen();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // A row whose DataContext is not a settings entry passes null to both calls.
            _model.SaveEinstellungen((e.Row as GridViewRow)?.DataContext as DataBridalorAufgabenEinstellungen);
            _model.SelectEinstellungen((e.Row as GridViewRow)?.DataContext as DataBridalorAufgabenEinstellungen);

            this.Close();
        }
        /// <summary>
        /// Every item in AddedItems is removed, and the explicit foreach cast throws
        /// InvalidCastException for any item of another type.
        /// </summary>
        private void OnClickRemoveEinstellungen(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataBridalorAufgabenEinstellungen daten in e.AddedItems)
            {
                _model.RemoveEinstellungen(daten);
            }
            CheckButtons();
        }

        private void GridEinstellungen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The deselected entry is saved before the new one is selected, so the old entry is
            // written out before the model switches.
            foreach (DataBridalorAufgabenEinstellungen selectedItem in e.RemovedItems)
                _model.SaveEinstellungen(selectedItem);
            foreach (DataBridalorAufgabenEinstellungen selectedItem in e.AddedItems)
                _model.SelectEinstellungen(selectedItem);

            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();

            // This rule is what keeps the select button from running with no row chosen.
            BtnAuswaehlen.IsEnabled = GridEinstellungen.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // The button is enabled only when SelectedItem is set, so both calls normally receive
            // an entry.
            _model.SaveEinstellungen(GridEinstellungen.SelectedItem as DataBridalorAufgabenEinstellungen);
            _model.SelectEinstellungen(GridEinstellungen.SelectedItem as DataBridalorAufgabenEinstellungen);

            this.Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel still saves changes to the highlighted row, but selects null.
            _model.SaveEinstellungen(GridEinstellungen.SelectedItem as DataBridalorAufgabenEinstellungen);
            _model.SelectEinstellungen(null);

            this.Close();
        }


    }
}
