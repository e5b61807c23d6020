/*
 * Code-behind for the children list page: it takes a ModelPersonalakteKinderVerwaltenBase from the
 * DataContext and forwards grid and button events to it as update, add, remove and document-edit
 * requests. Assigning Model always triggers a refresh request. UI handlers do nothing until a
 * model is accepted, since each model call uses the null-conditional operator.
 */
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für UXPersonalakteKinder.xaml
    /// </summary>
    public partial class UXPersonalakteKinder : MyBridalorUserControl
    {
        private ModelPersonalakteKinderVerwaltenBase _model;

        public UXPersonalakteKinder()
        {
            this.InitializeComponent();
            this.DataContextChanged += UXPersonalakteKinder_DataContextChanged;
        }

        private void UXPersonalakteKinder_DataContextChanged(object sender, System.Windows.DependencyPropertyChangedEventArgs e)
        {
            if (e.NewValue is ModelPersonalakteKinderVerwaltenBase mdl)
            {
                // Model is set first, so the refresh from its setter runs before BackgroundModel,
                // the busy indicator and ParentPage are assigned; a DataContext of any other type
                // is ignored and the previous model stays.
                this.Model = mdl;
                this.BackgroundModel = mdl;
                _myBusyIndicator = busyIndicator;
                this.Model.ParentPage = this;
            }
        }

        private void MyLBRadGridView_SelectionChanging(object sender, Telerik.Windows.Controls.SelectionChangingEventArgs e)
        {
            if (e.RemovedItems.Count > 0)
            {
                // Only the first removed row is reported; an item that is not a child casts to
                // null and is passed on as such.
                DataLohnMandantMitarbeiterStammKind altesKind = (e.RemovedItems[0] as DataLohnMandantMitarbeiterStammKind);
                this.Model?.UpdateKindRequest(altesKind);
            }
        }

        private void btnKindErstellen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DataLohnMandantMitarbeiterStammKind newKind = this.Model?.OpenAddKindDialog();
            // The dialog result is passed on unchecked, even when it is null.
            this.Model?.AddKindRequest(newKind);
        }

        private void OnModelUpdated()
        {
            this.Model?.RefreshKinderRequest();
        }

        public ModelPersonalakteKinderVerwaltenBase Model
        {
            get
            {
                return _model;

            }
            set
            {
                this.SetProperty(ref _model, value);
                // Runs on every assignment, even when the value is unchanged.
                this.OnModelUpdated();
            }
        }

        private void GridDokumente_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            if ((e.Row as Telerik.Windows.Controls.RadRowItem)?.Item is DataDmsDocumentLohn docSelected)
                this.Model?.EditDocumentDialog(docSelected);
        }

        private void OnClickRemoveKind(object sender, SelectionChangedEventArgs e)
        {
            // Confirmation is asked before AddedItems is checked; only the first added item is
            // removed.
            if (!MyRadWindow.Confirm("GlobalHeader-KindLoeschen"))
                return;
            if (e.AddedItems.Count > 0)
            {
                DataLohnMandantMitarbeiterStammKind zuLoeschendesKind = e.AddedItems[0] as DataLohnMandantMitarbeiterStammKind;
                this.Model?.RemoveKindRequest(zuLoeschendesKind);
            }
        }
    }
}
