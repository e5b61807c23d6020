/*
 * Hosts the personnel-file workspace: a model for the selected employee, a document tree whose
 * selection opens and closes child pages through the model, and the shared toolbar, whose clicks
 * are all forwarded to the model. Both constructors follow the same order: build the model and
 * link it back to this page, register the employee check with the session, load the XAML, then
 * bind the model and tree. On Loaded, Init sets up the toolbar and reads the year, the employee
 * chooser may open once, and the data is refreshed. ReleaseToolbarHandlers removes the twelve
 * subscriptions Init adds, and OnPageExit returns the toolbar to a collapsed state.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Monatswerte;
using privoRo.Session;
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnPersonalaktePages
{
    [MyPage(MenuItem = "Menu-Personalakte", BezeichnungZugriffsrecht = "Hauptmenü#Personalakte")]
    public partial class PageLohnPersonalakteMain : MyPageBackgroundWorker, IMyPageMitarbeiter
    {
        /// <summary>
        /// Set only by the parameterless constructor and cleared on first Loaded, so the employee
        /// chooser opens at most once per page instance.
        /// </summary>
        private bool _mitarbeiterAuswahlBeimStart;
        public ModelPersonalakteMain _model;

        #region controller

        public PageLohnPersonalakteMain(SessionDataMandantMitarbeiter ausgewaehlterMitarbeiter)
        {
            // The model is created before InitializeComponent so it already exists when
            // DataContext and the tree source are set below.
            _model = new ModelPersonalakteMain(ausgewaehlterMitarbeiter);
            _model.MainPage = this;
            // Hands the same model to the MyPageBackgroundWorker base, so RefreshData calls made
            // by this page and its child pages act on it.
            _backgroundModel = _model;

            // aktuellen mitarbeiter in der session ablegen
            if (ausgewaehlterMitarbeiter != null)
            {
                // With a given employee the check also receives that employee's
                // MandantMitarbeiterLfdNr; otherwise only the access-right key is passed.
                MySession.PruefeAktuellenMitarbeiter("Hauptmenü#Personalakte", ausgewaehlterMitarbeiter.MandantMitarbeiterLfdNr);
            }
            else
            {
                MySession.PruefeAktuellenMitarbeiter("Hauptmenü#Personalakte");
            }

            TitleBezeichnungKey = "Menu-Personalakte";

            InitializeComponent();

            // auf jeden fall rechts die baumansicht erstellen
            DataContext = _model;
            // The tree gets its ItemsSource directly rather than through a binding on the
            // DataContext.
            TreeDokumente.ItemsSource = _model.TableTreeDokumente;
            Loaded += PageLohnPersonalakteMain_Loaded;
        }

        /// <summary>
        /// Used when no employee is known at startup; the model starts with null and the user is
        /// asked to pick an employee once the page is loaded.
        /// </summary>
        public PageLohnPersonalakteMain()
        {
            _model = new ModelPersonalakteMain(null);
            _model.MainPage = this;
            _backgroundModel = _model;

            // aktuellen mitarbeiter in der session ablegen
            MySession.PruefeAktuellenMitarbeiter("Hauptmenü#Personalakte");

            // scheinbar muss der eigetliche dialog asynchron aufgerufen werden
            _mitarbeiterAuswahlBeimStart = true;

            TitleBezeichnungKey = "Menu-Personalakte";

            InitializeComponent();

            // auf jeden fall rechts die baumansicht erstellen
            DataContext = _model;
            TreeDokumente.ItemsSource = _model.TableTreeDokumente;
            Loaded += PageLohnPersonalakteMain_Loaded;
        }

        #endregion

        #region event handler

        /// <summary>
        /// Runs after the visual tree exists, because Init touches the toolbar and the year picker.
        /// </summary>
        private void PageLohnPersonalakteMain_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Personalakte");

            // Any exception from Init is swallowed, so the steps after the failing line are
            // skipped, but the chooser and the refresh below still run.
            try
            {
                Init();
            }
            catch (Exception)
            {
                /* nothing to do */
            }

            if (_mitarbeiterAuswahlBeimStart)
            {
                _mitarbeiterAuswahlBeimStart = false;
                MyPageFactory._instance.ChooseMitarbeiter("GlobalHeader-MitarbeiterAuswaehlen");
            }
            // Runs whether or not the chooser was shown, so the tree and data reflect the current
            // year and employee.
            RefreshData(eAction.RefreshMitarbeiter);

        }

        /// <summary>
        /// Resets the toolbar, shows the year controls and the add-document button, subscribes the
        /// page's handlers, copies the two filter flags into their checkboxes, and finally takes
        /// the model year from the year picker.
        /// </summary>
        public void Init()
        {
            ToolbarItems?.Reset();
            ToolbarItems.LblJahr.Content     = MyGlobal.GetTranslation("GlobalLabel-Jahr");
            ToolbarItems.LblJahr.Visibility      = Visibility.Visible;
            ToolbarItems.DateJahr.Visibility    = Visibility.Visible;
            ToolbarItems.BtnDocumentAdd.Visibility =  Visibility.Visible;
            MyTooltipExtension.SetToolTip(ToolbarItems.BtnDocumentAdd, this,1);

            // ReleaseToolbarHandlers is registered as the owner callback before any handler is
            // added; OnPageExit later sets the owner to null.
            ToolbarItems.SetOwner(ReleaseToolbarHandlers);
            ToolbarItems.BtnPrint.Click         += BtnPrint_Click;
            ToolbarItems.BtnSavePdf.Click       += BtnSavePdf_Click;
            ToolbarItems.BtnClipboardCopy.Click += BtnClipboardCopy_Click;
            ToolbarItems.BtnGear.Click          += BtnGear_Click;
            ToolbarItems.BtnImportExcel.Click   += BtnImportExcel_Click;
            ToolbarItems.BtnExportExcel.Click   += BtnExportExcel_Click;
            ToolbarItems.BtnDocumentAdd.Click       += BtnNewDocument_Click;
            ToolbarItems.BtnDocumentDelete.Click    += BtnDeleteDocument_Click;
            ToolbarItems.BtnDebug.Click             += BtnDebug_Click;
            ToolbarItems.BtnCalc.Click              += BtnCalc_Click;
            ToolbarItems.DateJahr.SelectionChanged += DateJahr_SelectionChanged;
            ToolbarItems.BtnDetails.Click       += BtnDetails_Click;

            CbAlleVersionen.IsChecked              = _model.IsAlleVkzAnzeigen;
            CbAlleJahre.IsChecked                  = _model.IsAlleJahreAnzeigen;

            // Reads SelectedDate.Value, which throws when no date is selected; that exception ends
            // up in the catch in the Loaded handler.
            _model.Jahr = ToolbarItems!.DateJahr.SelectedDate.Value.Year;
        }

        private void BtnDetails_Click(object sender, RoutedEventArgs e)
        {
            _model.OnClickDetails();
        }

        /// <summary>
        /// Each added date that has a value sets the year, so the last one wins; a picked date in
        /// year Y sets Jahr to Y. The refresh runs even when no added item has a value.
        /// </summary>
        private void DateJahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (DateTime? item in e.AddedItems)
            {
                if (item.HasValue)
                    _model.Jahr = item.Value.Year;
            }
            RefreshData(eAction.RefreshMitarbeiter);
        }

        /// <summary>
        /// Removed items are handled before added ones, so the current child page is exited before
        /// the next one is created from the selected tree node's DataContext. Items that are not
        /// RadTreeViewItem are ignored.
        /// </summary>
        void OnTreeDokumenteSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.RemovedItems)
            {
                if (item is Telerik.Windows.Controls.RadTreeViewItem)
                {
                    _model.OnExitChildPage();
                }
            }
            foreach (var item in e.AddedItems)
            {
                var baumItem = item as Telerik.Windows.Controls.RadTreeViewItem;
                if (baumItem != null)
                {
                    if (baumItem != null)
                    {
                        var data = baumItem.DataContext;
                        _model.OnCreateChildPage(data);
                    }
                }
            }
        }

        /// <summary>
        /// If the event source is not a CheckBox or its state is indeterminate, the flag becomes
        /// false.
        /// </summary>
        private void OnAlleVersionen(object sender, RoutedEventArgs e)
        {
            CheckBox control = e.Source as CheckBox;
            _model.IsAlleVkzAnzeigen = control?.IsChecked ?? false;
            RefreshData(eAction.RefreshMitarbeiter);
        }

        /// <summary>
        /// Same pattern as OnAlleVersionen, but for the show-all-years flag.
        /// </summary>
        private void OnAlleJahre(object sender, RoutedEventArgs e)
        {
            CheckBox control = e.Source as CheckBox;
            _model.IsAlleJahreAnzeigen = control?.IsChecked ?? false;
            RefreshData(eAction.RefreshMitarbeiter);
        }
        private void BtnGear_Click(object sender, RoutedEventArgs e)
        {
            _model.OnGear();
        }

        private void BtnSavePdf_Click(object sender, RoutedEventArgs e)
        {
            _model.OnSavePdf();
        }

        private void BtnPrint_Click(object sender, RoutedEventArgs e)
        {
            _model.OnPrint();
        }

        private void BtnClipboardCopy_Click(object sender, RoutedEventArgs e)
        {
            _model.OnClipboardCopy();
        }

        private void BtnImportExcel_Click(object sender, RoutedEventArgs e)
        {
            _model.OnImportExcel();
        }

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            _model.OnExportExcel();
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

        private void BtnCalc_Click(object sender, RoutedEventArgs e)
        {
            _model.OnCalc();
        }

        /// <summary>
        /// Copies the employee held by the session into the model before refreshing, so the refresh
        /// loads data for the newly chosen person.
        /// </summary>
        public void OnMitarbeiterChanged()
        {
            _model.AktMitarbeiter = MySession.AktMitarbeiter;
            RefreshData(eAction.RefreshMitarbeiter);
        }

        public override void CheckButtons()
        {
            _model.CheckButtons();
        }

        #endregion

        /// <summary>
        /// Must remove exactly the handlers Init adds; a handler missing here would still fire
        /// after the page is left.
        /// </summary>
        private void ReleaseToolbarHandlers()
        {
            ToolbarItems.BtnPrint.Click         -= BtnPrint_Click;
            ToolbarItems.BtnSavePdf.Click       -= BtnSavePdf_Click;
            ToolbarItems.BtnClipboardCopy.Click -= BtnClipboardCopy_Click;
            ToolbarItems.BtnGear.Click          -= BtnGear_Click;
            ToolbarItems.BtnImportExcel.Click   -= BtnImportExcel_Click;
            ToolbarItems.BtnExportExcel.Click   -= BtnExportExcel_Click;
            ToolbarItems.BtnDocumentAdd.Click       -= BtnNewDocument_Click;
            ToolbarItems.BtnDocumentDelete.Click    -= BtnDeleteDocument_Click;
            ToolbarItems.BtnDebug.Click             -= BtnDebug_Click;
            ToolbarItems.BtnCalc.Click              -= BtnCalc_Click;
            ToolbarItems.BtnDetails.Click       -= BtnDetails_Click;
            ToolbarItems.DateJahr.SelectionChanged -= DateJahr_SelectionChanged;
        }

        /// <summary>
        /// The model exits first, then the toolbar owner is released, import and export are
        /// re-enabled, and every button this page or its child pages may show is collapsed,
        /// including the two new-user buttons, which are not set here.
        /// </summary>
        public override void OnPageExit()
        {
            _model.OnPageExit();

            ToolbarItems.SetOwner(null);
            ToolbarItems.BtnImportExcel.IsEnabled = true;
            ToolbarItems.BtnExportExcel.IsEnabled = true;
            ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.DateJahr.Visibility = Visibility.Collapsed;
            ToolbarItems.LblJahr.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnDocumentAdd.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnDebug.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnNewUser.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnNewUserPersonalakte.Visibility = Visibility.Collapsed; 
            ToolbarItems.BtnDetails.Visibility = Visibility.Collapsed; 
        }

    }
}
