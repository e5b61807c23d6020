/*
 * Code-behind that, whenever DataContext becomes a
 * ModelWorkflowFragebogenArbeitsvertragArbeitgeber, stores this control in the model's ParentPage
 * so the model holds a reference to the page it is shown on.
 */
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowFragebogenArbeitsvertragArbeitgeber.xaml
    /// </summary>
    public partial class UXWorkflowFragebogenArbeitsvertragArbeitgeber : MyBridalorUserControl
    {
        public UXWorkflowFragebogenArbeitsvertragArbeitgeber()
        {
            InitializeComponent();
            DataContextChanged += UXWorkflowFreieAufgabenDokumentRueckmeldung_DataContextChanged;
        }

        private void UXWorkflowFreieAufgabenDokumentRueckmeldung_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (this.DataContext is ModelWorkflowFragebogenArbeitsvertragArbeitgeber m)
            {
                // Other DataContext types, null included, are ignored, and a model that was
                // replaced keeps its old ParentPage reference.
                m.ParentPage = this;
            }
        }
    }
}
