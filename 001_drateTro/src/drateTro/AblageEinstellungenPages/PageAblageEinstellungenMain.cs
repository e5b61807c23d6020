/*
 * The host page for the archive settings. Its MyPage attribute ties it to a menu key and to the
 * AblageZugriffAlles module. It creates the main model, links the page and the model both ways,
 * and hands the model to the base class for background refreshes. On Loaded it starts a
 * RefreshMandant refresh, which builds the menu tree. A tree selection switches the child page and
 * then refreshes it. Unloading the page and OnPageExit both let the current child page save.
 */
using drateTro.AblageEinstellungenModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.AblageEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageAblageEinstellungenMain.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-AblageEinstellungen", ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.AblageZugriffAlles)]
    public partial class PageAblageEinstellungenMain : MyBackgroundWorkerPage, IMyPage
    {
        private ModelAblageEinstellungenMain _model;

        public PageAblageEinstellungenMain()
        {
            _model = new ModelAblageEinstellungenMain();
            TitleBezeichnungKey = "Menu-AblageEinstellungen";
            
            InitializeComponent();
            DataContext = _model;
            _model.Parent = this;

            // The base class runs its background refreshes through this model.
            _backgroundModel = _model;

            Loaded += PageAblageEinstellungenMain_Loaded;
            Unloaded += PageAblageEinstellungenMain_Unloaded;
        }

        #region Events

        void PageAblageEinstellungenMain_Loaded(object sender, RoutedEventArgs e)
        {
            Global.MyTracking.TrackFeature("Ablage.Einstellungen");
            // RefreshMandant makes the model's EndRefresh build the menu tree and show the blank
            // page.
            RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        void PageAblageEinstellungenMain_Unloaded(object sender, RoutedEventArgs e)
        {
            _model.OnPageExit();
        }

        private void MyMenuTree_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                _model.SelectionChanged(item as Telerik.Windows.Controls.RadTreeViewItem);
            }

            // The refresh runs after the page switch so that the newly chosen page loads its data
            // in EndRefresh(RefreshChildPage).
            RefreshData(eAction.RefreshChildPage);
        }

        #endregion

        #region Interface IMyPage

        public void OnPageExit()
        {
            _model.OnPageExit();
        }

        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }

        #endregion
    }
}
