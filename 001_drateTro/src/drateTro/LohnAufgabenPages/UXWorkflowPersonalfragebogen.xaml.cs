/*
 * Workflow view with a step progress bar whose steps cannot be chosen by clicking. The StepClicked
 * handler cancels each click's selection, so the selected step changes only through other means.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using Microsoft.AspNetCore.SignalR.Client;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.StepProgressBar;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaction logic for UXWorkflowPersonalfragebogen.xaml
    /// </summary>
    public partial class UXWorkflowPersonalfragebogen : MyBridalorUserControl
    {
        public UXWorkflowPersonalfragebogen()
        {
            InitializeComponent();
        }

        private void RadStepProgressBar_StepClicked(object sender, StepClickedEventArgs e)
        {
            // Cancelling here keeps a clicked step from becoming the selected one.
            e.CancelSelection = true;
        }

        private void RadStepProgressBar_SelectionChanged(object sender, StepSelectionChangedEventArgs e)
        {
        }
    }
}
