/*
 * Hosts the EAU status grid with its own model. The grid is bound to the incapacity rows, and the
 * model is exposed both publicly and as DataContext.
 */
using System.Windows.Controls;
using drateTro.LohnLohnarchivModel;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Interaction logic for UXLohnarchivStatusEAU.xaml
    /// </summary>
    public partial class UXLohnarchivStatusEAU : UserControl
    {
        /// <summary>
        /// A public field, so other code can reach the model this control created.
        /// </summary>
        public ModelLohnarchivStatusEAU Model;

        public UXLohnarchivStatusEAU()
        {
            InitializeComponent();
            Model = new ModelLohnarchivStatusEAU();
            GridArbeitsunfaehig.ItemsSource = Model.TableArbeitsunfaehigkeitZeile;
            DataContext = Model;
        }
    }
}
