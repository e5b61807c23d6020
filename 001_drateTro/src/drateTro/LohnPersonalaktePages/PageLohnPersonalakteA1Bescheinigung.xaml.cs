/*
 * Code-behind for a grid of A1 posting records that hands every user action to
 * ModelPersonalakteA1Bescheinigung. The constructor creates the model, registers it as the page's
 * Model and ParentPage, makes it the binding context and feeds its TableDokumente to the grid.
 * Activating a row edits that record, the new button creates one, and the remove handler deletes
 * each item reported as added. On load, the page logs a feature-tracking event and collapses every
 * shared toolbar button it touches.
 */
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using privoRo.Lohn.Solratia;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteA1Bescheinigung.xaml
    /// </summary>
    public partial class PageLohnPersonalakteA1Bescheinigung : MyPagePersonalakte
    {
        private ModelPersonalakteA1Bescheinigung _model;

        public PageLohnPersonalakteA1Bescheinigung()
        {
            _model = new ModelPersonalakteA1Bescheinigung();
            Model = _model;

            InitializeComponent();
            _model.ParentPage = this;

            // The model is the XAML binding source, and the grid is also bound directly to the
            // model's document table.
            DataContext = _model;
            GridBescheinigungen.ItemsSource = _model.TableDokumente;
            GridBescheinigungen.RowActivated += GridBescheinigungen_RowActivated;
            Loaded += PageLohnPersonalakteA1Bescheinigung_Loaded;
        }
		
        private void PageLohnPersonalakteA1Bescheinigung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.A1Bescheinigung");

            // The toolbar is optional here, so a page loaded before it exists skips the hiding.
            if (MainPage.ToolbarItems != null)
            {
                MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
                MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            }
        }

        private void GridBescheinigungen_RowActivated(object sender, RowEventArgs e)
        {
            // The pattern match ignores activations with no row, or with a row that holds any
            // other type.
            if(e.Row?.Item is DataSolratiaA1ClientEntsendung  row)
            {
                _model.EditA1Entsendung(row);
            }
        }

        private void OnClickNewA1Entsendung(object sender, RoutedEventArgs e)
        {
            _model.CreateA1Entsendung();
        }

        /// <summary>
        /// Each item in AddedItems is removed in turn through the model, so a batch of several
        /// items produces one model call per item.
        /// </summary>
        private void OnClickRemoveA1Entsendung(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The cast in foreach throws if an added item is not a DataSolratiaA1ClientEntsendung.
            foreach(DataSolratiaA1ClientEntsendung row in e.AddedItems)
            {
                _model.RemoveA1Entsendung(row);

            }
        }
    }
}
