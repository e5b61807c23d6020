/*
 * Code-behind for an edit dialog that delegates all data work to its model. The constructor sets
 * the model as the base window's background model and as DataContext, and attaches the busy
 * indicator. Loading waits for the Loaded event, and cancelling simply closes the window.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for DlgLohnMitarbeiterportalStammdatenIndividuelleFelderAendernEdit.xaml
    /// </summary>
    public partial class DlgLohnMitarbeiterportalStammdatenIndividuelleFelderAendernEdit : MyRadWindowBase
    {
        /// <summary>
        /// Shared with the base class through _backgroundModel, which is assigned right after
        /// construction.
        /// </summary>
        private ModelMitarbeiterportalStammdatenIndividuelleFelderAendernEdit _model { get; set; }

        public DlgLohnMitarbeiterportalStammdatenIndividuelleFelderAendernEdit()
        {
            _model =
                new ModelMitarbeiterportalStammdatenIndividuelleFelderAendernEdit();
            _backgroundModel = _model;
            _model.ParentPage = this;
            InitializeComponent();
            this.Owner = (ContentControl) Application.Current.MainWindow;
            _myBusyIndicator = MyBusyIndicator;
            DataContext = _model;
            Loaded += DlgLohnMitarbeiterportalStammdatenIndividuelleFelderAendernEdit_Loaded;
        }

        #region EventHandlers

        private void DlgLohnMitarbeiterportalStammdatenIndividuelleFelderAendernEdit_Loaded(
            object sender,
            RoutedEventArgs e
        )
        {
            // Deferred to Loaded so the details refresh begins only once the window is on screen.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Closes without saving anything; the model keeps no further link to the closed window
            // here.
            this.Close();
        }

        #endregion EventHandlers
    }
}
