/*
 * Lists documents in GridDetails from a ModelMitarbeiterportalDokumente that is stored in the base
 * page's Model property and linked back through ParentPage. On load the page makes the print, PDF
 * and clipboard buttons visible on MainPage's toolbar. Each document newly selected in the grid is
 * passed to the model's SelectDocument.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.Session;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using privoRo.Lohn;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnMitarbeiterportalDokumente.xaml
    /// </summary>
    public partial class PageLohnMitarbeiterportalDokumente : MyMitarbeiterportalBasePage
    {
        public PageLohnMitarbeiterportalDokumente()
        {
            ModelMitarbeiterportalDokumente _model = new ModelMitarbeiterportalDokumente();
            // Model is assigned before InitializeComponent, so it is already set while the XAML
            // controls are built.
            Model = _model;
            InitializeComponent();

            _model.ParentPage = this;
            GridDetails.ItemsSource = _model.TableDokumente;
            Loaded += PageLohnMitarbeiterportalDokumenteV2_Loaded;
        }

        private void PageLohnMitarbeiterportalDokumenteV2_Loaded(object sender, RoutedEventArgs e)
        {
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
        }

        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {

            // Every added item must be a DataDmsDocumentLohn; the foreach cast throws
            // InvalidCastException otherwise.
            foreach (DataDmsDocumentLohn doc in e.AddedItems)
            {
                ((ModelMitarbeiterportalDokumente)Model).SelectDocument(doc);

            }
        }
    }
}
