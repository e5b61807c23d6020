/*
 * Edits the function matrix teams: GridTeamn shows the model's teams and GridMitarbeiter shows the
 * members of the selected team through the dialog's own TableMitarbeiter. A team leaving the
 * selection is passed to SaveTeam and a newly selected one to SelectTeam, after which its members
 * are copied into TableMitarbeiter. After each member change through the model, that copy is
 * rebuilt from the team's list.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgFunktionsmatrixTeam : MyRadWindowBase
    {
        /// <summary>
        /// A copy of the selected team's members, refilled from the team's own list rather than
        /// bound to it.
        /// </summary>
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixTeamMitarbeiter> TableMitarbeiter { get; set; }
        public ModelLohnEinstellungenZugriffsrechteFunktionsmatrix _model { get; set; }
        public DlgFunktionsmatrixTeam(ModelLohnEinstellungenZugriffsrechteFunktionsmatrix model)
        {
            _model = model;
            TableMitarbeiter = new RadObservableCollection<DataLohnBridalorFunktionsmatrixTeamMitarbeiter>();
            InitializeComponent();

            this.Owner = (ContentControl)Application.Current.MainWindow;
            this.DataContext = _model;
            GridTeamn.ItemsSource = _model.TableFunktionsmatrixTeam;
            GridMitarbeiter.ItemsSource = TableMitarbeiter;
            this.Loaded += DlgFunktionsmatrixTeam_Loaded;
        }

        /// <summary>
        /// Column 3 gets its choices from the static TablePosition list, so the grid's column order
        /// must keep the position column at index 3.
        /// </summary>
        private void DlgFunktionsmatrixTeam_Loaded(object sender, RoutedEventArgs e)
        {
            (this.GridMitarbeiter.Columns[3] as GridViewComboBoxColumn).ItemsSource = DataLohnBridalorFunktionsmatrixTeamMitarbeiter.TablePosition;
        }

        private void GridTeamn_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            TableMitarbeiter.Clear();

            //Abgewählte Teams werden gespeichert
            foreach (DataLohnBridalorFunktionsmatrixTeamClient aktRemoved in e.RemovedItems)
            {
                // Persisting a team when it leaves the selection keeps its edits when the user
                // switches to another team.
                _model.SaveTeam(aktRemoved);
            }

            //Neu ausgewählte Teams werden geladen
            foreach (DataLohnBridalorFunktionsmatrixTeamClient aktAdded in e.AddedItems)
            {
                _model.SelectTeam(aktAdded);
                TableMitarbeiter.AddRange(aktAdded.TableMitarbeiter);
            }
        }

        private void OnClickNewTeam(object sender, RoutedEventArgs e)
        {
            TableMitarbeiter.Clear();
            // Setting SelectedItem to the new team raises GridTeamn_SelectionChanged, which saves
            // the previous team and loads the new one.
            GridTeamn.SelectedItem = _model.NewTeam();

        }

        private void OnClickRemoveTeam(object sender, SelectionChangedEventArgs e)
        {
            TableMitarbeiter.Clear();

            // Each item newly selected in the sending control is deleted through LoescheTeam; the
            // member grid is emptied beforehand.
            foreach (DataLohnBridalorFunktionsmatrixTeamClient aktItem in e.AddedItems)
            {
                _model.LoescheTeam(aktItem);
            }
        }

        private void GridMitarbeiter_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataLohnBridalorFunktionsmatrixTeamMitarbeiter aktRow in e.RemovedItems)
            {
                // A member row is written back when it loses the selection, so edits to a row are
                // stored as the user moves to another row.
                _model.UpdateMitarbeiterTeam(aktRow);
            }
        }

        private void OnClickNewMitarbeiter(object sender, RoutedEventArgs e)
        {
            DataLohnBridalorFunktionsmatrixTeamClient aktItem = this.GridTeamn.SelectedItem as DataLohnBridalorFunktionsmatrixTeamClient;
            if (aktItem == null)
                return;

            DlgFunktionsmatrixTeamMitarbeiterAuswaehlen dlg = new DlgFunktionsmatrixTeamMitarbeiterAuswaehlen(_model.TableMitarbeiter, aktItem);
            dlg.Owner = this;
            dlg.ShowDialog();
            // ShowDialog blocks until the picker closes; Auswahl is null if it was cancelled, and
            // it is passed to AddMitarbeiterTeam unchanged.
            _model.AddMitarbeiterTeam(dlg.Auswahl, aktItem);

            TableMitarbeiter.Clear();
            TableMitarbeiter.AddRange(aktItem.TableMitarbeiter);
        }

        private void OnClickRemoveMitarbeiter(object sender, SelectionChangedEventArgs e)
        {
            DataLohnBridalorFunktionsmatrixTeamClient aktItem = this.GridTeamn.SelectedItem as DataLohnBridalorFunktionsmatrixTeamClient;
            if (aktItem == null)
                return;

            foreach (DataLohnBridalorFunktionsmatrixTeamMitarbeiter aktRow in e.AddedItems)
            {
                // After each removal the member grid is rebuilt from the team's list so that it
                // reflects the model.
                _model.RemoveMitarbeiterTeam(aktRow, aktItem);
                TableMitarbeiter.Clear();
                TableMitarbeiter.AddRange(aktItem.TableMitarbeiter);
            }
        }

        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            // The still-selected team is never deselected, so it is saved here; the value is null
            // when no team is selected.
            _model.SaveTeam(this.GridTeamn.SelectedItem as DataLohnBridalorFunktionsmatrixTeamClient);
            this.Close();
        }
    }
}
