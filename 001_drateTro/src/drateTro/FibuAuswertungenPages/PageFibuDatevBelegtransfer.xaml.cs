/*
 * Shows Datev Belegtransfer rows in GridMain for a month chosen in the DateVon picker. On load the
 * gear and Excel export buttons become visible and wired, and the RefreshMandant action runs in
 * the background. A date change after loading saves the settings and runs RefreshAuswertungen.
 * Selecting a row sets the model's AktBelegtransfer, which enables export; export runs the
 * RefreshDocument action.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.FibuAuswertungenModel;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Fibu;
using Telerik.Windows.Controls;

namespace drateTro.FibuAuswertungenPages
{
    public partial class PageFibuDatevBelegtransfer : MyFibuAuswertungenPage, IMyPage
    {
        public PageFibuDatevBelegtransfer()
        {
            _model = new ModelFibuDatevBelegtransfer();

            InitializeComponent();
            // Storing the model in the inherited _backgroundModel field lets the base class run
            // RefreshData actions against this model.
            _backgroundModel = _model;
            DataContext = _model;

            DateVon.Culture = MyGlobal.CloneCultureInfo;
            // The pattern is set on the picker's assigned culture, so it shows the full month name
            // and the four-digit year.
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            // Subscribed in the constructor, so the handler also fires for dates set before
            // loading.
            DateVon.SelectionChanged += OnDateChanged;
            
            GridMain.ItemsSource = _model.TableMain;

            Loaded += PageFibuDatevBelegtransfer_Loaded;
            Unloaded += PageFibuDatevBelegtransfer_Unloaded;
        }

        private ModelFibuDatevBelegtransfer _model;

        #region private Funktionen

        private void PageFibuDatevBelegtransfer_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertung.DatevBelegtransfer");
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnGear.Visibility = Visibility.Visible;
            // Each handler is added here and removed on unload in matching pairs, so repeated
            // loads do not attach it twice.
            ToolbarItems.BtnGear.Click += BtnGear_Click;
            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;
            OnRefreshPage();
        }

        private void PageFibuDatevBelegtransfer_Unloaded(object sender, RoutedEventArgs e)
        {
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnGear.Click -= BtnGear_Click;
            ToolbarItems.BtnGear.Visibility = Visibility.Hidden;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
        }

        public void OnRefreshPage()
        {
            // A call before the page is loaded does nothing; the Loaded handler calls it again.
            if (IsLoaded)
            {
                RefreshData(MyPageBackgroundWorker.eAction.RefreshMandant);
            }
        }

        /// <summary>
        /// A date change saves the settings and refreshes the data only once the page is loaded, so
        /// the dates bound while the settings load save nothing.
        /// </summary>
        private void OnDateChanged(object sender, SelectionChangedEventArgs e)
        {
            if (IsLoaded)
            {
                EinstellungenSpeichern();
                RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }

        #endregion

        #region EventHandler
     
        private void GridMain_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (object data in e.AddedItems)
            {
                // With several added items the last one wins, and an item of another type sets
                // AktBelegtransfer to null through the as cast.
                _model.AktBelegtransfer = data as DataDatevFibuBelegtransfer;
            }
            CheckButtons();
        }
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            // The export button does not write a file itself; it starts the RefreshDocument
            // background action.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        #endregion

        #region Eigenschaften vom Interface

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        #endregion

        public override void CheckButtons()
        {
            // Export is enabled only while a transfer row is selected; the base class then applies
            // its own checks.
            ToolbarItems.BtnExportExcel.IsEnabled = _model.AktBelegtransfer != null;
            base.CheckButtons();
        }
    }
}
