/*
 * Code-behind for the month-values (Monatswerte) child page of the payroll archive. It creates a
 * ModelLohnarchivMonatswerte, registers it with the base page, and binds the grid to the model's
 * month table. On load it shows Excel import and export and calculate in the shared toolbar. Grid
 * selection changes and removal events are forwarded row by row to the model.
 */
using drateTro.Global;
using drateTro.LohnLohnarchivModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatswerte;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnLohnarchivPages
{
    public partial class PageLohnLohnarchivMonatswerte : MyLohnarchivBasePage
    {
        ModelLohnarchivMonatswerte _model;

        public PageLohnLohnarchivMonatswerte(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain) : base(mainPage, modelLohnarchivMain)
        {
            _model = new ModelLohnarchivMonatswerte();
            _backgroundModel = _model;
            // Unlike the absence-times page, this page sets no DataContext. The grid gets its rows
            // only through ItemsSource.
            Model              = _model;

            InitializeComponent();

            _model.ParentPage = this;

            // The grid rows come from the model, and selection events hand these same row objects
            // back to it.
            GridMonatswerte.ItemsSource = _model.TableMonatswerte;

            this.Loaded += PageLohnLohnarchivMonatswerte_Loaded;
        }

        private void PageLohnLohnarchivMonatswerte_Loaded(object sender, RoutedEventArgs e)
        {
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;

            // This page shows Excel import, export and calculate, but hides refresh, which the
            // absence-times page shows.
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSort.Visibility = Visibility.Collapsed;

            MainPage.ToolbarItems.BtnImportExcel.SetToolTip(this, 1);
            MainPage.ToolbarItems.BtnExportExcel.SetToolTip(this, 1);
        }

        private void GridMonatswerte_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Rows being deselected go to Update before newly selected rows go to Select. The row
            // being left is therefore handled by the model before the selection moves on.
            foreach (DataLohnMandantMonat itm in e.RemovedItems)
            {
                _model.Update(itm);
            }
            foreach (DataLohnMandantMonat itm in e.AddedItems)
            {
                _model.Select(itm);
            }
        }

        /// <summary>
        /// Despite its name, this handler takes SelectionChangedEventArgs. Every added item is cast
        /// to DataLohnMandantMonat and passed to the model's Remove, and removed items are ignored.
        /// </summary>
        private void OnRemoveClick(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMandantMonat itm in e.AddedItems)
            {
                _model.Remove(itm);
            }
        }
    }
}
