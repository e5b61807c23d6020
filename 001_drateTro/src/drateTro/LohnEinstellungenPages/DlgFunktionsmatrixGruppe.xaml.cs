/*
 * A dialog for editing the groups of a function matrix, working on a model that the caller passes
 * in. The grid shows the model's group table. On each selection change it first saves every group
 * that was deselected and then hands every newly selected group to the model, so edits are stored
 * before the model moves to another group. The New button and the back button both go through the
 * same save and select calls.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Lohn.Funktionsmatrix;
using Kjs.AppLife.Logging;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgFunktionsmatrixGruppe.xaml
    /// </summary>
    public partial class DlgFunktionsmatrixGruppe : MyRadWindowBase
    {
        public ModelLohnEinstellungenZugriffsrechteFunktionsmatrix _model { get; set; }

        public DlgFunktionsmatrixGruppe(ModelLohnEinstellungenZugriffsrechteFunktionsmatrix model)
        {
            this._model = model;
            this.InitializeComponent();

            // Makes the application's main window the owner of this dialog.
            this.Owner = Application.Current.MainWindow;

            this.DataContext = this._model;

            GridGruppen.ItemsSource = this._model.TableFunktionsmatrixGruppe;
            // The combo box gets a static table from the group data class, so every instance of
            // the dialog shares the same list.
            CbSonderfunktion.ItemsSource = DataLohnBridalorFunktionsmatrixGruppe.TableSonderfunktion;

            this.Loaded += DlgFunktionsmatrixGruppe_Loaded;
        }

        private void DlgFunktionsmatrixGruppe_Loaded(object sender, RoutedEventArgs e)
        {

        }

        private void GridGruppen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Saving the deselected groups comes before selecting the new ones, so the model
            // stores the old group before it switches to the next one.
            foreach (DataLohnBridalorFunktionsmatrixGruppe gfosstammfehlzeit in e.RemovedItems)
            {
                this._model.SaveGruppe(gfosstammfehlzeit);
            }
            foreach (DataLohnBridalorFunktionsmatrixGruppe gfosstammfehlzeit in e.AddedItems)
            {
                this._model.SelectGruppe(gfosstammfehlzeit);
            }
        }

        private void OnClickNewGruppe(object sender, RoutedEventArgs e)
        {
            // Setting SelectedItem raises SelectionChanged, which saves the group that was
            // selected before and then selects the new group in the model.
            GridGruppen.SelectedItem = this._model.NewGruppe();
        }

        private void OnClickRemoveGruppe(object sender, SelectionChangedEventArgs e)
        {
            // Every item in AddedItems is handed to the model for deletion.
            foreach (DataLohnBridalorFunktionsmatrixGruppe gfosstammfehlzeit in e.AddedItems)
            {
                this._model.LoescheGruppe(gfosstammfehlzeit);
            }
        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            // A group is saved only when it is deselected, so the group still selected has to be
            // saved here before closing; the as-cast gives null when nothing is selected.
            this._model.SaveGruppe(GridGruppen.SelectedItem as DataLohnBridalorFunktionsmatrixGruppe);

            this.Close();
        }
    }
}
