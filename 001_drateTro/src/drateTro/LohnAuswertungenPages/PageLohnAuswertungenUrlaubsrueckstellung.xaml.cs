/*
 * Edits and evaluates the vacation provision per employee for the month chosen in the DateVon
 * picker. One ModelLohnUrlaubsrueckstellung serves the grid, the data context and the background
 * worker. Loaded shows and hooks the Excel export, Excel import and calculate toolbar buttons,
 * starts listening to date changes and triggers the first refresh. Switching rows in the grid
 * saves the employee being left before the new one is selected, and leaving the page saves the
 * current row before the buttons are unhooked and hidden. Export and import each ask for
 * confirmation before overwriting an existing file or existing vacation values.
 */
using drateTro.LohnAuswertungenModel;
using drateTro.GlobalPages;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.IO;
using Microsoft.Win32;
using drateTro.Global;
using drateTro.TelerikExtensions;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using privoRo.Lohn.Auswertungen;

namespace drateTro.LohnAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für Mitarbeiterliste
    /// </summary>
    public partial class PageLohnAuswertungenUrlaubsrueckstellung : MyLohnAuswertungenPage, IMyPage
    {


        #region Fields ------------------------------------------------------------------------------------------


        /// <summary>
        /// Single model instance; export, import, calculation and per-employee saving all go
        /// through it.
        /// </summary>
        private ModelLohnUrlaubsrueckstellung _model;

        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }

        #endregion Fields ------------------------------------------------------------------------------------------


        #region Constructors --------------------------------------------------------------------------------------


        /// <summary>
        /// Standard-Constructor
        /// </summary>
        public PageLohnAuswertungenUrlaubsrueckstellung()
        {
            _model = new ModelLohnUrlaubsrueckstellung();
            _backgroundModel = _model;
            InitializeComponent();

            _model.ParentPage = this;
            GridMitarbeiterliste.ItemsSource = _model.TableMitarbeiter;
            DataContext = _model;
            // The picker's short date pattern is set to month name and four-digit year, so its
            // text shows only month and year.
            DateVon.Culture = MyGlobal.CloneCultureInfo;
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";
            Loaded += PageLohnAuswertungenUrlaubsrueckstellung_Loaded;
        }


        #endregion Constructors --------------------------------------------------------------------------------------


        #region Events Delegates --------------------------------------------------------------------------------------


        /// <summary>
        /// Page geladen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PageLohnAuswertungenUrlaubsrueckstellung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.Urlaubsrückstellung");

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnImportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnCalc.Visibility = Visibility.Visible;

            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;           
            ToolbarItems.BtnImportExcel.Click += BtnImport_Click;           
            ToolbarItems.BtnCalc.Click += BtnCalc_Click;

            // Subscribed only once the page is loaded; OnDateChanged also ignores any change that
            // arrives while IsLoaded is false.
            DateVon.SelectionChanged += OnDateChanged;
            
            RefreshData(eAction.RefreshAuswertungen);
        }
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            if (SelectDateinameExcel(out string fileName))
            {
                // An existing file is overwritten only after the user confirms; declining skips
                // the export and leaves the file as it is.
                if (File.Exists(fileName))
                {
                    if (!MyRadWindow.Confirm("GlobalHeader-DateiUeberschreiben"))
                        return;
                }

                _model.Export(fileName);
            }
        }
        private void BtnImport_Click(object sender, RoutedEventArgs e)
        {
            // If the model already holds vacation values, the import goes ahead only when the user
            // confirms; declining ends the handler before any file is chosen.
            if (_model.IsUrlaubswerte())
            {
                if (!MyRadWindow.Confirm("GlobalHeader-UrlaubswerteUeberschreiben"))
                    return;
            }

            // Only one existing .xlsx file can be picked, and the dialog starts in the user's
            // personal documents folder.
            OpenFileDialog fileDialog = new()
            {
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false,
                DefaultExt = "xlsx",
                Filter = "Urlaubstage (*.xlsx)|*.xlsx",
                Title = "Bitte die Datei mit den Urlaubstagen auswählen",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };
            // ShowDialog returns null or false when cancelled; GetValueOrDefault turns both into
            // false, so the import is skipped.
            if (
                 !fileDialog.ShowDialog().GetValueOrDefault()
            )
                return;

            _model.Import(fileDialog.FileName);
        }
        private void BtnCalc_Click(object sender, RoutedEventArgs e)
        {
            // Calculation is delegated entirely to the model.
            _model.Calc();
        }
        private void OnDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores selection changes while the page is not loaded, so a refresh only starts
            // from a loaded page.
            if (!IsLoaded) return;

            RefreshData(eAction.RefreshAuswertungen);
        }
        /// <summary>
        /// MItarbeiter gewechselt
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GridMitarbeiterliste_SelectionChanged(Object sender, SelectionChangeEventArgs e)
        {
            // Rows leaving the selection are saved first and the new rows are selected afterwards,
            // so the previous employee is saved before SelectMitarbeiter runs for the next one.
            foreach (DataLohnAuswertungUrlaubsrueckstellung mit in e.RemovedItems)
            {
                _model.SaveMitarbeiter(mit);
            }


            foreach (DataLohnAuswertungUrlaubsrueckstellung mit in e.AddedItems)
            {
                _model.SelectMitarbeiter(mit);
            }
        }


        #endregion Events Delegates --------------------------------------------------------------------------------------


        #region Virtual Methods --------------------------------------------------------------------------------------


        /// <summary>
        /// Speichern und Beenden
        /// </summary>
        public override void OnPageExit()
        {
            // Saves the row still selected on exit; the as cast yields null when nothing is
            // selected or the item has another type, and that null is passed on to the model.
            _model.SaveMitarbeiter(GridMitarbeiterliste.SelectedItem as DataLohnAuswertungUrlaubsrueckstellung);

            // Removes the three handlers that Loaded added.
            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;           
            ToolbarItems.BtnImportExcel.Click -= BtnImport_Click;           
            ToolbarItems.BtnCalc.Click -= BtnCalc_Click;
            
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }

        public override void CheckButtons()
        {
            // Only the export button is updated here: it is enabled while the table holds at least
            // one row.
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMitarbeiter.Count > 0;
        }

        #endregion Virtual Methods --------------------------------------------------------------------------------------

    }
}
