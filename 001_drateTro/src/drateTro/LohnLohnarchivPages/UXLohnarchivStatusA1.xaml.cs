/*
 * Hosts the A1 status grid. It creates its own status model, binds the grid to the model's A1 row
 * table and makes the model the DataContext for the remaining bindings.
 */
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using drateTro.LohnLohnarchivModel;
using drateTro.Global;

namespace drateTro.LohnLohnarchivPages
{
    /// <summary>
    /// Interaction logic for UXLohnarchivStatusA1.xaml
    /// </summary>
    public partial class UXLohnarchivStatusA1 : UserControl
    {
        private readonly ModelLohnarchivStatusA1 _model;

        public UXLohnarchivStatusA1()
        {
            InitializeComponent();
            _model = new ModelLohnarchivStatusA1();
            GridArbeitsunfaehig.ItemsSource = _model.TableA1Zeile;
            DataContext = _model;
        }


    }
}
