/*
 * Code-behind for a settings page that maintains Kreditoren, stored as
 * DataReisekostenStammFibukonto rows, through one model. The model is the DataContext and fills
 * both the grid and the Reiseland combo box. Grid selection, the new and remove actions, and the
 * refresh and exit calls are passed to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Controls;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenReisekostenLieferanten.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenLieferanten : MyPageEinstellungen
    {
        private ModelLohnEinstellungenReisekostenLieferanten _model;

        public PageLohnEinstellungenReisekostenLieferanten()
        {
            _model = new ModelLohnEinstellungenReisekostenLieferanten();
            this.InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;

            GridKreditoren.ItemsSource = _model.TableKreditoren;
            CbReiseland.ItemsSource = _model.TableReiselaender;
        }
        /// <summary>
        /// The loop variable is named debitor but holds Kreditor rows: deselected rows are saved
        /// before the newly selected ones are loaded.
        /// </summary>
        private void GridKreditoren_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammFibukonto debitor in e.RemovedItems)
            {
                _model.SaveKreditor(debitor);
            }
            foreach (DataReisekostenStammFibukonto debitor in e.AddedItems)
            {
                _model.SelectKreditor(debitor);
            }
        }
        private void OnClickNewKreditor(object sender, RoutedEventArgs e)
        {
            _model.NewKreditor();
        }
        /// <summary>
        /// Each row added to the sender's selection is treated as a Kreditor to delete and passed
        /// to LoescheKreditor.
        /// </summary>
        private void OnClickRemoveKreditor(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammFibukonto debitor in e.AddedItems)
            {
                _model.LoescheKreditor(debitor);
            }
        }
        public override void BeginRefresh(eAction action)
        {
            _model.BeginRefresh(action);
        }
        public override void EndRefresh(eAction action)
        {
            _model.EndRefresh(action);
        }
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
