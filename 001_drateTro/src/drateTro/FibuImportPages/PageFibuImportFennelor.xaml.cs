/*
 * Hands an .xlsx workbook to a ModelFibuFennelorBau and shows the model's posting records in a
 * grid. On load, the page binds the grid, calls Session.MySession.VerifyDatevLoaded, and shows the
 * Excel and debug toolbar buttons. OnImportExcel and OnDebug both let the user choose a file and
 * store its name on the model; OnDebug also runs the model's Debug at once. The import itself runs
 * in OnEndRefresh, and only when AktAction equals ImportExcel; OnBeginRefresh does no work.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;
using Telerik.Windows.Controls;

using drateTro.Datev;
using drateTro.Global;
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Fennelor;

namespace drateTro.FibuImportPages {
    /// <summary>
    /// Interaction logic for PageFibuImportFennelor.xaml
    /// </summary>
    public partial class PageFibuImportFennelor : System.Windows.Controls.Page, IPageFibuImport {
        /// <summary>
        /// The grid is bound in Loaded, not in the constructor.
        /// </summary>
        public PageFibuImportFennelor() {
            InitializeComponent();

            this.Loaded += PageFibuImportFennelor_Loaded;
        }

        private void PageFibuImportFennelor_Loaded(object sender, RoutedEventArgs e) {
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;

            // Runs on every load, before the toolbar is configured.
            Session.MySession.VerifyDatevLoaded();

            // Of the buttons set here, only the Excel and debug buttons become visible;
            // ParentModel must already be assigned.
            MyToolbarItems myToolbar = ParentModel.Parent.ToolbarItems;
            myToolbar.LblJahr.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenExcel.Visibility = Visibility.Visible;
            myToolbar.BtnOpenInvoice.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenCashier.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenPerson.Visibility = Visibility.Hidden;
            myToolbar.DateJahr.Visibility = Visibility.Hidden;
            myToolbar.BtnDebug.Visibility = Visibility.Visible;
            myToolbar.BtnGear.Visibility = Visibility.Hidden;
            myToolbar.BtnSave.Visibility = Visibility.Hidden;
            myToolbar.BtnSavePdf.Visibility = Visibility.Hidden;

            // With AktAction at None, OnEndRefresh imports nothing.
            this.AktAction = ModelFibuImportMain.eAction.None;
        }

        #region IPageFibuImport Members

        /// <summary>
        /// Stores only the chosen file name and leaves AktAction as it is, so whether OnEndRefresh
        /// imports depends on AktAction's current value. Cancelling returns false and leaves
        /// Dateiname unchanged.
        /// </summary>
        public bool OnImportExcel() {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;

            dlg.DefaultExt = "xls";
            dlg.Filter = "Excel Stundenerfassungsdatei (*.xlsx)|*.xlsx";
            dlg.Title = "Bitte die Stundenerfassungsdatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            bool result = (bool)dlg.ShowDialog();
            if (result == true) {
                _model.Dateiname = dlg.FileName;
            }
            return result;
        }

        /// <summary>
        /// Returns false without doing anything, like the other handlers this page does not use.
        /// </summary>
        public bool OnImportBuchungssaetze() {
            return false;
             
        }
        public bool OnImportPersonenkonten() {
            return false;
        }

        public bool OnImportBarkasse() {            
            return false;
        }

        public bool OnImportPdf() {
            return false;
        }

        /// <summary>
        /// Offers the same file choice as OnImportExcel, but calls the model's Debug within this
        /// call instead of waiting for a refresh. Cancelling skips both the assignment and Debug.
        /// </summary>
        public bool OnDebug() {
            OpenFileDialog dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;

            dlg.DefaultExt = "xlsx";
            dlg.Filter = "Excel Stundenerfassungsdatei (*.xlsx)|*.xlsx";
            dlg.Title = "Bitte die Stundenerfassungsdatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            bool result = (bool)dlg.ShowDialog();
            if (result == true) {
                _model.Dateiname = dlg.FileName;
                _model.Debug();
            }
            return result;
        }

        public bool OnSave() {
            return false;
        }

        public bool OnSavePdf() {  
            return false;
        }

        /// <summary>
        /// Empty; for this page the import happens entirely in OnEndRefresh.
        /// </summary>
        public void OnBeginRefresh() {
            
        }
        /// <summary>
        /// ImportBuchungssaetze does the import and returns the alert text. AktAction then goes
        /// back to None, and OnCheckButtons re-enables the buttons.
        /// </summary>
        public void OnEndRefresh() {
            if (this.AktAction == ModelFibuImportMain.eAction.ImportExcel) {
                RadWindow.Alert(new DialogParameters() { Content = _model.ImportBuchungssaetze(), Owner = Application.Current.MainWindow });
            }
            this.AktAction = ModelFibuImportMain.eAction.None;
            this.OnCheckButtons();
        }
        public void OnPageExit() {

        }

        /// <summary>
        /// Only enables the Excel and debug buttons.
        /// </summary>
        public void OnCheckButtons() {
            MyToolbarItems myToolbar = ParentModel.Parent.ToolbarItems;
            myToolbar.BtnOpenExcel.IsEnabled = true;
            myToolbar.BtnDebug.IsEnabled = true;
        }

        #endregion

        /// <summary>
        /// Created once per page; every handler and ParentModel go through this instance.
        /// </summary>
        private ModelFibuFennelorBau _model = new ModelFibuFennelorBau(true);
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
