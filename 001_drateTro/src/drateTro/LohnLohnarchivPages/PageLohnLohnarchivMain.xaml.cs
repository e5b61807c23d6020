/*
 * Main payroll-archive page, registered for the menu key "Menu-Lohnarchiv". The page owns a
 * ModelLohnarchivMain and a document tree. When the tree selection changes, the model leaves the
 * old child page and creates a new one from the selected node's DataContext. Each time the page
 * loads, it resets the toolbar, shows its own controls, and registers itself as toolbar owner. It
 * then subscribes one handler per toolbar button and reloads data for the selected year. Every
 * button handler only forwards to the matching model method. The model decides what each action
 * does for the active child page. OnPageExit hands the toolbar back: it clears the owner and hides
 * every control this page or its child pages may have shown.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnLohnarchivPages
{
    [MyPage(MenuItem = "Menu-Lohnarchiv")]
    public partial class PageLohnLohnarchivMain : MyBackgroundWorkerPage, IMyPage
    {
        /// <summary>
        /// Shared with the child pages, which receive this model in their constructors. It also
        /// keeps a back-reference to this page through MainPage.
        /// </summary>
        ModelLohnarchivMain _model;

        /// <summary>
        /// Set to the menu key in the constructor. PageTitle is never assigned in this class.
        /// </summary>
        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        public PageLohnLohnarchivMain()
        {
            _model = new ModelLohnarchivMain();
            // Wired before InitializeComponent, so the model can reach the page and the base class
            // has its background model.
            _model.MainPage = this;
            _backgroundModel = _model;
            TitleBezeichnungKey = "Menu-Lohnarchiv";
            InitializeComponent();

            DataContext = _model;

            // The document tree gets its nodes from the model. Selecting a node is what switches
            // the child page.
            TreeDokumente.ItemsSource = _model.TableTreeDokumente;

            Loaded += PageLohnPersonalakteMain_Loaded;
        }

        /// <summary>
        /// Evt wurde der Datag.Mandant geändert, so neu rechnen.
        /// </summary>
        private void PageLohnPersonalakteMain_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Lohnarchiv");

            // Reset runs first, so controls left visible by a previous page do not carry over.
            // Only the controls named below are then shown.
            ToolbarItems.Reset();
            ToolbarItems.LblJahr.Visibility = Visibility.Visible;
            ToolbarItems.DateJahr.Visibility = Visibility.Visible;
            ToolbarItems.BtnAccessGranted.Visibility = Visibility.Visible;
            ToolbarItems.BtnAccessDenied.Visibility = Visibility.Visible;
            ToolbarItems.BtnDocumentAdd.Visibility = Visibility.Visible;
            ToolbarItems.LblJahr.Content = MyGlobal.GetTranslation("GlobalLabel-Jahr");

            // The page registers ReleaseToolbarHandlers as its owner callback on the toolbar.
            // Every += below has a matching -= there, so any handler added here must also be
            // removed there. OnPageExit clears the owner again with null.
            ToolbarItems.SetOwner(ReleaseToolbarHandlers);
            ToolbarItems.BtnPrint.Click += BtnPrint_Click;
            ToolbarItems.BtnPrintGear.Click += BtnPrintGear_Click;
            ToolbarItems.BtnSavePdf.Click += BtnSavePdf_Click;
            ToolbarItems.BtnSave.Click += BtnSave_Click;
            ToolbarItems.BtnClipboardCopy.Click += BtnClipboardCopy_Click;
            ToolbarItems.BtnGear.Click += BtnGear_Click;
            ToolbarItems.BtnListLabel.Click += BtnListLabel_Click;
            ToolbarItems.BtnFilter.Click += BtnFilter_Click;
            ToolbarItems.BtnAccessGranted.Click += BtnAccessGranted_Click;
            ToolbarItems.BtnAccessDenied.Click += BtnAccessDenied_Click;
            ToolbarItems.BtnImportExcel.Click += BtnImportExcel_Click;
            ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
            ToolbarItems.BtnCalc.Click += BtnCalc_Click;
            ToolbarItems.BtnRefresh.Click += BtnRefresh_Click;
            ToolbarItems.BtnDebug.Click += BtnDebug_Click;
            ToolbarItems.BtnSort.Click += BtnSort_Click;
            ToolbarItems.BtnDocumentAdd.Click += BtnNewDocument_Click;
            ToolbarItems.BtnDocumentDelete.Click += BtnDeleteDocument_Click;
            ToolbarItems.DateJahr.SelectionChanged += DateJahr_SelectionChanged;
            // Takes the starting year from the date picker. .Value throws
            // InvalidOperationException if no date is selected. The year is set before RefreshData
            // so the reload uses it.
            _model.Jahr = ToolbarItems.DateJahr.SelectedDate.Value.Year;

            ToolbarItems.BtnAccessGranted.SetToolTip(this, 1);
            ToolbarItems.BtnAccessDenied.SetToolTip(this, 1);

            // The refresh runs on every Loaded event, not only the first, so the data is reloaded
            // whenever the page is shown again.
            RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        private void DateJahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each added date sets the year; with several added items the last one wins. A null
            // date is skipped.
            foreach (DateTime? dat in e.AddedItems)
            {
                if (dat.HasValue)
                    _model.Jahr = dat.Value.Year;
            }

            // RefreshData runs even if every added date was null and Jahr stayed unchanged.
            RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        private void OnTreeDokumenteSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // OnExitChildPage is called once per removed node, and the node itself is not passed.
            // All removals are handled before any additions, so the old child page is left before
            // the new one is created.
            foreach (RadTreeViewItem itm in e.RemovedItems)
            {
                _model.OnExitChildPage();
            }

            foreach (RadTreeViewItem itm in e.AddedItems)
            {
                // The model receives the node's DataContext, not the tree item. A null item passes
                // null because of the ?. operator.
                _model.OnCreateChildPage(itm?.DataContext);
            }
        }

        /// <summary>
        /// This handler and the ones below only forward to the model method with the matching name.
        /// What each action does depends on the model and the active child page.
        /// </summary>
        private void BtnAccessDenied_Click(object sender, RoutedEventArgs e)
        {
            _model.OnAccessDenied();
        }
        
        private void BtnAccessGranted_Click(object sender, RoutedEventArgs e)
        {
            _model.OnAccessGranted();
        }

        private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
        {
            _model.OnClipboardCopy();
        }

        private void BtnFilter_Click(object sender, RoutedEventArgs e)
        {
            _model.OnFilter();
        }

        private void BtnGear_Click(object sender, RoutedEventArgs e)
        {
            _model.OnGear();
        }

        private void BtnListLabel_Click(object sender, RoutedEventArgs e)
        {
            _model.OnListLabel();
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            _model.OnPrint();
        }

        private void BtnPrintGear_Click(object sender, RoutedEventArgs e)
        {
            _model.OnPrintGear();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            _model.OnSave();
        }

        private void BtnSavePdf_Click(object sender, RoutedEventArgs e)
        {
            _model.OnSavePdf();
        }

        private void BtnImportExcel_Click(object sender, RoutedEventArgs e)
        {
            _model.OnImportExcel();
        }

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            _model.OnExportExcel();
        }

        private void BtnCalc_Click(object sender, RoutedEventArgs e)
        {
            _model.OnCalc();
        }

        private void BtnSort_Click(object sender, RoutedEventArgs e)
        {
            _model.OnSort();
        }

        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            _model.OnRefresh();
        }
        
        private void BtnNewDocument_Click(object sender, RoutedEventArgs e)
        {
            _model.OnNewDocument();
        }

        private void BtnDeleteDocument_Click(object sender, RoutedEventArgs e)
        {
            _model.OnDeleteDocument();
        }

        private void BtnDebug_Click(object sender, RoutedEventArgs e)
        {
            _model.OnDebug();
        }

        /// <summary>
        /// Überprüft die einzelnen Button welche aktiv sein 
        /// </summary>
        public override void CheckButtons()
        {
            // The override delegates to the model, which decides which toolbar buttons are
            // enabled.
            _model.CheckButtons();
        }

        /// <summary>
        /// Registered through SetOwner in the Loaded handler. It removes exactly the 19
        /// subscriptions made there, including the year picker's SelectionChanged.
        /// </summary>
        private void ReleaseToolbarHandlers()
        {
            ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
            ToolbarItems.BtnPrintGear.Click -= BtnPrintGear_Click;
            ToolbarItems.BtnSavePdf.Click -= BtnSavePdf_Click;
            ToolbarItems.BtnSave.Click -= BtnSave_Click;
            ToolbarItems.BtnClipboardCopy.Click -= BtnClipboardCopy_Click;
            ToolbarItems.BtnGear.Click -= BtnGear_Click;
            ToolbarItems.DateJahr.SelectionChanged -= DateJahr_SelectionChanged;
            ToolbarItems.BtnListLabel.Click -= BtnListLabel_Click;
            ToolbarItems.BtnFilter.Click -= BtnFilter_Click;
            ToolbarItems.BtnAccessGranted.Click -= BtnAccessGranted_Click;
            ToolbarItems.BtnAccessDenied.Click -= BtnAccessDenied_Click;
            ToolbarItems.BtnImportExcel.Click -= BtnImportExcel_Click;
            ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ToolbarItems.BtnCalc.Click -= BtnCalc_Click;
            ToolbarItems.BtnRefresh.Click -= BtnRefresh_Click;
            ToolbarItems.BtnDebug.Click -= BtnDebug_Click;
            ToolbarItems.BtnSort.Click -= BtnSort_Click;
            ToolbarItems.BtnDocumentAdd.Click -= BtnNewDocument_Click;
            ToolbarItems.BtnDocumentDelete.Click -= BtnDeleteDocument_Click;
        }

        public void OnPageExit()
        {
            // The model is told first, so it can react while the toolbar is still owned by this
            // page.
            _model.OnPageExit();
            ToolbarItems.SetOwner(null);
            // The access buttons are enabled again before being hidden, so the next page that
            // shows them starts from an enabled state.
            ToolbarItems.BtnAccessGranted.IsEnabled = true;
            ToolbarItems.BtnAccessDenied.IsEnabled = true;
            ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnAccessGranted.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnAccessDenied.Visibility = Visibility.Collapsed;
            ToolbarItems.DateJahr.Visibility = Visibility.Collapsed;
            ToolbarItems.LblJahr.Visibility = Visibility.Collapsed;

            // This also hides the Excel, calculate and refresh buttons, which only the child pages
            // make visible.
            ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnDebug.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnSort.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnDocumentAdd.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
        }
    }
}
