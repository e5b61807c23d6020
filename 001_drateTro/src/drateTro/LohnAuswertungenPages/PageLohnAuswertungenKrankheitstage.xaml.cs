/*
 * Lists sick days per employee for a chosen month range. The constructor creates the model, passes
 * it the employee grid and this page, and sets up both month pickers with one culture object and a
 * shared date-change handler. After loading, the grid is bound, the export button is shown and
 * hooked, and the base page refreshes. Every later change of either date refreshes again, and
 * CheckButtons enables export only while the model's table has rows.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnAuswertungenPages
{
    public partial class PageLohnAuswertungenKrankheitstage : MyLohnAuswertungenPage
    {
        #region Constructor and Loaded Event

        private LohnAuswertungenModel.ModelLohnKrankheitstage _model;

        public PageLohnAuswertungenKrankheitstage()
        {
            _model = new ModelLohnKrankheitstage();
            _backgroundModel = _model;

            InitializeComponent();

            _model.GridMitarbeiterliste = GridMitarbeiterliste;
            _model.ParentPage = this;
            this.DataContext = _model;

            this.DateVon.Culture = MyGlobal.CloneCultureInfo;
            // "MMMM yyyy" makes the pickers show the full month name and a four-digit year.
            // DateBis is given the same culture object, so it uses this pattern too.
            this.DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            this.DateBis.Culture = this.DateVon.Culture;

            this.DateVon.SelectionChanged += OnDateChanged;
            this.DateBis.SelectionChanged += OnDateChanged;

            this.Loaded += PageLohnAuswertungenKrankheitstage_Loaded;
        }


        private void PageLohnAuswertungenKrankheitstage_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Krankheitstage");

            GridMitarbeiterliste.ItemsSource = _model.TableMitarbeiter;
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
            // Date changes that arrive before the page is loaded are ignored, and the first
            // refresh comes from the Loaded handler.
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
            // With an empty TableMitarbeiter (Count 0) the export button stays disabled.
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMitarbeiter.Count > 0;
            base.CheckButtons();
        }
        #endregion //Page administration
    }
}
