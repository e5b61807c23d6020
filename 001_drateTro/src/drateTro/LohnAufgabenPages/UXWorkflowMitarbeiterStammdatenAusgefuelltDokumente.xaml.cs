/*
 * Pairs a documents view with its model: after InitializeComponent, each DataContext change to a
 * ModelWorkflowPersonalfragebogenAusgefuelltDokumente sets that model's ParentPage to this
 * control, giving the model a reference to the view showing it.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using drateTro.UserControls;
using Microsoft.AspNetCore.SignalR.Client;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaction logic for UXWorkflowMitarbeiterStammdatenAusgefuelltDokumente.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterStammdatenAusgefuelltDokumente : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterStammdatenAusgefuelltDokumente()
        {
            InitializeComponent();

            // Attached after InitializeComponent, so only DataContext changes made from this point
            // on reach the handler.
            this.DataContextChanged += UXWorkflowMitarbeiterStammdatenAusgefuellt_DataContextChanged;
        }

        private void UXWorkflowMitarbeiterStammdatenAusgefuellt_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (DataContext is ModelWorkflowPersonalfragebogenAusgefuelltDokumente model)
            {
                model.ParentPage = this;
            }
        }
    }
}
