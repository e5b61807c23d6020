/*
 * Edit dialog for a bank-details change with attached documents. The constructor builds its own
 * model, registers it for background work and links it back to this window before
 * InitializeComponent and binding. The details are fetched once the window has loaded. The
 * document grid's activate, new-item and selection events call the model's EditDocument,
 * CommandUpload and RemoveDocument.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using privoRo.Lohn.Mitarbeiterportal;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    public partial class DlgLohnMitarbeiterportalStammdatenBankverbindungAendernEdit : MyRadWindowBase
    {
        public DlgLohnMitarbeiterportalStammdatenBankverbindungAendernEdit()
        {
            _model = new ModelMitarbeiterportalStammdatenBankverbindungAendernEdit();
            // Registering the model and the busy indicator lets the base class's RefreshData work
            // with this dialog's model.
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
            // Deferred to the Loaded event so loading starts only after the window and its busy
            // indicator exist.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
        private ModelMitarbeiterportalStammdatenBankverbindungAendernEdit _model { get; set; }

        private void uploadedFiles_RemoveItem(object sender, SelectionChangedEventArgs e)
        {
            // Triggered by a selection change. Only the first newly selected document is removed,
            // and an event with no added items does nothing.
            if (e.AddedItems.Count > 0)
            {
                // A direct cast, so an added item of any other type throws here.
                DataMitarbeiterportalDokumentPosteingang item = (DataMitarbeiterportalDokumentPosteingang)e.AddedItems[0];
                _model?.RemoveDocument(item);
            }
        }

        private void uploadedFiles_NewItem(object sender, System.Windows.RoutedEventArgs e)
        {
            // Executes the model's upload command with a null parameter.
            _model?.CommandUpload.Execute(null);
        }

        private void GridUploadedFiles_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Only activations on a row that holds a posted document are sent to EditDocument.
            if (e.Row != null && e.Row.Item is DataMitarbeiterportalDokumentPosteingang)
            {

                DataMitarbeiterportalDokumentPosteingang item = (DataMitarbeiterportalDokumentPosteingang)e.Row.Item;
                _model?.EditDocument(item);
            }
        }
    }
}
