/*
 * Converts a chosen .xlsx workbook into posting records through a ModelImportTormevanMain and lets
 * the user choose the Kontenueberleitung entry the model uses. The constructor binds the page and
 * the grid to the model. Each Loaded event sets up the toolbar and calls RefreshPage, which resets
 * AktAction and calls the model's Init. Choosing a file clears the grid's table, stores the file
 * name and sets AktAction to ImportBuchungssaetze. OnBeginRefresh then starts the conversion, and
 * OnEndRefresh shows its result and resets AktAction.
 */
using System;
using System.Windows;
using System.Windows.Controls;

using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

using drateTro.Session;
using drateTro.Global;
using drateTro.FibuPages;
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Tormevan;

namespace drateTro.FibuImportPages {
    /// <summary>
    /// Interaction logic for PageFibuImportTormevan.xaml
    /// </summary>
    public partial class PageFibuImportTormevan : System.Windows.Controls.Page, IPageFibuImport {

        public PageFibuImportTormevan() {
            InitializeComponent();
            // Takes the culture from MyGlobal.CloneCultureInfo and sets its short date pattern, so
            // the period editor shows a full month name and a four-digit year.
            EdtPeriode.Culture = MyGlobal.CloneCultureInfo;
            EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            DataContext = _model;
            // Bound once here; OnImportExcel clears this same table rather than replacing it, so
            // the binding stays valid.
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;

            Loaded += PageFibuImportTormevan_Loaded;
        }

        /// <summary>
        /// WPF raises Loaded again whenever the page re-enters the visual tree, so RefreshPage and
        /// the model's Init run on each such load. ParentModel must be set before then.
        /// </summary>
        private void PageFibuImportTormevan_Loaded(object sender, RoutedEventArgs e) {
            MyToolbarItems myToolbar = ParentModel.Parent.ToolbarItems;
            myToolbar.LblJahr.Visibility = Visibility.Hidden;
            myToolbar.DateJahr.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenExcel.Visibility = Visibility.Visible;
            myToolbar.BtnOpenInvoice.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenCashier.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenPerson.Visibility = Visibility.Hidden;
            myToolbar.BtnOpenPdf.Visibility = Visibility.Hidden;
            myToolbar.BtnDebug.Visibility = Visibility.Hidden;
            myToolbar.BtnGear.Visibility = Visibility.Visible;
            myToolbar.BtnSave.Visibility = Visibility.Hidden;
            myToolbar.BtnSavePdf.Visibility = Visibility.Hidden;

            this.RefreshPage();

        }

        /// <summary>
        /// Drops any pending action before reinitialising, so a later refresh starts no conversion
        /// until a new file is chosen.
        /// </summary>
        public void RefreshPage() {
            this.AktAction = ModelFibuImportMain.eAction.None;
            _model.Init();
        }

        /// <summary>
        /// The dialog receives the mapping table and the current entry. A null Auswahl leaves the
        /// current entry and the settings unchanged.
        /// </summary>
        private void OnKontenueberleitungClick(object sender, RoutedEventArgs e) {
            DlgKontenueberleitungAuswaehlen dlg = new DlgKontenueberleitungAuswaehlen(_model.FibuKontenueberleitung.Table, _model.AktKontenueberleitung);
            dlg.ShowDialog();
            if (dlg.Auswahl != null) {
                // Updates the existing AktKontenueberleitung through CopyFrom rather than swapping
                // the reference, then calls UpdateEinstellungen.
                _model.AktKontenueberleitung.CopyFrom(dlg.Auswahl);
                _model.UpdateEinstellungen();
            }
        }

        #region IPageFibuImport Members

        /// <summary>
        /// Uses RadOpenFileDialog and reads DialogResult after ShowDialog. Only an explicit true
        /// counts as confirmation, so a null result is handled like a cancel.
        /// </summary>
        public bool OnImportExcel() {
            RadOpenFileDialog dlg = new RadOpenFileDialog();
            dlg.Multiselect = false;
            dlg.DefaultExt = "xlsx";
            dlg.Filter = "Summen- und Saldenliste (*.xlsx)|*.xlsx";
            dlg.Header = "Bitte die Summen- und Saldenliste auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            dlg.ShowDialog();
            if (dlg.DialogResult == true) {
                this.AktAction = ModelFibuImportMain.eAction.ImportBuchungssaetze;
                // Clears the old rows first, so the grid does not keep a previous file's results
                // while the new one is converted.
                _model.TableBuchungssaetze.Clear();
                _model.Dateiname = dlg.FileName;
            }
            return dlg.DialogResult == true;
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
        /// Starts the conversion only when a file has been chosen since the last reset.
        /// </summary>
        public void OnBeginRefresh() {
            if (this.AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze) {
                _model.BeginBuchungenKonvertieren();
            }
            
        }
        /// <summary>
        /// EndBuchungenKonvertieren returns the alert text. AktAction is reset in every case, and
        /// OnCheckButtons re-enables the Excel button.
        /// </summary>
        public void OnEndRefresh() {
            if (this.AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze) {
                RadWindow.Alert(new DialogParameters() { Content = _model.EndBuchungenKonvertieren(), Owner = Application.Current.MainWindow });
            }

            this.AktAction = ModelFibuImportMain.eAction.None;
            this.OnCheckButtons();
        }


        public void OnPageExit() {
            
        }
        /// <summary>
        /// Only the Excel button is enabled here.
        /// </summary>
        public void OnCheckButtons() {
            MyToolbarItems myToolbar = ParentModel.Parent.ToolbarItems;
            myToolbar.BtnOpenExcel.IsEnabled = true;
        }
        #endregion

        /// <summary>
        /// Created with the page; ParentModel reads and writes through it.
        /// </summary>
        private ModelImportTormevanMain _model = new ModelImportTormevanMain();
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
