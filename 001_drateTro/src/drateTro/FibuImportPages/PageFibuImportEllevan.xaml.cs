/*
 * Imports Ellevan CSV files of bookings or person accounts into a ModelImportEllevanMain, which
 * holds both tables, each shown in its own grid. The page forwards ParentModel to that model, so
 * the main import model and this model share one parent. A toolbar action calls
 * OnImportBuchungssaetze or OnImportPersonenkonten. That method lets the user pick one file,
 * clears the matching table, stores the file name in the model, shows the matching grid and
 * records AktAction. OnBeginRefresh and OnEndRefresh then start and finish the conversion chosen
 * by AktAction, so AktAction must not change between those two calls.
 */
using drateTro.FibuImportModel;
using drateTro.FibuImportModel.Ellevan;
using drateTro.Global;
using System;
using static drateTro.FibuImportModel.ModelFibuImportMain;

namespace drateTro.FibuImportPages
{
    public partial class PageFibuImportEllevan : System.Windows.Controls.Page, IPageFibuImport
    {
        #region ===== Member =====

        /// <summary>
        /// Created in the constructor and never replaced; it is the DataContext, owns both grid
        /// tables and stores ParentModel.
        /// </summary>
        private ModelImportEllevanMain _model;


        #endregion

        #region ===== Konstruktor =====

        public PageFibuImportEllevan()
        {
            // The model must exist before InitializeComponent and before the ParentModel setter,
            // because that setter writes straight into _model.
            _model = new ModelImportEllevanMain();
            InitializeComponent();

            EdtPeriode.Culture = Global.MyGlobal.CloneCultureInfo;
            // Sets the period editor to show the full month name and a four-digit year, without a
            // day.
            EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";


            DataContext = _model;

            // The grids show the model's tables themselves, so clearing a table in an import
            // method empties the visible grid as well.
            GridBuchungen.ItemsSource = _model.TableBuchungssaetze;
            GridKonten.ItemsSource = _model.TablePersonenkonten;

            Loaded += PageFibuImportEllevan_Loaded;
        }

        /// <summary>
        /// Shows only the invoice, person and gear buttons among those listed, then reinitialises
        /// the model. ParentModel must be set before this runs.
        /// </summary>
        private void PageFibuImportEllevan_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            var items = ParentModel.Parent.ToolbarItems;

            items.LblJahr.Visibility = System.Windows.Visibility.Collapsed;
            items.DateJahr.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnOpenExcel.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnOpenInvoice.Visibility = System.Windows.Visibility.Visible;
            items.BtnOpenCashier.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnOpenPerson.Visibility = System.Windows.Visibility.Visible;
            items.BtnDebug.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnGear.Visibility = System.Windows.Visibility.Visible;
            items.BtnSave.Visibility = System.Windows.Visibility.Collapsed;
            items.BtnSavePdf.Visibility = System.Windows.Visibility.Collapsed;

            RefreshPage();
        }

        public void RefreshPage()
        {
            // AktAction is reset before Init, so a later OnBeginRefresh starts no conversion until
            // a new file has been chosen.
            AktAction = eAction.None;
            _model.Init();
        }
        private void OnKontenueberleitungClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dialog receives the transfer table and the current selection. A null Auswahl
            // after it closes means nothing was chosen and leaves the settings untouched;
            // otherwise the choice is copied into the current entry and the settings are updated.
            var dlgBuchungssatz = new FibuPages.DlgKontenueberleitungAuswaehlen(_model.FibuKontenueberleitung.Table, _model.AktKontenueberleitung);
            dlgBuchungssatz.ShowDialog();


