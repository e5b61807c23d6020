/*
 * Shows the vacation days evaluation for the month range chosen in the DateVon and DateBis
 * pickers. A single ModelLohnUrlaubstage serves as data context and background model and also
 * receives the grid control itself. Once the page is loaded, a change to either date starts a new
 * refresh. Loaded binds the grid, shows and hooks the Excel export button and runs the first
 * refresh, while OnPageExit and CheckButtons handle that button before calling the base versions.
 */
using drateTro.LohnAuswertungenModel;
using drateTro.GlobalPages;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für Auswertung Urlaubstage
    /// </summary>
    public partial class PageLohnAuswertungenUrlaubstage : MyLohnAuswertungenPage, IMyPage
    {


        #region Fields ------------------------------------------------------------------------------------------


        private ModelLohnUrlaubstage _model;

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        #endregion Fields ------------------------------------------------------------------------------------------


        #region Constructors --------------------------------------------------------------------------------------


        /// <summary>
        /// Standard-Constructor
        /// </summary>
        public PageLohnAuswertungenUrlaubstage()
        {
            _model = new ModelLohnUrlaubstage();
            _backgroundModel = _model;
            InitializeComponent();
            // The model gets a direct reference to the grid control, not only to its data, and
            // gets it before the data context is set.
            _model.GridMitarbeiterliste = GridMitarbeiterliste;
            DataContext = _model;
            _model.ParentPage = this;
            DateVon.Culture = MyGlobal.CloneCultureInfo;
            // Month-and-year short date pattern, so the pickers display months rather than single
            // days.
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            // DateBis uses the same culture object as DateVon, so both pickers show the
            // month-and-year pattern.
            DateBis.Culture = DateVon.Culture;
            // Date handlers are attached in the constructor, before the page is loaded, which is
            // why OnDateChanged has to check IsLoaded.
            DateVon.SelectionChanged += OnDateChanged;
            DateBis.SelectionChanged += OnDateChanged;
            Loaded += PageLohnAuswertungenUrlaubstage_Loaded;
        }


        #endregion Constructors --------------------------------------------------------------------------------------


        #region Events Delegates --------------------------------------------------------------------------------------


        /// <summary>
        /// Page geladen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageLohnAuswertungenUrlaubstage_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Urlaubstage");
            // Bound on load, right before the first refresh.
            GridMitarbeiterliste.ItemsSource = _model.TableMitarbeiter;

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;

            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;

            RefreshData(eAction.RefreshAuswertungen);
        }
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            if (SelectDateinameExcel(out string fileName))
            {
                _model.Export(fileName);
            }
        }
        private void OnDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Changes that occur before the page is loaded are ignored; the Loaded handler runs
            // the first refresh itself.
            if (!IsLoaded) return;

            RefreshData(eAction.RefreshAuswertungen);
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

            base.OnPageExit();
        }
        public override void CheckButtons()
        {
            // Enabled only while the table has rows; the base checks run afterwards.
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMitarbeiter.Count > 0;
            base.CheckButtons();
        }


        #endregion Virtual Methods --------------------------------------------------------------------------------------

    }
}
