/*
 * Code-behind for the absence-times (Fehlzeiten) child page of the payroll archive. The
 * constructor creates a ModelLohnarchivFehlzeiten and registers it with the base page as both
 * background model and Model. It binds the two combo boxes to the model's group and period tables.
 * On load it adjusts the main page's shared toolbar. Each new combo selection is passed straight
 * to the model.
 */
using drateTro.Global;
using drateTro.LohnLohnarchivModel;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnLohnarchivPages
{
    public partial class PageLohnLohnarchivFehlzeiten : MyLohnarchivBasePage
    {
        /// <summary>
        /// Created once per page instance in the constructor and used by every handler below.
        /// </summary>
        ModelLohnarchivFehlzeiten _model;

        public PageLohnLohnarchivFehlzeiten(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain) : base(mainPage, modelLohnarchivMain)
        {
            // The model is created and handed to the base page before InitializeComponent, so
            // _backgroundModel and Model are already set when the markup is built.
            _model = new ModelLohnarchivFehlzeiten();
            _backgroundModel = _model;
            Model              = _model;

            InitializeComponent();

            // DataContext is set only after InitializeComponent has created the visual tree.
            // ParentPage gives the model a way back to this page.
            DataContext        = _model;
            _model.ParentPage = this;

            CbFilter.ItemsSource = _model.TableGruppen;
            CbZeitraum.ItemsSource = _model.TableZeitraum;

            // The handler name refers to the month-values page, but it is the load handler of this
            // page.
            this.Loaded += PageLohnLohnarchivMonatswerte_Loaded;
        }

        private void PageLohnLohnarchivMonatswerte_Loaded(object sender, RoutedEventArgs e)
        {
            // Of the toolbar actions, this page leaves only Excel export and refresh visible. It
            // does not touch the year, access or document controls the main page shows.
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;

            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnSort.Visibility = Visibility.Collapsed;

            MainPage.ToolbarItems.BtnExportExcel.SetToolTip(this, 1);
            MainPage.ToolbarItems.BtnRefresh.SetToolTip(this, 1);
        }

        private void CbFilter_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only newly added items are forwarded, and deselection is ignored. Each item is cast
            // to DataLohnBridalorMitarbeitergruppe, so an item of another type throws
            // InvalidCastException.
            foreach (DataLohnBridalorMitarbeitergruppe itm in e.AddedItems)
            {
                _model.SelectGruppe(itm);
            }
        }

        private void CbZeitraum_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Works the same way as the group filter. Each added DataComboboxZeitraum is passed to
            // SelectZeitraum, and removed items are ignored.
            foreach (DataComboboxZeitraum itm in e.AddedItems)
            {
                _model.SelectZeitraum(itm);
            }
        }
    }
}
