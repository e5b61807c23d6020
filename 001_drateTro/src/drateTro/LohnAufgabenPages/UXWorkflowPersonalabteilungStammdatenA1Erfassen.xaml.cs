/*
 * Workflow view that only builds its XAML content in the constructor; it attaches no grid or
 * control handlers in code, so all interaction is defined in markup and the MyBridalorUserControl
 * base.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using drateTro.UserControls;
using Microsoft.AspNetCore.SignalR.Client;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaction logic for UXWorkflowPersonalabteilungStammdatenA1Erfassen.xaml
    /// </summary>
    public partial class UXWorkflowPersonalabteilungStammdatenA1Erfassen : MyBridalorUserControl
    {
        public UXWorkflowPersonalabteilungStammdatenA1Erfassen()
        {
            InitializeComponent();
        }
    }
}
