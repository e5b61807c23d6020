using System.Windows;
using privoRo.Lohn.Reisekosten;
using drateTro.GlobalPages;
using drateTro.Help;

namespace drateTro.LohnReisekostenPages
{
  /// <summary>
  /// Changes the period (from/to date) of a trip. The dates are edited on a copy; AktReise holds
  /// that copy after "Ändern" and is null after a cancel or when the window is closed otherwise.
  /// </summary>
  public partial class DlgReiseZeitraumAendern : MyRadWindowBase
  {
    private readonly DataReisekostenClientReiseBase _reise;

    public DlgReiseZeitraumAendern(DataReisekostenClientReiseBase aktReise)
    {
      _reise = new DataReisekostenClientReiseBase();
      _reise.CopyFrom(aktReise);
      InitializeComponent();
      DataContext = _reise;
      Loaded += DlgReiseZeitraumAendern_Loaded;
    }

    private void DlgReiseZeitraumAendern_Loaded(object sender, RoutedEventArgs e)
    {
      ModelHilfeMain.InitHelp(this);
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
      AktReise = null;
      Close();
    }

    private void OnAendernClick(object sender, RoutedEventArgs e)
    {
      AktReise = _reise;
      Close();
    }

    public DataReisekostenClientReiseBase AktReise { get; set; }
  }
}
