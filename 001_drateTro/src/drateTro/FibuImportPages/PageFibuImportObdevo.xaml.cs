using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.FibuImportModel.Obdevo;
using drateTro.FibuPages;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo;

namespace drateTro.FibuImportPages
{
    /// <summary>
    /// Interaction logic for PageFibuImportObdevo.xaml
    /// </summary>
    public partial class PageFibuImportObdevo : Page, FibuImportModel.IPageFibuImport
    {
        /// <summary>
        /// Zuordnung befindet sich im Model, Methoden sind hier, damit Tasks nicht im Modelframework ausgeführt werden
        /// </summary>
        private ModelFibuObdevo _model;
       
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public PageFibuImportObdevo()
        {
            // This page does not assign a DataContext and does not set up a period picker; the
            // grid is bound directly in Loaded.
            _model = new ModelFibuObdevo();
            InitializeComponent();

            Loaded += PageFibuImportObdevo_Loaded;
       }
        /// <summary>
        /// Ereignishandler für Laden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageFibuImportObdevo_Loaded(object sender, RoutedEventArgs e)
        {
            // The binding waits for Loaded because OnPageEntry reads ParentModel.Parent, which
            // must already be assigned by the host.
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;
            OnPageEntry();
        }

        /// <summary>
        /// Excel importieren ist hier noch nicht vorbereitet
        /// </summary>
        /// <returns></returns>
        public bool OnImportExcel() => false;

        /// <summary>
        /// Buchungssätze laden nicht vorbereitet
        /// </summary>
        /// <returns></returns>
        public bool OnImportBuchungssaetze() => false;
        /// <summary>
        /// Personendaten laden nicht vorbereitet
        /// </summary>
        /// <returns></returns>
        public bool OnImportPersonenkonten() => false;
        /// <summary>
        /// MT940 lesen wird auch nicht vorbereitet.
        /// </summary>
        /// <returns></returns>
        public bool OnImportBarkasse() => false;
        /// <summary>
        /// PDF laden auch nicht vorbereitet
        /// </summary>
        /// <returns></returns>
        public bool OnImportPdf() => false;
        public bool OnSave() => false;
        public bool OnSavePdf() => false;

        /// <summary>
        /// This page's only import runs through the debug toolbar button, which OnPageEntry shows,
        /// and it lets the user pick an .xlsx payment file.
        /// </summary>
        public bool OnDebug()
        {
            bool istok = false;
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            // DefaultExt is only added to a typed name without an extension; the filter still
            // limits the choice to .xlsx.
            dlg.DefaultExt = "xls";
            dlg.Filter = "Excel Zahlungsdatei (*.xlsx)|*.xlsx";
            dlg.Title = "Bitte die Zahlungsdatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            istok = dlg.ShowDialog() == true;
            if (istok == true)
            {
                // ImportDebug is recorded only when a file was confirmed; a cancelled dialog
                // leaves the action unchanged.
                AktAction = FibuImportModel.ModelFibuImportMain.eAction.ImportDebug;
                _model.Dateiname = dlg.FileName;
            }
            return istok;
        }

        /// <summary>
        /// No conversion runs at refresh time on this page; the chosen file name is only stored on
        /// the model.
        /// </summary>
        public void OnBeginRefresh()
        {
            
        }
        /// <summary>
        /// Nach Refresh die Aktion zurücksetzen.
        /// </summary>
        public void OnEndRefresh()
        {
            // Resetting to None also discards the ImportDebug action set by OnDebug.
            AktAction = FibuImportModel.ModelFibuImportMain.eAction.None;
            OnCheckButtons();
        }

        /// <summary>
        /// Beim ersten Besuch der Seite werden die benötigten Symbole gesetzt
        /// </summary>
        public void OnPageEntry()
        {
            Global.MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;

            toolbar.LblJahr.Visibility = Visibility.Hidden;
            toolbar.BtnOpenExcel.Visibility = Visibility.Hidden;
            toolbar.BtnOpenInvoice.Visibility = Visibility.Hidden;
            toolbar.BtnOpenCashier.Visibility = Visibility.Hidden;
            toolbar.BtnOpenPerson.Visibility = Visibility.Hidden;
            // Only this page sets the PDF button, so its visibility on the other pages depends on
            // what the previous page left.
            toolbar.BtnOpenPdf.Visibility = Visibility.Hidden;
            toolbar.DateJahr.Visibility = Visibility.Hidden;
            // The debug and gear buttons are the only visible toolbar actions here; all others are
            // hidden so nothing from the previous page stays usable.
            toolbar.BtnDebug.Visibility = Visibility.Visible;
            toolbar.BtnGear.Visibility = Visibility.Visible;
            toolbar.BtnSave.Visibility = Visibility.Hidden;
            toolbar.BtnSavePdf.Visibility = Visibility.Hidden;

            AktAction = FibuImportModel.ModelFibuImportMain.eAction.None;
        }

        public void OnPageExit()
        {
          
        }
 
        /// <summary>
        /// Symbole auf der Seite freigeben
        /// </summary>
        public void OnCheckButtons()
        {
            Global.MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;

            // Re-enables the debug button after each refresh so another payment file can be
            // picked.
            toolbar.BtnDebug.IsEnabled = true;
        }

        /// <summary>
        /// Für interne Zwecke
        /// </summary>
        public FibuImportModel.ModelFibuImportMain ParentModel
        {
            get { return _model.ParentModel; }
            set { _model.ParentModel = value; }
        }
        /// <summary>
        /// Enum
        /// </summary>
        public FibuImportModel.ModelFibuImportMain.eAction AktAction { get; set; }
    }
}
