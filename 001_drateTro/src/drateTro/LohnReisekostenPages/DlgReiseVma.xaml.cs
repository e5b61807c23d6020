/*
 * Hosts a PageReiseNeuVma inside the frame and delays its save until the window has closed. The
 * save button only sets IsSpeichern and closes; the Closed handler clears the model's ReiseVma and
 * then calls the page's Speichern if the flag is set. Any other way of closing discards the page's
 * input.
 */
using System.Windows;

using privoRo.Lohn.Reisekosten;

using drateTro.Help;
using drateTro.LohnReisekostenModel;

namespace drateTro.LohnReisekostenPages
{
  /// <summary>
  /// Interaction logic for DlgReiseVma.xaml
  /// </summary>
  public partial class DlgReiseVma : RadWindowReisebestandteil
  {
    public bool IsSpeichern;
    private PageReiseNeuVma _childPage;
    public DlgReiseVma(ModelReise model)
    {
      InitializeComponent();
      IsSpeichern = false;
      _model = model;
      // The page receives this dialog so it can work with the window hosting it.
      _childPage = new PageReiseNeuVma(model, this);
      MyFrame.Content = _childPage;
      Owner = model.ParentWindow;
      Loaded += DlgReiseVma_Loaded;
      Closed += DlgReiseVma_Closed;
    }
    private void DlgReiseVma_Closed(object sender, Telerik.Windows.Controls.WindowClosedEventArgs e)
    {
      // Cleared on every close, saved or not, before the page saves.
      _model.ReiseVma = null;
      if (IsSpeichern)
      {
        _childPage.Speichern();
      }
    }
    private void DlgReiseVma_Loaded(object sender, RoutedEventArgs e)
    {
      ModelHilfeMain.InitHelp(this);
    }
    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
      IsSpeichern = true;
      Close();
    }
    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
      Close();
    }        
  }
}
