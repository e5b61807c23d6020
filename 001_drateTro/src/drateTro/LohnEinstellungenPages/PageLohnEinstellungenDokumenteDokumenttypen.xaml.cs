/*
 * A settings page for DataDmsLohnStichwortPostart rows, shown in GridStichworte and kept in
 * ModelLohnEinstellungenDokumenteDokumenttypen. When the grid selection changes, the row being
 * left is saved and the new row is selected; the new and delete commands go straight to the model.
 * On load the page fills two combo-box columns, shows the parent page's Excel export and import
 * toolbar buttons and attaches them to the model. OnPageExit detaches and hides them again, so the
 * shared buttons act on this page only while it is shown. Background refresh begin and end are
 * forwarded to the model.
 */
using System.Windows.Controls;
using drateTro.LohnEinstellungenModel.Dokumente;
using drateTro.GlobalPages;
using System.Windows;
using Telerik.Windows.Controls;
using drateTro.Global;
using privoRo.Ablage;
using privoRo.Dms;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using privoRo.Global;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenDokumenteDokumenttypen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenDokumenteDokumenttypen : MyPageEinstellungen
    {
        #region Properties
        private ModelLohnEinstellungenDokumenteDokumenttypen _model;
        #endregion


        #region Lifecycle
        public PageLohnEinstellungenDokumenteDokumenttypen()
        {
            _model = new ModelLohnEinstellungenDokumenteDokumenttypen();

            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;

            GridStichworte.ItemsSource = _model.TableStichwortPostart;

            Loaded += PageLohnEinstellungenDokumenteDokumenttypen_Loaded;
        }

        private void PageLohnEinstellungenDokumenteDokumenttypen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.DokumenteDokumenttypen");

            (GridStichworte.Columns[4] as GridViewComboBoxColumn).ItemsSource = DataAblageFile.TableFormatZeitraum;
            (GridStichworte.Columns[5] as GridViewComboBoxColumn).ItemsSource = MyGlobalEnums.TableSonderfunktion;

            // The toolbar belongs to the parent page and is shared with other pages; this page
            // shows the Excel buttons only while it is loaded.
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Visible;

            // Loaded can fire more than once, so any earlier handler is removed before adding it,
            // and a click exports or imports only once.
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnImportExcel.Click -= BtnImportExcel_Click;
            ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnImportExcel.Click += BtnImportExcel_Click;
        }
        #endregion


        #region Event Handling
        private void GridStichworte_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataDmsLohnStichwortPostart item in e.RemovedItems)
            {
                // Saving the row being left comes before selecting the new one, so its edits are
                // written before the model's selection changes.
                _model.SaveStichwortPostart(item);
            }

            foreach (DataDmsLohnStichwortPostart item in e.AddedItems)
            {
                _model.SelectStichwortPostart(item);
            }
        }

        private void OnClickNewStichwort(object sender, RoutedEventArgs e)
        {
            _model.NewStichwortPostart();
        }

        private void OnClickRemoveStichwort(object sender, SelectionChangedEventArgs e)
        {
            // Each item in AddedItems is deleted, so a command that reports several items deletes
            // them all.
            foreach (DataDmsLohnStichwortPostart item in e.AddedItems)
            {
                _model.DeleteStichwortPostart(item);
            }
        }

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            _model.OnExportExcel();
        }

        private void BtnImportExcel_Click(object sender, RoutedEventArgs e)
        {
            _model.OnImportExcel();
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }
        #endregion

        public override void OnPageExit()
        {
            _model.OnPageExit();

            // Detaching here means a later click, made while another page is shown, no longer
            // reaches this page's model.
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnImportExcel.Click -= BtnImportExcel_Click;

            // Collapsing hides the buttons from the pages that follow; they appear again only when
            // this page's Loaded runs.
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
        }
    }
}
