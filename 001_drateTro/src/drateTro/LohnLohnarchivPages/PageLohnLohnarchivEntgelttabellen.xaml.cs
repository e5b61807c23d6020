/*
 * Code-behind for a page of pay tables arranged in a tree of dates. The constructor creates the
 * model, registers it with the base page and makes it the DataContext. When a StrukturDatum node
 * is selected in the tree, the model's UpdateContent loads the content for that node. On Loaded
 * all twelve toolbar buttons it sets are collapsed.
 */
namespace drateTro.LohnLohnarchivPages
{
    using System.Windows;
    using System.Windows.Controls;
    using drateTro.LohnLohnarchivModel;

    /// <summary>
    /// Interaction logic for PageLohnLohnarchivEntgelttabellen.xaml
    /// </summary>
    public partial class PageLohnLohnarchivEntgelttabellen : MyLohnarchivBasePage
    {
        /// <summary>
        /// Kept as a typed field so the tree handler can call UpdateContent without casting Model.
        /// </summary>
        private ModelLohnarchivEntgelttabellen _model;

        public PageLohnLohnarchivEntgelttabellen(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
            : base(mainPage, modelLohnarchivMain)
        {
            _model = new ModelLohnarchivEntgelttabellen();
            _backgroundModel = _model;
            Model = _model;
            this.InitializeComponent();
            _model.ParentPage = this;

            // The tree and the content views take their data from this DataContext through XAML
            // bindings.
            DataContext = _model;

            Loaded += PageLohnLohnarchivEntgelttabellen_Loaded;
        }

        private void RadTreeView_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // An event with no added items, such as a pure deselection, leaves the shown content
            // unchanged.
            if (e.AddedItems.Count > 0)
            {
                // Only the first added item is used. Selecting a node of any other type does
                // nothing.
                if (e.AddedItems[0] is ModelLohnarchivEntgelttabellen.StrukturDatum days)
                {
                    _model?.UpdateContent(days);
                }
            }
        }

        private void PageLohnLohnarchivEntgelttabellen_Loaded(object sender, RoutedEventArgs e)
        {
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSort.Visibility = Visibility.Collapsed;
        }
    }
}
