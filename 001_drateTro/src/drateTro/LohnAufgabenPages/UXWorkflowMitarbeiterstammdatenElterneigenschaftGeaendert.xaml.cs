/*
 * Code-behind for a workflow view that only calls InitializeComponent; it has no event handlers or
 * DataContext hooks, so bindings and behavior come from the XAML and MyBridalorUserControl.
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
    /// Interaktionslogik für UXWorkflowMitarbeiterstammdatenElterneigenschaftGeaendert.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterstammdatenElterneigenschaftGeaendert : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterstammdatenElterneigenschaftGeaendert()
        {
            InitializeComponent();
        }
    }
}
