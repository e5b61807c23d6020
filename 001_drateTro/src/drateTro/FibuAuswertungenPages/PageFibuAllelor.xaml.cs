/*
 * Shows an evaluation in a main grid, the breakdown rows of a selected line in a detail grid, and
 * on double-click the journal entries behind a row. The constructor builds ModelFibuAllelor,
 * registers it as the background model and data context, and binds both grids to its tables. Each
 * user step first writes a selection into the model (AktZeileMain, AktSusaZeilen, AktKostenstelle)
 * and then calls RefreshData with an action code, so the selection must be in place before that
 * call. Toolbar buttons are shown and wired in the Loaded handler, and unwired and hidden in the
 * Unloaded handler.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

using privoRo;
using privoRo.DatevReweData;
using privoRo.Dms;


using drateTro.FibuAuswertungenModel;
using drateTro.GlobalPages;
using drateTro.FibuPages;
using Telerik.Windows.Controls.DataVisualization.Primitives;

using Telerik.Windows.Data;
using drateTro.Global;


namespace drateTro.FibuAuswertungenPages
{
    /// <summary>
    /// "Page"  Sinn:      Instantiiert ein ViewModel
    ///                   enthält Views für ein großes Steuerelement mit einer Menüleiste aus ToolbarItems
    ///                   zwischen diesen Bereichen muss separat geroutet werden
    /// </summary>
    public partial class PageFibuAllelor : MyFibuAuswertungenPage, IMyPage
    {
        /// <summary>
        /// Created once in the constructor; it holds the tables the grids show and the selections
        /// set here before each RefreshData call.
        /// </summary>
        readonly ModelFibuAllelor   _model;

        public PageFibuAllelor()
        {
            // The model exists before InitializeComponent, so it is already set as
            // _backgroundModel and its Parent can be set as soon as the XAML is built.
            _model = new ModelFibuAllelor();
            _backgroundModel = _model;

            this.InitializeComponent();
            _model.Parent   = this;

            DataContext     = _model;

            #region Controls mit Eigenschaften initialisieren
            // The picker takes the culture from MyGlobal.CloneCultureInfo, and its short date
            // pattern becomes month name plus four-digit year, so the chosen date shows as a month
            // only.
            DateVon.Culture = MyGlobal.CloneCultureInfo;
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            // Subscribed after InitializeComponent, but OnDateChanged still ignores changes until
            // the page is loaded.
            DateVon.SelectionChanged += OnDateChanged;

            GridMain.ItemsSource = _model.TableMain;
            // AddHandler with handledEventsToo set to true lets this handler see left-button
            // presses that the grid has already marked as handled; the handler itself picks out
            // double clicks through ClickCount.
            GridMain.AddHandler(Telerik.Windows.Controls.RadGridView.MouseLeftButtonDownEvent, new MouseButtonEventHandler(GridMain_MouseDoubleClick), true);

            GridDetails.ItemsSource = _model.TableDetails;
            GridDetails.AddHandler(Telerik.Windows.Controls.RadGridView.MouseLeftButtonDownEvent, new MouseButtonEventHandler(GridDetails_MouseDoubleClick), true);

            #endregion

            Loaded      += new RoutedEventHandler(PageFibuAllelor_Loaded);
            Unloaded    += new RoutedEventHandler(PageFibuAllelor_Unloaded);
        }


        void PageFibuAllelor_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertung.Allelor");

            ToolbarItems.BtnGear.Visibility             = System.Windows.Visibility.Visible;

            ToolbarItems.BtnExportExcel.Visibility      = System.Windows.Visibility.Visible;
            ToolbarItems.BtnPrint.Visibility            = System.Windows.Visibility.Visible;

            // The ListLabel button shows only for IsAccessDebug; CheckButtons applies the same
            // rule again.
            ToolbarItems.BtnListLabel.Visibility        = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;

            // Loaded can fire again after each Unloaded, so these subscriptions rely on the
            // matching removals in the Unloaded handler; without them one click would run a
            // handler once per load.
            ToolbarItems.BtnGear.Click                  += new System.Windows.RoutedEventHandler(BtnGear_Click);
            ToolbarItems.BtnExportExcel.Click           += new System.Windows.RoutedEventHandler(BtnExport_Click);
            ToolbarItems.BtnPrint.Click                 += new System.Windows.RoutedEventHandler(BtnPrint_Click);
            ToolbarItems.BtnListLabel.Click             += new System.Windows.RoutedEventHandler(BtnListLabel_Click);

            // The cost center is reset before the first refresh, so the evaluation does not start
            // from a choice made during an earlier load of this page instance.
            _model.ResetKostenstellen();
            // IsLoaded is already true while Loaded is raised, so this call passes the guard in
            // OnRefreshPage.
            OnRefreshPage();
        }
        void PageFibuAllelor_Unloaded(object sender, RoutedEventArgs e)
        {
            // Removing a newly created delegate works because delegates with the same target and
            // method compare equal, so each line detaches the handler added on Loaded.
            ToolbarItems.BtnExportExcel.Click           -= new System.Windows.RoutedEventHandler(BtnExport_Click);
            ToolbarItems.BtnPrint.Click                 -= new System.Windows.RoutedEventHandler(BtnPrint_Click);
            ToolbarItems.BtnListLabel.Click             -= new System.Windows.RoutedEventHandler(BtnListLabel_Click);
            ToolbarItems.BtnGear.Click                  -= new System.Windows.RoutedEventHandler(BtnGear_Click);

            ToolbarItems.BtnExportExcel.Visibility      = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnPrint.Visibility            = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnListLabel.Visibility        = System.Windows.Visibility.Collapsed;

            ToolbarItems.BtnGear.Visibility             = System.Windows.Visibility.Collapsed;

        }

        ///////////////////////////////////////////////////////////////////////////////////
        public void OnRefreshPage()
        {
            // Calls made before the page is loaded, or after it is unloaded, do nothing; the
            // Loaded handler does the first refresh instead.
            if (!IsLoaded) return;

            RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }
        ///////////////////////////////////////////////////////////////////////////////////
        void OnDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Dates that the binding shows while the settings are still being loaded save nothing.
            if (!IsLoaded) return;
            // The new month is stored through EinstellungenSpeichern before the evaluation is
            // reloaded for it.
            EinstellungenSpeichern();

            RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }
        void GridMain_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Each added item becomes AktZeileMain and starts its own details refresh, so with
            // several added items the last one stays current; an item that is not a
            // DataAggregationZeile sets null.
            foreach (object Item in e.AddedItems)
            {
                _model.AktZeileMain        = Item as DataAggregationZeile;
                RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }
        }

        private void GridMain_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // ParentOfType walks up from the clicked element to its row; clicks on headers or
            // empty space find no row and return, as do single clicks.
            GridViewRow row = ((DependencyObject)e.OriginalSource).ParentOfType<GridViewRow>();
            if (e.ClickCount != 2 || row == null)
                return;

            DataAggregationZeile item = row.Item as DataAggregationZeile;
            if (item != null)
            {
                // Clearing first makes the journal request cover only this line's Wertenachweis
                // rows; for example, a line with three such rows leaves exactly three entries.
                _model.AktSusaZeilen.Clear();
                _model.AktSusaZeilen.AddRange(item.Wertenachweis);
                RefreshData(MyPageBackgroundWorker.eAction.RefreshJournalbuchungen);
            }
        }
        private void GridDetails_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            GridViewRow row = ((DependencyObject)e.OriginalSource).ParentOfType<GridViewRow>();
            if (e.ClickCount != 2 || row == null)
                return;

            DataSusaZeile item = row.Item as DataSusaZeile;
            if (item != null)
            {
                // Here the list holds just the one double-clicked detail row, so only its journal
                // entries are requested.
                _model.AktSusaZeilen.Clear();
                _model.AktSusaZeilen.Add(item);
                RefreshData(MyPageBackgroundWorker.eAction.RefreshJournalbuchungen);
            }
        }
        void CbArtAllelor_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
        }

        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            DlgAuswahl wnd              = new DlgAuswahl("GlobalHeader-AuswahlExport");

            // Both choices are enabled only while the main table has rows.
            wnd.AddMenuItem("GlobalHeader-Allelor", 1, _model.TableMain.Count > 0);
            wnd.AddMenuItem("GlobalHeader-Wertenachweis", 2, _model.TableMain.Count > 0);
            wnd.ShowDialog();

            // Auswahl 1 exports the main evaluation and 2 the Wertenachweis; any other value does
            // nothing.
            switch (wnd.Auswahl)
            {
                case 1:
                    // An export runs only when SelectDateinameExcel returns true; fileName is
                    // scoped to the whole switch block, so case 2 reuses it through out.
                    if (SelectDateinameExcel(out string fileName))
                        _model.ExportAllelor(fileName);
                    break;
                case 2:
                    if (SelectDateinameExcel(out fileName, "GlobalHeader-Wertenachweis"))
                        _model.ExportWertenachweis(fileName);
                    break;
            }
        }
        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            _model.OnPrint();
        }
        private void BtnListLabel_Click(object sender, RoutedEventArgs e)
        {
            _model.OnListLabel();
        }

        private void OnKostenstelleClick(object sender, RoutedEventArgs e)
        {
            // The dialog receives the cost center table and the current choice; a null Auswahl
            // keeps the current cost center and skips the refresh.
            DlgKostenstelleAuswaehlen wnd = new DlgKostenstelleAuswaehlen(_model.TableKostenstellen, _model.AktKostenstelle);
            wnd.ShowDialog();
            if (wnd.Auswahl != null)
            {
                _model.AktKostenstelle = wnd.Auswahl;
                RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }
        ///////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////
        public override void CheckButtons()
        {
            // Export, print and ListLabel are enabled only while the main table has rows, so a
            // month with zero rows disables all three before the base class runs its part.
            ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ?Visibility.Visible : Visibility.Collapsed;

            ToolbarItems.BtnExportExcel.IsEnabled   = _model.TableMain.Count > 0;
            ToolbarItems.BtnPrint.IsEnabled         = _model.TableMain.Count > 0;
            ToolbarItems.BtnListLabel.IsEnabled     = _model.TableMain.Count > 0;

            base.CheckButtons();
        }
        ///////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////
        public DateTime PeriodeVorjahr { get { return _periodeVorjahr; } set { SetProperty(ref _periodeVorjahr, value); } }
        DateTime        _periodeVorjahr;
    }
}
