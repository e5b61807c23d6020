/*
 * Code-behind for a workflow view that does nothing beyond building its XAML content in the
 * constructor; layout, bindings and behavior come from the markup and the MyBridalorUserControl
 * base.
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
    /// Interaktionslogik für UXWorkflowMitarbeiterstammdatenA1StammdatenGeaendert.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterstammdatenA1StammdatenGeaendert : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterstammdatenA1StammdatenGeaendert()
        {
            InitializeComponent();
        }
    }
}
