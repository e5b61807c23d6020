/*
 * Code-behind for the document page of the payroll archive. It shows one grid of
 * DataDmsDocumentLohn items from its model and reaches that model by casting the base-class Model.
 * Selection and activation in the grid go to the model's SelectDocument and EditDocument. Loaded
 * shows the print, PDF, clipboard, sort and delete buttons and copies the all-versions flag from
 * the main model into the checkbox. Unloaded collapses the delete button again. Toggling the
 * checkbox writes that flag back to the main model and asks the main page to refresh.
 */
namespace drateTro.LohnLohnarchivPages
{
    using System.Windows;
    using System.Windows.Controls;
    using drateTro.Global;
    using drateTro.GlobalPages;
    using drateTro.LohnLohnarchivModel;
    using privoRo.Lohn;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// Interaction logic for PageLohnLohnarchivDokumente.xaml
    /// </summary>
    public partial class PageLohnLohnarchivDokumente : MyLohnarchivBasePage
    {
        public PageLohnLohnarchivDokumente(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
            : base(mainPage, modelLohnarchivMain)
        {
            // This page keeps no field for its model; the handlers get it back by casting Model to
            // ModelLohnarchivDokumente.
            var model = new ModelLohnarchivDokumente();
            _backgroundModel = model;
            Model = model;
            this.InitializeComponent();
            model.ParentPage = this;

            GridDetails.ItemsSource = model.TableDokumente;
            GridDetails.RowActivated += GridDetails_RowActivated;

            this.Loaded += PageLohnLohnarchivDokumente_Loaded;
            // An Unloaded handler is needed because the delete button is not set by the other
            // pages' Loaded handlers, so it would otherwise stay visible after leaving this page.
            this.Unloaded += PageLohnLohnarchivDokumente_Unloaded;
        }

        /// <summary>
        /// Unlike the other pages this one also shows the delete button; it is hidden again when the
        /// page is unloaded.
        /// </summary>
        private void PageLohnLohnarchivDokumente_Loaded(object sender, RoutedEventArgs e)
        {
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSort.Visibility = Visibility.Visible;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Visible;

            // The checkbox is taken from the main model on each load, so it shows the flag's
            // current value even when the flag was changed while another page was open.
            CbAlleVersionen.IsChecked = MainModel.IsAlleVkzAnzeigen;

            // Tooltips
            MainPage.ToolbarItems.BtnPrint.SetToolTip(this);
            // Tooltips are set only for the five buttons this page makes visible, passing this
            // page as the context.
            MainPage.ToolbarItems.BtnPrintGear.SetToolTip(this);
            MainPage.ToolbarItems.BtnSavePdf.SetToolTip(this);
            MainPage.ToolbarItems.BtnClipboardCopy.SetToolTip(this);
            MainPage.ToolbarItems.BtnSort.SetToolTip(this);
        }

        private void PageLohnLohnarchivDokumente_Unloaded(object sender, RoutedEventArgs e)
        {
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// The foreach casts every item added to the selection to DataDmsDocumentLohn and hands
        /// each one to SelectDocument in turn, so a multi-row selection selects each document.
        /// </summary>
        private void GridDetails_SelectionChanged(object? sender, SelectionChangeEventArgs e)
        {
            foreach (DataDmsDocumentLohn o in e.AddedItems)
            {
                ((ModelLohnarchivDokumente)Model).SelectDocument(o);
            }
        }

        private void GridDetails_RowActivated(object? sender, RowEventArgs e)
        {
            // The as-cast yields null when there is no row or the item has another type, and that
            // null is passed to EditDocument unchanged.
            var data = e.Row?.Item as DataDmsDocumentLohn;
            ((ModelLohnarchivDokumente)Model).EditDocument(data);
        }

        private void OnAlleVersionen(object sender, RoutedEventArgs e)
        {
            var cb = e.Source as CheckBox;
            // A checkbox with IsChecked null, or an event source that is not a CheckBox, counts as
            // false.
            MainModel.IsAlleVkzAnzeigen = cb?.IsChecked ?? false;
            // The flag is stored before the refresh is requested. The refresh runs with the
            // RefreshMandant action.
            MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }
   }
}
