/*
 * Lets the user edit trip settings, including a cost-centre choice from the model's list, on a
 * separate trip object that CopyFrom fills from the model's current trip. The caller reads
 * AktReise after the window closes: cancel sets it to null, while Aendern closes with the edited
 * object in place.
 */
using System.Windows;
using Telerik.Windows.Controls;

using privoRo.Lohn.Reisekosten;

using drateTro.GlobalPages;
using drateTro.Help;
using drateTro.LohnReisekostenModel;

namespace drateTro.LohnReisekostenPages
{
  /// <summary>
  /// Interaction logic for DlgReiseSonstigesAendern.xaml
  /// </summary>
  public partial class DlgReiseSonstigesAendern : MyRadWindowBase
  {
    private ModelReise _model;
    private bool _isKostenstelleAendern;
    public DlgReiseSonstigesAendern(ModelReise model)
    {
      AktReise = new DataReisekostenClientReiseBase();
      AktReise.CopyFrom(model.AktReise);
      _model = model;
      InitializeComponent();
      DataContext = this;
      // Starts false on every open; the setter goes through SetProperty so bound controls follow
      // changes.
      IsKostenstelleAendern = false;
      CbKost.ItemsSource = _model.TableKost;
      Loaded += DlgReiseSonstigesAendern_Loaded;
    }
    private void DlgReiseSonstigesAendern_Loaded(object sender, RoutedEventArgs e)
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
      Close();
    }
    #region 2. Properties
    public bool IsKostenstelleAendern
    {
      get { return _isKostenstelleAendern; }
      set { SetProperty(ref _isKostenstelleAendern, value); }
    }
    public DataReisekostenClientReiseBase AktReise { get; set; }
    #endregion
  }
}
