/*
 * Code-behind for a workflow page; its constructor only loads the XAML-defined layout via
 * InitializeComponent and adds no logic of its own.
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
    /// Interaktionslogik für UXWorkflowSofortmeldungZurKenntnis.xaml
    /// </summary>
    public partial class UXWorkflowSofortmeldungZurKenntnis : MyBridalorUserControl
    {
        public UXWorkflowSofortmeldungZurKenntnis()
        {
            this.InitializeComponent();
        }
    }
}
