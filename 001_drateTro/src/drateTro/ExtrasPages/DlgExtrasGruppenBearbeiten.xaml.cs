/*
 * Edits the role settings of one mandant: a model built for that mandant feeds four grids with
 * selected and unselected modules and employee groups. Roles are loaded once the window has
 * loaded, another role is picked in a sub-dialog that shares the same model, and selection changes
 * in the grids move items between lists through the model. Speichern persists the model, both from
 * the save button and before each role switch; cancel closes without calling it.
 */
using drateTro.ExtrasModel;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Extras;
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace drateTro.ExtrasPages
{
    public partial class DlgExtrasGruppenBearbeiten : MyRadWindowBase
    {
        private ModelExtrasGruppenBearbeiten                _model
        {
            get;
            set;
        }

        public DlgExtrasGruppenBearbeiten(DataExtrasMandantKurzform aktMandant)
        {
            // AktMandant is set before InitializeComponent and before the grids are bound, so the
            // model knows its mandant before any loading.
            _model              = new ModelExtrasGruppenBearbeiten();
            _model.AktMandant   = aktMandant;

            InitializeComponent();

            DataContext                               = _model;
            GridModuleNotSelected.ItemsSource         = _model.TableModuleNotSelected;
            GridModuleSelected.ItemsSource            = _model.TableModuleSelected;
            GridMitarbeitergruppeNotSelected.ItemsSource= _model.TableMitarbeitergruppenNotSelected;
            GridMitarbeitergruppeSelected.ItemsSource = _model.TableMitarbeitergruppenSelected;

            // LoadRollen runs only after Loaded, when the grids are already bound to the model's
            // tables.
            Loaded += DlgExtrasGruppenBearbeiten_Loaded;
        }
        private void DlgExtrasGruppenBearbeiten_Loaded(object sender, RoutedEventArgs e)
        {
            _model.LoadRollen();
        }

        // Ereignisbehandlungsroutinen //////////////////////////////
        private void OnRolleClick(object sender, RoutedEventArgs e)
        {
            DlgExtrasGruppeAuswaehlen dlg = new DlgExtrasGruppeAuswaehlen(_model);
            dlg.ShowDialog();
            // Null means the sub-dialog was cancelled or closed without a choice; then nothing is
            // saved and the current role stays.
            if (dlg.AktRolle != null)
            {
                // Saving comes before RefreshRolle so the edits of the current role are written
                // before the model switches to the chosen one.
                _model.Speichern();         // speicher damit nichts verlohren geht

                _model.RefreshRolle(dlg.AktRolle);
            }
        }

        // ...Module ///////////////////
        private void OnSelectModul_Click(object sender, SelectionChangedEventArgs e)
        {
            // Every item newly added to the grid's selection is handed to the model, one call per
            // item.
            foreach (DataCombobox<privoRo.Global.MyGlobal.eModul> modul in e.AddedItems)
            {
                _model.SelectModul(modul);
            }
        }

        private void OnUnSelectModul_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataCombobox<privoRo.Global.MyGlobal.eModul> modul in e.AddedItems)
            {
                _model.UnSelectModul(modul);
            }
        }

        // ...Mitarbeitergruppen ////////////////
        private void OnSelectMitarbeitergruppe_Click(object sender, SelectionChangedEventArgs e)
        {
            // Same pattern for employee groups, whose items carry an int value.
            foreach (DataCombobox<int> modul in e.AddedItems)
            {
                _model.SelectMitarbeitergruppe(modul);
            }
        }

        private void OnUnSelectMitarbeitergruppe_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataCombobox<int> modul in e.AddedItems)
            {
                _model.UnSelectMitarbeitergruppe(modul);
            }
        }

        // Buttonleiste ///////////////////////////
        private void OnMitarbeitergruppenClick(object sender, RoutedEventArgs e)
        {

        }

        private void OnExportExcelClick(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Closes without Speichern; changes since the last save, whether from the save button or a
        /// role switch, are not written.
        /// </summary>
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            _model.Speichern();
            this.Close();
        }
    }
}
