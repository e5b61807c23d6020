/*
 * Settings page for Vorerfassung stamm records and their Zuordnungen, driven by
 * ModelLohnEinstellungenVorerfassungFelder as its DataContext. The page's background-refresh
 * lifecycle and page exit are forwarded to the model. Selecting a stamm record stores it in the
 * model and asks the parent page for RefreshDetails. Creating, editing, copying or removing
 * records goes through dialogs or direct web API calls and is followed by RefreshAuswertungen.
 * Zuordnung rows move between the selected and unselected grids via the model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Serialization;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;


namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenVorerfassungFelder.xaml
    /// </summary>
    public partial class PageLohnEinstellungenVorerfassungFelder : MyPageEinstellungen
    {
        private ModelLohnEinstellungenVorerfassungFelder _model;

        public PageLohnEinstellungenVorerfassungFelder()
        {
            _model = new ModelLohnEinstellungenVorerfassungFelder();

            InitializeComponent();

            // The model gets a back reference to this page.
            _model.Parent = this;

            this.DataContext = _model;
            // The grids bind to the model's three collections, which the model fills during
            // refresh.
            GridVorerfassungStamm.ItemsSource = _model.TableLohnVorerfassungStamm;
            GridSelected.ItemsSource = _model.TableZuordnungSelected;
            GridUnselected.ItemsSource = _model.TableZuordnungUnselected;

            GridVorerfassungStamm.SelectionChanged += GridVorerfassungStamm_SelectionChanged;
            GridVorerfassungStamm.RowActivated += GridVorerfassungStamm_RowActivated;

            this.Loaded += PageLohnVorerfassungFelder_Loaded;
        }

        /// <summary>
        /// Refresh work runs in the model, split into a begin and an end phase by
        /// MyPageBackgroundWorker.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }

        private void PageLohnVorerfassungFelder_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.VorerfassungFelder");

            // Passing true makes the model disable its selection-dependent buttons on load, even
            // if a row happens to be selected.
            CheckButtons(true);
        }

        private void GridVorerfassungStamm_RowActivated(object sender, RowEventArgs e)
        {
            // Falls kein Zugriff auf Lohnmandant vorhanden ist
            if (!_model.IsZugriff_LohnmandantLesen) return;

            // The null-conditional cast means a row that is not a RadRowItem opens nothing.
            DataLohnMonatsdatenVorerfassungStamm aktVorerfassungStamm = (e.Row as RadRowItem)?.Item as DataLohnMonatsdatenVorerfassungStamm;
            if (aktVorerfassungStamm != null)
            {
                // Opens the editor for the existing record with the model's Lohnarten and access
                // rights.
                DlgLohnMonatsdatenVorerfassungStamm dlg = new DlgLohnMonatsdatenVorerfassungStamm(_model.LohnMandant, aktVorerfassungStamm, _model.TableLohnarten, _model.Zugriffsrechte);
                dlg.ShowDialog();
                // After the dialog, buttons are disabled again and the parent reloads
                // RefreshAuswertungen whether or not anything changed.
                CheckButtons(true);

                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }

        private void OnClickKopierenVorerfassungStamm(object sender, RoutedEventArgs e)
        {
            DlgLohnEinstellungenVorerfassungFelder dlg = new DlgLohnEinstellungenVorerfassungFelder();
            dlg.ShowDialog();
            // The copy dialog triggers a reload only when it reports IsOk.
            if (dlg.IsOk)
            {
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
            }
        }

        private void OnClickNewVorerfassungStamm(object sender, RoutedEventArgs e)
        {
            // Without a Lohnmandant no new record can be created, so the click is ignored.
            if (_model.LohnMandant == null) return;

            // Passing null as the record makes the dialog create a new stamm record.
            DlgLohnMonatsdatenVorerfassungStamm dlg = new DlgLohnMonatsdatenVorerfassungStamm(_model.LohnMandant, null, _model.TableLohnarten);
            dlg.ShowDialog();
            CheckButtons(true);

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }

        private void OnClickRemoveVorerfassungStamm(object sender, SelectionChangedEventArgs e)
        {
            // Each added item is confirmed separately and removed with its own request; the
            // results are not checked.
            foreach (DataLohnMonatsdatenVorerfassungStamm aktVorerfassungStamm in e.AddedItems)
            {
                if (MyRadWindow.Confirm("GlobalHeader-FrageStammdatenLoeschen", false))
                {
                    LohnRequest req = new LohnRequest();
                    req.LohnMonatsdatenVorerfassungStamm = aktVorerfassungStamm;
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMonatsdatenVorerfassungStamm, req);
                }
            }
            // Buttons reset and the parent reloads even when every confirmation was declined.
            CheckButtons(true);
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
        }

        private void GridVorerfassungStamm_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungStamm aktVorerfassungStamm in e.AddedItems)
            {
                // With several added items, the last one becomes the model's current record.
                _model.AktLohnVorerfassungStamm = aktVorerfassungStamm;
            }
            // The default false lets the model enable its buttons as soon as a row is selected.
            CheckButtons();
            // Only the detail data is reloaded for the new selection.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungZuordnung aktZuordnung in e.AddedItems)
            {
                // The model moves each chosen Zuordnung into the selected set.
                _model.SelectZuordnung(aktZuordnung);
            }
        }

        private void OnUnSelectZuordnung_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataLohnMonatsdatenVorerfassungZuordnung aktZuordnung in e.AddedItems)
            {
                _model.UnSelectZuordnung(aktZuordnung);
            }
        }

        private void CheckButtons(bool isDisable = false)
        {
            // Buttons are enabled only when isDisable is false and a stamm row is selected;
            // CheckButtons(true) always sends false.
            _model.CheckButtons(isDisable == false && GridVorerfassungStamm.SelectedItem != null);
        }
    }
}
