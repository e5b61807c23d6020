/*
 * Shows salary development per employee over a month range. The constructor creates the model,
 * makes it the data context, gives it this page, and sets up both month pickers with one shared
 * culture and one date-change handler. Only on load is the grid handed to the model and bound to
 * its employee table. After that the export button is shown and hooked and the base page
 * refreshes. Date changes refresh again once the page is loaded, and export stays disabled while
 * the table is empty.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnAuswertungenPages
{
    public partial class PageLohnAuswertungenLohnentwicklung : MyLohnAuswertungenPage
    {
        #region Constructor and Loaded Event

        private LohnAuswertungenModel.ModelLohnLohnentwicklung _model;

        public PageLohnAuswertungenLohnentwicklung()
        {
            _model = new ModelLohnLohnentwicklung();
            _backgroundModel = _model;

            InitializeComponent();
            this.DataContext = _model;
            _model.ParentPage = this;

            this.DateVon.Culture = MyGlobal.CloneCultureInfo;
            // DateBis receives the same culture object on the next line, so this month-and-year
            // pattern applies to both pickers.
            this.DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            this.DateBis.Culture = this.DateVon.Culture;

            this.DateVon.SelectionChanged += OnDateChanged;
            this.DateBis.SelectionChanged += OnDateChanged;

            this.Loaded += PageLohnAuswertungenMelvonorLohnentwicklung_Loaded;
        }


        private void PageLohnAuswertungenMelvonorLohnentwicklung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Lohnentwicklung");

            // The model receives the grid here, in the Loaded handler, so it is set before the
            // RefreshData call below.
            _model.GridLohnwerte = GridLohnwerte;
            GridLohnwerte.ItemsSource = _model.TableMitarbeiter;

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;

            RefreshData(eAction.RefreshAuswertungen);
        }
        #endregion //constructor


        #region Event Handlers

        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            if (SelectDateinameExcel(out string dateiname))
            {
                _model.Export(dateiname);
            }
        }

        private void OnDateChanged(object? sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Ignored until the page is loaded, because GridLohnwerte is given to the model and
            // bound only in the Loaded handler.
            if (!this.IsLoaded) { return; }
            RefreshData(eAction.RefreshAuswertungen);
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
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMitarbeiter.Count > 0;
            base.CheckButtons();
        }
        #endregion //Page administration
    }
}
