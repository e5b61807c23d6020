/*
 * Code-behind for a settings page whose data and export live in
 * ModelLohnEinstellungenReisekostenSonderpauschalen. While the page is shown, it borrows the Excel
 * export button from the parent page's toolbar. Loaded makes the button visible and attaches the
 * export handler, and OnPageExit detaches the handler and hides the button again. Refresh and exit
 * calls go straight to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Global;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Reisekosten {
  /// <summary>
  /// Interaktionslogik für PageLohnEinstellungenReisekostenSonderpauschalen.xaml
  /// </summary>
  public partial class PageLohnEinstellungenReisekostenSonderpauschalen : MyPageEinstellungen {

    private ModelLohnEinstellungenReisekostenSonderpauschalen _model;

    public PageLohnEinstellungenReisekostenSonderpauschalen() {
      _model = new ModelLohnEinstellungenReisekostenSonderpauschalen();
      InitializeComponent();
      _model.Parent = this;
      this.DataContext = _model;
      this.Loaded += PageLohnEinstellungenReisekostenSonderpauschalen_Loaded;
    }

    private void PageLohnEinstellungenReisekostenSonderpauschalen_Loaded(object sender, RoutedEventArgs e) {
      ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
      // The toolbar belongs to the parent page and is shared, so the handler is attached only
      // while this page is loaded.
      ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
    }

    private void BtnExportExcel_Click(object sender, RoutedEventArgs e) {
      _model.OnExport();
    }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action) {
      _model.BeginRefresh(action);
    }
    public override void EndRefresh(MyPageBackgroundWorker.eAction action) {
      _model.EndRefresh(action);
    }
    public override void OnPageExit() {
      // Detaching first stops the shared button from calling this page's model after the user
      // leaves, and collapsing it hides it for the next page.
      ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
      ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
      _model.OnPageExit();
    }
  }
}
