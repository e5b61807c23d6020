/*
 * Links a workflow view to its model: after the XAML content is built, each DataContext change
 * that supplies a ModelWorkflowPersonalfragebogenAusgefuelltStammdaten stores this control in that
 * model's ParentPage.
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
    /// Interaction logic for UXWorkflowMitarbeiterStammdatenAusgefuellt.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterStammdatenAusgefuellt : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterStammdatenAusgefuellt()
        {
            InitializeComponent();

            this.DataContextChanged += UXWorkflowMitarbeiterStammdatenAusgefuellt_DataContextChanged;
        }

        private void UXWorkflowMitarbeiterStammdatenAusgefuellt_DataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // Other DataContext values, null included, are ignored, so ParentPage is written only
            // when the new context is this model type.
            if (DataContext is ModelWorkflowPersonalfragebogenAusgefuelltStammdaten model)
            {
                model.ParentPage = this;
            }
        }
    }
}
