/*
 * Code-behind for the Planday integration settings page. It creates its model, makes it the data
 * context and binds two grids to the model's absence-key mapping table and field mapping table.
 * Grid activations, selection changes and button clicks become model calls, with each item cast to
 * the Planday data type the handler expects. The page framework's refresh and exit callbacks go
 * straight to the model, which does the actual work.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen.Planday;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenPlanday : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationPlanday _model;

        public PageLohnEinstellungenIntegrationenPlanday()
        {
            // The model exists before InitializeComponent runs, and Parent and DataContext are set
            // right after it loads the XAML.
            _model = new ModelLohnEinstellungenIntegrationPlanday();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            // GridAusfallschlusselMapping and GridFelder are assigned by InitializeComponent, so
            // these ItemsSource and event lines must come after that call.
            GridAusfallschlusselMapping.ItemsSource = _model.TableAusfallschluesselMapping;
            GridAusfallschlusselMapping.RowActivated += GridAusfallschlusselMapping_RowActivated;
            GridFelder.ItemsSource = _model.TableFeldMappings;
        }

        private void GridAusfallschlusselMapping_RowActivated(object? sender, RowEventArgs e)
        {
            // The event args, the row and its item are each null-checked, and an item of another
            // type casts to null, so activating such a row opens no dialog.
            DataBridalorIntegrationPlandayAusfallschluesselClient? dataAusfallschlusselMapping = e?.Row?.Item as DataBridalorIntegrationPlandayAusfallschluesselClient;
            if (dataAusfallschlusselMapping != null)
            {
                _model?.OpenDialogAusfallschluesselMapping(dataAusfallschlusselMapping);
            }
        }

        #region EVENTHANDLER

        /// <summary>
        /// Order matters: the current integration is given to SaveIntegration first, ShowDialog
        /// then blocks until the chooser closes, and only afterwards is the parent page asked to
        /// reload its details, so the refresh sees the state the dialog left.
        /// </summary>
        private void OnIntegrationenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(_model.AktIntegration);
            DlgIntegrationPlandayAuswaehlen pDlg = new(_model);
            pDlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnErstbestueckungClick(object sender, RoutedEventArgs e)
        {
            _model.Erstbestueckung();
        }

        private void OnIntegrationPlandayAusfallschluessel(object sender, RoutedEventArgs e)
        {
            // Passes null, unlike row activation, which passes the activated mapping item, so the
            // dialog opens without an existing row.
            _model.OpenDialogAusfallschluesselMapping(null);
        }

        private void OnRemoveIntegrationPlandayAusfallschluessel(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected item is used, and it must be a
            // DataBridalorIntegrationPlandayAusfallschluessel; any other item, or an empty
            // selection, removes nothing.
            if (e.AddedItems.Count > 0)
            {
                DataBridalorIntegrationPlandayAusfallschluessel? toRemove = e.AddedItems[0] as DataBridalorIntegrationPlandayAusfallschluessel;
                if (toRemove != null)
                {
                    _model.RemoveIntegrationPlandayAusfallschluessel(toRemove);
                }
            }
        }

        /// <summary>
        /// Removed items are saved before added items are selected, so the row being left reaches
        /// SaveFeldMapping before the model switches rows. Each foreach casts its items, so the
        /// grid must hold only DataBridalorIntegrationPlandayFeld items.
        /// </summary>
        private void GridFelder_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataBridalorIntegrationPlandayFeld item in e.RemovedItems)
            {
                _model.SaveFeldMapping(item);
            }

            foreach (DataBridalorIntegrationPlandayFeld item in e.AddedItems)
            {
                _model.SelectFeldMapping(item);
            }

        }

        private void OnClickNewFeld(object sender, RoutedEventArgs e)
        {
            _model.NewFeldMapping();
        }

        /// <summary>
        /// Each item that enters the selection is handed to RemoveFeldMapping; with an empty
        /// AddedItems nothing happens.
        /// </summary>
        private void OnClickRemoveFeld(object? sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPlandayFeld item in e.AddedItems)
            {
                _model.RemoveFeldMapping(item);
            }
        }

        private void SelectFeldBridalorClick(object? sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPlandayFeld item in e.AddedItems)
            {
                _model.SelectFeldBridalor(item);
            }
        }

        private void SelectFeldPlandayClick(object? sender, SelectionChangedEventArgs e)
        {
            foreach (DataBridalorIntegrationPlandayFeld item in e.AddedItems)
            {
                _model.SelectFeldPlanday(item);
            }
        }
        
        private void OnAbteilungClick(object sender, RoutedEventArgs e)
        {
            _model?.OnAbteilungAuswahlClicked();
        }

        private void OnUeberstundenKontotypClick(object sender, RoutedEventArgs e)
        {
            _model?.OnUeberstundenKontotypClick();
        }
        #endregion


        #region METHODEN

        /// <summary>
        /// These three overrides only pass the page framework's calls and action on to the model.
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
