/*
 * Code-behind for a compliance page with two grids: master documents and their assignments. The
 * constructor creates the model, registers it with the base page, uses it as DataContext and binds
 * each grid to one of the model's tables. Activating a master-document row opens it in the model
 * and then runs the model's select-all command so that the grids bound to the model reload. Each
 * Loaded records a usage event and collapses the twelve toolbar buttons it sets.
 */
namespace drateTro.LohnLohnarchivPages
{
    using System.Windows;
    using drateTro.Global;
    using drateTro.LohnLohnarchivModel;
    using privoRo.Lohn.Compliance;
    using ReactiveUI.Primitives;
    using Telerik.Windows.Controls;
    using Telerik.Windows.Controls.GridView;

    /// <summary>
    /// Interaction logic for PageLohnLohnarchivCompliance.xaml
    /// </summary>
    public partial class PageLohnLohnarchivCompliance : MyLohnarchivBasePage
    {
        /// <summary>
        /// This is a private auto-property rather than a field, but it is used the same way: it is
        /// set once in the constructor and read by the row handler.
        /// </summary>
        private ModelLohnarchivCompliance _model { get; set; }

        public PageLohnLohnarchivCompliance(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain)
            : base(mainPage, modelLohnarchivMain)
        {
            _model = new ModelLohnarchivCompliance();
            _backgroundModel = _model;
            Model = _model;
            this.InitializeComponent();
            _model.ParentPage = this;

            DataContext = _model;

            // Both grids are bound directly to the model's tables, so one reload of the model
            // refreshes both.
            GridComplianceDokumente.ItemsSource = _model.TableDokumente;
            GridComplianceDokumentZuordnungen.ItemsSource = _model.TableDokumenteZuordnungen;

            GridComplianceDokumente.RowActivated += GridComplianceDokumente_RowActivated;

            Loaded += PageLohnLohnarchivCompliance_Loaded;
        }

        private void PageLohnLohnarchivCompliance_Loaded(object sender, RoutedEventArgs e)
        {
            // The feature is tracked on every Loaded, so each time the page is shown again it
            // counts as another use.
            MyTracking.TrackFeature("Lohn.Lohnarchiv.ComplianceDokumente");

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

        private void GridComplianceDokumente_RowActivated(object? sender, RowEventArgs e)
        {
            if (e.Row?.Item is DataComplianceStammDokument dataComplianceStammDokument)
            {
                // Edit runs before the command. Execute() only returns an observable, and the
                // empty Subscribe() is what makes the command actually run.
                _model.Edit(dataComplianceStammDokument);

                //Beim Selektieren die Dokumente im dritten Rechten Grid eben aktualisieren.
                _model.CommandSelectAllComplianceDokumente.Execute().Subscribe();
            }
        }
    }
}
