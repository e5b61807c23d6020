/*
 * Code-behind for a workflow view whose only step is loading its XAML-defined content; it wires no
 * handlers, so all interaction is defined in markup and the MyBridalorUserControl base.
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
    /// Interaktionslogik für UXWorkflowMitarbeiterstammdatenBankverbindungGeaendert.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterstammdatenBankverbindungGeaendert : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterstammdatenBankverbindungGeaendert()
        {
            InitializeComponent();
        }
    }
}
