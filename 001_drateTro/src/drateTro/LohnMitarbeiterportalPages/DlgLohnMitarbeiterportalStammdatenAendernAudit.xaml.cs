/*
 * Dialog that shows the change audit of a master-data request. It binds to a model supplied by the
 * caller, shows the model's change table in the grid, and closes on the button. It starts no
 * loading of its own.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using System.Windows;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class DlgLohnMitarbeiterportalStammdatenAendernAudit : MyRadWindowBase
    {
        public DlgLohnMitarbeiterportalStammdatenAendernAudit(ModelMitarbeiterportalStammdatenAendernAudit model)
        {
            _model = model;
            _backgroundModel = model;
            _model.ParentPage = this;
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            // The grid is bound directly to the model's table, so the entries present when the
            // dialog opens are the ones shown.
            GridAudit.ItemsSource = model.TableAenderungen;
            DataContext = _model;
        }
        private ModelMitarbeiterportalStammdatenAendernAudit _model { get; set; }

        private void BtnClose_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
    }
}
