/*
 * Workflow view whose code-behind only loads the XAML-defined content; no handlers or model wiring
 * are added here, so all behavior rests on the markup and the MyBridalorUserControl base.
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
    /// Interaktionslogik für UXWorkflowMitarbeiterstammdatenIndividuelleFelderGeaendert.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterstammdatenIndividuelleFelderGeaendert : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterstammdatenIndividuelleFelderGeaendert()
        {
            InitializeComponent();
        }
    }
}
