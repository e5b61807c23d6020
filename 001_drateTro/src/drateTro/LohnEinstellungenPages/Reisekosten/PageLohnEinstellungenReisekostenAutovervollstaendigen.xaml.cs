/*
 * Code-behind for a settings page where terms for a selectable field can be edited, with the model
 * `ModelLohnEinstellungenReisekostenAutovervollstaendigen` doing the work. Choosing a field in the
 * combo box tells the model which field to show. The grid lists the model's terms, and a row is
 * saved whenever it loses selection. Leaving the page first saves the row that is still selected,
 * then lets the model finish its own exit. Refresh begin and end calls from the background worker
 * are passed straight to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Global;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Reisekosten {
  /// <summary>
  /// Interaction logic for PageLohnEinstellungenReisekostenAutovervollstaendigen.xaml
  /// </summary>
  public partial class PageLohnEinstellungenReisekostenAutovervollstaendigen : MyPageEinstellungen {

    private ModelLohnEinstellungenReisekostenAutovervollstaendigen _model;

    public PageLohnEinstellungenReisekostenAutovervollstaendigen() {
      // The model is built before InitializeComponent, so selection events raised while the XAML
      // loads already find a non-null _model.
      _model = new ModelLohnEinstellungenReisekostenAutovervollstaendigen();
      InitializeComponent();
      _model.Parent = this;
      this.DataContext = _model;
      CbFeld.ItemsSource = DataLohnAutosuggest.TableFelderReisekosten;
      // The grid shows the model's own TableBegriffe collection, so rows the model adds or removes
      // appear without rebinding.
      GridBegriffe.ItemsSource = _model.TableBegriffe;
      this.Loaded += PageLohnEinstellungenReisekostenAutovervollstaendigen_Loaded;
    }

    private void PageLohnEinstellungenReisekostenAutovervollstaendigen_Loaded(object sender, RoutedEventArgs e) {
    }

    private void CbFeld_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
      foreach (DataCombobox<DataLohnAutosuggest.eFeld> item in e.AddedItems) {
        _model.SelectFeld(item);
      }
    }


    private void GridBegriffe_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e) {
      // RemovedItems holds the row being deselected, so each row is saved as the user moves to
      // another row.
      foreach (DataLohnAutosuggest item in e.RemovedItems) {
        _model.SaveZeile(item);
      }
    }

    private void OnRemoveClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e) {
      // Every item in AddedItems is handed to the model for removal, one call per item.
      foreach (DataLohnAutosuggest item in e.AddedItems) {
        _model.RemoveZeile(item);
      }
    }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action) {
      _model.BeginRefresh(action);
    }
    public override void EndRefresh(MyPageBackgroundWorker.eAction action) {
      _model.EndRefresh(action);
    }

    public override void OnPageExit() {
      // The current row has not been deselected yet, so it is saved here; the cast yields null
      // when nothing is selected.
      _model.SaveZeile(GridBegriffe.SelectedItem as DataLohnAutosuggest);
      _model.OnPageExit();
    }
  }
}
