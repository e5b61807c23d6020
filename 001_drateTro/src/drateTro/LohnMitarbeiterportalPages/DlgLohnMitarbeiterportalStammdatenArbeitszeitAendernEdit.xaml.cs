/*
 * Edit dialog for a working-time change. It uses the same setup as the other master-data edit
 * dialogs: it creates its own model, registers it as the background model and links it back to
 * this window. It then binds and loads the details after the window has loaded. This dialog has no
 * document handlers.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using System.Windows;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class DlgLohnMitarbeiterportalStammdatenArbeitszeitAendernEdit : MyRadWindowBase
    {
        public DlgLohnMitarbeiterportalStammdatenArbeitszeitAendernEdit()
        {
            _model = new ModelMitarbeiterportalStammdatenArbeitszeitAendernEdit();
            _backgroundModel = _model;
            _model.ParentPage = this;
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            // The busy indicator is handed to the base class before any loading starts.
            _myBusyIndicator = MyBusyIndicator;
            DataContext = _model;
            Loaded += DlgLohnMitarbeiterportalStammdatenArbeitszeitAendernEdit_Loaded;
        }
        private void DlgLohnMitarbeiterportalStammdatenArbeitszeitAendernEdit_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs the base class refresh for details once the window is shown, not in the
            // constructor.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
        private ModelMitarbeiterportalStammdatenArbeitszeitAendernEdit _model { get; set; }
    }
}
