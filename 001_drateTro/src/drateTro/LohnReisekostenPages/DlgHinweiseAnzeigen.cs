/*
 * Shows the plausibility-check results of the model's current trip as the item source of a list
 * control and closes on OK.
 */
using drateTro.GlobalPages;
using drateTro.LohnReisekostenModel;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using privoRo.WorkflowsShared;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;


namespace drateTro.LohnReisekostenPages
{
    public partial class DlgHinweiseAnzeigen : MyRadWindowBase
    {
        public DlgHinweiseAnzeigen(ModelReise model)
        {
            InitializeComponent();
            // A null model or null current trip makes the constructor throw before the dialog
            // opens.
            LblHinweise.ItemsSource = model.AktReise.Plausibilitaetspruefungen;
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }
    }

}
