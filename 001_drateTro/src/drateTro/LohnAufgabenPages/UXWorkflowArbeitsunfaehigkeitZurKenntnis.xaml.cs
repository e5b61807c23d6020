/*
 * Code-behind that does nothing beyond building the control from its XAML via InitializeComponent;
 * it holds no fields and defines no handlers.
 */
using drateTro;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowArbeitsunfaehigkeitZurKenntnis.xaml
    /// </summary>
    public partial class UXWorkflowArbeitsunfaehigkeitZurKenntnis : MyBridalorUserControl
    {
        public UXWorkflowArbeitsunfaehigkeitZurKenntnis()
        {
            InitializeComponent();
        }
    }
}
