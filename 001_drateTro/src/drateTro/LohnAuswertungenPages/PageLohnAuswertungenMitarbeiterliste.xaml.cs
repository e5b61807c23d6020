/*
 * Shows the employee list evaluation in a grid backed by a ModelLohnMitarbeiterliste, which also
 * serves the base class as background model. The grid is bound to the model table when the page
 * loads, and the same handler shows and hooks the Excel export button and starts a refresh.
 * OnPageExit and CheckButtons first adjust the export button and then call the base
 * implementations, so any base toolbar handling still runs.
 */
using drateTro.LohnAuswertungenModel;
using drateTro.GlobalPages;
using privoRo.Lohn;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using drateTro.Global;

namespace drateTro.LohnAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für Mitarbeiterliste
    /// </summary>
    public partial class PageLohnAuswertungenMitarbeiterliste : MyLohnAuswertungenPage, IMyPage
    {


        #region Fields ------------------------------------------------------------------------------------------


        /// <summary>
        /// Created in the constructor and shared by the data context, the grid and the background
        /// model.
        /// </summary>
        private ModelLohnMitarbeiterliste _model;

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        #endregion Fields ------------------------------------------------------------------------------------------


        #region Constructors --------------------------------------------------------------------------------------


        /// <summary>
        /// Standard-Constructor
        /// </summary>
        public PageLohnAuswertungenMitarbeiterliste()
        {
            _model = new ModelLohnMitarbeiterliste();
            _backgroundModel = _model;
            InitializeComponent();

            // DataContext is set after InitializeComponent, so bindings declared in XAML resolve
            // against the model.
            DataContext = _model;
            _model.ParentPage = this;
            Loaded += PageLohnAuswertungenMitarbeiterliste_Loaded;
        }


        #endregion Constructors --------------------------------------------------------------------------------------


        #region Events Delegates --------------------------------------------------------------------------------------


        /// <summary>
        /// Page geladen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageLohnAuswertungenMitarbeiterliste_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Mitarbeiterliste");
            // The grid gets its items source on load, just before RefreshData runs, rather than in
            // the constructor.
            GridMitarbeiterliste.ItemsSource = _model.TableMitarbeiter;

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            // Added on each load and removed in OnPageExit, so each visit keeps exactly one
            // handler attached.
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;            

            RefreshData(eAction.RefreshAuswertungen);
        }
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is exported when no file name is chosen.
            if (SelectDateinameExcel(out string fileName))
            {
                _model.Export(fileName);
            }
        }


        #endregion Events Delegates --------------------------------------------------------------------------------------


        #region Virtual Methods --------------------------------------------------------------------------------------


        /// <summary>
        /// Speichern und Beenden
        /// </summary>
        public override void OnPageExit()
        {
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;

            // Called only after this page's own export button has been unhooked and hidden.
            base.OnPageExit();
        }
        public override void CheckButtons()
        {
            // Export is possible only when the table holds at least one employee row.
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMitarbeiter.Count > 0;

            base.CheckButtons();
        }


        #endregion Virtual Methods --------------------------------------------------------------------------------------

    }
}
