/*
 * Code-behind for the mapping-table page of the integrations. It binds the value grid to the
 * model's table of mapping values and wires its selection changes so that the row being left is
 * saved and the new row is selected. Button, combo box and cell clicks become model calls for
 * picking a table, inserting, removing and choosing values. Refresh and exit calls are passed to
 * the model.
 */
using drateTro.BridalorControls;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using System.Collections.Concurrent;
using System.Windows.Controls;
using System.Windows;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.GlobalPages;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenUeberleitungen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationUeberleitungen _model;

        public PageLohnEinstellungenIntegrationenUeberleitungen()
        {
            _model = new ModelLohnEinstellungenIntegrationUeberleitungen();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;
            GridFelder.ItemsSource = _model.TableIntegrationenUeberleitungWerte;
            // The handler is wired in code after ItemsSource, so it can only run once the grid
            // holds the model's table.
            GridFelder.SelectionChanged += GridFelder_SelectionChanged;
        }

        #region EVENTHANDLER

        /// <summary>
        /// The current mapping table is given to SaveIntegrationUeberleitung before the chooser
        /// runs modally, and the details refresh happens after ShowDialog returns.
        /// </summary>
        private void OnUeberleitungenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegrationUeberleitung(_model.IntegrationUeberleitungTabelle);
            DlgIntegrationUeberleitungAuswaehlen pDlg = new(_model);
            pDlg.ShowDialog();

            ParentPage.RefreshData(eAction.RefreshDetails);
        }

        /// <summary>
        /// Saving removed items before selecting added ones hands the row being left to the model
        /// before it switches rows. The casts require DataBridalorIntegrationUeberleitungWertClient
        /// items.
        /// </summary>
        private void GridFelder_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationUeberleitungWertClient item in e.RemovedItems)
            {
                _model.SaveUeberleitungWert(item);
            }

            foreach (DataBridalorIntegrationUeberleitungWertClient item in e.AddedItems)
            {
                _model.SelectUeberleitungWert(item);
            }
        }
        
        /// <summary>
        /// The row item comes from the clicked element's DataContext. A sender that is not a
        /// FrameworkElement, or a DataContext of another type, makes no call.
        /// </summary>
        private void SelectFeldBridalorClick(object? sender, RoutedEventArgs e)
        {
            if (sender is FrameworkElement fe)
            {
                DataBridalorIntegrationUeberleitungWertClient? uebWert = fe.DataContext as DataBridalorIntegrationUeberleitungWertClient;
                if (uebWert != null)
                {
                    _model?.SelectFeldBridalorWerte(uebWert);
                }
            }
        }

        private void OnInsertUeberleitungWert(object sender, RoutedEventArgs e)
        {
            _model.InsertUeberleitungWert();
        }

        /// <summary>
        /// Each item that enters the selection is handed to RemoveUeberleitungWert.
        /// </summary>
        private void OnRemoveUeberleitungWert(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationUeberleitungWertClient item in e.AddedItems)
            {
                _model.RemoveUeberleitungWert(item);
            }
        }
        #endregion


        #region METHODEN

        /// <summary>
        /// These overrides only pass the framework's action on to the model.
        /// </summary>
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

      
        #endregion

    }
}
