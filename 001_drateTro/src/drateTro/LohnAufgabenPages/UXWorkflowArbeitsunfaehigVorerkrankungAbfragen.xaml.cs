/*
 * Code-behind that exposes the DataContext as a typed model and, when an LBAlertBar in the markup
 * raises Loaded, passes that bar to the model's InitAlertBar.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenModel;
using drateTro.UserControls;
using System.Windows;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXWorkflowArbeitsunfaehigVorerkrankungAbfragen.xaml
    /// </summary>
    public partial class UXWorkflowArbeitsunfaehigVorerkrankungAbfragen : MyBridalorUserControl
    {
        /// <summary>
        /// This is null when DataContext is unset or of another type, because the as cast yields
        /// null instead of throwing.
        /// </summary>
        public ModelWorkflowArbeitsunfaehigVorerkrankungAbfragen? Model => DataContext as ModelWorkflowArbeitsunfaehigVorerkrankungAbfragen;

        public UXWorkflowArbeitsunfaehigVorerkrankungAbfragen()
        {
            InitializeComponent();
        }

        private void alertBar_Loaded(object sender, RoutedEventArgs e)
        {
            if(sender is LBAlertBar alertBar)
            {
                // With no matching model, the alert bar is left as the markup built it.
                Model?.InitAlertBar(alertBar);
            }
        }
    }
}
