/*
 * Hosts the onboarding status grid. A new status model is created after InitializeComponent, its
 * onboarding status table feeds the grid named GridArbeitsunfaehig, and the model becomes the
 * DataContext.
 */
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using drateTro.LohnLohnarchivModel;
using drateTro.Global;


namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Interaction logic for UXLohnarchivStatusOnboarding.xaml
    /// </summary>
    public partial class UXLohnarchivStatusOnboarding : UserControl
    {
        private readonly ModelLohnarchivStatusOnboarding _model;

        public UXLohnarchivStatusOnboarding()
        {
            InitializeComponent();
            // Runs after InitializeComponent, so the grid already exists when ItemsSource is set.
            _model = new ModelLohnarchivStatusOnboarding();
            GridArbeitsunfaehig.ItemsSource = _model.TableOnboardingStatus;
            DataContext = _model;
        }

    }
}
