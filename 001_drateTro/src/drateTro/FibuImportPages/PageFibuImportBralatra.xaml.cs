/*
 * Lets the user pick one of two file-based imports of booking records and shows the model's import
 * result: supplier invoices from an .xlsx workbook, or AlteRex invoices from a .csv month-end
 * file. OnImportExcel puts the chosen file name on the shared model and stores the chosen import
 * in AktAction and AktSubAction. OnEndRefresh later reads that pair, calls the matching model
 * import, reports its result or error, and resets AktAction to None. The grid shows the model's
 * booking table, which is emptied as soon as a file is chosen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Bralatra;
using drateTro.FibuPages;
using drateTro.Global;
using drateTro.GlobalPages;
using Telerik.Windows.Controls;

namespace drateTro.FibuImportPages
{
    /// <summary>
    /// Interaktionslogik für PageFibuImportBralatra.xaml
    /// </summary>
    public partial class PageFibuImportBralatra : IPageFibuImport
    {
        /// <summary>
        /// Tells apart the two imports that share the action ImportBuchungssaetze; its default
        /// value is Lieferantenrechnung, the first member.
        /// </summary>
        private enum eSubAction { Lieferantenrechnung, AlteRex }

        /// <summary>
        /// One instance per page, used as DataContext, so the bindings, the grid source and
        /// ParentModel all refer to the same model.
        /// </summary>
        private ModelFibuImportBralatra _model;

        public PageFibuImportBralatra()
        {
            _model = new ModelFibuImportBralatra();

            InitializeComponent();

            DataContext = _model;
            // Toolbar setup waits for Loaded because it goes through ParentModel, which the
            // constructor does not set.
            Loaded +=PageFibuImportBralatra_Loaded;
        }

        private void PageFibuImportBralatra_Loaded(object sender, RoutedEventArgs e)
        {
            // Binds the grid to the same collection that the file-choice methods clear, so
            // clearing it empties the visible rows at once.
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;

            // ParentModel and its Parent must be set before the page loads, or this dereference
            // throws. Loaded can fire again when the page re-enters the visual tree, and this
            // setup then runs again.
            MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;
            toolbar.BtnOpenExcel.Visibility = Visibility.Visible;
            toolbar.BtnOpenInvoice.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenCashier.Visibility = Visibility.Collapsed;
            toolbar.BtnOpenPerson.Visibility = Visibility.Collapsed;
            toolbar.DateJahr.Visibility = Visibility.Collapsed;
            toolbar.BtnDebug.Visibility = Visibility.Collapsed;
            toolbar.BtnGear.Visibility = Visibility.Visible;
            toolbar.BtnSave.Visibility = Visibility.Collapsed;
            toolbar.BtnSavePdf.Visibility = Visibility.Collapsed;

            // Clears any pending action, so a refresh before a file is chosen runs no import in
            // OnEndRefresh.
            AktAction = ModelFibuImportMain.eAction.None;
        }

        #region IPageFibuImport Member

        /// <summary>
        /// Kept on the model rather than the page, so the model and the page's toolbar code see the
        /// same main model.
        /// </summary>
        public ModelFibuImportMain ParentModel
        {
            get { return _model.ParentModel; }
            set { _model.ParentModel = value; }
        }

        public ModelFibuImportMain.eAction AktAction { get; set; }

        private eSubAction AktSubAction { get; set; }

        /// <summary>
        /// Der Button Import in der Toolbar. Auswahl des Import-Typs.
        /// </summary>
        /// <returns>true - Aktualisieren; false - Erneutes Akzeptieren ist notwendig.</returns>
        public bool OnImportExcel()
        {
            // In den Einstellungen ist es immer nur ein Button.
            DlgAuswahl dlgAuswahl = new DlgAuswahl("GlobalHeader-AuswahlImport");
            dlgAuswahl.AddMenuItem("GlobalHeader-Lieferantenrechnungen", 1, true);
            dlgAuswahl.AddMenuItem("GlobalHeader-AlteRex", 2, true);
            dlgAuswahl.ShowDialog();

            // Ids 1 and 2 match the AddMenuItem calls above. Any other value, such as closing the
            // dialog without a choice, returns false and sets no action.
            if (dlgAuswahl.Auswahl == 1) return OnImportLieferantenrechnungen();
            if (dlgAuswahl.Auswahl == 2) return OnImportAlteRex();

            return false;
        }

        /// <summary>
        /// Der Button Import in der Toolbar. Import von Lieferantenrechnungen.
        /// </summary>
        /// <returns>true - Aktualisieren; false - Erneutes Akzeptieren ist notwendig.</returns>
        private bool OnImportLieferantenrechnungen()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            dlg.DefaultExt = "xlsx";
            dlg.Filter = "Lieferantendatei (*.xlsx)|*.xlsx";
            dlg.Title = "Bitte die Lieferantendatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // ShowDialog returns a nullable bool, and comparing with true turns both null and
            // false into false. A cancelled dialog therefore leaves the action, the sub action,
            // the table and the file name unchanged.
            bool result = dlg.ShowDialog() == true;
            if (result == true)
            {
                // Both values are set together: OnEndRefresh runs an import only when the action
                // matches, and then branches on the sub action.
                AktAction = ModelFibuImportMain.eAction.ImportBuchungssaetze;
                AktSubAction = eSubAction.Lieferantenrechnung;

                // Schon mal für den Nutzer sichtbar setzen.
                _model.TableBuchungssaetze.Clear();
                // Read by the model's import and by the error message in OnEndRefresh.
                _model.Dateiname = dlg.FileName;
            }

            return result;
        }

        /// <summary>
        /// Der Button Import in der Toolbar. Import von AlteRex-Rechnungen.
        /// </summary>
        /// <returns>true - Aktualisieren; false - Erneutes Akzeptieren ist notwendig.</returns>
        private bool OnImportAlteRex()
        {
            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.CheckFileExists = true;
            dlg.CheckPathExists = true;
            dlg.Multiselect = false;
            // Same flow as the supplier-invoice import; only the .csv filter and the sub action
            // differ.
            dlg.DefaultExt = "csv";
            dlg.Filter = "Monatsabschluss (*.csv)|*.csv";
            dlg.Title = "Bitte die AlteRex-Rechnungsdatei auswählen";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            bool result = dlg.ShowDialog() == true;
            if (result == true)
            {
                AktAction = ModelFibuImportMain.eAction.ImportBuchungssaetze;
                // Selects the AlteRex conversion for OnEndRefresh.
                AktSubAction = eSubAction.AlteRex;

                // Schon mal für den Nutzer sichtbar setzen.
                _model.TableBuchungssaetze.Clear();
                _model.Dateiname = dlg.FileName;
            }

            return result;
        }

        public bool OnImportBuchungssaetze()
        {
            // These members do nothing on this page and return false, the same value the import
            // methods return when no file is chosen.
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

        /// <summary>
        /// Empty here, because this page does all of its import work in OnEndRefresh.
        /// </summary>
        public void OnBeginRefresh()
        {
        }

        public void OnEndRefresh()
        {
            try
            {
                // Nothing happens unless a file was chosen since the last reset. The two
                // sub-action checks cannot both match, because AktSubAction holds a single value.
                if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
                {
                    if (AktSubAction == eSubAction.Lieferantenrechnung)
                    {
                        // Whatever the model import returns becomes the alert content. The alert
                        // is owned by the main window, so it stays above it.
                        RadWindow.Alert(new DialogParameters { Content = _model.ImportBuchungssaetzeLieferanten(), Owner = Application.Current.MainWindow });
                    }

                    if (AktSubAction == eSubAction.AlteRex)
                    {
                        RadWindow.Alert(new DialogParameters { Content = _model.ImportBuchungssaetzeAlteRex(), Owner = Application.Current.MainWindow });
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception from either import ends up here; the message joins the translated
                // label and the file name with a space.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalLabel-FehlerImport") + " " + _model.Dateiname, ex);
            }

            // Runs after both success and failure, so a later refresh does not repeat the import.
            AktAction = ModelFibuImportMain.eAction.None;

            OnCheckButtons();
        }

        public void OnPageExit()
        {
        }

        public void OnCheckButtons()
        {
            MyToolbarItems toolbar = ParentModel.Parent.ToolbarItems;
            toolbar.BtnOpenInvoice.IsEnabled = true;
        }

        #endregion
    }
}
