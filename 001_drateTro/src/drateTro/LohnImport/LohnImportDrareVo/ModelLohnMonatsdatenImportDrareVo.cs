/*
 * Page and model for importing monthly payroll bookings from a text file into a new Vorlauf. The
 * page shows the Vorläufe and their bookings from a Vorlauf model that it receives from outside.
 * Saving, Excel export, travel expenses and most refreshes go to that model, and the import itself
 * goes to its own model. The import runs in this order. OnOpenZeiterfassung clears the earlier
 * result and lets the user pick a file. LiesZeiterfassung reads a header record with the period
 * and then one booking per record into _zeitraum and _buchungen. A Verarbeiten1 refresh then
 * reaches VorlaufErstellen, which uploads these as a new Vorlauf. Finally EndRefresh reloads the
 * child page.
 */
using CsvHelper;
using CsvHelper.Configuration;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Linq.Expressions;
using System.Text;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnImport.LohnImportDrareVo
{
    public partial class PageLohnMonatsdatenImportDrareVo : System.Windows.Controls.Page, IMyPageLohnMonatsdaten
    {
        private ModelLohnMonatsdatenImportDrareVo _model;
        /// <summary>
        /// Vorlauf model passed in by the creator; it holds the tables, the selected Vorlauf and
        /// the save, export and delete operations.
        /// </summary>
        private LohnModel.ModelLohnMonatsdatenVorerfassungVorlauf _modelVorlauf;

        /// <summary>
        /// Both properties are read in Loaded and CheckButtons, so the creator must set them before
        /// the page loads.
        /// </summary>
        public LohnPages.PageLohnMonatsdatenVorerfassungMain ParentPage { get; set; }
        public LohnModel.ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }

        public PageLohnMonatsdatenImportDrareVo(LohnModel.ModelLohnMonatsdatenVorerfassungVorlauf modelVorlauf)
        {
            _modelVorlauf = modelVorlauf;

            InitializeComponent();
            _model = new ModelLohnMonatsdatenImportDrareVo();
            _model.Parent = this;
            DataContext = _model;

            // The grids show the tables of the passed-in model, not those of the import model.
            GridVorlaeufe.ItemsSource = _modelVorlauf.TableVorlaeufe;
            GridBuchungen.ItemsSource = _modelVorlauf.TableBuchungen;

            Loaded += PageLohnMonatsdatenImportDrareVo_Loaded;
        }

        private void PageLohnMonatsdatenImportDrareVo_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // The travel button appears only with this access right. Collapsed, unlike Hidden,
            // also frees the button's place in the toolbar.
            bool isAccessReisekosten = MainModel.Zugriffsrechte.IsAccess("Lohn#Monatserfassung#Reisekosten");

            ParentPage.ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnSave.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnOpenClock.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnClock.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnCook.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnImportExcel.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnTableEdit.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnFilter.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnListLabel.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnRefresh.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnProcess.Visibility = System.Windows.Visibility.Hidden;
            ParentPage.ToolbarItems.BtnDatevLohn.Visibility = System.Windows.Visibility.Visible;
            ParentPage.ToolbarItems.BtnTravel.Visibility = isAccessReisekosten ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;

            // Run after the visibility changes so Save, Export and Open start in the right enabled
            // state.
            CheckButtons();
        }

        private void GridVorlaeufe_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // A pure deselection leaves AktVorlauf null. If an item is also added, the added item
            // replaces it, because removals are handled first.
            foreach (var element in e.RemovedItems)
            {
                _modelVorlauf.AktVorlauf = null;
            }

            foreach (var element in e.AddedItems)
            {
                _modelVorlauf.AktVorlauf = element as DataLohnMonatsdatenVorerfassungVorlauf;
            }

            // RefreshDetails is not Verarbeiten1, so BeginRefresh sends it to the Vorlauf model,
            // which reloads the bookings for the new selection.
            ParentPage.RefreshData(GlobalPages.MyBackgroundWorkerPage.eAction.RefreshDetails);
        }

        private void OnFibuErzeugen_Click(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            var item = sender as RadMenuItem;

            // Only the menu item tagged FibuVorlauf creates a Fibu-Vorlauf; other items and
            // non-menu senders are ignored.
            if (item?.Tag as string != "FibuVorlauf") { return; }

            _modelVorlauf.ErzeugeFibuVorlauf(GridVorlaeufe.SelectedItem as DataLohnMonatsdatenVorerfassungVorlauf);
        }

        /// <summary>
        /// Each added item is confirmed and removed on its own. An item that is not a Vorlauf, or a
        /// declined confirmation, returns at once and skips any items after it.
        /// </summary>
        private void OnRemoveClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var element in e.AddedItems)
            {
                DataLohnMonatsdatenVorerfassungVorlauf der = element as DataLohnMonatsdatenVorerfassungVorlauf;

                if (der == null) { return; }

                if (!MyRadWindow.Confirm("GlobalHeader-VorlaufLoeschen")) { return; }

                _modelVorlauf.RemoveVorlauf(der);

                ParentPage.RefreshData(GlobalPages.MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }

        #region IMyPageLohnMonatsdaten

        public void OnSave()
        {
            _modelVorlauf.ExportVorlauf();
        }
        public void OnExportExcel()
        {
            _modelVorlauf.ExportExcel();
        }
        public void BeginRefresh(GlobalPages.MyBackgroundWorkerPage.eAction action)
        {
            // Verarbeiten1 is the import upload and goes to the import model; every other action
            // goes to the Vorlauf model.
            if (action == GlobalPages.MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                _model.BeginRefresh(action);
            }
            else
            {
                _modelVorlauf.BeginRefresh(action);
            }
        }
        public void EndRefresh(GlobalPages.MyBackgroundWorkerPage.eAction action)
        {
            if (action == GlobalPages.MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                _model.EndRefresh(action);
            }
            else
            {
                _modelVorlauf.EndRefresh(action);
            }
        }
        public void OnPageExit()
        {
            _model.OnPageExit();
        }
        public void OnPrint()
        {
            _model.OnPrint();
        }
        public void OnListLabel()
        {
            _model.OnListLabel();
        }
        public void OnOpenZeiterfassung()
        {
            _model.OnOpenZeiterfassung();
        }
        public void OnProcess()
        {
            _model.OnProcess();
        }
        public void OnClock()
        {
            _model.OnClock();
        }
        public void OnCook()
        {
            _model.OnCook();
        }

        public void OnTravel()
        {
            _modelVorlauf.OnTravel();
        }

        public void OnTableEdit()
        {
            _model.OnTableEdit();
        }
        public void OnFilter()
        {
            _model.OnFilter();
        }
        public void OnImportExcel()
        {
            _model.OnImportExcel();
        }
        public void OnRefresh()
        {
            _model.OnRefresh();
        }
        public void OnDebug()
        {
            _model.OnDebug();
        }
        public void CheckButtons()
        {
            _model.CheckButtons();
        }

        #endregion
    }

    #region Class ModelLohnMonatsdatenImportDrareVo

    /// <summary>
    /// Holds the state of one file import between reading and uploading, and handles the toolbar
    /// actions of the page that do not go to the Vorlauf model.
    /// </summary>
    public class ModelLohnMonatsdatenImportDrareVo
    {
        /// <summary>
        /// Period from the file's header. DateTime.MinValue means that no header has been read
        /// since the last reset.
        /// </summary>
        private DateTime _zeitraum;
        /// <summary>
        /// Bookings read from the file. The list is cleared each time a file is opened, and a copy
        /// of it is uploaded.
        /// </summary>
        private List<DataLohnMonatsdatenVorerfassungVorlaufBuchung> _buchungen;

        public ModelLohnMonatsdatenImportDrareVo()
        {
            _buchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();
            _zeitraum = DateTime.MinValue;
        }

        #region Buttons

        public PageLohnMonatsdatenImportDrareVo Parent { get; set; }

        public void BeginRefresh(GlobalPages.MyBackgroundWorkerPage.eAction action)
        {
            if (action == GlobalPages.MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                // This is the step that uploads the file that was read before.
                VorlaufErstellen();
            }
        }

        public void EndRefresh(GlobalPages.MyBackgroundWorkerPage.eAction action)
        {
            if (action == GlobalPages.MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                // Reloads through the main model's page, so the new Vorlauf shows up in the grid.
                Parent.MainModel.Parent.RefreshData(GlobalPages.MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }

        private void VorlaufErstellen()
        {
            var vorlauf = new DataLohnMonatsdatenVorerfassungVorlauf()
            {
                ArtVorlauf = DataLohnMonatsdatenVorerfassungVorlauf.eArtVorlauf.ImportZeiterfassung,
                FkLohnMonatsdatenVorerfassungMainLfdNr = Parent?.MainModel?.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr ?? 0,
                Beschreibung = "Import Hrmony",
                Zeitraum = _zeitraum
            };
            LohnRequest req = new LohnRequest()
            {
                LohnMonatsdatenVorerfassungVorlauf = vorlauf,
                LohnMonatsdatenVorerfassungVorlaufBuchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>(_buchungen),
                MandantLfdNr = MySession.AktMandant.MandantLfdNr
            };
            LohnRequestXamarin.eCommand command = LohnRequestXamarin.eCommand.MonatsdatenUploadVorlauf;

            // The Vorlauf and its bookings are sent together as a MonatsdatenUploadVorlauf command
            // for the current Mandant.
            WebApiLohn.Execute(command, req);
        }

        /// <summary>
        /// Booking records have no column names and are read by position: personnel number, wage
        /// type and value. Empty fields read as 0. With the de-DE culture the line "1001;200;12,5"
        /// gives Personalnummer 1001, Lohnart 200 and Wert 12.5.
        /// </summary>
        private sealed class BuchungMap : ClassMap<DataLohnMonatsdatenVorerfassungVorlaufBuchung>
        {
            public BuchungMap()
            {
                Map(_ => _.Personalnummer).Index(0).Default(0);
                Map(_ => _.Lohnart).Index(1).Default(0);
                Map(_ => _.Wert).Index(2).Default(0m);
            }
        }

        /// <summary>
        /// Positions of adviser number, client number and period in a header record.
        /// NumberStyles.Any also accepts signs and thousands separators, and an empty period gives
        /// an empty string.
        /// </summary>
        private sealed class HeaderMap : ClassMap<DataLohnMonatsdatenVorerfassungVorlaufHeader>
        {
            public HeaderMap()
            {
                Map(_ => _.Beraternummer).Index(0).Default(0).TypeConverterOption.NumberStyles(NumberStyles.Any);
                Map(_ => _.Mandantennummer).Index(1).Default(0).TypeConverterOption.NumberStyles(NumberStyles.Any);
                Map(_ => _.Zeitraum).Index(2).Default("");
            }
        }

        /// <summary>
        /// This handler and the empty ones after it belong to toolbar buttons that Loaded hides for
        /// this page.
        /// </summary>
        public void OnClock()
        {

        }
        public void OnCook()
        {

        }
        public void OnTableEdit()
        {

        }
        public void OnFilter()
        {

        }
        public void OnImportExcel()
        {

        }
        public void OnDebug()
        {
        }
        public void OnPrint()
        {

        }
        public void OnListLabel()
        {

        }
        public void OnProcess()
        {

        }
        /// <summary>
        /// Resetting before the dialog means that a cancelled or failed read leaves no old bookings
        /// behind.
        /// </summary>
        public void OnOpenZeiterfassung()
        {
            _buchungen.Clear();
            _zeitraum = DateTime.MinValue;

            var openFileDialog = new RadOpenFileDialog()
            {
                Multiselect = false,
                DefaultExt = "txt",
                Filter = "Hrmony-Datei (*.txt)|*.txt",
                Header = "Bitte die Hrmony-Datei auswählen"
            };
            // Adds these folders as quick places in the dialog.
            openFileDialog.CustomPlaces.Add(Global.KnownFolders.GetPath(Global.KnownFolders.KnownFolder.Documents));
            openFileDialog.CustomPlaces.Add(Global.KnownFolders.GetPath(Global.KnownFolders.KnownFolder.Downloads));
            openFileDialog.CustomPlaces.Add(Global.KnownFolders.GetPath(Global.KnownFolders.KnownFolder.Desktop));
            openFileDialog.CustomPlaces.Add(Global.KnownFolders.GetPath(Global.KnownFolders.KnownFolder.Favorites));
            openFileDialog.ShowDialog();

            // Only a confirmed dialog goes on. A cancelled one leaves the import state empty and
            // uploads nothing.
            if (openFileDialog.DialogResult == true)
            {
                // A blank or missing file stops the import here, with no message.
                if (!LiesZeiterfassung(openFileDialog.FileName)) { return; }

                // Verarbeiten1 goes through the page's BeginRefresh to this model, which uploads
                // the bookings just read.
                Parent.ParentPage.RefreshData(GlobalPages.MyBackgroundWorkerPage.eAction.Verarbeiten1);
            }
        }

        private bool LiesZeiterfassung(string dateiname)
        {
            // With de-DE, CsvHelper uses ';' as its default delimiter and ',' as the decimal
            // separator.
            CultureInfo culture = CultureInfo.CreateSpecificCulture("de-DE");
            DataLohnMonatsdatenVorerfassungVorlaufHeader header = null;

            if (string.IsNullOrWhiteSpace(dateiname)) { return false; }

            if (!System.IO.File.Exists(dateiname)) { return false; }

            using (StreamReader sr = new StreamReader(dateiname, Encoding.UTF8))
            {
                CsvConfiguration cfg1 = new CsvConfiguration(culture){
                    HasHeaderRecord = false,
                };
                // The first record of the file is the header, and all records after it are
                // bookings.
                bool isFirst = true;

                using (CsvReader csvReader = new CsvReader(sr, cfg1))
                {
                    // Registers the positional layout for booking records.
                    csvReader.Context.RegisterClassMap<BuchungMap>();

                    while (csvReader.Read())
                    {
                        if (isFirst)
                        {
                            header = csvReader.GetRecord<DataLohnMonatsdatenVorerfassungVorlaufHeader>();
                            // The format needs exactly two month digits, a slash and four year
                            // digits, and the result is the first day of that month. Any other
                            // text throws a FormatException, and the exception leaves this method.
                            _zeitraum = DateTime.ParseExact(header.Zeitraum, "MM'/'yyyy", culture);
                            isFirst = false;
                        }
                        else
                        {
                            var buchung = csvReader.GetRecord<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();
                            _buchungen.Add(buchung);
                        }
                    }
                }

                // An empty file or a header-only file still returns true, so the upload then runs
                // with no bookings, and for an empty file with Zeitraum still DateTime.MinValue.
                return true;
            }
        }

        public void OnRefresh()
        {
            Parent.MainModel.Parent.RefreshData(GlobalPages.MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Saving and Excel export need a selected Vorlauf. Opening a file needs a selected
            // period, because the upload links the Vorlauf to it.
            bool isOk = Parent.GridVorlaeufe.SelectedItem != null;

            Parent.ParentPage.ToolbarItems.BtnSave.IsEnabled = isOk;
            Parent.ParentPage.ToolbarItems.BtnExportExcel.IsEnabled = isOk;
            Parent.ParentPage.ToolbarItems.BtnOpenClock.IsEnabled = Parent?.MainModel?.AktZeitraum != null;
        }

        public void OnPageExit()
        {

        }

        #endregion
    }

    #endregion
}
