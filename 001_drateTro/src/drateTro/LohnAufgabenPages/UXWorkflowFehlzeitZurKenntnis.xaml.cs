/*
 * Code-behind that does nothing beyond loading its XAML markup in the constructor; it declares no
 * handlers, fields or state.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowFehlzeitZurKenntnis.xaml
    /// </summary>
    public partial class UXWorkflowFehlzeitZurKenntnis : MyBridalorUserControl
    {
        public UXWorkflowFehlzeitZurKenntnis()
        {
            InitializeComponent();
        }
    }
}
