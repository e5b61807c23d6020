/*
 * Code-behind for a settings page with two grids of wage types and one combo box for the source of
 * vacation days. The constructor gives both grids their model tables and gives their choice column
 * the shared list of selectable wage types. Add and remove events are forwarded to the model, one
 * pair of handlers per grid. The refresh and exit hooks pass straight through to the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Monatswerte;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Monatswerte;
using Telerik.Windows.Controls;



namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenMonatswerteAllgemein : MyPageEinstellungen
    {
        private ModelLohnEinstellungenMonatswerteAllgemein _model;

        /// <summary>
        /// Item sources are set in code, and the DataContext is set only at the end, once every
        /// list is in place.
        /// </summary>
        public PageLohnEinstellungenMonatswerteAllgemein()
        {
            _model = new ModelLohnEinstellungenMonatswerteAllgemein();
            InitializeComponent();
            _model.Parent = this;
            GridLohnartenEffektivkosten.ItemsSource = _model.TableLohnartenEffektivkosten;
            GridLohnartenUrlaubsrueckstellung.ItemsSource = _model.TableLohnartenUrlaubsrueckstellung;
            // Column 1 of both grids is the wage type choice over the selectable wage types.
            (GridLohnartenEffektivkosten.Columns[1] as GridViewComboBoxColumn).ItemsSource = _model.TableLohnartenAuswahl;
            (GridLohnartenUrlaubsrueckstellung.Columns[1] as GridViewComboBoxColumn).ItemsSource = _model.TableLohnartenAuswahl;
            // The vacation-day source list is a static table on the client settings class rather
            // than a model table.
            CbQuelleUrlaubstage.ItemsSource = DataLohnMandantMonatswerteEinstellungen.TableQuelleUrlaubstage;
            DataContext = _model;
        }
        #region Events 
        private void OnClickNewLohnartenEffektivkosten(object sender, RoutedEventArgs e)
        {
            _model.OnNewLohnartEffektivkosten();
        }
        private void OnClickNewLohnartenUrlaubsrueckstellung(object sender, RoutedEventArgs e)
        {
            _model.OnNewLohnartUrlaubsrueckstellung();
        }
        /// <summary>
        /// Runs on a selection change and removes every newly selected entry from the
        /// effective-cost list. Selecting a row in the control wired to this handler therefore
        /// deletes it, and each item must be a DataLohnLuGLohnart, because otherwise the foreach
        /// cast throws.
        /// </summary>
        private void OnClickRemoveLohnartenEffektivkosten(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnLuGLohnart item in e.AddedItems)
            {
                _model.OnRemoveLohnartEffektivkosten(item);
            }
        }

        /// <summary>
        /// Works the same way as the effective-cost handler above, but removes from the
        /// vacation-provision list.
        /// </summary>
        private void OnClickRemoveLohnartenUrlaubsrueckstellung(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnLuGLohnart item in e.AddedItems)
            {
                _model.OnRemoveLohnartUrlaubsrueckstellung(item);
            }
        }
        #endregion

        #region IMyPageTab
        /// <summary>
        /// Both refresh steps and the page exit go to the model unchanged, so the grids only show
        /// what the model's tables hold.
        /// </summary>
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
        #endregion 

    }
}
