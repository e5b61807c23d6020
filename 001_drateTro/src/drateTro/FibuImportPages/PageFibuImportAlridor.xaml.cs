/*
 * Lets the user pick a Barkasse CSV file and converts it through a ModelFibuImportAlridor. The
 * page, its grid and its cash-box selector are bound to the model, and the shared toolbar is set
 * up when the page loads. An import takes three calls: OnImportBarkasse picks the file and sets
 * AktAction, OnBeginRefresh starts the conversion, and OnEndRefresh shows the model's result in an
 * alert. AktAction is the only state carried between these calls, and it is reset to None at the
 * end of every refresh.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;
using Telerik.Windows.Controls;

using drateTro.Global;
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Alridor;

namespace drateTro.FibuImportPages {
    /// <summary>
    /// Interaction logic for PageFibuImportAlridor.xaml
    /// </summary>
    public partial class PageFibuImportAlridor : System.Windows.Controls.Page, IPageFibuImport {

        /// <summary>
        /// Holds all data of the page; ParentModel is stored on this instance, not on the page.
        /// </summary>
        private ModelFibuImportAlridor _model = new ModelFibuImportAlridor();

        public PageFibuImportAlridor() {
            InitializeComponent();
            // Takes the culture from MyGlobal.CloneCultureInfo and then changes its short date
            // pattern, so the period editor shows a full month name followed by a four-digit year.
            EdtPeriode.Culture = MyGlobal.CloneCultureInfo;
            EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            // Bindings on this page resolve against the model, not the page itself.
            DataContext = _model;

            this.Loaded += PageFibuImportAlridor_Loaded;
        }

        /// <summary>
        /// WPF can raise Loaded more than once, and this handler reads ParentModel.Parent, so
        /// ParentModel must be assigned before the page is shown.
        /// </summary>
        private void PageFibuImportAlridor_Loaded(object sender, RoutedEventArgs e) {
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;
            CbKasse.ItemsSource = _model.TableKassen;

            // Of the buttons set here, only the cash-box and gear buttons become visible.
            MyToolbarItems myToolbar = ParentModel.Parent.ToolbarItems;
            myToolbar.LblJahr.Visibility = Visibility.Hidden;
            myToolbar.DateJahr.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenExcel.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenInvoice.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenCashier.Visibility = Visibility.Visible;
            myToolbar.BtnOpenPerson.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenPdf.Visibility = Visibility.Hidden;
            myToolbar.BtnDebug.Visibility = Visibility.Hidden;
            myToolbar.BtnGear.Visibility = Visibility.Visible;
            myToolbar.BtnSavePdf.Visibility = Visibility.Hidden;

            // Starts idle, so a refresh before any file choice runs no conversion.
            this.AktAction = ModelFibuImportMain.eAction.None;
        }

        #region IPageFibuImport Members

        /// <summary>
        /// Returns false without doing anything; this page serves only the Barkasse import, and its
        /// other unused handlers behave the same.
        /// </summary>
        public bool OnImportExcel() {            
            return false;
        }

        public bool OnImportBuchungssaetze() {            
            return false;
        }

        public bool OnImportPersonenkonten() {
            return false;
        }

        /// <summary>
        /// Lets the user pick one existing CSV file, starting in the Personal folder. AktAction and
        /// Dateiname are set only on confirmation; cancelling leaves both unchanged and returns
        /// false.
        /// </summary>
        public bool OnImportBarkasse() {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;

            dlg.DefaultExt = "csv";
            dlg.Filter = "Creditoren (*.csv)|*.csv";
            dlg.Title = "Bitte die GoBD-Datei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            bool result = (bool)dlg.ShowDialog();
            if (result == true) {
                this.AktAction = ModelFibuImportMain.eAction.ImportBarkasse;
                _model.Dateiname = dlg.FileName;
            }

            return result;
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
        /// <summary>
        /// First half of the import; does nothing unless OnImportBarkasse has set AktAction.
        /// </summary>
        public void OnBeginRefresh() {
            if (this.AktAction == ModelFibuImportMain.eAction.ImportBarkasse) {
                _model.BeginBarkasseKonvertieren();
            }
        }
        /// <summary>
        /// EndBarkasseKonvertieren supplies the alert text. Afterwards AktAction returns to None
        /// whether or not an import ran, and OnCheckButtons re-enables the controls.
        /// </summary>
        public void OnEndRefresh() {
            if (this.AktAction == ModelFibuImportMain.eAction.ImportBarkasse) {
                RadWindow.Alert(new DialogParameters() { Content = _model.EndBarkasseKonvertieren(), Owner = Application.Current.MainWindow });
            }

            this.AktAction = ModelFibuImportMain.eAction.None;
            this.OnCheckButtons();
        }
        public void OnPageExit() {

        }
        /// <summary>
        /// Only enables the cash-box button and the period editor; it disables nothing.
        /// </summary>
        public void OnCheckButtons() {
            MyToolbarItems myToolbar = ParentModel.Parent.ToolbarItems;
            myToolbar.BtnOpenCashier.IsEnabled = true;
            EdtPeriode.IsEnabled = true;
        }


        #endregion

        /// <summary>
        /// Delegates to the model, so the page and its model share one parent reference.
        /// </summary>
        public ModelFibuImportMain ParentModel {
            get {
                return _model.ParentModel;
            }
            set {
                _model.ParentModel = value;
            }
        }

        public ModelFibuImportMain.eAction AktAction {
            get;
            set;
        }
    }
}
