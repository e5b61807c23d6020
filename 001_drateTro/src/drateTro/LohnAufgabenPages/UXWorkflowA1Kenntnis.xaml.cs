/*
 * Code-behind that only loads the control's XAML markup through InitializeComponent, adding no
 * handlers, fields or state of its own.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaction logic for UXWorkflowA1Kenntnis.xaml
    /// </summary>
    public partial class UXWorkflowA1Kenntnis : MyBridalorUserControl
    {
        public UXWorkflowA1Kenntnis()
        {
            InitializeComponent();
        }
    }
}
