/*
 * Code-behind for a settings page that maintains Debitoren as DataReisekostenStammFibukonto rows
 * through one model. The model serves as the DataContext and supplies both the grid rows and the
 * Reiseland combo items. Grid selection, the new and remove actions, and the refresh and exit
 * calls are passed to it.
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
    /// Interaction logic for PageLohnEinstellungenReisekostenKunden.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenKunden : MyPageEinstellungen
    {
        private ModelLohnEinstellungenReisekostenKunden _model;

        public PageLohnEinstellungenReisekostenKunden()
        {
            _model = new ModelLohnEinstellungenReisekostenKunden();
            this.InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;

            GridDebitoren.ItemsSource = _model.TableDebitoren;
            CbReiseland.ItemsSource = _model.TableReiselaender;
        }
        /// <summary>
        /// Deselected Debitoren are saved first and the newly selected ones are then loaded, so
        /// pending edits are stored before the current row changes.
        /// </summary>
        private void GridDebitoren_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammFibukonto debitor in e.RemovedItems)
            {
                _model.SaveDebitor(debitor);
            }
            foreach (DataReisekostenStammFibukonto debitor in e.AddedItems)
            {
                _model.SelectDebitor(debitor);
            }
        }
        private void OnClickNewDebitor(object sender, RoutedEventArgs e)
        {
            _model.NewDebitor();
        }
        /// <summary>
        /// Every Debitor that appears among the sender's newly added selection items is passed to
        /// LoescheDebitor.
        /// </summary>
        private void OnClickRemoveDebitor(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammFibukonto debitor in e.AddedItems)
            {
                _model.LoescheDebitor(debitor);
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
