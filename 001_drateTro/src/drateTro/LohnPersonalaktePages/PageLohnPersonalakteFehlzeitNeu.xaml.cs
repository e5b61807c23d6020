/*
 * Code-behind for a page that edits an absence entry. The constructor binds the page to the model
 * it is given, exposes that model through the base Model property, and hands the viewer's
 * save-file event to the model. The substitute button asks the model to pick an employee.
 */
#nullable enable
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.UserControls;
using privoRo.Lohn.Fehlzeiten;
using System.Windows;
using System.Windows.Controls;
using Microsoft.AspNetCore.SignalR.Client;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.ConversationalUI;
using Telerik.Windows.Documents.Model;
using Telerik.Windows.Documents.Spreadsheet.Utilities;
using Telerik.Windows.Media;

namespace drateTro.LohnPersonalaktePages
{
  /// <summary>
  /// Interaction logic for PageLohnPersonalakteFehlzeitNeu.xaml
  /// </summary>
  public partial class PageLohnPersonalakteFehlzeitNeu : MyPagePersonalakte
  {
    private ModelPersonalakteArbeitsunfaehigkeitNeuEdit? _model;

    public PageLohnPersonalakteFehlzeitNeu(ModelPersonalakteArbeitsunfaehigkeitNeuEdit m) : base()
    {
      // The MyViewer subscription below must follow InitializeComponent, because named XAML
      // elements exist only after it.
      InitializeComponent();

      _model = m;
      Model = m;
      this.DataContext = Model;

      MyViewer.MySaveFile += m.OnSaveFile;
    }

    private void Vertreter_Click(object sender, RoutedEventArgs e)
    {
      // _model is declared nullable, so the call is skipped when it is unset.
      _model?.MitarbeiterAuswaehlen();
    }

    private void RadioButton_Checked(object sender, RoutedEventArgs e)
    {
    }

    private void BtnCancel_Click(object sender, RoutedEventArgs e)
    {
    }
  }
}
