/*
 * Code-behind for an edit dialog that hands everything to its model. The constructor registers the
 * model with the base window, sets the busy indicator and DataContext, and subscribes to Loaded.
 * Once the window is loaded, the details are fetched through RefreshData, and cancelling just
 * closes the window.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for DlgLohnMitarbeiterportalStammdatenNotfallkontaktAendernEdit.xaml
    /// </summary>
    public partial class DlgLohnMitarbeiterportalStammdatenNotfallkontaktAendernEdit : MyRadWindowBase
    {
        /// <summary>
        /// Assigned once in the constructor and shared with the base window through
        /// _backgroundModel.
        /// </summary>
        private ModelMitarbeiterportalStammdatenNotfallkontaktAendernEdit _model { get; set; }

        public DlgLohnMitarbeiterportalStammdatenNotfallkontaktAendernEdit()
        {
            _model = new ModelMitarbeiterportalStammdatenNotfallkontaktAendernEdit();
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
            // Fetching is deferred until the window has loaded instead of running in the
            // constructor.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        #endregion EventHandlers
    }
}
