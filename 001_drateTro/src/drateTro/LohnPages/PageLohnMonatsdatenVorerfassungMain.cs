using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.Global;
using privoRo.Global;
using MyGlobal = privoRo.Global.MyGlobal;
using Telerik.Windows.Controls;

namespace drateTro.LohnPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnMonatsdatenVorerfassungMain.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-LohnMonatsdaten", ZugriffsrechtModul = MyGlobal.eModul.LohnMonatsdaten)]
    public partial class PageLohnMonatsdatenVorerfassungMain : MyBackgroundWorkerPage, IMyPage
    {
        #region Variablen

        /// <summary>
        /// Set once in the constructor. All toolbar clicks and tab changes are handed to this view
        /// model, so the page itself keeps no payroll state.
        /// </summary>
        private readonly ModelLohnMonatsdatenVorerfassungMain _model;

        #endregion

        /// <summary>
        /// Konstruktor für PageLohnMonatsdatenVorerfassungMain
        /// </summary>
        /// <seealso cref="T:System.Windows.Controls.Page" />
        /// <since>21-11-2023</since>
        public PageLohnMonatsdatenVorerfassungMain()
        {
            // The model must exist before InitializeComponent, because loading the XAML wires
            // TabMain_SelectionChanged, which uses _model as soon as a tab is selected.
            _model = new ModelLohnMonatsdatenVorerfassungMain();
            // The menu key matches the MenuItem in the MyPage attribute, so the title and the menu
            // entry resolve from the same key.
            TitleBezeichnungKey = "Menu-LohnMonatsdaten";
            InitializeComponent();
            // The data context is set after InitializeComponent, so the bindings in the XAML
            // resolve against this model and not against an inherited context.
            DataContext = _model;
            // The model gets a back reference to the page so it can reach the page's toolbar and
            // tabs. Assign it before anything calls into the model that might need the page.
            _model.Parent = this;
            // This hands the same model to the MyBackgroundWorkerPage base, so background
            // refreshes started through RefreshData run on this view model.
            _backgroundModel = _model;
            // Toolbar setup is left to Loaded because ToolbarItems is shared with other pages.
            // Each page re-establishes its own buttons when it becomes visible.
            Loaded += PageLohnMonatsdatenVorerfassungMain_Loaded;
        }

        /// <summary>
        /// Loaded-Event
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void PageLohnMonatsdatenVorerfassungMain_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Records use of this feature once each time the page loads.
            MyTracking.TrackFeature("Lohn.Monatsdaten");
            // Reset runs first so no visibility or state left by the previously shown page
            // survives. Every line below assumes a reset toolbar.
            ToolbarItems.Reset();
            // All general buttons are hidden at first. A child tab page makes the ones it supports
            // visible again in its own Loaded handler.
            ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnSave.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnOpenClock.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnProcess.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnCook.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnClock.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnTravel.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnTableEdit.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnListLabel.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnRefresh.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnFilter.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnImportExcel.Visibility = System.Windows.Visibility.Hidden;
            // Lock, unlock and the twelve-month calendar belong to the main page itself and stay
            // visible whichever tab is active.
            ToolbarItems.BtnLock.Visibility = System.Windows.Visibility.Visible;
            ToolbarItems.BtnUnlock.Visibility = System.Windows.Visibility.Visible;
            ToolbarItems.BtnCalendar12.Visibility = System.Windows.Visibility.Visible;
            // Handlers are attached on every Loaded. OnPageExit detaches the same set, so any
            // button added here must also be removed there, or the handler is attached again on
            // the next visit.
            ToolbarItems.BtnPrint.Click += BtnPrint_Click;
            ToolbarItems.BtnSave.Click += BtnSave_Click;
            ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
            ToolbarItems.BtnOpenClock.Click += BtnOpenClock_Click;
            ToolbarItems.BtnClock.Click += BtnClock_Click;
            ToolbarItems.BtnCook.Click += BtnCook_Click;
            ToolbarItems.BtnProcess.Click += BtnProcess_Click;
            ToolbarItems.BtnTravel.Click += BtnTravel_Click;
            ToolbarItems.BtnRefresh.Click += BtnRefresh_Click;
            ToolbarItems.BtnTableEdit.Click += BtnTableEdit_Click;
            ToolbarItems.BtnListLabel.Click += BtnListLabel_Click;
            ToolbarItems.BtnRefresh.Click += BtnRefresh_Click;
            ToolbarItems.BtnFilter.Click += BtnFilter_Click;
            ToolbarItems.BtnImportExcel.Click += BtnImportExcel_Click;
            ToolbarItems.BtnLock.Click += BtnLock_Click;
            ToolbarItems.BtnUnlock.Click += BtnUnlock_Click;
            ToolbarItems.BtnCalendar12.Click += BtnCalendar12_Click;
            // Release, reset release and payroll data export are wired here but not made visible.
            // Their visibility is left to other code.
            ToolbarItems.BtnListFinished.Click += BtnListFinished_Click;
            ToolbarItems.BtnListNotFinished.Click += BtnListNotFinished_Click;
            ToolbarItems.BtnDatevLohn.Click += BtnDatevLohn_Click;
            // Tooltips are resolved against this page, so the text belongs to this page and not to
            // the page that used the shared toolbar before.
            MyTooltipExtension.SetToolTip(ToolbarItems.BtnLock, this);
            MyTooltipExtension.SetToolTip(ToolbarItems.BtnUnlock, this);
            MyTooltipExtension.SetToolTip(ToolbarItems.BtnCalendar12, this);
            MyTooltipExtension.SetToolTip(ToolbarItems.BtnListNotFinished, this);
            MyTooltipExtension.SetToolTip(ToolbarItems.BtnListFinished, this);
            MyTooltipExtension.SetToolTip(ToolbarItems.BtnDatevLohn, this);
            // The first data load runs only after the toolbar is wired. RefreshMandant is the
            // action passed for the initial load.
            RefreshData(eAction.RefreshMandant);
        }

        #region Event-Handler

        /// <summary>
        /// Click-Event, um in den DATEV-Lohn-Datentransfer zu gelangen
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>11.02.2025</since>
        private void BtnDatevLohn_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Every handler below only forwards to the view model. The decision whether the action
            // applies to the active tab is made there.
            _model.OnDatevLohnClick();
        }

        /// <summary>
        /// Click-Event für den Import aus Excel
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnImportExcel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnImportExcelClick();
        }

        /// <summary>
        /// Click-Event für den Refresh
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnRefresh_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnRefreshClick();
        }

        /// <summary>
        /// Click-Event für den Druck dieser Seite
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnPrint_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnPrintClick();
        }

        /// <summary>
        /// Click-Event für den Druck mit ListLabel
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnListLabel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnListLabelClick();
        }

        /// <summary>
        /// click-Event für den Speichern Button
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnSave_Click(object sender, System.Windows.RoutedEventArgs e)
        {
           _model.OnSaveClick();
        }

        /// <summary>
        /// Click-Event für den Export nach Excel
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnExportExcel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnExportExcelClick();
        }

        /// <summary>
        /// Click-Event für den Öffnen des Zeiterfassungsprogramms
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnOpenClock_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnOpenZeiterfassungClick();
        }

        /// <summary>
        /// Click-Event für den Zeiten übergeben
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnClock_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnClockClick();
        }

        /// <summary>
        /// Click-Event für den Stunden abholen
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnCook_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnCookClick();
        }

        /// <summary>
        /// Click-Event für den Verarbeiten-Button
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnProcess_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnProcessClick();
        }

        /// <summary>
        /// Click-Event für die Reisekosten
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnTravel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnTravelClick();
        }

        /// <summary>
        /// Click-Event für den Edit Table
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnTableEdit_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnTableEditClick();
        }

        
        /// <summary>
        /// Click-Event für die Refresh-Taste im Menü
        /// </summary>
        /// <param name="sender">Sender-Objekt</param>
        /// <param name="e">Information über das Ereignis</param>
        /// <since>21-11-2023</since>
        private void BtnRefresh_Click(object sender, System.Windows.RoutedEvent e)
        {
            _model.OnRefreshClick();
        }

        /// <summary>
        /// Click-Event für BtnFilter.Click
        /// </summary>
        /// <param name="sender">Wer hat uns aufgerufen?</param>
        /// <param name="e">Welche Parameter wurden übergeben?</param>
        /// <since>21-11-2023</since>
        private void BtnFilter_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnFilterClick();
        }
        /// <summary>
        /// Click-Event für den Kalender12-Button
        /// </summary>
        /// <param name="sender">Wer hat das Event ausgelöst</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        /// <since>09.01.2025</since>
        private void BtnCalendar12_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnCalendar12Click();
        }

        /// <summary>
        /// Click-Event zum Zurücksetzen der Freigabe
        /// </summary>
        /// <param name="sender">Wer hat das Event ausgelöst</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        /// <since>09.01.2025</since>
        private void BtnListNotFinished_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The button named "not finished" resets the release. The names of the button and the
            // model method differ, so match them by this pairing.
            _model.OnFreigabeZurecksetzenClick();
        }

        /// <summary>
        /// Click-Event zum Freigeben
        /// </summary>
        /// <param name="sender">Wer hat das Event ausgelöst</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        /// <since>08.01.2025</since>
        private void BtnListFinished_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // The button named "finished" triggers the release.
            _model.OnFreigebenClick();
        }
        /// <summary>
        /// EventHandler für den Entsperren Button
        /// </summary>
        /// <param name="sender">Wer hat das Event ausgelöst</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        /// <since>30.12.2024</since>
        private void BtnUnlock_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnUnlock();
        }

        /// <summary>
        /// Event Handler für den Sperren Button
        /// </summary>
        /// <param name="sender">Wer hat das Event ausgelöst</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        /// <since>30.12.2024</since>
        private void BtnLock_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.OnLock();
        }
        
        /// <summary>
        /// Event Handler für den Wechsel des Tabs
        /// </summary>
        /// <param name="sender">Wer hat das Event ausgelöst</param>
        /// <param name="e">Welche Parameter wurden übergeben</param>
        /// <since>30.12.2024</since>
        private void TabMain_SelectionChanged(object sender, RadSelectionChangedEventArgs e)
        {
            // Tabs that are left lose their content, so the old child page and its bindings are
            // dropped and not kept alive in the background.
            foreach (object item in e.RemovedItems)
            {
                // Items that are not RadTabItem instances are skipped.
                if (item is RadTabItem rti)
                {
                    rti.Content = null;
                }
            }

            // The newly selected tab gets its content from the model. The tab's Tag identifies
            // which child page to build.
            foreach (var item in e.AddedItems)
            {
                if (item is RadTabItem rti)
                {
                    // The tab item itself is passed so the model can assign the new page as its
                    // content.
                    _model.OnSelectPage(rti.Tag, rti);
                }
            }
        }

        #endregion

        #region von MyPage geerbt
        /// <since>21-11-2023</since>
        public void OnPageExit()
        {
            // This mirrors the subscriptions made in Loaded. Without it, the shared toolbar
            // buttons would keep calling this page's model after navigation away from the page.
            ToolbarItems.BtnPrint.Click -= BtnPrint_Click;
            ToolbarItems.BtnSave.Click -= BtnSave_Click;
            ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ToolbarItems.BtnOpenClock.Click -= BtnOpenClock_Click;
            ToolbarItems.BtnClock.Click -= BtnClock_Click;
            ToolbarItems.BtnCook.Click -= BtnCook_Click;
            ToolbarItems.BtnProcess.Click -= BtnProcess_Click;
            ToolbarItems.BtnTravel.Click -= BtnTravel_Click;
            ToolbarItems.BtnRefresh.Click -= BtnRefresh_Click;
            ToolbarItems.BtnTableEdit.Click -= BtnTableEdit_Click;
            ToolbarItems.BtnListLabel.Click -= BtnListLabel_Click;
            ToolbarItems.BtnRefresh.Click -= BtnRefresh_Click;
            ToolbarItems.BtnFilter.Click -= BtnFilter_Click;
            ToolbarItems.BtnImportExcel.Click -= BtnImportExcel_Click;
            ToolbarItems.BtnLock.Click -= BtnLock_Click;
            ToolbarItems.BtnUnlock.Click -= BtnUnlock_Click;
            ToolbarItems.BtnCalendar12.Click -= BtnCalendar12_Click;
            ToolbarItems.BtnListFinished.Click -= BtnListFinished_Click;
            ToolbarItems.BtnListNotFinished.Click -= BtnListNotFinished_Click;
            ToolbarItems.BtnDatevLohn.Click -= BtnDatevLohn_Click;
            // Everything this page could have shown is hidden, including the buttons only child
            // pages make visible, so the next page starts from a hidden state.
            ToolbarItems.BtnLock.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnUnlock.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnSave.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnOpenClock.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnClock.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnCook.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnProcess.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnTravel.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnTableEdit.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnListLabel.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnRefresh.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnFilter.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnListFinished.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnListNotFinished.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnDatevLohn.Visibility = System.Windows.Visibility.Hidden;
            ToolbarItems.BtnCalendar12.Visibility = System.Windows.Visibility.Hidden;
            // The model is notified last, after the toolbar no longer routes clicks to it.
            _model.OnPageExit();
        }

        #endregion
        
        /// <summary>
        /// The resource key for the page title, assigned in the constructor.
        /// </summary>
        public string TitleBezeichnungKey { get; set; }

        /// <summary>
        /// The displayed title, kept separately from the key.
        /// </summary>
        public string PageTitle { get; set; }
    }
}
