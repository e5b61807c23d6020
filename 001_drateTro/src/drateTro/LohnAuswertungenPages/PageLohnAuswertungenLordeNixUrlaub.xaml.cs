/*
 * Page for the LordeNixUrlaub vacation evaluation. Its toolbar Excel export, Excel import and
 * recalculate buttons forward to ModelLohnLordeNixUrlaub. A new month choice reloads the data. An
 * employee row is saved when the grid selection leaves it and again when the page is left.
 * Handlers are attached in Loaded and detached in OnPageExit.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnAuswertungenLordeNixUrlaub.xaml
    /// </summary>
    public partial class PageLohnAuswertungenLordeNixUrlaub : MyLohnAuswertungenPage
    {
        private LohnAuswertungenModel.ModelLohnLordeNixUrlaub _model;

        public PageLohnAuswertungenLordeNixUrlaub()
        {
            _model = new LohnAuswertungenModel.ModelLohnLordeNixUrlaub();
            // Also handed to the base page as its background model, so the base refresh logic
            // works on the same instance that the grid binds to.
            _backgroundModel = _model;

            this.InitializeComponent();
            // The model gets a reference back to this page once the XAML controls exist.
            _model.ParentPage = this;
            GridMitarbeiterliste.ItemsSource = _model.TableMitarbeiter;

            this.DataContext = _model;

            DateVon.Culture = MyGlobal.CloneCultureInfo;
            // The picker chooses a month, shown as the full month name followed by a four-digit
            // year.
            DateVon.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            this.Loaded += PageLohnAuswertungenLordeNixUrlaub_Loaded;
        }

        private void PageLohnAuswertungenLordeNixUrlaub_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Auswertung.LordeNixUrlaub");

            // The toolbar is shared, so this page shows and wires only its three buttons, and
            // OnPageExit undoes both steps.
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnImportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnCalc.Visibility = Visibility.Visible;

            ToolbarItems.BtnExportExcel.Click += BtnExport_Click;
            ToolbarItems.BtnImportExcel.Click += BtnImport_Click;
            ToolbarItems.BtnCalc.Click += BtnCalc_Click;

            // Subscribed only after loading, so setting the date during start-up does not trigger
            // a second reload.
            DateVon.SelectionChanged += OnDateChanged;

            RefreshData();
        }

        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            // Exports only when the user confirms a file name.
            if (SelectDateinameExcel(out String filename))
            {
                _model.Export(filename);
            }
        }

        private void BtnImport_Click(object sender, RoutedEventArgs e)
        {
            // Allows a single existing .xlsx file, and the dialog starts in the user's documents
            // folder.
            OpenFileDialog openFileDialog = new OpenFileDialog();
            openFileDialog.CheckFileExists = true;
            openFileDialog.CheckPathExists = true;
            openFileDialog.Multiselect = false;
            openFileDialog.DefaultExt = "xlsx";
            openFileDialog.Filter = "Urlaubstage (*.xlsx)|*.xlsx";
            openFileDialog.Title = "Bitte die Datei mit den Urlaubstagen auswählen";
            openFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // ShowDialog returns a nullable bool, so both cancel and null end the import.
            if (openFileDialog.ShowDialog() != true)
            {
                return;
            }

            _model.Import(openFileDialog.FileName);
        }

        private void BtnCalc_Click(object sender, RoutedEventArgs e)
        {
            // Reloads with the Recalc action instead of the default one used on load and on a date
            // change.
            RefreshData(MyLohnAuswertungenPage.eAction.Recalc);
        }

        private void OnDateChanged(object sender, SelectionChangedEventArgs e)
        {
            // Ignores date changes that happen while the page is not loaded.
            if (IsLoaded == false)
            {
                return;
            }

            RefreshData();
        }

        private void GridMitarbeiterliste_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Deselected rows are saved before the new row is selected, so edits to the previous
            // employee are stored first.
            foreach (DataLohnAuswertungLordeNixUrlaub dni in e.RemovedItems)
            {
                _model.SaveMitarbeiter(dni);
            }

            foreach (DataLohnAuswertungLordeNixUrlaub dni in e.AddedItems)
            {
                _model.SelectMitarbeiter(dni);
            }
        }

        /// <summary>
        /// MyPage implementation
        /// </summary>
        public override void OnPageExit()
        {
            // The as cast passes null when no row, or a row of another type, is selected.
            _model.SaveMitarbeiter(GridMitarbeiterliste.SelectedItem as DataLohnAuswertungLordeNixUrlaub);

            ToolbarItems.BtnExportExcel.Click -= BtnExport_Click;
            ToolbarItems.BtnImportExcel.Click -= BtnImport_Click;
            ToolbarItems.BtnCalc.Click -= BtnCalc_Click;

            // Hidden again so that the next page finds the shared toolbar without these buttons.
            ToolbarItems.BtnCalc.Visibility = Visibility.Hidden;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
            ToolbarItems.BtnImportExcel.Visibility = Visibility.Hidden;
        }

        public override void CheckButtons()
        {
            // Export is possible only once the evaluation has employee rows.
            ToolbarItems.BtnExportExcel.IsEnabled = _model.TableMitarbeiter.Count > 0;
        }
    }
}
