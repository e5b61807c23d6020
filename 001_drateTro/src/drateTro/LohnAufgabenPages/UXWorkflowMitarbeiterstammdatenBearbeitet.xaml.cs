/*
 * Workflow view that only builds its XAML content in the constructor; it adds no handlers or model
 * links, leaving behavior to markup bindings and the base class.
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
    /// Interaktionslogik für UXWorkflowMitarbeiterstammdatenBearbeitet.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterstammdatenBearbeitet : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterstammdatenBearbeitet()
        {
            InitializeComponent();
        }
    }
}
