/*
 * Hosts the salary development chart. The constructor creates the model, gives it a reference back
 * to this page after InitializeComponent, and sets it as the data context. The Loaded handler only
 * records feature usage and asks the base page for a refresh. No grid, filter or toolbar button is
 * wired up in this code.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModel;
using System.Windows;
using System.Windows.Controls;


using Telerik.Windows.Controls;

namespace drateTro.LohnAuswertungenPages
{
    public partial class PageLohnAuswertungenGrafikLohnentwicklung : MyLohnAuswertungenPage
    {
        #region Constructor and Loaded Event

        private LohnAuswertungenModel.ModelLohnGrafikLohnentwicklung _model;

        public PageLohnAuswertungenGrafikLohnentwicklung()
        {
            _model = new ModelLohnGrafikLohnentwicklung();
            _backgroundModel = _model;
            InitializeComponent();

            _model.ParentPage = this;
            this.DataContext = _model;

            this.Loaded += PageLohnAuswertungenGrafikLohnentwicklung_Loaded;
        }


        private void PageLohnAuswertungenGrafikLohnentwicklung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.GrafikLohnentwicklung");
            RefreshData(eAction.RefreshAuswertungen);
        }
        #endregion //constructor

        #region Page Administration
        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }

        /// <summary>
        /// Left empty, so leaving the page changes no toolbar state, and the base OnPageExit is not
        /// called.
        /// </summary>
        public override void OnPageExit()
        {
        }

        public override void CheckButtons()
        {
            base.CheckButtons();
        }
        #endregion //Page administration
    }
}
