/*
 * Code-behind for a settings page that edits Kostenstellen through one model. The model is the
 * DataContext and the grid's row source. Grid selection, the new and remove actions, and the
 * refresh and exit calls are passed to the model. While the page is shown, it also owns the
 * toolbar's sync button, which triggers the model's synchronisation.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenReisekostenKostenstellen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenKostenstellen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenReisekostenKostenstellen _model;

        public PageLohnEinstellungenReisekostenKostenstellen()
        {
            _model = new ModelLohnEinstellungenReisekostenKostenstellen();
            this.InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;
            GridKostenstellen.ItemsSource = _model.TableKostenstellen;
            this.Loaded += PageLohnEinstellungenReisekostenKostenstellen_Loaded;
        }

        /// <summary>
        /// Resets the parent's toolbar and shows only the sync button; OnPageExit hides it again
        /// and removes this subscription.
        /// </summary>
        private void PageLohnEinstellungenReisekostenKostenstellen_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.ReisekostenKostenstellen");
            ParentPage.ToolbarItems.Reset();
            ParentPage.ToolbarItems.BtnSync.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnSync.Click += BtnSync_Click;
        }
        /// <summary>
        /// Each deselected Kostenstelle is saved before the newly selected one is loaded, keeping
        /// edits from being lost when the row changes.
        /// </summary>
        private void GridKostenstellen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammKost kostenstelle in e.RemovedItems)
            {
                _model.SaveKostenstelle(kostenstelle);
            }
            foreach (DataReisekostenStammKost kostenstelle in e.AddedItems)
            {
                _model.SelectKostenstelle(kostenstelle);
            }
        }
        private void OnClickNewKostenstelle(object sender, RoutedEventArgs e)
        {
            _model.NewKostenstelle();
        }
        /// <summary>
        /// Each Kostenstelle added to the sender's selection is handed to LoescheKostenstelle for
        /// deletion.
        /// </summary>
        private void OnClickRemoveKostenstelle(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammKost kostenstelle in e.AddedItems)
            {
                _model.LoescheKostenstelle(kostenstelle);
            }
        }
        private void BtnSync_Click(object sender, RoutedEventArgs e)
        {
            _model.SyncKostenstellen();
        }
        public override void BeginRefresh(eAction action)
        {
            _model.BeginRefresh(action);
        }
        public override void EndRefresh(eAction action)
        {
            _model.EndRefresh(action);
        }
        /// <summary>
        /// Unsubscribes the sync handler before hiding the button, so later clicks on the shared
        /// toolbar no longer reach this page's model.
        /// </summary>
        public override void OnPageExit()
        {
            ParentPage.ToolbarItems.BtnSync.Click -= BtnSync_Click;
            ParentPage.ToolbarItems.BtnSync.Visibility = Visibility.Hidden;
            _model.OnPageExit();
        }
    }
}
