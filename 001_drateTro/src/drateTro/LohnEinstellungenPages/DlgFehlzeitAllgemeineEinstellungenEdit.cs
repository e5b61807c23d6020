/*
 * Edits the general absence settings held by the model in a grid and, on closing, tells the model
 * which row was chosen. Each selection change first saves the rows that lost the selection and
 * then selects the new ones on the model, so the model follows the user through the grid. The
 * window closes on row activation, the select button or cancel. All three pass a row to Save
 * first, and only cancel then selects null. On load it asks the parent page to refresh its child
 * page.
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
    public partial class DlgFehlzeitAllgemeineEinstellungenEdit : MyRadWindowBase
    {
        private ModelLohnEinstellungenFehlzeitenAllgemeineEinstellungen _model { get; set; }

        public DlgFehlzeitAllgemeineEinstellungenEdit(ModelLohnEinstellungenFehlzeitenAllgemeineEinstellungen model)
        {
            this.Owner = (System.Windows.Application.Current.MainWindow);

            InitializeComponent();

            _model = model;

            this.DataContext = _model;
            
            this.GridAllgemeineEinstellungen.ItemsSource = _model.TableAllgemeineEinstellungen;
            this.GridAllgemeineEinstellungen.RowActivated += GridAuswahl_RowActivated;

            this.Loaded += DlgFehlzeitAllgemeineEinstellungenEdit_Loaded;
        }

        private void DlgFehlzeitAllgemeineEinstellungenEdit_Loaded(object sender, RoutedEventArgs e)
        {
            _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewEinstellung(object sender, RoutedEventArgs e)
        {
            // Assigning SelectedItem moves the grid onto the new row, which runs the selection
            // handler: the previous row is saved and the new one selected.
            GridAllgemeineEinstellungen.SelectedItem = _model.NewEinstellungen();

            CheckButtons();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // When the row is not a RadRowItem, the conditional access yields null, and null is
            // passed on to both Save and Select.
            _model.Save((e.Row as RadRowItem)?.Item as DataFehlzeitenStammAllgemeineEinstellungen);
            _model.Select((e.Row as RadRowItem)?.Item as DataFehlzeitenStammAllgemeineEinstellungen);
            
            this.Close();
        }

        private void OnClickRemoveEinstellung(object sender, SelectionChangedEventArgs e)
        {
            // Every item in AddedItems is removed from the model; with none, nothing is removed,
            // but the buttons are still rechecked.
            foreach (DataFehlzeitenStammAllgemeineEinstellungen einstellung in e.AddedItems)
            {
                _model.Remove(einstellung);
            }

            CheckButtons();
        }

        private void GridAllgemeineEinstellungen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataFehlzeitenStammAllgemeineEinstellungen aktEinstellung in e.RemovedItems)
            {
                _model.Save(aktEinstellung);
            }

            foreach (DataFehlzeitenStammAllgemeineEinstellungen neueEinstellung in e.AddedItems)
            {
                _model.Select(neueEinstellung);
            }
            
            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();

            // Select is available only while a row is selected.
            this.BtnAuswaehlen.IsEnabled = (GridAllgemeineEinstellungen.SelectedItem != null);
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            _model.Save(GridAllgemeineEinstellungen.SelectedItem as DataFehlzeitenStammAllgemeineEinstellungen);
            _model.Select(GridAllgemeineEinstellungen.SelectedItem as DataFehlzeitenStammAllgemeineEinstellungen);
            
            this.Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel still passes the selected row to Save; only the choice made through Select is
            // cleared.
            _model.Save(GridAllgemeineEinstellungen.SelectedItem as DataFehlzeitenStammAllgemeineEinstellungen);
            _model.Select(null);
            
            this.Close();
        }
    }
}
