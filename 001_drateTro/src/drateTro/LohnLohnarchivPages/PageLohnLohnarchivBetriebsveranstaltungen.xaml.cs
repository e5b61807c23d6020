/*
 * Code-behind for a page with one grid of Betriebsveranstaltung rows. The constructor creates the
 * page's model, registers it with the base page, builds the XAML and uses the same model as
 * DataContext. It binds the grid to the model's table and routes row activation to the model's
 * Edit. Removal goes to the model's Remove through a selection-changed handler whose wiring is
 * declared in markup. On Loaded every toolbar button this page sets is collapsed.
 */
namespace drateTro.LohnLohnarchivPages
{
    using System.Windows;
    using System.Windows.Controls;
    using drateTro.LohnLohnarchivModel;
    using privoRo.Lohn.Betriebsveranstaltung;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// Interaction logic for PageLohnLohnarchivBetriebsveranstaltungen.xaml
    /// </summary>
    public partial class PageLohnLohnarchivBetriebsveranstaltungen : MyLohnarchivBasePage
    {
        /// <summary>
        /// Kept as a typed field so the handlers can call Edit and Remove without casting the
        /// base-class Model.
        /// </summary>
        private ModelLohnarchivBetriebsveranstaltungen _model;

        public PageLohnLohnarchivBetriebsveranstaltungen(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
            : base(mainPage, modelLohnarchivMain)
        {
            _model = new ModelLohnarchivBetriebsveranstaltungen();
            _backgroundModel = _model;
            Model = _model;
            this.InitializeComponent();
            _model.ParentPage = this;

            // DataContext is set after InitializeComponent, so XAML bindings resolve against this
            // model and not against an inherited context.
            DataContext = _model;

            // The grid shows the model's table directly, so changes the model makes to that table
            // appear in the grid.
            GridBetriebsveranstaltungen.ItemsSource = _model.TableBetriebsveranstaltung;

            GridBetriebsveranstaltungen.RowActivated += GridBetriebsveranstaltungen_RowActivated;

            Loaded += PageLohnLohnarchivBetriebsveranstaltungen_Loaded;
        }

        /// <summary>
        /// All twelve buttons this page sets are collapsed, because this page offers no print,
        /// save, export or refresh actions.
        /// </summary>
        private void PageLohnLohnarchivBetriebsveranstaltungen_Loaded(object sender, RoutedEventArgs e)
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

        private void GridBetriebsveranstaltungen_RowActivated(object? sender, RowEventArgs e)
        {
            // The pattern match skips activations with no row or with an item of another type, so
            // Edit only ever receives a Betriebsveranstaltung row.
            if (e.Row?.Item is DataBridalorBetriebsveranstaltung bridalorBetriebsveranstaltung)
            {
                _model.Edit(bridalorBetriebsveranstaltung);
            }
        }

        /// <summary>
        /// Each item newly added to the selection of the control that raises this event is passed
        /// to Remove. Selecting two matching items at once removes both. Items of other types are
        /// skipped.
        /// </summary>
        private void OnRemoveVeranstaltung(object sender, SelectionChangedEventArgs e)
        {
            foreach (object o in e.AddedItems)
            {
                if (o is DataBridalorBetriebsveranstaltung sollarbeitszeit)
                {
                    _model.Remove(sollarbeitszeit);
                }
            }
        }
    }
}
