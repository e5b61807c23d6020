/*
 * Code-behind for a workflow page that reads its model from the DataContext and hands the page's
 * alert bar to that model once the bar has loaded. Model re-casts DataContext on each access and
 * is null when the context has another type, in which case alertBar_Loaded does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowVorerkrankungRueckmeldungZurKenntnis.xaml
    /// </summary>
    public partial class UXWorkflowVorerkrankungRueckmeldungZurKenntnis : MyBridalorUserControl
    {
        public UXWorkflowVorerkrankungRueckmeldungZurKenntnis()
        {
            this.InitializeComponent();
        }

        private void alertBar_Loaded(object sender, RoutedEventArgs e)
        {
            LBAlertBar alertBar = sender as LBAlertBar;
            if (alertBar != null)
                Model?.InitAlertBar(alertBar);
        }

        public ModelWorkflowVorerkrankungRueckmeldungZurKenntnis Model => this.DataContext as ModelWorkflowVorerkrankungRueckmeldungZurKenntnis;
    }
}
