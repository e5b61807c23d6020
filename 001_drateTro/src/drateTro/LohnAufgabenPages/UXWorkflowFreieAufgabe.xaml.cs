/*
 * Code-behind consisting only of a constructor that loads the XAML markup; it adds no handlers,
 * fields or state.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowFreieAufgabe.xaml
    /// </summary>
    public partial class UXWorkflowFreieAufgabe : MyBridalorUserControl
    {
        public UXWorkflowFreieAufgabe()
        {
            InitializeComponent();
        }
    }
}
