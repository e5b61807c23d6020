/*
 * Settings page for DATEV notification groups, built around a
 * ModelLohnEinstellungenQsStammDatevMeldungen that it creates and also hands to
 * DlgStammMeldungsgruppeEdit. Choosing a group saves the current one, opens the edit dialog
 * modally on the same model and then refreshes the details. Selection changes in two lists assign
 * or unassign a DATEV message through the model. Refresh and exit events go straight to the model.
 */
#define TRACE

using CommunityToolkit.Mvvm.Messaging;
using drateTro.GlobalPages;
using Kjs.Windows.MessageBoxesWindow;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.Controls.GridView;
using privoRo.Lohn.Qualitaetssicherung;

namespace drateTro.LohnEinstellungenPages.Qualitaetssicherung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenQsStammDatevMeldungen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenQsStammDatevMeldungen : GlobalPages.MyPageEinstellungen
    {
        #region Eigenschaften

        /// <summary>
        /// Datenmodell der Anzeige.
        /// </summary>
        LohnEinstellungenModel.Qualitaetssicherung.ModelLohnEinstellungenQsStammDatevMeldungen _model;

        #endregion

        /// <summary>
        /// Konstruktor
        /// </summary>
        public PageLohnEinstellungenQsStammDatevMeldungen()
        {
            _model = new LohnEinstellungenModel.Qualitaetssicherung.ModelLohnEinstellungenQsStammDatevMeldungen();

            InitializeComponent();

            _model.Parent = this;

            this.DataContext = _model;
        }

        private void OnAuswahlClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The current group is saved before the dialog, which can overwrite or clear
            // AktMeldungsgruppe, is opened.
            _model.SaveAktMeldungsgruppe();
            DlgStammMeldungsgruppeEdit dlg = new DlgStammMeldungsgruppeEdit(_model);
            // ShowDialog blocks until the dialog closes, so the details refresh below runs only
            // after the dialog has changed the shared model.
            dlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnKanzleistandardClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // This only requests a RefreshChildPage refresh from the parent page and changes no
            // model state here.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void SelectDatevMeldungZuordnen_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Only the first added item is used, and only if it is a DataQsStammDatevSyncMeldung;
            // removed items are ignored.
            if (e.AddedItems.Count > 0 && e.AddedItems[0] is DataQsStammDatevSyncMeldung datevMeldung)
            {
                _model.SelectDatevMeldung(datevMeldung);
            }
        }

        private void UnselectDatevMeldungZuordnen_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // This mirrors the assign handler: the first added message, if it has the right type,
            // is unassigned.
            if (e.AddedItems.Count > 0 && e.AddedItems[0] is DataQsStammDatevSyncMeldung datevMeldung)
            {
                _model.UnselectDatevMeldung(datevMeldung);
            }
        }

        public override void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            // Background refresh start and end are forwarded to the model unchanged.
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Nach Abbruch nicht gespeicherter Änderungen.
        /// </summary>
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
