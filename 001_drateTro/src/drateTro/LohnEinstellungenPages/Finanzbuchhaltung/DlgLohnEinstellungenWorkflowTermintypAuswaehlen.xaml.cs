/*
 * Modal window for picking, adding and removing workflow Termintyp settings, working directly on
 * the settings page's model. It keeps the model's current setting in step with the grid: leaving a
 * row saves it, and entering a row selects it. Every close path saves the selected row first; the
 * select path then confirms that row, while cancelling clears the model's selection with
 * SelectEinstellung(null). Loading triggers a child-page refresh through the model's parent page,
 * which the owning page sets in its constructor.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Workflow;
using privoRo.Lohn.Termine;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Finanzbuchhaltung
{
    /// <summary>
    /// Interaction logic for DlgLohnEinstellungenWorkflowTermintypAuswaehlen.xaml
    /// </summary>
    public partial class DlgLohnEinstellungenWorkflowTermintypAuswaehlen : MyRadWindowBase
    {
        ModelLohnEinstellungenWorkflowTermintyp _model { get; set; }
        public DlgLohnEinstellungenWorkflowTermintypAuswaehlen(ModelLohnEinstellungenWorkflowTermintyp model)
        {
            Owner = Application.Current.MainWindow; ;
            InitializeComponent();
            _model = model;
            this.DataContext = _model;
            GridEinstellungen.ItemsSource = _model.TableEinstellungen;
            GridEinstellungen.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgLohneinstellungenWorkflowTermintypAuswaehlen;
        }

        private void DlgLohneinstellungenWorkflowTermintypAuswaehlen(object sender, RoutedEventArgs e)
        {
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewEinstellung(object sender, RoutedEventArgs e)
        {
            GridEinstellungen.SelectedItem = _model.NewEinstellung();
            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            _model.SaveEinstellung(((RadRowItem)e.Row)?.Item as DataBridalorTermintyp);
            // Save comes before select so the row's edits are stored before the model switches to
            // it.
            _model.SelectEinstellung(((RadRowItem)e.Row)?.Item as DataBridalorTermintyp);
            Close();
        }

        private void OnClickRemoveEinstellung(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorTermintyp item in e.AddedItems)
            {
                _model.RemoveEinstellung(item);
            }
            CheckButtons();
        }

        private void GridEinstellungen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Removed rows are handled before added ones, so a row's edits are saved before the
            // model moves to the next one.
            foreach (DataBridalorTermintyp item in e.RemovedItems)
            {
                _model.SaveEinstellung(item);
            }
            foreach (DataBridalorTermintyp item in e.AddedItems)
            {
                _model.SelectEinstellung(item);
            }
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
            // Besides the base check, the model's CheckButtons runs on every recheck, and the
            // select button is enabled only while a row is selected.
            _model.CheckButtons();
            BtnAuswaehlen.IsEnabled = GridEinstellungen.SelectedItem != null;
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveEinstellung(GridEinstellungen.SelectedItem as DataBridalorTermintyp);
            _model.SelectEinstellung(GridEinstellungen.SelectedItem as DataBridalorTermintyp);
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveEinstellung(GridEinstellungen.SelectedItem as DataBridalorTermintyp);
            // Cancelling leaves no setting selected in the model, which the page picks up in
            // RefreshDetails after the dialog returns.
            _model.SelectEinstellung(null);
            Close();
        }
    }
}
