/*
 * Code-behind for a workflow page whose constructor only loads the XAML-defined layout through
 * InitializeComponent, adding no logic beyond the MyBridalorUserControl base.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowPersonalfragebogenErgaenzen.xaml
    /// </summary>
    public partial class UXWorkflowPersonalfragebogenErgaenzen : MyBridalorUserControl
    {
        public UXWorkflowPersonalfragebogenErgaenzen()
        {
            this.InitializeComponent();
        }
    }
}
