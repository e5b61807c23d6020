/*
 * Code-behind of a page that shows figures as bar, pie and line charts plus a detail grid, all fed
 * from collections of a ModelFibuKasseQuorion. The constructor makes the model the background
 * model and data context, and binds the chart series and the type list. Loaded shows and hooks the
 * toolbar buttons and starts a refresh; OnPageExit unhooks the handlers and hides the buttons
 * again. Changing a date saves the settings before refreshing, while changing the evaluation type
 * only refreshes.
 */
using drateTro.FibuAuswertungenModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using privoRo.Fibu;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ChartView;

namespace drateTro.FibuAuswertungenPages
{
    /// <summary>
    /// Interaction logic for PageFibuKasseQuorion.xaml
    /// </summary>
    public partial class PageFibuKasseQuorion : MyFibuAuswertungenPage
    {
        #region Felder

        /// <summary>
        /// The model serves as background model and data context, and it supplies every chart and
        /// grid source.
        /// </summary>
        private readonly ModelFibuKasseQuorion _model;

        #endregion Felder

        #region Konstruktoren

        public PageFibuKasseQuorion()
        {
            this._model = new ModelFibuKasseQuorion();
            base._backgroundModel = this._model;
            this.InitializeComponent();
            this._model.Parent = this;
            // DateVon and DateBis are attached only after InitializeComponent, because these XAML
            // fields are set by that call.
            this.DateVon.SelectionChanged += OnDateChanged;
            this.DateBis.SelectionChanged += OnDateChanged;
            this.DataContext = this._model;
            this.ChartPie.SmartLabelsStrategy = new PieChartSmartLabelsStrategy
            {
                DisplayMode = PieChartLabelsDisplayMode.SpiderAligned
            };
            // Each chart uses only its first series. The collections are bound once here, so the
            // model must refill them rather than replace them, or the charts would keep showing
            // the old instances.
            this.ChartBars.Series[0].ItemsSource = this._model.TableWerteBar;
            this.ChartPie.Series[0].ItemsSource = this._model.TableWertePie;
            this.ChartLine.Series[0].ItemsSource = this._model.TableWerteLine;
            this.GridMain.ItemsSource = this._model.TableWertenachweis;
            // The type choices come from a static list on the settings class, not from the model.
            this.CbAuswertungtyp.ItemsSource = DataFibuAuswertungEinstellungen.TableAuswertungQuorion;
            this.Loaded += PageFibuKasseQuorion_Loaded;
        }

        #endregion Konstruktoren

        #region Event-Handler

        /// <summary>
        /// Toolbar click handlers are added on every Loaded and removed again in OnPageExit, so they
        /// do not pile up when the page is loaded again.
        /// </summary>
        private void PageFibuKasseQuorion_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertung.KasseQuorion");
            this.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            // The ListLabel button is shown only with debug access; CheckButtons applies the same
            // rule again.
            this.ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;
            this.ToolbarItems.BtnGear.Visibility = Visibility.Visible;
            this.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            this.ToolbarItems.BtnGear.Click += new RoutedEventHandler(BtnGear_Click);
            this.ToolbarItems.BtnPrint.Click += BtnPrint_Click;
            this.ToolbarItems.BtnListLabel.Click += BtnListLabel_Click;
            this.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
            // IsLoaded is already true when Loaded fires, so this call does start the refresh.
            this.OnRefreshPage();
        }

        #endregion Event-Handler

        #region Properties

        public string TitleBezeichnungKey { get; set; }

        #endregion Properties

        #region Methoden

        /// <summary>
        /// A refresh runs only after the page is loaded, so selection events raised during
        /// InitializeComponent or the first binding start no background work.
        /// </summary>
        public void OnRefreshPage()
        {
            if (this.IsLoaded)
            {
                this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }

        private void OnDateChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // The settings are saved before the refresh, so the reload uses the new period; dates
            // that the binding shows while the settings are still being loaded save nothing.
            if (!this.IsLoaded) return;
            this.EinstellungenSpeichern();
            this.OnRefreshPage();
        }

        /// <summary>
        /// A type change refreshes without saving, unlike a date change.
        /// </summary>
        private void CbAuswertungtyp_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            this.OnRefreshPage();
        }

        /// <summary>
        /// Shows a choice dialog with two entries, numbered 1 and 2, and reads the picked number
        /// from Auswahl.
        /// </summary>
        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            DlgAuswahl winAuswahl = new DlgAuswahl("GlobalHeader-AuswahlAusdruck");
            winAuswahl.AddMenuItem("GlobalHeader-Allelor", 1);
            winAuswahl.AddMenuItem("GlobalHeader-Wertenachweis", 2);
            winAuswahl.ShowDialog();
            int imode = winAuswahl.Auswahl;
            switch (imode)
            {
                case 1:
                    break;

                case 2:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// Same choice dialog as printing, with its own header key.
        /// </summary>
        private void BtnListLabel_Click(object sender, RoutedEventArgs e)
        {
            DlgAuswahl winAuswahl = new DlgAuswahl("GlobalHeader-AuswahlListLabel");
            winAuswahl.AddMenuItem("GlobalHeader-Allelor", 1);
            winAuswahl.AddMenuItem("GlobalHeader-Wertenachweis", 2);
            winAuswahl.ShowDialog();
            int imode = winAuswahl.Auswahl;
            switch (imode)
            {
                case 1:
                    break;

                case 2:
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// The model performs the export.
        /// </summary>
        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            this._model.ExcelExport();
        }

        /// <summary>
        /// Recomputes ListLabel visibility from IsAccessDebug and enables print and ListLabel
        /// unconditionally before the base check runs.
        /// </summary>
        public override void CheckButtons()
        {
            this.ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;
            this.ToolbarItems.BtnPrint.IsEnabled = true;
            this.ToolbarItems.BtnListLabel.IsEnabled = true;
            base.CheckButtons();
        }

        /// <summary>
        /// Reverses the hookup done in Loaded. Removing a handler with a newly created delegate
        /// still works, because delegates compare equal by target and method.
        /// </summary>
        public override void OnPageExit()
        {
            this.ToolbarItems.BtnGear.Click -= new RoutedEventHandler(BtnGear_Click);
            this.ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
            this.ToolbarItems.BtnListLabel.Click -= BtnListLabel_Click;
            this.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            this.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            this.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            this.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            base.OnPageExit();
        }

        #endregion Methoden

        #region LanguagePack

        public string PageTitle
        {
            get;
            set;
        }
        #endregion
    }
}
