using System.Windows;
using drateTro.LohnLohnarchivModel;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Master data comparison of the payroll archive: choose a data source, read an Excel file for
    /// it, compare it with the stored master data, and import chosen fields through the toolbar.
    /// </summary>
    public partial class PageLohnarchivDatenabgleich
    {
        private readonly ModelLohnarchivDatenabgleich _model;

        public PageLohnarchivDatenabgleich(PageLohnLohnarchivMain mainPage, ModelLohnarchivMain modelLohnarchivMain) : base(mainPage, modelLohnarchivMain)
        {
            _model = new ModelLohnarchivDatenabgleich();
            _backgroundModel = _model;
            Model = _model;
            InitializeComponent();
            _model.ParentPage = this;
            DataContext = _model;
            Loaded += PageLohnarchivDatenabgleich_Loaded;
        }

        private void PageLohnarchivDatenabgleich_Loaded(object sender, RoutedEventArgs e)
        {
            // Only the import of the toolbar belongs to this page.
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnFilter.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Visible;
            _model.CheckButtons();
        }

        private void OnDatenquelleClick(object sender, RoutedEventArgs e)
        {
            _model.OnDatenquelle();
        }

        private void OnDatenEinlesenClick(object sender, RoutedEventArgs e)
        {
            _model.OnDatenEinlesen();
        }

        private void OnDatenVergleichenClick(object sender, RoutedEventArgs e)
        {
            _model.OnDatenVergleichen();
        }
    }
}
