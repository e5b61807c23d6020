/*
 * Code-behind limited to a constructor that loads the XAML markup via InitializeComponent; no
 * handlers, fields or state are added.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowAufgabenlisteBearbeiten.xaml
    /// </summary>
    public partial class UXWorkflowAufgabenlisteBearbeiten : MyBridalorUserControl
    {
        public UXWorkflowAufgabenlisteBearbeiten()
        {
            InitializeComponent();
            
        }

    }
}
