/*
 * Code-behind consisting solely of a constructor that loads the XAML markup; it adds no event
 * handlers, fields or state of its own.
 */
using drateTro;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowArbeitsunfaehigkeitVertretungGenehmigen.xaml
    /// </summary>
    public partial class UXWorkflowArbeitsunfaehigkeitVertretungGenehmigen : MyBridalorUserControl
    {
        public UXWorkflowArbeitsunfaehigkeitVertretungGenehmigen()
        {
            InitializeComponent();
        }
    }
}
