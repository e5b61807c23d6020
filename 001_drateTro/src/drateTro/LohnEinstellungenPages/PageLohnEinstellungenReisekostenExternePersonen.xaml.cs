/*
 * Code-behind for the settings page of external persons in travel costs, backed by
 * ModelLohnEinstellungenReisekostenExternePersonen. The grid shows the model's table. On a
 * selection change, the persons being left are saved before the new ones are selected. Creating a
 * person first saves the current selection, and leaving the page hands the still-selected person
 * to the model.
 */
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Betriebsveranstaltung;
using privoRo.Lohn.Reisekosten;
using Kjs.AppLife.Log;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenReisekostenExternePersonen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenExternePersonen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenReisekostenExternePersonen _model;

        public PageLohnEinstellungenReisekostenExternePersonen()
        {
            _model = new ModelLohnEinstellungenReisekostenExternePersonen();

            InitializeComponent();

            _model.Parent = this;

            DataContext = _model;

            // Items Source
            GridPersonenExtern.ItemsSource = _model.TablePersonenExtern;

            Loaded += PageLohnEinstellungenReisekostenExternePersonen_Loaded;
        }

        private void PageLohnEinstellungenReisekostenExternePersonen_Loaded(object sender, RoutedEventArgs e)
        {
            
        }

        private void OnClickNewPersonExtern(object sender, RoutedEventArgs e)
        {
            // Aktuelle Person speichern
            _model.SavePersonExtern(GridPersonenExtern.SelectedItem as DataBridalorPersonExtern);

            var neuePerson = _model.NewPersonExtern();
            // If the model returns no person, the selection stays as it was.
            if (neuePerson != null)
            {
                // The grid then shows the new person as the current row.
                GridPersonenExtern.SelectedItem = neuePerson;
            }
        }

        private void GridPersonenExtern_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorPersonExtern personExtern in e.RemovedItems)
            {
                _model.SavePersonExtern(personExtern);
            }
            foreach (DataBridalorPersonExtern personExtern in e.AddedItems)
            {
                _model.SelectPersonExtern(personExtern);
            }
        }

        private void OnClickRemovePersonExtern(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is removed. An empty list, or an item of another type,
            // does nothing.
            if (e.AddedItems.Count == 0) return;
            DataBridalorPersonExtern personExtern = e.AddedItems[0] as DataBridalorPersonExtern;
            if (personExtern != null)
            {
                _model.RemovePersonExtern(personExtern);
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            // The row that is still selected was never left, so it has not gone through the save
            // in the selection handler. The model receives it here, or null if there is no
            // selection.
            _model.OnPageExit(GridPersonenExtern.SelectedItem as DataBridalorPersonExtern);
        }
    }
}
