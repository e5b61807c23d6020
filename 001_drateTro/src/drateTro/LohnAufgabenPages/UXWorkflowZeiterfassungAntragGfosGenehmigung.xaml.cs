/*
 * Code-behind for a workflow approval page whose constructor only loads the XAML-defined layout
 * through InitializeComponent, adding no logic of its own.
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
    /// Interaktionslogik für UXWorkflowZeiterfassungAntragGfosGenehmigung.xaml
    /// </summary>
    public partial class UXWorkflowZeiterfassungAntragGfosGenehmigung : MyBridalorUserControl
    {
        public UXWorkflowZeiterfassungAntragGfosGenehmigung()
        {
            this.InitializeComponent();
        }
    }
}
