/*
 * Page for editing company master data held in ModelExtrasUnternehmensstammdaten. The constructor
 * creates the model, links it back to the page, hands it to the base class field and makes it the
 * DataContext. On Loaded the page records its use and loads its data through RefreshData. The
 * Unloaded handler, OnPageExit and the CheckButtons override add no behavior of their own.
 */
using drateTro.ExtrasModel;
using drateTro.GlobalPages;
using System.Windows;
using Telerik.Windows.Data;
using drateTro.Global;

namespace drateTro.ExtrasPages
{
    /// <summary>
    /// Interaktionslogik für PageExtrasUnternehmensstammdaten.xaml
    /// </summary>
    /******************************************************************************/
    public partial class PageExtrasUnternehmensstammdaten : MyExtrasPage, IMyPage
    {
        /****************************************************************************/
        private ModelExtrasUnternehmensstammdaten _model;

        /****************************************************************************/
        public string TitleBezeichnungKey { get; set; }

        /****************************************************************************/
        public string PageTitle { get; set; }
        
        
        /****************************************************************************/
        public PageExtrasUnternehmensstammdaten()
        {
            // ModelSetup
            _model = new ModelExtrasUnternehmensstammdaten();
            // The model gets its parent page before InitializeComponent runs.
            _model.Parent = this;

            // Ableitung
            _extrasModel = _model;

            // Init
            InitializeComponent();

            // Set after InitializeComponent so the XAML bindings resolve against the model.
            this.DataContext = _model;

            // Both events are attached once, in the constructor.
            this.Loaded += PageExtrasUnternehmensstammdaten_Loaded;
            this.Unloaded += PageExtrasUnternehmensstammdaten_Unloaded;
        }
        
        /****************************************************************************/
        private void PageExtrasUnternehmensstammdaten_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs on every load, so each visit records one use.
            MyTracking.TrackFeature("Extras.Unternehmensstammdaten");

            // Werte setzen
            OnRefreshPage();
        }

        /****************************************************************************/
        private void PageExtrasUnternehmensstammdaten_Unloaded(object sender, RoutedEventArgs e)
        {
        }
        
        /****************************************************************************/
        public void OnRefreshPage()
        {
            // Before the page is loaded this does nothing; the first data load comes from the
            // Loaded handler.
            if (this.IsLoaded)
            {
                RefreshData(eAction.RefreshMain);
            }
        }

        /****************************************************************************/
        public void OnPageExit()
        {
        }

        /****************************************************************************/
        public override void CheckButtons()
        {
            // Defers entirely to the base class.
            base.CheckButtons();
        }
    }
}
