/*
 * Shows wage deviations per employee for a single month chosen in DateVon. The employee grid gets
 * the model's table in the constructor, and the month picker gets a culture that shows the month
 * name and year. Loading shows the export button, hides the settings button, hooks the export
 * click and the date handler, and refreshes through the base page. Later month changes refresh
 * again. Leaving the page unhooks and hides the export button.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnAuswertungenPages
{
    public partial class PageLohnAuswertungenLohnabweichung : MyLohnAuswertungenPage
    {
        #region Constructor and Loaded Event

        private LohnAuswertungenModel.ModelLohnLohnabweichung _model;

        public PageLohnAuswertungenLohnabweichung()
        {
            _model = new ModelLohnLohnabweichung();
            _backgroundModel = _model;

            InitializeComponent();

            _model.ParentPage = this;
            // The table is bound right after InitializeComponent has created the grid, so it is
            // attached before the first refresh in Loaded.
            GridMitarbeiterliste.ItemsSource = _model.TableMitarbeiter;
            this.DataContext = _model;

            this.DateVon.Culture = MyGlobal.CloneCultureInfo;
            this.DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            this.Loaded += PageLohnAuswertungenLohnabweichung_Loaded;
        }


        private void PageLohnAuswertungenLohnabweichung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Lohnabweichung");

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            // Einstellungsbutton deaktiviert, da es hier keine Parameter einzustellen gibt.
            ToolbarItems.BtnGear.Visibility = Visibility.Hidden;

            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;
            // Only DateVon is watched, because this page sets up no end-date picker in code.
            DateVon.SelectionChanged += OnDateChanged;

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
            if (!this.IsLoaded) { return; }
            RefreshData(eAction.RefreshAuswertungen);
        }

        #endregion //Event Handlers


        #region Page Administration
        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }

        public override void OnPageExit()
        {
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
        }

        public override void CheckButtons()
        {
            // The base CheckButtons is not called here. Only the export button state is set, and
            // the button is disabled when TableMitarbeiter is empty.
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMitarbeiter.Count > 0;
        }
        #endregion //Page administration
    }
}
