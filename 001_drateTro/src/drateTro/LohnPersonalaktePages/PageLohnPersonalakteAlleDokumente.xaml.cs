/*
 * Code-behind for the list of all personnel-file documents, backed by
 * ModelPersonalakteAlleDokumente. The grid shows the model's TableDokumente. Selection forwards
 * rows to SelectDocument, and row activation forwards them to EditDocument. On load, the page
 * shows print, PDF, clipboard and delete in the shared toolbar, gives each a tooltip tied to this
 * page, and collapses the rest.
 */
using drateTro.Global;
using drateTro.BridalorControls;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.UserControls;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteAlleDokumente.xaml
    /// </summary>
    public partial class PageLohnPersonalakteAlleDokumente : MyPagePersonalakte
    {
        public PageLohnPersonalakteAlleDokumente()
        {
            var model = new ModelPersonalakteAlleDokumente();
            Model = model;

            InitializeComponent();
            model.ParentPage = this;

            GridDetails.ItemsSource = model.TableDokumente;
            // Restricts the grid's text search to these four row properties, so a term found only
            // in other columns gives no hit.
            this.GridDetails.SearchColumns = new List<string>() { "TextBlau", "TextSchwarz", "TextGrau", "Kategorie" };

            this.GridDetails.RowActivated += GridDetails_RowActivated;
            Loaded += PageLohnPersonalakteAlleDokumente_Loaded;
        }

        private void PageLohnPersonalakteAlleDokumente_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.AlleDokumente");

            // MainPage.ToolbarItems is used without a null test, so it must already exist when
            // this page loads.
            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;

            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnPrint, this, 1);
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnSavePdf, this, 1);
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnClipboardCopy, this, 1);
            MyTooltipExtension.SetToolTip(MainPage.ToolbarItems.BtnDocumentDelete, this, 1);
        }

        /// <summary>
        /// Passes each newly added row to SelectDocument in the order given. The foreach cast
        /// throws if an added item is of another type.
        /// </summary>
        private void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataPersonalakteAlleDokumenteZeileClient item in e.AddedItems)
            {
                ((ModelPersonalakteAlleDokumente)Model).SelectDocument(item);
            }
        }

        private void GridDetails_RowActivated(object sender, RowEventArgs e)
        {
            // Row is null when the activated row is missing or of another type, and EditDocument
            // then receives null.
            var row = e.Row?.Item as DataPersonalakteAlleDokumenteZeileClient;

            ((ModelPersonalakteAlleDokumente)Model).EditDocument(row);
        }
    }
}
