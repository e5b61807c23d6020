/*
 * Edits the employee groups held by the passed model, whose TableMitarbeitergruppen feeds the
 * grid. When the selection changes, groups that were deselected are saved and the newly selected
 * ones are loaded through SelectGruppe. Activating a row, or pressing back, copies that row into
 * AktMitarbeitergruppe, saves it and closes. New groups come from the model and become the
 * selected row. All persistence goes through the model's SaveGruppe and LoescheGruppe.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Lohn;
using System.CodeDom.Compiler;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using DataControl = Telerik.Windows.Controls.DataControl;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgMitarbeitergruppe.xaml
    /// </summary>
    public partial class DlgMitarbeitergruppe : MyRadWindowBase
    {
        public DlgMitarbeitergruppe(ModelLohnEinstellungenMitarbeitergruppen model)
        {
            // Assigned before InitializeComponent, so the model is available to anything that runs
            // while the XAML loads.
            _model = model;
            InitializeComponent();
            Owner = (ContentControl)Application.Current.MainWindow;
            // The model is the data context, so bindings in the XAML resolve against it rather
            // than against the window.
            DataContext = _model;

            GridGruppen.ItemsSource = _model.TableMitarbeitergruppen;

            GridGruppen.RowActivated += GridGruppen_RowActivated;
        }

        private ModelLohnEinstellungenMitarbeitergruppen _model { get; set;}

        private void GridGruppen_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null) return;

            // Copies the row's values into the existing AktMitarbeitergruppe object instead of
            // replacing it, so references to that object stay valid.
            _model.AktMitarbeitergruppe.CopyFrom(e.Row.Item as DataLohnBridalorMitarbeitergruppe);
            _model.SaveGruppe(_model.AktMitarbeitergruppe);

            Close();
        }
        

        private void GridGruppen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {

            // Deselected groups are saved before the new ones are selected, so edits to the
            // outgoing group are stored before the model switches.
            foreach (DataLohnBridalorMitarbeitergruppe item in e.RemovedItems)
            {
                _model.SaveGruppe(item);
            }
            foreach (DataLohnBridalorMitarbeitergruppe item in e.AddedItems) 
            {
                _model.SelectGruppe(item); 
            }
        }

        private void OnClickNewGruppe(object sender, RoutedEventArgs e)
        {
            // Selecting the new group makes it the row being edited.
            GridGruppen.SelectedItem = _model.NewGruppe(); 
        }

        private void OnClickRemoveGruppe(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Each item in the sender's added items is passed to LoescheGruppe.
            foreach (DataLohnBridalorMitarbeitergruppe item in e.AddedItems)
            {
                _model.LoescheGruppe(item);
            }
        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            // Works like a row activation but takes the grid's current selection.
            _model.AktMitarbeitergruppe.CopyFrom(GridGruppen.SelectedItem as DataLohnBridalorMitarbeitergruppe);
            _model.SaveGruppe(_model.AktMitarbeitergruppe);

            Close();
        }
    }
}
