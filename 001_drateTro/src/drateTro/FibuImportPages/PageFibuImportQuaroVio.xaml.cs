using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using drateTro.FibuImportModel.QuaroVio;
using drateTro.FibuPages;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo;

namespace drateTro.FibuImportPages
{
    /// <summary>
    /// Interaction logic for PageFibuImportQuaroVio.xaml
    /// </summary>
    public partial class PageFibuImportQuaroVio : Page, FibuImportModel.IPageFibuImport
    {
        /// <summary>
        /// Zuordnung befindet sich im Model, Methoden sind hier, damit Tasks nicht im Modelframework ausgeführt werden
        /// </summary>
        private ModelFibuQuaroVio _model;
       
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public PageFibuImportQuaroVio()
        {
            // The model exists before InitializeComponent so handlers raised during XAML loading
            // find it.
            _model = new ModelFibuQuaroVio();
            InitializeComponent();

            // Setting ShortDatePattern changes only this clone, not the shared culture, and makes
            // the picker show a month and year.
            EdtPeriode.Culture = Global.MyGlobal.CloneCultureInfo;
            EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            this.DataContext = _model;

            Loaded += PageFibuImportQuaroVio_Loaded;
       }
        /// <summary>
        /// Ereignishandler für Laden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageFibuImportQuaroVio_Loaded(object sender, RoutedEventArgs e)
        {
            // Binding happens in Loaded because OnPageEntry needs ParentModel, which the host
            // assigns after construction.
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;
            OnPageEntry();
        }
        /// <summary>
        /// Bei Klick auf Kontenaggregation den Dialog aufrufen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnKontenueberleitungClick(object sender, RoutedEventArgs e)
        {
            RadObservableCollection<privoRo.Fibu.DataFibuKontenueberleitung> tableLabel = _model.FibuKontenueberleitung.Table;
            DlgKontenueberleitungAuswaehlen dlg = new DlgKontenueberleitungAuswaehlen(tableLabel, _model.AktKontenueberleitung);
            dlg.ShowDialog();
            // A cancelled dialog leaves Auswahl null and the mapping unchanged; a selection is
            // copied into the existing object so bindings keep their reference.
            if (dlg.Auswahl != null)
                _model.AktKontenueberleitung.CopyFrom(dlg.Auswahl);
        }
        /// <summary>
        /// Excel importieren ist hier noch nicht vorbereitet
        /// </summary>
        /// <returns></returns>
        public bool OnImportExcel()
        {
          
            return false;
        }
        /// <summary>
        /// Ermittele Buchungssätze laden. Nach Rückkehr startet OnRefresh, damit verzögert angezeigt werden kann
        /// </summary>
        /// <returns></returns>
        public bool OnImportBuchungssaetze()
        {
            bool istok = false;
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "csv";
            dlg.Filter = "Exact Transaktionen (*.xml)|*.xml";
            dlg.Title = "Bitte die Exact Exportdatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            istok = dlg.ShowDialog() == true;
            if (istok == true)
            {
                // Unlike the Zenvoza page, no action is set and the table is not cleared here.
                // AktAction stays None after OnPageEntry or OnEndRefresh, so OnBeginRefresh will
                // not start the conversion for this file.
                _model.Dateiname = dlg.FileName;
            }
            return istok;
        }
        /// <summary>
        /// Personendaten laden nicht vorbereitet
        /// </summary>
        /// <returns></returns>
        public bool OnImportPersonenkonten()
        {
            return false;

        }
        /// <summary>
        /// MT940 lesen wird auch nicht vorbereitet.
        /// </summary>
        /// <returns></returns>
        public bool OnImportBarkasse()
        {
            return false;

        }
        /// <summary>
        /// PDF laden auch nicht vorbereitet
        /// </summary>
        /// <returns></returns>
        public bool OnImportPdf()
        {
            return false;
        }
        public bool OnDebug() => false;

        public bool OnSave() => false;
        public bool OnSavePdf() => false;

        /// <summary>
        /// Je nach Action muß die Datenbasis geladen werden.
        /// </summary>
        public void OnBeginRefresh()
        {
            // Only the booking import is handled; the contact import is not offered on this page.
            if (AktAction == FibuImportModel.ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                _model.BeginBuchungenKonvertieren();
            }
        }
        /// <summary>
        /// Nach Refresh ggfs Meldung anzeigen.
        /// </summary>
        public void OnEndRefresh()
        {
            if (AktAction == FibuImportModel.ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                Telerik.Windows.Controls.DialogParameters dparam = new Telerik.Windows.Controls.DialogParameters();
                dparam.Content = _model.EndBuchungenKonvertieren();
                dparam.Owner = Application.Current.MainWindow;
                // The result text is always produced; the alert is shown only outside test mode
                // and warnings-only mode.
                if (!_model.IsTestmodus && !_model.IsWarningsOnly)                
                    Telerik.Windows.Controls.RadWindow.Alert(dparam);
            }

            // The action is reset after every refresh, so a refresh without a new file selection
            // converts nothing.
            AktAction = FibuImportModel.ModelFibuImportMain.eAction.None;
            OnCheckButtons();
        }
        /// <summary>
        /// Warnungen anzeigen Beim Umschalten von Zeitraum.. Anzeigenur für die nächstfolgende Verarbeitung einstellen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnClickWarnungen(object sender, RoutedEventArgs e)
        {
            // Reruns the end of the conversion so the result follows the changed warnings option;
            // the returned text is discarded.
            _model.EndBuchungenKonvertieren();
        }
        private void OnClickTestmodus(object sender, RoutedEventArgs e)
        {
            OnCheckButtons();
        }
        /// <summary>
        /// Beim ersten Besuch der Seite werden die benötigten Symbole gesetzt
        /// </summary>
        public void OnPageEntry()
        {
            Global.MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;

            // This page shows the year label and picker, which the other pages hide; every shared
            // toolbar item this page uses is set explicitly.
            toolbar.LblJahr.Visibility = Visibility.Visible;
            toolbar.BtnOpenExcel.Visibility = Visibility.Hidden;
            toolbar.BtnOpenInvoice.Visibility = Visibility.Visible;
            toolbar.BtnOpenCashier.Visibility = Visibility.Hidden;
            toolbar.BtnOpenPerson.Visibility = Visibility.Hidden;
            toolbar.DateJahr.Visibility = Visibility.Visible;

            toolbar.BtnDebug.Visibility = Visibility.Hidden;
            toolbar.BtnGear.Visibility = Visibility.Hidden;
            toolbar.BtnSave.Visibility = Visibility.Hidden;
            toolbar.BtnSavePdf.Visibility = Visibility.Hidden;

            // Unlike the Zenvoza page, the model is not initialised here.
            AktAction = FibuImportModel.ModelFibuImportMain.eAction.None;
        }

        public void OnPageExit()
        {
          
        }
 
        /// <summary>
        /// Symbole auf der Rechnungsseite ergänzen
        /// </summary>
        public void OnCheckButtons()
        {
            // Only the invoice button is enabled again; the period picker here does not depend on
            // test mode.
            Global.MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;

            toolbar.BtnOpenInvoice.IsEnabled = true;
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
