/*
 * Code-behind for the monthly-data grid window, which forwards every user action to its own
 * ModelLohnMonatsdatenVorerfassungGrid. These actions are picking a Vorerfassung, choosing a
 * filter, running the Excel import and opening its settings. The constructor keeps the passed main
 * model and creates the grid model. It binds the employee grid and the Vorerfassung combo box to
 * the model's tables and gives the model a back-reference through ParentPage. Loading waits for
 * the Loaded event, where Init runs before the import button's state is read.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;
using drateTro.LohnModel;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using drateTro.GlobalPages;
using Telerik.Windows.Controls.Spreadsheet;
using Telerik.Windows.Documents.Spreadsheet.Model;
using static privoRo.Lohn.DataLohnMonatsdatenVorerfassungGridDialog;
using static privoRo.Lohn.DataLohnMonatsdatenVorerfassungStamm;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPages
{
    /// <summary>
    /// Interaktionslogik für DlgLohnMonatsdatenVorerfassungGridDialog.xaml
    /// </summary>
    public partial class DlgLohnMonatsdatenVorerfassungGridDialog : MyRadWindowBase
    {
        public DlgLohnMonatsdatenVorerfassungGridDialog(ModelLohnMonatsdatenVorerfassungMain _mainModel)
        {
            this.MainModel = _mainModel;
            _model = new ModelLohnMonatsdatenVorerfassungGrid();
            InitializeComponent();
            this.Owner = Application.Current.MainWindow;

            this.DataContext = _model;
            // ParentPage gives the model a reference back to this window.
            _model.ParentPage = this;

            this.GridMitarbeiter.ItemsSource = _model.TableZeilen;
            this.CbVorerfassungen.ItemsSource = _model.TableVorerfassungen;

            var header = MyGlobal.GetTranslation("GlobalHeader-Monatsdaten") + " " + MyGlobal.GetTranslation("GlobalHeader-fuer") + " ";
            // The header is the two translated words, then the period as full month name and
            // four-digit year, then AbrechnungsartBezeichnung; the month name follows the current
            // culture.
            this.Header = header + this.MainModel.AktZeitraum.Zeitraum.ToString("MMMM yyyy") + " " + this.MainModel.AktZeitraum.AbrechnungsartBezeichnung;


            // Only the first item of MenuFilter gets the two choices, and their Tag strings are
            // what OnFilterChanged receives. The Click handler sits on that parent item, so clicks
            // on the sub-items reach it as routed events.
            RadMenuItem MainItem = this.MenuFilter.Items[0] as RadMenuItem;
            MainItem.Items.Add(new RadMenuItem() { Header = MyGlobal.GetTranslation("GlobalHeader-AktiveMitarbeiter"), Tag = "aktiv" });
            MainItem.Items.Add(new RadMenuItem() { Header = MyGlobal.GetTranslation("GlobalHeader-AlleMitarbeiter"), Tag = "alle" });
            MainItem.Click += FilterMenu_Click;

            this.Loaded += DlgLohnMonatsdatenVorerfassungGridDialog_Loaded;
        }

        private void DlgLohnMonatsdatenVorerfassungGridDialog_Loaded(object sender, RoutedEventArgs e)
        {
            // Init runs on Loaded, not in the constructor, and before CheckButtons, so the import
            // button reflects the initialised model.
            _model.Init();
            this.CheckButtons();
        }

        private void CbVorerfassungen_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Each newly selected item is passed on; an item that is not a DataVorerfassung
            // reaches the model as null.
            foreach (var itm in e.AddedItems)
                _model.OnVorerfassungChanged(itm as DataVorerfassung);
        }

        private void FilterMenu_Click(object sender, RadRoutedEventArgs e)
        {
            var item = e.Source as RadMenuItem;
            // Items without a Tag, such as the parent menu item itself, are ignored; any other Tag
            // is cast to string.
            if (item?.Tag == null)
                return;
            _model.OnFilterChanged((string)item.Tag);
        }

        private void BtnExcelImport_Click(object sender, RoutedEventArgs e)
        {
            _model.OnExcelImport();
        }

        private void BtnExcelImportSettings_Click(object sender, RoutedEventArgs e)
        {
            _model.OnExcelImportSettings();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public override void CheckButtons()
        {
            // The Excel import button is the only control here that depends on model state, and it
            // is re-evaluated each time CheckButtons is called.
            this.BtnExcelImport.IsEnabled = _model.IsImportEnabled;
        }

        public ModelLohnMonatsdatenVorerfassungMain MainModel { get; set; }

        private ModelLohnMonatsdatenVorerfassungGrid _model { get; set; }
    }
}
