/*
 * Hosts the Mitarbeiterportal model: it creates the model, links the two both ways, registers the
 * model as the background model and binds the model's tree collection. Loaded shows the year
 * picker and starts a mandant refresh. Changing the year or refreshing the page reloads the tree,
 * and selecting a tree item loads that document. OnPageExit undoes the toolbar changes that Loaded
 * made.
 */
using System;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.UserControls;
using privoRo.Dms;
using privoRo.Global;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.Xlsx;

namespace drateTro.LohnMitarbeiterportalPages
{   
    [MyPage(MenuItem = "Menu-Mitarbeiterportal", 
        ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.LohnMitarbeiterportal)]

    public partial class PageLohnMitarbeiterportalMain : MyBackgroundWorkerPage, IMyPage
    {
        private ModelLohnMitarbeiterportalMain _model;

        public PageLohnMitarbeiterportalMain()
        {
            _model = new ModelLohnMitarbeiterportalMain();
            // The model needs this back reference before any refresh, since EndRefresh and the
            // toolbar actions all go through ParentPage.
            this._model.ParentPage = this;

            // Hands the model to the background worker base as its IMyBackgroundModel.
            _backgroundModel = _model;

            InitializeComponent();
            DataContext = _model;
            // ItemsSource points at this one collection instance, so the model has to refill it
            // rather than replace it.
            TreeDokumente.ItemsSource = _model.TableTreeView;

            Loaded += PageLohnAuswertungenPersonalakte_Loaded;
        }

        private void PageLohnAuswertungenPersonalakte_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Mitarbeiterportal");
            ToolbarItems.DateJahr.SelectedValue = DateTime.Now;
            ToolbarItems.DateJahr.Visibility = System.Windows.Visibility.Visible; 
            ToolbarItems.LblJahr.Visibility = System.Windows.Visibility.Visible;
            ToolbarItems.LblJahr.Content = drateTro.Global.MyGlobal.GetTranslation("GlobalLabel-Jahr");
            // The handler is attached only after the initial value is set above, so that
            // assignment cannot trigger a second reload.
            ToolbarItems.DateJahr.SelectionChanged += DateJahr_SelectionChanged;
            RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        public void OnRefreshPage()
        {
            // Before Loaded has run, the toolbar is not set up and the first refresh has not
            // happened, so refresh requests are ignored until then.
            if (IsLoaded)
                RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        private void DateJahr_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A year that fails to parse leaves AktJahr unchanged and nothing is reloaded.
            if (!Int32.TryParse(ToolbarItems.DateJahr.CurrentDateTimeText, out int jahr))
                return;
            _model.AktJahr = jahr;
            // Normalises the picker to January 1 of the parsed year, whatever day was picked.
            ToolbarItems.DateJahr.SelectedDate = new DateTime(_model.AktJahr, 1, 1);

            RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        private void OnTreeDokumenteSelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var addedItem in e.AddedItems)
            {
                if (addedItem is RadTreeViewItem item)
                {
                    // A Tag that is not a DataDmsDocumentLohnIntern gives null here, and the
                    // document refresh then only clears the viewer.
                    _model.AktDokument =  item.Tag as DataDmsDocumentLohnIntern;
                    RefreshData(MyBackgroundWorkerPage.eAction.RefreshDocument);
                }
            }
        }

        private void BtnPrint_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnPrint();
        }

        private void BtnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnSave();
        }

        private void BtnClipboardCopy_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnClipboardCopy();
        }
        public void OnPageExit()
        {
            // Undoes what Loaded set up, so the year handler no longer fires after the page is
            // left.
            ToolbarItems.DateJahr.SelectionChanged -= DateJahr_SelectionChanged; 
            ToolbarItems.DateJahr.Visibility = System.Windows.Visibility.Hidden; 
            ToolbarItems.LblJahr.Visibility = System.Windows.Visibility.Hidden;
            _model.OnPageExit();
        }
    }
}
