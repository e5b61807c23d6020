/*
 * A page hosting the pivot test. It creates the model, sets it as DataContext, formats both date
 * pickers as month and year through one shared cloned culture, and on Loaded fills the model and
 * hands TablePivot to the pivot grid's data provider. Unlike the dashboard page, its MyPage
 * attribute sets no ZugriffsrechtModul.
 */
namespace drateTro.ProofOfConcept
{
    using drateTro.GlobalPages;
    using drateTro.LohnPersonalakteModel;
    using drateTro.WebApi;
    using Telerik.Pivot.Core;
    using privoRo.Global;
    using privoRo.Lohn;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PageLohnPivotTest.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-PivotTest")]
    public partial class PageLohnPivotTest : Page, IMyPage
    {
        private ModelLohnPivotTest _model;

        public PageLohnPivotTest()
        {
            _model = new ModelLohnPivotTest();
            InitializeComponent();
            this.DataContext = _model;

            DateVon.Culture = drateTro.Global.MyGlobal.CloneCultureInfo;
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            DateBis.Culture = DateVon.Culture;
            Loaded += PageLohnPivotTest_Loaded;
        }

        private void PageLohnPivotTest_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid's DataProvider must be a LocalDataSourceProvider. With any other provider
            // the "as" cast yields null and the assignment throws. Go runs before the assignment,
            // so the provider receives the already filled collection.
            _model.Go();
            (PivotLohnauswertung.DataProvider as LocalDataSourceProvider).ItemsSource = _model.TablePivot;
        }


        #region Umbau Fenstersystem

        public void OnPageExit()
        {
        }

        public drateTro.Global.MyToolbarItems ToolbarItems { get; set; }

        #endregion
    }
}
