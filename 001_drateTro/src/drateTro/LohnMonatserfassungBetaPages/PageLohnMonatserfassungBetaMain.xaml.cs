/*
 * Main monthly-entry page: it creates its model, links the model back to itself, hands it to the
 * background-worker base page and makes it the DataContext. On load it records feature use, resets
 * the toolbar and starts a data refresh for the client. The calendar button and page exit forward
 * to the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungBetaModel;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMonatserfassungBetaPages
{
    [MyPage(MenuItem = "Menu-MonatsdatenerfassungEntwicklung")]
    public partial class PageLohnMonatserfassungBetaMain : MyBackgroundWorkerPage, IMyPage
    {
        #region Attributes

        private ModelMonatserfassungBetaMain _model;

        #endregion


        #region Constructors

        public PageLohnMonatserfassungBetaMain()
        {
            _model = new ModelMonatserfassungBetaMain();
            _model.Parent = this;
            // Handing the model to the base class lets the background-worker page run its work on
            // this model.
            _backgroundModel = _model;

            // DataContext is set before InitializeComponent, so the bindings resolve against the
            // model from the start.
            DataContext = _model;
            TitleBezeichnungKey = "Menu-MonatsdatenerfassungEntwicklung";
            InitializeComponent();

            Loaded += PageLohnMonatserfassungMain_Loaded;
        }

        private void PageLohnMonatserfassungMain_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Monatserfassung");
            ToolbarItems.Reset();

            // Loading starts through the base page's RefreshData with the client-refresh action.
            RefreshData(eAction.RefreshMandant);
        }

        #endregion

        #region Events

        private void BtnCalendar12OnClick(object sender, RoutedEventArgs e)
        {
            _model.OnCalendar12Click();
        }

        #endregion


        #region Methods

        public void OnPageExit()
        {
            // Page exit is passed straight to the model.
            _model.OnPageExit();
        }

        #endregion


        #region Properties

        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }

        #endregion
    }
}
