/*
 * Edits Ausfallschluessel groups in a grid bound to the model's group table and reports the chosen
 * group to the model on closing. Moving the selection saves each group that lost it before
 * selecting each group that gained it. CheckButtons keeps the select button tied to whether a row
 * is selected. Activating a row and the select button both save and select that group before
 * closing, while cancel saves the selected group and then selects null. Loading the window
 * triggers a child-page refresh on the parent page.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgFehlzeitenAusfallschluesselEdit : MyRadWindowBase
    {
        private ModelLohnEinstellungenFehlzeitenAusfallschluessel _model { get; set; }

        public DlgFehlzeitenAusfallschluesselEdit(ModelLohnEinstellungenFehlzeitenAusfallschluessel model)
        {
            this.Owner = (System.Windows.Application.Current.MainWindow);

            InitializeComponent();

            _model = model;

            this.DataContext = _model;
            
            this.GridAusfallschluessel.ItemsSource = _model.TableAusfallschluesselgruppe;
            this.GridAusfallschluessel.RowActivated += GridAuswahl_RowActivated;

            this.Loaded += DlgFehlzeitenAusfallschluesselEdit_Loaded;
        }

        private void DlgFehlzeitenAusfallschluesselEdit_Loaded(object sender, RoutedEventArgs e)
        {
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewAusfallschluessel(object sender, RoutedEventArgs e)
        {
            // The new group returned by the model becomes the grid selection, which goes through
            // the selection handler like a user pick.
            GridAusfallschluessel.SelectedItem = _model.NewAusfallschluesselgruppe();

            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // Save is called before Select, the same order the other closing paths use; a row that
            // is not a RadRowItem gives null to both calls.
            _model.Save((e.Row as RadRowItem)?.Item as DataFehlzeitenStammAusfallschluesselgruppe);
            _model.Select((e.Row as RadRowItem)?.Item as DataFehlzeitenStammAusfallschluesselgruppe);
            
            this.Close();
        }

        private void OnClickRemoveAusfallschluessel(object sender, SelectionChangedEventArgs e)
        {
            // Each entry in AddedItems is handed to Remove, then the buttons are rechecked.
            foreach (DataFehlzeitenStammAusfallschluesselgruppe ausfallschluesselgruppe in e.AddedItems)
            {
                _model.Remove(ausfallschluesselgruppe);
            }

            CheckButtons();
        }

        private void GridAusfallschluessel_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataFehlzeitenStammAusfallschluesselgruppe aktAusfallschluesselgruppe in e.RemovedItems)
            {
                _model.Save(aktAusfallschluesselgruppe);
            }

            foreach (DataFehlzeitenStammAusfallschluesselgruppe neueAusfallschluesselgruppe in e.AddedItems)
            {
                _model.Select(neueAusfallschluesselgruppe);
            }
            
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();

            this.BtnAuswaehlen.IsEnabled = (GridAusfallschluessel.SelectedItem != null);
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.Save(GridAusfallschluessel.SelectedItem as DataFehlzeitenStammAusfallschluesselgruppe);
            _model.Select(GridAusfallschluessel.SelectedItem as DataFehlzeitenStammAusfallschluesselgruppe);
            
            this.Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            _model.Save(GridAusfallschluessel.SelectedItem as DataFehlzeitenStammAusfallschluesselgruppe);
            // The cast gives null a type, so the call binds to the Select that takes a group.
            _model.Select((DataFehlzeitenStammAusfallschluesselgruppe)null);
            
            this.Close();
        }
    }
}
