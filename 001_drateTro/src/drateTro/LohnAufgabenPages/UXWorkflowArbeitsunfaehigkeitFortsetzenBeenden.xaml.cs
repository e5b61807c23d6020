/*
 * Code-behind that only runs InitializeComponent to build the control from its XAML; it declares
 * no event handlers, fields or state of its own.
 */
using drateTro;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowArbeitsunfaehigkeitFortsetzenBeenden.xaml
    /// </summary>
    public partial class UXWorkflowArbeitsunfaehigkeitFortsetzenBeenden : MyBridalorUserControl
    {
        public UXWorkflowArbeitsunfaehigkeitFortsetzenBeenden()
        {
            InitializeComponent();
        }
    }
}
