/*
 * Code-behind for a workflow view that only builds its XAML content; it wires no events or models,
 * so bindings and behavior come from markup and the base class.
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
    /// Interaktionslogik für UXWorkflowMitarbeiterstammdatenKinderGeaendert.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterstammdatenKinderGeaendert : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterstammdatenKinderGeaendert()
        {
            InitializeComponent();
        }
    }
}
