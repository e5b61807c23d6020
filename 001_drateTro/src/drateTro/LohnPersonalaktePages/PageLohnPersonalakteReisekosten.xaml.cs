/*
 * Child page listing an employee's trips for the travel-expense area, with a grid bound to the
 * model's trip table and a period combobox bound to its period table. Activating a grid row makes
 * that trip current and asks the main page for a ReiseEdit refresh. On Loaded it collapses six
 * toolbar buttons and shows Excel export with its tooltip. Period selection, grid selection, new
 * and remove events all go straight to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using privoRo.Global;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    public partial class PageLohnPersonalakteReisekosten : MyPagePersonalakte
    {
        private ModelPersonalakteReisekosten _model;

        #region controller

        public PageLohnPersonalakteReisekosten()
        {
            _model = new ModelPersonalakteReisekosten();
            Model = _model;

            InitializeComponent();
            _model.ParentPage = this;

            DataContext = _model;
            // Both sources are set in code after DataContext, so the grid and combobox read the
            // model's tables directly.
            GridReisen.ItemsSource = _model.TableReisen;
            GridReisen.RowActivated += GridReisen_RowActivated;

            CbZeitraum.ItemsSource = _model.TableZeitraum;

            Loaded += PageLohnPersonalakteReisekosten_Loaded;
        }

        #endregion

        #region event handler

        /// <summary>
        /// Returns without action when the row is not a RadRowItem or its item is not a
        /// DataReisekostenDashboardFilter; otherwise the trip becomes current before the edit
        /// refresh is requested.
        /// </summary>
        private void GridReisen_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            if ((e.Row as RadRowItem)?.Item is not DataReisekostenDashboardFilter reise)
            {
                return;
            }

            _model.AktReise = reise;
            MainPage.RefreshData(MyPageBackgroundWorker.eAction.ReiseEdit);
        }

        private void PageLohnPersonalakteReisekosten_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.Reisekosten");

            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;

            // Only export is made visible; the import button's visibility is left as the main page
            // set it.
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnExportExcel, this, 1);

            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }

        private void CbZeitraum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each added item is cast to DataComboboxZeitraum and passed to the model in turn.
            foreach (DataComboboxZeitraum item in e.AddedItems)
            {
                _model.SelectZeitraum(item);
            }
        }

        /// <summary>
        /// Re-evaluates button states whenever the grid selection changes.
        /// </summary>
        private void GridReisen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            _model.CheckButtons();
        }

        private void OnClickNewReise(object sender, RoutedEventArgs e)
        {
            _model.NewReise();
        }

        /// <summary>
        /// Each item newly added to the selection is passed to RemoveReise.
        /// </summary>
        private void OnClickRemoveReise(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenDashboardFilter item in e.AddedItems)
            {
                _model.RemoveReise(item);
            }
        }

        #endregion
    }
}
