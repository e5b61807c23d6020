using System.Collections;
using System.Linq;
using System.Windows;
using privoRo.Lohn.Reisekosten;
using drateTro.GlobalPages;
using drateTro.Help;
using drateTro.LohnReisekostenModel;

namespace drateTro.LohnReisekostenPages
{
  /// <summary>
  /// Sets the meal allowance flags of all days selected in the VMA grid at once. Only the boxes
  /// the user checks or clears are applied; the days are saved with the grid afterwards.
  /// </summary>
  public partial class DlgReiseVmaMehrfachAendern : MyRadWindowBase
  {
    private readonly ModelReise _model;
    private readonly DataReisekostenClientReiseTag[] _tage;

    public DlgReiseVmaMehrfachAendern(ModelReise model, IEnumerable tage)
    {
      _model = model;
      // The selection is copied, since the grid selection may change while the dialog is open.
      _tage = tage?.OfType<DataReisekostenClientReiseTag>().ToArray() ?? new DataReisekostenClientReiseTag[0];
      InitializeComponent();
      Owner = _model.ParentWindow;
      Loaded += DlgReiseVmaMehrfachAendern_Loaded;
    }

    private void DlgReiseVmaMehrfachAendern_Loaded(object sender, RoutedEventArgs e)
    {
      ModelHilfeMain.InitHelp(this);
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
      Close();
    }

    private void OnAendernClick(object sender, RoutedEventArgs e)
    {
      foreach (var tag in _tage)
      {
        if (ChkUnterbrechungstag.IsChecked.HasValue) tag.IsUnterbrechungstag = ChkUnterbrechungstag.IsChecked.Value;
        if (ChkVerpflegungsmehraufwand.IsChecked.HasValue) tag.IsVerpflegungsmehraufwand = ChkVerpflegungsmehraufwand.IsChecked.Value;
        if (ChkKuerzungFruehstueck.IsChecked.HasValue) tag.IsKuerzungFruehstueck = ChkKuerzungFruehstueck.IsChecked.Value;
        if (ChkKuerzungMittagessen.IsChecked.HasValue) tag.IsKuerzungMittagessen = ChkKuerzungMittagessen.IsChecked.Value;
        if (ChkKuerzungAbendessen.IsChecked.HasValue) tag.IsKuerzungAbendessen = ChkKuerzungAbendessen.IsChecked.Value;
        if (ChkUebernachtung.IsChecked.HasValue) tag.IsUebernachtung = ChkUebernachtung.IsChecked.Value;
        if (ChkUebernachtungLkw.IsChecked.HasValue) tag.IsUebernachtungLkw = ChkUebernachtungLkw.IsChecked.Value;
      }
      Close();
    }
  }
}
