/*
 * A page hosting the test dashboard. It creates the model, makes it the DataContext and gives both
 * date pickers one shared cloned culture whose short date pattern shows month name and year. On
 * each Loaded event it runs the model's Go and then assigns the chart and both grids their
 * collections directly.
 */
namespace drateTro.ProofOfConcept
{
    using drateTro.GlobalPages;
    using drateTro.LohnPersonalakteModel;
    using drateTro.WebApi;
    using privoRo.Global;
    using privoRo.Lohn;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PageLohnDashboardTest.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-DashboardTest", ZugriffsrechtModul = MyGlobal.eModul.LohnLohnarchiv)]
    public partial class PageLohnDashboardTest : Page, IMyPage
    {
        private ModelLohnDashboardTest _model;

        public PageLohnDashboardTest()
        {
            _model = new ModelLohnDashboardTest();
            InitializeComponent();
            this.DataContext = _model;

            DateVon.Culture = drateTro.Global.MyGlobal.CloneCultureInfo;
            // DateBis gets the same culture instance, so this pattern change applies to both
            // pickers.
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            DateBis.Culture = DateVon.Culture;
            Loaded += PageLohnPivotTest_Loaded;
        }

        private void PageLohnPivotTest_Loaded(object sender, RoutedEventArgs e)
        {
            // Go runs synchronously on the UI thread. Loaded can fire again when the page
            // re-enters the visual tree, and each run appends more rows.
            _model.Go();
            ChartIstWerte.ItemsSource = _model.TableIstWerte;
            GridMitarbeiter.ItemsSource = _model.TableMitarbeiter;
            GridAbteilung.ItemsSource = _model.TableAbteilungen;
        }


        #region Umbau Fenstersystem

        public void OnPageExit()
        {
        }

        public drateTro.Global.MyToolbarItems ToolbarItems { get; set; }

        #endregion
    }
}
