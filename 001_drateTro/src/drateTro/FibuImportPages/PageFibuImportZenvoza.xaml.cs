using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using drateTro.FibuImportModel.Zenvoza;
using drateTro.FibuPages;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo;

namespace drateTro.FibuImportPages
{
    /// <summary>
    /// Interaction logic for PageFibuImportZenvoza.xaml
    /// </summary>
    public partial class PageFibuImportZenvoza : Page, FibuImportModel.IPageFibuImport
    {
        /// <summary>
        /// Zuordnung befindet sich im Model, Methoden sind hier, damit Tasks nicht im Modelframework ausgeführt werden
        /// </summary>
        private ModelImportZenvozaMain _model;
       
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public PageFibuImportZenvoza()
        {
            // The model is created before InitializeComponent so that any handler raised while the
            // XAML loads already finds a model; the grid source is only bound later in Loaded.
            _model = new ModelImportZenvozaMain();
            InitializeComponent();

            // The picker gets a cloned culture, so changing its ShortDatePattern on the next line
            // does not alter the shared application culture.
            EdtPeriode.Culture = Global.MyGlobal.CloneCultureInfo;
            // The period is picked as a month: the pattern shows a month name and year, for
            // example a date in March 2024 displays as "March 2024" in an English culture.
            EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            this.DataContext = _model;

            // Toolbar setup goes through ParentModel.Parent, so it waits for Loaded; by then the
            // host is expected to have assigned ParentModel, and without it OnPageEntry would
            // throw on a null parent.
            Loaded += PageFibuImportZenvoza_Loaded;

        }
        /// <summary>
        /// Ereignishandler für Laden
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageFibuImportZenvoza_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid is bound to the model's collection instance, so later Clear calls and
            // conversions show up without rebinding.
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
            // Auswahl stays null when the dialog is cancelled; the current mapping is then kept. A
            // selection is copied into the existing object rather than replacing the reference, so
            // bindings to AktKontenueberleitung stay valid.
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
            // Returns true only when the user confirmed a file; the caller then runs
            // OnBeginRefresh and OnEndRefresh, which act on the action set here.
            bool istok = false;
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            // The default extension only applies when a typed name has none; the filter limits the
            // choice to .txt files.
            dlg.DefaultExt = "csv";
            dlg.Filter = "Journaldatei (*.txt)|*.txt";
            dlg.Title = "Bitte die Journaldatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            istok = dlg.ShowDialog() == true;
            if (istok == true)
            {
                // The action must be set before the refresh runs, because OnBeginRefresh and
                // OnEndRefresh check it to decide which conversion to start and finish.
                AktAction = FibuImportModel.ModelFibuImportMain.eAction.ImportBuchungssaetze;
                // Old bookings are cleared now, so a new import never mixes rows from two files.
                _model.TableBuchungssaetze.Clear();
                _model.Dateiname = dlg.FileName;
            }
            return istok;
        }
        /// <summary>
        /// Personendaten laden löst den Dialog zur Auswahl der Datei aus.
        /// </summary>
        /// <returns></returns>
        public bool OnImportPersonenkonten()
        {
            bool istok = false;
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "csv";
            dlg.Filter = "Kontaktdatei (*.txt)|*.txt";
            dlg.Title = "Bitte die Kontaktdatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            istok = dlg.ShowDialog() == true;
            if (istok == true)
            {
                // This action makes the refresh run the contact conversion instead of the booking
                // conversion.
                AktAction = FibuImportModel.ModelFibuImportMain.eAction.ImportPersonenkonten;
                _model.TablePersonenkonten.Clear();
                _model.Dateiname = dlg.FileName;
            }
            return istok;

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
            // The two action checks exclude each other; with None, which OnPageEntry and
            // OnEndRefresh set, nothing is converted.
            if (AktAction == FibuImportModel.ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                _model.BeginBuchungenKonvertieren();
            }
            if(AktAction == FibuImportModel.ModelFibuImportMain.eAction.ImportPersonenkonten)
            {
                _model.BeginPersonenkontenKonvertieren();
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
                // EndBuchungenKonvertieren always runs and produces the message text; only showing
                // that text depends on the mode flags.
                dparam.Content = _model.EndBuchungenKonvertieren();
                dparam.Owner = Application.Current.MainWindow;
                // In test mode or warnings-only runs the result message is suppressed; the contact
                // import below always shows its message.
                if (!_model.IsTestmodus && !_model.IsWarningsOnly)                
                    Telerik.Windows.Controls.RadWindow.Alert(dparam);
            }

            if (AktAction == FibuImportModel.ModelFibuImportMain.eAction.ImportPersonenkonten)
            {
                Telerik.Windows.Controls.DialogParameters dparam = new Telerik.Windows.Controls.DialogParameters();
                dparam.Content = _model.EndPersonenkontenKonvertieren();
                dparam.Owner = Application.Current.MainWindow;
                Telerik.Windows.Controls.RadWindow.Alert(dparam);
            }

            // Resetting to None makes a second refresh without a new file selection do nothing.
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
            // This finishes the conversion again when the warnings option changes, so the shown
            // result follows the new setting; the returned message is discarded.
            _model.EndBuchungenKonvertieren();
        }
        private void OnClickTestmodus(object sender, RoutedEventArgs e)
        {
            OnCheckButtons();
        }
        /// <summary>
        /// Beim ersten Besuch der Seite wird das Model initialisiert und benötigte Symbole gesetzt
        /// </summary>
        public void OnPageEntry()
        {
            // Each page sets every toolbar button it relies on, because pages share one toolbar
            // and the previous page may have left other buttons visible.
            Global.MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;

            toolbar.LblJahr.Visibility = Visibility.Hidden;
            toolbar.DateJahr.Visibility = Visibility.Hidden;

            toolbar.BtnOpenExcel.Visibility = Visibility.Hidden;
            toolbar.BtnOpenInvoice.Visibility = Visibility.Visible;
            toolbar.BtnOpenCashier.Visibility = Visibility.Hidden;
            toolbar.BtnOpenPerson.Visibility = Visibility.Visible;
            toolbar.BtnDebug.Visibility = Visibility.Hidden;
            toolbar.BtnGear.Visibility = Visibility.Hidden;
            toolbar.BtnSave.Visibility = Visibility.Hidden;
            toolbar.BtnSavePdf.Visibility = Visibility.Hidden;

            AktAction = FibuImportModel.ModelFibuImportMain.eAction.None;
            // Init runs on every Loaded event, so the model is reset each time the page is shown
            // again, not only on the first visit.
            _model.Init();
        }

        public void OnPageExit()
        {
          
        }
 
        /// <summary>
        /// Symbole auf der Rechnungsseite ergänzen
        /// </summary>
        public void OnCheckButtons()
        {
            Global.MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;

            toolbar.BtnOpenInvoice.IsEnabled = true;
            toolbar.BtnOpenPerson.IsEnabled = true;
            // In test mode the period cannot be changed; OnClickTestmodus calls this method so the
            // picker follows the checkbox at once.
            EdtPeriode.IsEnabled = !_model.IsTestmodus;
        }

        /// <summary>
        /// Für interne Zwecke
        /// </summary>
        public FibuImportModel.ModelFibuImportMain ParentModel
        {
            // ParentModel is stored on the model, so the page and its model always see the same
            // parent.
            get { return _model.ParentModel; }
            set { _model.ParentModel = value; }
        }
        /// <summary>
        /// Enum
        /// </summary>
        public FibuImportModel.ModelFibuImportMain.eAction AktAction { get; set; }
    }
}
