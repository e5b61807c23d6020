/*
 * Page for the Jallevia import. It lets the user pick a booking batch CSV or a person-account
 * file, remembers which import was requested in AktAction, and runs the conversion in two halves
 * when the parent model refreshes. The dialog methods only record the file name and the action.
 * OnBeginRefresh then starts the matching conversion on the model, and OnEndRefresh shows its
 * result text and resets AktAction to None. ParentModel forwards to the model's ParentModel and
 * has to be set before the page loads, because Loaded and OnCheckButtons reach the toolbar through
 * it.
 */
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Jallevia;
using drateTro.FibuPages;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Fibu;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.FibuImportPages {
    /// <summary>
    /// Interaktionslogik für PageFibuImportJallevia.xaml.
    /// </summary>
    public partial class PageFibuImportJallevia : Page, IPageFibuImport {
        private ModelFibuJallevia _model;

        /// <summary>
        /// _model is created before InitializeComponent and becomes the DataContext right after.
        /// GridBuchungen shows the model's TableBuchungssaetze directly.
        /// </summary>
        public PageFibuImportJallevia() {
            _model = new ModelFibuJallevia();
            InitializeComponent();

            //..Model auf den Datacontext setzen

            DataContext = _model;

            //..Grids initialisieren

            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;

            Loaded += PageFibuImportJallevia_Loaded;
        }

        private void PageFibuImportJallevia_Loaded(object sender, RoutedEventArgs e) {
            MyTracking.TrackFeature("Fibu.Import.Buchhaltung.Jallevia");

            //..Toolbar anpassen

            MyToolbarItems t = ParentModel.Parent.ToolbarItems;
            // Only the invoice, person and gear toolbar buttons are shown for this page.
            // RefreshPage then clears any pending action and reinitialises the model.
            t.LblJahr.Visibility = Visibility.Collapsed;
            t.DateJahr.Visibility = Visibility.Collapsed;
            t.BtnOpenExcel.Visibility = Visibility.Collapsed;
            t.BtnOpenInvoice.Visibility = Visibility.Visible;
            t.BtnOpenCashier.Visibility = Visibility.Collapsed;
            t.BtnOpenPerson.Visibility = Visibility.Visible;
            t.BtnDebug.Visibility = Visibility.Collapsed;
            t.BtnGear.Visibility = Visibility.Visible;
            t.BtnSave.Visibility = Visibility.Collapsed;
            t.BtnSavePdf.Visibility = Visibility.Collapsed;

            RefreshPage();
        }

        //..Die Methoden der Schnittstelle:
        //..--------------------------------

        public void RefreshPage() {
            AktAction = ModelFibuImportMain.eAction.None;
            _model.Init();
        }

        public bool OnImportExcel() {
            return false;
        }

        public bool OnImportBuchungssaetze() {
            var ok = true;

            //..OpenFileDialog

            var dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "csv";
            dlg.Filter = "Buchungsstapel (*.csv)|*.csv";
            dlg.Title = "Bitte den Buchungsstapel auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // ShowDialog returns a nullable bool, so a cancelled or closed dialog yields false and
            // leaves AktAction and Dateiname unchanged.
            ok = dlg.ShowDialog() == true;
            if (ok) {
                AktAction = ModelFibuImportMain.eAction.ImportBuchungssaetze;
                _model.Dateiname = dlg.FileName;
            }

            return ok;
        }

        public bool OnImportPersonenkonten() {
            var ok = true;

            //..OpenFileDialog

            var dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "csv";
            dlg.Filter = "Personenkontendatei (*.xlsx)|*.xlsx";
            dlg.Title = "Bitte die Personenkontendatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            ok = dlg.ShowDialog() == true;
            if (ok) {
                AktAction = ModelFibuImportMain.eAction.ImportPersonenkonten;
                // The previous person-account rows are cleared here, when the file is chosen, not
                // when the conversion starts.
                _model.TablePersonenkonten.Clear();
                _model.Dateiname = dlg.FileName;
            }

            return ok;
        }

        public bool OnImportBarkasse() {
            return false;
        }

        public bool OnImportPdf() {
            return false;
        }

        public bool OnDebug() {
            return false;
        }

        public bool OnSave() {
            return false;
        }

        public bool OnSavePdf() {
            return false;
        }

        private void OnKontenueberleitungClick(object sender, RoutedEventArgs e) {

            //..Datev-Kontenüberleitung

            var dlg = new DlgKontenueberleitungAuswaehlen(
                _model.FibuKontenueberleitung.Table,
                _model.AktKontenueberleitung
            );
            dlg.ShowDialog();
            // Auswahl stays null when the dialog is closed without a choice. Otherwise the choice
            // is copied into the existing AktKontenueberleitung instance and UpdateEinstellungen
            // is called.
            if (dlg.Auswahl != null) {
                _model.AktKontenueberleitung.CopyFrom(dlg.Auswahl);
                _model.UpdateEinstellungen();
            }
        }

        public void OnBeginRefresh() {
            // Each branch checks the AktAction set by the matching dialog method, and with None
            // nothing starts.
            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze) {
                _model.BeginBuchungssaetzeKonvertieren();
            }
            if (AktAction == ModelFibuImportMain.eAction.ImportPersonenkonten) {
                _model.BeginPersonenkontenKonvertieren();
            }
        }

        public void OnEndRefresh() {
            // The alert shows whatever text the End method returns, owned by the application's
            // main window. After either branch, AktAction goes back to None so a later refresh
            // does not repeat the import.
            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze) {
                RadWindow.Alert(new Telerik.Windows.Controls.DialogParameters {
                    Content = _model.EndBuchungssaetzeKonvertieren(),
                    Owner = Application.Current.MainWindow
                });
            }
            if (AktAction == ModelFibuImportMain.eAction.ImportPersonenkonten) {
                RadWindow.Alert(new Telerik.Windows.Controls.DialogParameters {
                    Content = _model.EndPersonenkontenKonvertieren(),
                    Owner = Application.Current.MainWindow
                });
            }

            AktAction = ModelFibuImportMain.eAction.None;
            OnCheckButtons();
        }

        public void OnPageExit() {
        }

        public void OnCheckButtons() {

            //..Toolbar anpassen

            MyToolbarItems t = ParentModel.Parent.ToolbarItems;
            // Both import buttons are enabled unconditionally, because this page has no selection
            // state that would disable them.
            t.BtnOpenInvoice.IsEnabled = true;
            t.BtnOpenPerson.IsEnabled = true;
        }

        public ModelFibuImportMain ParentModel {
            get { return _model.ParentModel; }
            set { _model.ParentModel = value; }
        }

        /// <summary>
        /// This is set by the dialog methods and read by OnBeginRefresh and OnEndRefresh.
        /// RefreshPage and OnEndRefresh reset it to None.
        /// </summary>
        public ModelFibuImportMain.eAction AktAction {
            get; set;
        }
    }
}
