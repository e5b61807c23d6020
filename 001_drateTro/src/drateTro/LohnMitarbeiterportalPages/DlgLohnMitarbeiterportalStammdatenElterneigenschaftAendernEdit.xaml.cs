/*
 * Code-behind for an edit dialog that passes loading and document handling to its model. The
 * constructor creates the model and registers it with the base window as _backgroundModel, and
 * with itself as the model's ParentPage. It binds the model as DataContext and defers fetching
 * until the window has loaded. The uploaded-files grid sends new, removed and activated document
 * rows straight to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using privoRo.Lohn.Mitarbeiterportal;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for DlgLohnMitarbeiterportalStammdatenElterneigenschaftAendernEdit.xaml
    /// </summary>
    public partial class DlgLohnMitarbeiterportalStammdatenElterneigenschaftAendernEdit : MyRadWindowBase
    {
        /// <summary>
        /// Created once in the constructor and handed to the base class, so the dialog and the base
        /// window share one model instance.
        /// </summary>
        private ModelMitarbeiterportalStammdatenElterneigenschaftAendernEdit _model { get; set; }

        public DlgLohnMitarbeiterportalStammdatenElterneigenschaftAendernEdit()
        {
            // The model is wired up before InitializeComponent, so it exists when the XAML
            // elements are built; bindings resolve once DataContext is set below.
            _model = new ModelMitarbeiterportalStammdatenElterneigenschaftAendernEdit();
            _backgroundModel = _model;
            _model.ParentPage = this;
            InitializeComponent();
            this.Owner = (ContentControl) Application.Current.MainWindow;
            _myBusyIndicator = MyBusyIndicator;
            DataContext = _model;
            Loaded += DlgLohnMitarbeiterportalStammdatenAendernEdit_Loaded;
        }

        #region EventHandlers

        private void DlgLohnMitarbeiterportalStammdatenAendernEdit_Loaded(
            object sender,
            RoutedEventArgs e
        )
        {
            // Runs on Loaded rather than in the constructor, so the refresh starts only after the
            // window and its busy indicator exist.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void uploadedFiles_RemoveItem(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is forwarded; an event with no added items does nothing.
            if (e.AddedItems.Count > 0)
            {                
                var d = (DataMitarbeiterportalDokumentPosteingang)e.AddedItems[0];
                _model?.RemoveDocument(d);
            }
        }

        private void uploadedFiles_NewItem(object sender, RoutedEventArgs e)
        {
            _model?.CommandUpload.Execute(null);
        }

        private void GridUploadedFiles_RowActivated(object sender, RowEventArgs e)
        {
            // A missing row or a row holding anything other than a document is ignored.
            if (e.Row != null && e.Row.Item is DataMitarbeiterportalDokumentPosteingang)
            {
                var d = (DataMitarbeiterportalDokumentPosteingang)e.Row.Item;
                _model?.EditDocument(d);
            }
        }

        #endregion EventHandlers
    }
}
