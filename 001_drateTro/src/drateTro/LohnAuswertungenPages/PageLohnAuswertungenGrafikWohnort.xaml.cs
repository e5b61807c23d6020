/*
 * Shows a wage evaluation as a map with a filter combo box. The constructor creates the model,
 * registers it as the page's background model and binds it. The Loaded handler fills the filter
 * list, hands the map and its information layer to the model, and then starts a refresh. Each
 * change of filter selection goes straight to the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModel;
using drateTro.Session;

namespace drateTro.LohnAuswertungenPages
{
    public partial class PageLohnAuswertungenGrafikWohnort : MyLohnAuswertungenPage, IMyPage
    {
        private ModelLohnGrafikWohnort _model;
        public PageLohnAuswertungenGrafikWohnort()
        {
            _model = new ModelLohnGrafikWohnort();
            _backgroundModel = _model;
            InitializeComponent();

            // This runs after InitializeComponent because CbFilter only exists once the XAML has
            // been loaded.
            _model.CbFilter = CbFilter;
            this.DataContext = _model;
            this.Loaded += PageLohnAuswertungenGrafikLohnentwicklung_Loaded;
        }

        private void PageLohnAuswertungenGrafikLohnentwicklung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.GrafikWohnort");

            this.CbFilter.ItemsSource = _model.TableFilter;

            // The map controls are handed over before RefreshData, so the model already holds them
            // when the refresh runs.
            _model.MyMap = MyMap;
            _model.MyInformationLayer = MyInformationLayer;

            RefreshData(eAction.RefreshAuswertungen);
        }

        private void CbFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.RefreshFilter();
        }

        public override void OnPageExit()
        {
            base.OnPageExit();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
        }
    }
}
