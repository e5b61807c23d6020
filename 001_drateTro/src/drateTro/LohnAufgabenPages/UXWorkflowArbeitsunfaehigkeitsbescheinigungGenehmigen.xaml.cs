/*
 * Code-behind whose constructor only calls InitializeComponent to load the XAML markup; the class
 * declares no handlers, fields or state of its own.
 */
using drateTro;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowArbeitsunfaehigkeitsbescheinigungGenehmigen.xaml
    /// </summary>
    public partial class UXWorkflowArbeitsunfaehigkeitsbescheinigungGenehmigen : MyBridalorUserControl
    {
        public UXWorkflowArbeitsunfaehigkeitsbescheinigungGenehmigen()
        {
            InitializeComponent();
        }
    }
}
