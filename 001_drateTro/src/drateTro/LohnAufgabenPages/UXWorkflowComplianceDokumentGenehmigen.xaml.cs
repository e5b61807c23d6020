/*
 * Code-behind that only builds the control from its XAML through InitializeComponent; it defines
 * no handlers, fields or state of its own.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowComplianceDokumentGenehmigen.xaml
    /// </summary>
    public partial class UXWorkflowComplianceDokumentGenehmigen : MyBridalorUserControl
    {
        public UXWorkflowComplianceDokumentGenehmigen()
        {
            InitializeComponent();
        }
    }
}
