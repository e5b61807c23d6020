/*
 * Code-behind for an edit dialog that keeps a list of child records and attached documents.
 * Construction wires the model into the base window and binds it as DataContext, and data is
 * loaded once the window has loaded. Buttons for adding a child, saving and adding a document call
 * the model directly. Deleting a grid row reaches the model only for records that already carry a
 * positive child sequence number.
 */
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using privoRo.Lohn.Mitarbeiterportal;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaction logic for DlgLohnMitarbeiterportalStammdatenKindAendernEdit.xaml
    /// </summary>
    public partial class DlgLohnMitarbeiterportalStammdatenKindAendernEdit : MyRadWindowBase
    {
        private ModelMitarbeiterportalStammdatenKindAendernEdit _model { get; set; }

        public DlgLohnMitarbeiterportalStammdatenKindAendernEdit()
        {
            // The model is built with a null argument; no record is passed in at construction
            // time.
            _model = new ModelMitarbeiterportalStammdatenKindAendernEdit(null);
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
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void btnAddKind_Click(object sender, RoutedEventArgs e)
        {
            // All add, save and document actions use the null-conditional call, so they do nothing
            // if no model is set.
            _model?.AddKind();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void BtnSave_Click(object sender, RoutedEventArgs e)
        {
            _model?.Save();
        }

        private void GridViewDeleteColumn_RemoveItem(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                var d = e.AddedItems[0] as DataMitarbeiterportalMitarbeiterstammdaten;
                // With a null item or a null number the lifted comparison is false; for example, a
                // number of 0 is skipped, while 3 is passed on for removal.
                if (d?.FkInternetMandantMitarbeiterStammKindLfdNr > 0)
                {
                    _model.RemoveMitarbeiterStammdatenKind(d);
                }
            }
        }
        /// <summary>
        /// Adding a document is triggered by its own button and is separate from the child list
        /// actions above.
        /// </summary>
        private void AddDocument_Click(object sender, RoutedEventArgs e)
        {
            _model?.AddDocument();
        }

        #endregion EventHandlers
    }
}
