/*
 * Imports a booking batch from a chosen .xls file and shows the conversion result, in two phases
 * around a refresh. OnImportExcel puts the file name on the model and sets AktAction.
 * OnBeginRefresh then starts the model's conversion, and OnEndRefresh finishes it, shows its
 * result in an alert and resets AktAction. Loaded configures the toolbar and calls RefreshPage,
 * which clears the action and calls the model's Init.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Elrotra;
using drateTro.Global;
using Telerik.Windows.Controls;

namespace drateTro.FibuImportPages
{
    /// <summary>
    /// Interaktionslogik für PageFibuImportElrotra.xaml
    /// </summary>
    public partial class PageFibuImportElrotra : IPageFibuImport
    {
        private ModelFibuImportElrotra _model;

        public PageFibuImportElrotra()
        {
            _model = new ModelFibuImportElrotra();

            InitializeComponent();

            // The period editor takes its culture from MyGlobal, and its short date pattern
            // becomes the full month name plus a four-digit year, so the field shows a month
            // rather than a day.
            EdtPeriode.Culture = MyGlobal.CloneCultureInfo;
            EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            DataContext = _model;
            // Bound in the constructor, so the grid shows the model's table before Loaded runs.
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;
            Loaded +=PageFibuImportElrotra_Loaded;
        }

        private void PageFibuImportElrotra_Loaded(object sender, RoutedEventArgs e)
        {
            // Loaded can fire more than once, so tracking, toolbar setup and RefreshPage can
            // repeat on each load.
            MyTracking.TrackFeature("Fibu.Import.Buchhaltung.Elrotra");
            // ParentModel and its Parent must be set before the page loads, or this dereference
            // throws.
            MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;
            toolbar.LblJahr.Visibility = Visibility.Collapsed;
            toolbar.DateJahr.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenExcel.Visibility = Visibility.Visible;
            toolbar.BtnOpenInvoice.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenCashier.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenPerson.Visibility = Visibility.Collapsed;
            toolbar.BtnDebug.Visibility = Visibility.Collapsed;
            toolbar.BtnGear.Visibility = Visibility.Collapsed;
            toolbar.BtnSave.Visibility = Visibility.Collapsed;
            toolbar.BtnSavePdf.Visibility = Visibility.Collapsed;
            // RefreshPage resets AktAction, so an import chosen before a reload is dropped.
            RefreshPage();
        }

        #region IPageFibuImport Member

        public ModelFibuImportMain ParentModel
        {
            get { return _model.ParentModel; }
            set { _model.ParentModel = value; }
        }

        public ModelFibuImportMain.eAction AktAction { get; set; }

        /// <summary>
        /// Aktualisierung des GUI.
        /// </summary>
		public void RefreshPage()
        {
            // Andernfalls erfolgt nach Export Button mit Fehler: andere Aktion steht noch am Status.
            AktAction = ModelFibuImportMain.eAction.None;

            // Runs on every load, not only once after construction.
            _model.Init();
        }

        /// <summary>
        /// Der Button Import in der Toolbar.
        /// </summary>
        /// <returns>true - Aktualisieren; false - Erneutes Akzeptieren ist notwendig.</returns>
        public bool OnImportExcel()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "xlsx";
            dlg.Filter = "Buchungsstapel (*.xls)|*.xls";
            dlg.Title = "Bitte die Buchungsdatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // A cancelled dialog returns false and changes nothing. The booking table is not
            // cleared here, so the grid keeps its current rows while the file is chosen.
            bool result = dlg.ShowDialog() == true;
            if (result == true)
            {
                // Both refresh hooks check this value, so the begin and end phases run only after
                // a file has been chosen.
                AktAction = ModelFibuImportMain.eAction.ImportBuchungssaetze;
                _model.Dateiname = dlg.FileName;
            }

            return result;
        }

        public bool OnImportBuchungssaetze()
        {
            return false;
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
            // First phase of the conversion. It has to come before EndBuchungssaetzeKonvertieren
            // in OnEndRefresh; both are gated on the same AktAction, and only OnEndRefresh resets
            // it.
            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                _model.BeginBuchungssaetzeKonvertieren();
            }
        }

        public void OnEndRefresh()
        {
            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                // The value returned by the end phase becomes the content of an alert owned by the
                // main window.
                RadWindow.Alert(new DialogParameters {Content = _model.EndBuchungssaetzeKonvertieren(), Owner = Application.Current.MainWindow});
            }

            // Reset after the alert, so another refresh without a new file choice does nothing.
            AktAction = ModelFibuImportMain.eAction.None;

            OnCheckButtons();
        }

        public void OnPageExit()
        {
        }

        public void OnCheckButtons()
        {
            MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;
            // Re-enables the Excel button after each refresh.
            toolbar.BtnOpenExcel.IsEnabled = true;
        }

        #endregion
    }
}
