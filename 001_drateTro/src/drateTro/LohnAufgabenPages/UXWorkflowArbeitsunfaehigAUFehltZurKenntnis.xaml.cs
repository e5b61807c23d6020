/*
 * Code-behind whose only work is the constructor call to InitializeComponent, which builds the
 * control from its XAML; it adds no handlers or fields.
 */
using drateTro;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowArbeitsunfaehigAUFehltZurKenntnis.xaml
    /// </summary>
    public partial class UXWorkflowArbeitsunfaehigAUFehltZurKenntnis : MyBridalorUserControl
    {
        public UXWorkflowArbeitsunfaehigAUFehltZurKenntnis()
        {
            InitializeComponent();
        }
    }
}
