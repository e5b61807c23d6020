/*
 * Prepares a salary export for a month range. The model is created, set as the data context and
 * given a reference to this page. Both month pickers share one culture that shows month and year,
 * and a change to either date reloads the data once the page is loaded. On load the export grid is
 * bound to the model's table, the toolbar export button is shown and hooked, and the base page
 * refreshes. Export hands the file name the user picked to the model and is enabled only while the
 * table has rows.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnAuswertungenPages
{
    public partial class PageLohnAuswertungenLohnExport : MyLohnAuswertungenPage
    {
        #region Constructor and Loaded Event

        private LohnAuswertungenModel.ModelLohnLohnExport _model;

        public PageLohnAuswertungenLohnExport()
        {
            _model = new ModelLohnLohnExport();
            _backgroundModel = _model;

            InitializeComponent();

            this.DataContext = _model;
            _model.ParentPage = this;

            this.DateVon.Culture = MyGlobal.CloneCultureInfo;
            this.DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            this.DateBis.Culture = this.DateVon.Culture;

            this.DateVon.SelectionChanged += OnDateChanged;
            this.DateBis.SelectionChanged += OnDateChanged;

            this.Loaded += PageLohnAuswertungenLohnExport_Loaded;
        }

        private void PageLohnAuswertungenLohnExport_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.LohnExport");

            GridLohnExport.ItemsSource = _model.TableLohnExport;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;

            // Every load adds this handler and OnPageExit removes it, so the button exports this
            // page only while it is shown.
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;

            RefreshData(eAction.RefreshAuswertungen);
        }
        #endregion //constructor


        #region Event Handlers
        private void OnDateChanged(object? sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Changes before loading are dropped, because the grid is bound and the first refresh
            // runs only in the Loaded handler.
            if (!this.IsLoaded) { return; }
            RefreshData(eAction.RefreshAuswertungen);
        }



        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            if (SelectDateinameExcel(out string dateiname))
            {
                _model.Export(dateiname);
            }
        }
        #endregion //Event Handlers


        #region Page administration
        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }

        public override void OnPageExit()
        {
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
            base.OnPageExit();
        }

        public override void CheckButtons()
        {
            this.ToolbarItems.BtnExportExcel.IsEnabled = _model.TableLohnExport.Count > 0;
            base.CheckButtons();
        }
        #endregion //Page administration
    }
}