            if (dlgBuchungssatz.Auswahl != null)
            {
                _model.AktKontenueberleitung.CopyFrom(dlgBuchungssatz.Auswahl);
                _model.UpdateEinstellungen();
            }
        }

        #endregion

        #region ===== IPageFibuImport =====

        public bool OnImportBuchungssaetze()
        {
            var dlgOpenFile = new Telerik.Windows.Controls.RadOpenFileDialog();
            dlgOpenFile.Multiselect = false;
            dlgOpenFile.DefaultExt = "csv";
            dlgOpenFile.Filter = $"Buchungssätze (*.csv)|*.csv";
            dlgOpenFile.Header = "Bitte die Buchungssätze auswählen";
            // Datenpfad supplies the configured folder, or the user's documents folder when none
            // is set.
            dlgOpenFile.InitialDirectory = Datenpfad;
            dlgOpenFile.ShowDialog();

            // DialogResult is a nullable bool, so both false and null count as cancel, and the
            // table, file name and AktAction keep their old values.
            if (dlgOpenFile.DialogResult == true)
            {
                AktAction = ModelFibuImportMain.eAction.ImportBuchungssaetze;
                // The old rows are cleared as soon as a file is picked, before any conversion
                // runs.
                _model.TableBuchungssaetze.Clear();
                _model.Dateiname = dlgOpenFile.FileName;

                GridBuchungen.Visibility = System.Windows.Visibility.Visible;
                GridKonten.Visibility = System.Windows.Visibility.Collapsed;
            }

            // Returns true only when a file was chosen.
            return dlgOpenFile.DialogResult == true;
        }

        public bool OnImportExcel()
        {
            return false;
        }

        public bool OnImportPersonenkonten()
        {
            var dlgOpenFile = new Telerik.Windows.Controls.RadOpenFileDialog();
            dlgOpenFile.Multiselect = false;
            dlgOpenFile.DefaultExt = "csv";
            dlgOpenFile.Filter = $"Personenkonten (*.csv)|*.csv";
            dlgOpenFile.Header = "Bitte die Personenkonten auswählen";
            dlgOpenFile.InitialDirectory = Datenpfad;
            dlgOpenFile.ShowDialog();

            if (dlgOpenFile.DialogResult == true)
            {
                // Same steps as the booking import, but for person accounts: it clears the other
                // table and shows the other grid.
                AktAction = ModelFibuImportMain.eAction.ImportPersonenkonten;
                _model.TablePersonenkonten.Clear();
                _model.Dateiname = dlgOpenFile.FileName;

                GridBuchungen.Visibility = System.Windows.Visibility.Collapsed;
                GridKonten.Visibility = System.Windows.Visibility.Visible;
            }

            return dlgOpenFile.DialogResult == true;
        }

        /// <summary>
        /// The null-conditional chain yields null when the model, parent, settings or Ellevan
        /// section is missing. That null, or an empty or whitespace path, falls back to the user's
        /// documents folder.
        /// </summary>
        private string Datenpfad
        {
            get
            {
                var pfad = _model?.ParentModel?.AktEinstellungen?.ImportEllevan?.DatenpfadImportdateien;
                if (!string.IsNullOrWhiteSpace(pfad))
                {
                    return pfad;
                }
                return Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            }
        }
        /// <summary>
        /// Barkasse, PDF, debug, save and PDF-save imports are not handled by this page and always
        /// return false.
        /// </summary>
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
            // AktAction holds one value, so at most one conversion starts; with None nothing
            // happens.
            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                _model.BeginBuchungenKonvertieren();
            }
            if (AktAction == ModelFibuImportMain.eAction.ImportPersonenkonten)
            {
                _model.BeginPersonenkontenKonvertieren();
            }
        }

        public void OnEndRefresh()
        {
            if (AktAction == ModelFibuImportMain.eAction.ImportBuchungssaetze)
            {
                // The alert shows the text returned by the matching End method; it is owned by the
                // application's main window.
                Telerik.Windows.Controls.RadWindow.Alert(new Telerik.Windows.Controls.DialogParameters
                {
                    Content = _model.EndBuchungenKonvertieren(),
                    Owner = System.Windows.Application.Current.MainWindow
                });
            }
            if (AktAction == ModelFibuImportMain.eAction.ImportPersonenkonten)
            {
                Telerik.Windows.Controls.RadWindow.Alert(new Telerik.Windows.Controls.DialogParameters
                {
                    Content = _model.EndPersonenkontenKonvertieren(),
                    Owner = System.Windows.Application.Current.MainWindow
                });
            }
            // Reset only after the alert, so a second OnEndRefresh shows no further message.
            AktAction = ModelFibuImportMain.eAction.None;
            OnCheckButtons();
        }

        public void OnPageExit()
        {

        }

        public void OnCheckButtons()
        {
            var items = ParentModel.Parent.ToolbarItems;

            // Both import buttons are enabled unconditionally, with no check on the model state.
            items.BtnOpenInvoice.IsEnabled = true;
            items.BtnOpenPerson.IsEnabled = true;
        }
        /// <summary>
        /// The getter and setter pass through to _model, so this page and its model always agree on
        /// ParentModel.
        /// </summary>
        public ModelFibuImportMain ParentModel { get => _model.ParentModel; set => _model.ParentModel = value; }

        public ModelFibuImportMain.eAction AktAction { get; set; }
        #endregion
    }
}
