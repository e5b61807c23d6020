/*
 * Code-behind for a page that edits travel-cost projects in a grid bound to the model's project
 * table. When the grid selection moves, the project being left is saved before the newly chosen
 * one is selected. The new and remove controls, the refresh calls and the page exit are forwarded
 * unchanged to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohneinstellungenReisekostenProjekte.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenProjekte : MyPageEinstellungen
    {
        private ModelLohnEinstellungenReisekostenProjekte _model;

        public PageLohnEinstellungenReisekostenProjekte() : base()
		{
			_model = new ModelLohnEinstellungenReisekostenProjekte();
			InitializeComponent();
			_model.Parent = this;
			DataContext = _model;
			GridProjekte.ItemsSource = _model.TableProjekte;
        }

        private void GridProjekte_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Saving the deselected projects first commits their edits before the model switches
            // to the new project.
            foreach (DataReisekostenStammProjekt tItem in e.RemovedItems)
            {
                _model.SaveProjekt(tItem);
            }
            foreach (DataReisekostenStammProjekt tItem in e.AddedItems)
            {
                _model.SelectProjekt(tItem);
            }
        }

        private void OnClickNewProjekt(object sender, RoutedEventArgs e)
        {
            _model.NewProjekt();
        }

        /// <summary>
        /// Raised by a selector rather than a button: each project picked in it is deleted through
        /// the model.
        /// </summary>
        private void OnClickRemoveProjekt(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammProjekt tProjekt in e.AddedItems)
            {
                _model.LoescheProjekt(tProjekt);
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
            _model.OnPageExit();
        }

    }
}
