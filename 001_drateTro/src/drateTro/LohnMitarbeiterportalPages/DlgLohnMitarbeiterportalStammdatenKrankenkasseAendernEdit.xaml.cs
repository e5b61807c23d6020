/*
 * Code-behind for an edit dialog that handles uploaded documents. The constructor links the model
 * to the base window and the page, binds it as DataContext, and defers loading to the Loaded
 * event. Grid events pass on each document action to the model: activating a row opens it for
 * editing, the new-item button runs the upload command, and the delete column removes an entry.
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
    public partial class DlgLohnMitarbeiterportalStammdatenKrankenkasseAendernEdit : MyRadWindowBase
    {
        /// <summary>
        /// The same instance is also stored in the base class as _backgroundModel during
        /// construction.
        /// </summary>
        private ModelMitarbeiterportalStammdatenKrankenkasseAendernEdit _model { get; set; }

        public DlgLohnMitarbeiterportalStammdatenKrankenkasseAendernEdit()
        {
            _model = new ModelMitarbeiterportalStammdatenKrankenkasseAendernEdit();
            _backgroundModel = _model;
            _model.ParentPage = this;
            InitializeComponent();
            this.Owner = (ContentControl) Application.Current.MainWindow;
            _myBusyIndicator = MyBusyIndicator;
            DataContext = _model;
            Loaded += DlgLohnMitarbeiterportalStammdatenKrankenkasseAendernEdit_Loaded;
        }

        #region EventHandlers

        private void DlgLohnMitarbeiterportalStammdatenKrankenkasseAendernEdit_Loaded(
            object sender,
            RoutedEventArgs e
        )
        {
            // Loading waits until the window has loaded, so the busy indicator is attached by
            // then.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void GridUploadedFiles_RowActivated(object sender, RowEventArgs e)
        {
            // Activation without a row, for example on an empty grid area, ends here.
            if (e.Row == null)
                return;

            // Items of any other type are ignored, so only document rows reach EditDocument.
            if (e.Row.Item is DataMitarbeiterportalDokumentPosteingang == true)
            {
                DataMitarbeiterportalDokumentPosteingang dataDokumentPosteingang =
                    (DataMitarbeiterportalDokumentPosteingang)e.Row.Item;
                _model?.EditDocument(dataDokumentPosteingang);
            }
        }

        private void uploadedFiles_NewItem(object sender, RoutedEventArgs e)
        {
            // The upload command runs without a parameter.
            _model?.CommandUpload.Execute(null);
        }

        private void uploadedFiles_RemoveItem(object sender, SelectionChangedEventArgs e)
        {
            // The delete column reports the row to remove as the first added item; an empty event
            // removes nothing.
            if (e.AddedItems.Count > 0)
            {
                DataMitarbeiterportalDokumentPosteingang dataDokumentPosteingang =
                    (DataMitarbeiterportalDokumentPosteingang)e.AddedItems[0];
                _model?.RemoveDocument(dataDokumentPosteingang);
            }
        }

        #endregion EventHandlers
    }
}
