using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowSolratiaFormularPruefen.xaml
    /// </summary>
    public partial class UXWorkflowSolratiaFormularPruefen : MyBridalorUserControl
    {
        /// <summary>
        /// Page for checking an SOLRATIA form; logic comes only from XAML and the model.
        /// </summary>
        public UXWorkflowSolratiaFormularPruefen()
        {
            InitializeComponent();
        }
    }
}
