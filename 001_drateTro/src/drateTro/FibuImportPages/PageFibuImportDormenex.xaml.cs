/*
 * WPF page that lets the user pick an xlsx invoice file and shows the bookings created by
 * ModelFibuDormenex in a grid. Picking a file only stores the file name and records the pending
 * action in AktAction. The host then calls OnEndRefresh, which runs the import, shows its summary
 * in an alert and resets the action. Of the import actions in the IPageFibuImport interface, only
 * the booking import is supported; the other handlers return false. ParentModel is stored on the
 * model, so the host must set it before the page is loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Dormenex;
using drateTro.Global;
using Telerik.Windows.Controls;

namespace drateTro.FibuImportPages
{
    public partial class PageFibuImportDormenex : Page, IPageFibuImport
    {
        #region Felder

        private ModelFibuDormenex _model;

        #endregion //Felder



        #region Konstruktoren
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public PageFibuImportDormenex()
        {
            // The model is created before InitializeComponent so that it is ready when the page
            // becomes its DataContext.
            _model = new ModelFibuDormenex();

            InitializeComponent();

            // The culture is cloned and its short date pattern is set to "MMMM yyyy", so the
            // period field shows only month and year.
            EdtPeriode.Culture = MyGlobal.CloneCultureInfo;
            EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            this.DataContext = _model;
            this.Loaded += PageFibuImportDormenex_Loaded;
        }
        #endregion //Konstruktoren

        /// <summary>
        /// Binds the grid to the model's collection. Clearing and refilling that collection later
        /// updates the grid without rebinding.
        /// </summary>
        private void PageFibuImportDormenex_Loaded(object sender, RoutedEventArgs e)
        {
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;

            // Only the invoice and gear buttons stay visible for this import type.
            var toolbarItems = ParentModel.Parent.ToolbarItems;
            toolbarItems.BtnOpenExcel.Visibility = Visibility.Collapsed;
            toolbarItems.BtnOpenInvoice.Visibility = Visibility.Visible;
            toolbarItems.BtnOpenCashier.Visibility = Visibility.Collapsed;
            toolbarItems.BtnOpenPerson.Visibility = Visibility.Collapsed;
            toolbarItems.BtnOpenPdf.Visibility = Visibility.Collapsed;
            toolbarItems.DateJahr.Visibility = Visibility.Collapsed;
            toolbarItems.BtnDebug.Visibility = Visibility.Collapsed;
            toolbarItems.BtnGear.Visibility = Visibility.Visible;
            toolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            toolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;

            this.AktAction = ModelFibuImportMain.eAction.None;
        }

        public bool OnImportExcel()
        {
            return false;
        }

        /// <summary>
        /// Asks for a single existing xlsx file. If the user cancels, it returns false and nothing
        /// changes. If a file is chosen, it clears the old bookings and stores the file name; the
        /// import itself runs later in OnEndRefresh.
        /// </summary>
        public bool OnImportBuchungssaetze()
        {
            // Datenbestand abrufen
            var dlg = new OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "xlsx";
            dlg.Filter = "Excel Rechnungsdatei (*.xlsx)|*.xlsx";
            dlg.Title = "Bitte die Rechnungsdatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            var result = dlg.ShowDialog();
            var b = result == true;
            if (b)
            {
                this.AktAction = ModelFibuImportMain.eAction.ImportBuchungssaetze;
                _model.TableBuchungssaetze.Clear();
                _model.Dateiname = dlg.FileName;
            }
            return b;
        }

        public bool OnImportPersonenkonten()
        {
            return false;
        }

        public bool OnImportBarkasse()
        {
            return false;
        }

        public bool OnImportPdf()
        {
            return false;
        }

        public bool OnDebug()
        {
            return false;
        }

        public bool OnSave()
        {
            return false;
        }

        public bool OnSavePdf()
        {
            return false;
        }

        public void OnBeginRefresh()
        {
        }

        /// <summary>
        /// Runs the import only when a file was chosen beforehand, then resets AktAction so that a
        /// later refresh does not import again.
        /// </summary>
        public void OnEndRefresh()
        {
            if (this.AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                RadWindow.Alert(new DialogParameters() { Content = _model.ImportBuchungssaetze(), Owner = Application.Current.MainWindow });
            }

            this.AktAction = ModelFibuImportMain.eAction.None;
            this.OnCheckButtons();
        }

        public void OnPageExit()
        {
        }

        /// <summary>
        /// The invoice button is always enabled, so another file can be imported at any time.
        /// </summary>
        public void OnCheckButtons()
        {
            ParentModel.Parent.ToolbarItems.BtnOpenInvoice.IsEnabled = true;
        }


        /// <summary>
        /// Reads and writes the model's ParentModel, so the page and its model share the same host
        /// reference.
        /// </summary>
        public ModelFibuImportMain ParentModel
        {
            get { return _model.ParentModel; }
            set { _model.ParentModel = value; }
        }

        /// <summary>
        /// Merker, für welche Aktion die Buttons gedrückt wurden
        /// </summary>
        public ModelFibuImportMain.eAction AktAction
        {
            get; set;
        }
    }
}
