/*
 * Edit dialog for an address change with attached documents. The constructor creates its own
 * model, registers it as the background model and links it back to this window before binding.
 * Data is fetched only once the window has loaded. The document grid sends row activation to
 * EditDocument, a new selection to RemoveDocument, and the new-item action to the model's upload
 * command.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using privoRo.Lohn.Mitarbeiterportal;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class DlgLohnMitarbeiterportalStammdatenAdresseAendernEdit : MyRadWindowBase
    {
        public DlgLohnMitarbeiterportalStammdatenAdresseAendernEdit()
        {
            _model = new ModelMitarbeiterportalStammdatenAdresseAendernEdit();
            // _backgroundModel and _myBusyIndicator are assigned so that the base class's
            // RefreshData can work with this model and this busy indicator.
            _backgroundModel = _model;
            _model.ParentPage = this;
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            _myBusyIndicator = MyBusyIndicator;
            DataContext = _model;
            Loaded += DlgLohnMitarbeiterportalStammdatenAendernEdit_Loaded;
        }
        private void DlgLohnMitarbeiterportalStammdatenAendernEdit_Loaded(object sender, RoutedEventArgs e)
        {
            // Loading is deferred to the Loaded event, so it starts only after the controls exist
            // and the window is shown.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }

        private void GridUploadedFiles_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Guards against activations that carry no row or an item of another type.
            if (e.Row != null && e.Row.Item is DataMitarbeiterportalDokumentPosteingang)
            {
                DataMitarbeiterportalDokumentPosteingang item = (DataMitarbeiterportalDokumentPosteingang)e.Row.Item;
                _model?.EditDocument(item);
            }
        }

        private void uploadedFiles_RemoveItem(object sender, SelectionChangedEventArgs e)
        {
            // This runs on a selection change. Only the first newly selected item is passed to
            // RemoveDocument, and any others in the same event are ignored.
            if (e.AddedItems.Count > 0)
            {
                DataMitarbeiterportalDokumentPosteingang item = (DataMitarbeiterportalDokumentPosteingang)e.AddedItems[0];
                _model?.RemoveDocument(item);
            }
        }

        private void uploadedFiles_NewItem(object sender, System.Windows.RoutedEventArgs e)
        {
            // The upload command gets no parameter; what to upload is left to the model.
            _model?.CommandUpload.Execute(null);
        }

        private ModelMitarbeiterportalStammdatenAdresseAendernEdit _model { get; set; }
    }
}
