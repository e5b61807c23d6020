/*
 * Lists open items in a main grid, the DataDmsDocumentKurzform entries of the selected item in a
 * detail grid, and the selected entry in an embedded viewer. The constructor builds
 * ModelFibuOffenePosten, registers it as the background model and data context, binds both grids
 * to its tables and links the viewer to the detail grid. A main-row selection sets AktOposZeile
 * and refreshes the details; a detail-row selection sets AktRechnung and refreshes the document.
 * Each refresh therefore depends on the selection written just before it. Toolbar buttons,
 * including clipboard copy, are wired and shown on Loaded and unwired and hidden on Unloaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Telerik.Windows.Controls;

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
    public partial class PageFibuOffenePosten : MyFibuAuswertungenPage, IMyPage
    {
        /// <summary>
        /// Created once in the constructor; it holds the grid tables and the current open item and
        /// document set before each RefreshData call.
        /// </summary>
        readonly ModelFibuOffenePosten   _model;

        public PageFibuOffenePosten()
        {
            _model = new ModelFibuOffenePosten();
            _backgroundModel = _model;

            this.InitializeComponent();
 
            _model.Parent   = this;

            DataContext     = _model;

            #region Controls mit Eigenschaften initialisieren
            // The end-date picker shows only month name and four-digit year, through the short
            // date pattern set on the culture it received.
            DateBis.Culture = MyGlobal.CloneCultureInfo;
            DateBis.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            DateBis.SelectionChanged += OnDateChanged;

            GridMain.ItemsSource = _model.TableMain;

            GridDetails.ItemsSource = _model.TableDetails;

            // Links the viewer to GridDetails; printing and clipboard copy act on the viewer's
            // current document.
            MyViewer.ParentGridView = GridDetails;
            #endregion

            Loaded      += new RoutedEventHandler(PageFibuOffenePosten_Loaded);
            Unloaded    += new RoutedEventHandler(PageFibuOffenePosten_Unloaded);
        }


        void PageFibuOffenePosten_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Auswertung.OffenePosten");

            ToolbarItems.BtnGear.Visibility             = System.Windows.Visibility.Visible;

            ToolbarItems.BtnExportExcel.Visibility      = System.Windows.Visibility.Visible;
            ToolbarItems.BtnPrint.Visibility            = System.Windows.Visibility.Visible;
            ToolbarItems.BtnClipboardCopy.Visibility    = System.Windows.Visibility.Visible;

            ToolbarItems.BtnListLabel.Visibility        = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;

            // Each Loaded adds these subscriptions once, and the Unloaded handler removes them, so
            // repeated loads do not stack handlers.
            ToolbarItems.BtnGear.Click                  += new System.Windows.RoutedEventHandler(BtnGear_Click);

            ToolbarItems.BtnExportExcel.Click           += new System.Windows.RoutedEventHandler(BtnExport_Click);
            ToolbarItems.BtnPrint.Click                 += new System.Windows.RoutedEventHandler(BtnPrint_Click);
            ToolbarItems.BtnClipboardCopy.Click         += new System.Windows.RoutedEventHandler(BtnClipboardCopy_Click);

            ToolbarItems.BtnListLabel.Click             += new System.Windows.RoutedEventHandler(BtnListLabel_Click);

            // IsLoaded is already true during Loaded, so this first refresh passes the guard in
            // OnRefreshPage.
            OnRefreshPage();
        }
        void PageFibuOffenePosten_Unloaded(object sender, RoutedEventArgs e)
        {
            // A new delegate with the same target and method compares equal to the one added on
            // Loaded, so this removes it.
            ToolbarItems.BtnExportExcel.Click           -= new System.Windows.RoutedEventHandler(BtnExport_Click);
            ToolbarItems.BtnPrint.Click                 -= new System.Windows.RoutedEventHandler(BtnPrint_Click);
            ToolbarItems.BtnClipboardCopy.Click         -= new System.Windows.RoutedEventHandler(BtnClipboardCopy_Click);

            ToolbarItems.BtnListLabel.Click             -= new System.Windows.RoutedEventHandler(BtnListLabel_Click);
            ToolbarItems.BtnGear.Click                  -= new System.Windows.RoutedEventHandler(BtnGear_Click);

            ToolbarItems.BtnGear.Visibility             = System.Windows.Visibility.Collapsed;

            ToolbarItems.BtnExportExcel.Visibility      = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnPrint.Visibility            = System.Windows.Visibility.Collapsed;
            ToolbarItems.BtnClipboardCopy.Visibility    = System.Windows.Visibility.Collapsed;

            ToolbarItems.BtnListLabel.Visibility        = System.Windows.Visibility.Collapsed;

        }

        /////////////////////////////////////////////////////////////////////////
        /////////////////////////////////////////////////////////////////////////
        public void OnRefreshPage()
        {
            // Calls before load or after unload return without refreshing.
            if (!IsLoaded) return;

            RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }
        ///////////////////////////////////////////////////////////////////////////////////
        void OnDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Dates that the binding shows while the settings are still being loaded save nothing.
            if (!IsLoaded) return;
            // The chosen month is stored first, then the open items are reloaded for it.
            EinstellungenSpeichern();

            RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }
        void GridMain_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Each added item sets AktOposZeile and starts a details refresh; an item of another
            // type sets null.
            foreach (object Item in e.AddedItems)
            {
                _model.AktOposZeile        = Item as DataOposZeile;
                RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
            }
            // Runs once after the loop, so the button states match the rows and document current
            // at that point.
            CheckButtons();
        }
        void GridDetails_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Only the last added item stays in AktRechnung; an item of another type sets null.
            foreach (object Item in e.AddedItems)
            {
                _model.AktRechnung        = Item as DataDmsDocumentKurzform;
            }
            // Runs once after the loop even when no item was added, and then uses whatever
            // AktRechnung was left from before.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            DlgAuswahl wnd              = new DlgAuswahl("GlobalHeader-AuswahlExport");

            // The open-items export needs rows in the main table, while the account statement
            // option needs rows in the detail table.
            wnd.AddMenuItem("GlobalHeader-OffenePosten", 1, _model.TableMain.Count > 0);
            wnd.AddMenuItem("GlobalHeader-Kontoauszug", 2, _model.TableDetails.Count > 0);
            wnd.ShowDialog();

            switch (wnd.Auswahl)
            {
                case 1:
                    // An export runs only when SelectDateinameExcel returns true; case 2 reuses
                    // the fileName declared here, since it is scoped to the switch block.
                    if (SelectDateinameExcel(out string fileName, "GlobalHeader-OffenePosten"))
                        _model.ExportOffenePosten(fileName);
                    break;
                case 2:
                    if (SelectDateinameExcel(out fileName, "GlobalHeader-Kontenblatt"))
                        _model.ExportKontenblatt(fileName);
                    break;
            }
        }
        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            // Prints only when a document is selected and its Id or ContentId is not Guid.Empty;
            // otherwise the click does nothing, even though the button is enabled by the main
            // table alone.
            if (_model.AktRechnung != null && (_model.AktRechnung.Id != Guid.Empty || _model.AktRechnung.ContentId != Guid.Empty))
                MyViewer.PrintCurrentDocument();
        }
        private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
        {
            MyViewer.SaveCurrentToClipboard();
        }
        private void BtnListLabel_Click(object sender, RoutedEventArgs e)
        {
            DlgAuswahl wnd              = new DlgAuswahl("GlobalHeader-AuswahlListLabel");

            wnd.AddMenuItem("GlobalHeader-SummenSaldenliste", 1, true);
            wnd.AddMenuItem("GlobalHeader-Kontenblatt", 2, true);
            wnd.ShowDialog();
        }

        ///////////////////////////////////////////////////////
        ///////////////////////////////////////////////////////
        public override void CheckButtons()
        {
            ToolbarItems.BtnListLabel.Visibility = IsAccessDebug ? Visibility.Visible : Visibility.Collapsed;

            // Export, print and ListLabel depend only on the main table having rows; zero rows
            // disables all three.
            ToolbarItems.BtnExportExcel.IsEnabled   = _model.TableMain.Count > 0;
            ToolbarItems.BtnPrint.IsEnabled         = _model.TableMain.Count > 0;
            ToolbarItems.BtnListLabel.IsEnabled     = _model.TableMain.Count > 0;

            // Uses the same document test as BtnPrint_Click: a selected entry whose Id and
            // ContentId are both Guid.Empty keeps clipboard copy disabled.
            ToolbarItems.BtnClipboardCopy.IsEnabled = _model.AktRechnung != null && (_model.AktRechnung.Id != Guid.Empty || _model.AktRechnung.ContentId != Guid.Empty);

            base.CheckButtons();
        }
    }
}
