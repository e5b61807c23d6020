/*
 * Code-behind that only loads the control's XAML markup through InitializeComponent; it declares
 * no fields, handlers or other members.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowAufgabeTicketAntwort.xaml
    /// </summary>
    public partial class UXWorkflowAufgabeTicketAntwort : MyBridalorUserControl
    {
        public UXWorkflowAufgabeTicketAntwort()
        {
            InitializeComponent();
        }
    }
}
