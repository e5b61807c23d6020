/*
 * Code-behind for a workflow view that only loads its XAML content in the constructor; there are
 * no handlers here, so bindings and behavior live in markup and the base class.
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
    /// Interaktionslogik für UXWorkflowMitarbeiterstammdatenNotfallkontaktGeaendert.xaml
    /// </summary>
    public partial class UXWorkflowMitarbeiterstammdatenNotfallkontaktGeaendert : MyBridalorUserControl
    {
        public UXWorkflowMitarbeiterstammdatenNotfallkontaktGeaendert()
        {
            InitializeComponent();
        }
    }
}
