/*
 * Code-behind for the effective-cost correction page of the personnel file: the grid lists the
 * model's corrections, and each edit, insert or removal ends in executing one of the model's
 * commands. Double-click editing works on a copy in a dialog and writes back only on confirmation,
 * while inline grid edits are sent straight to the update command. The Lohnart list is given to
 * the dialog as a snapshot.
 */
using System.Windows;
using System.Windows.Controls;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using ReactiveUI;
using ReactiveUI.Primitives;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using privoRo.Lohn;
using drateTro.Global;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für PageLohnPersonalakteEffektivkostenKorrektur.xaml
    /// </summary>
    public partial class PageLohnPersonalakteEffektivkostenKorrektur : MyPagePersonalakte
    {
        public PageLohnPersonalakteEffektivkostenKorrektur() {
            _model = new ModelPersonalakteEffektivkostenKorrektur();
            Model = _model;
            this.InitializeComponent();

            GridEffektivkosten.ItemsSource = _model.TableEffektivkostenKorrektur;
            // The initial selection comes from the model's current correction.
            GridEffektivkosten.SelectedItem = _model.AktEffektivkostenKorrektur;
            GridEffektivkosten.RowActivated += GridEffektivkosten_RowActivated;
            _model.ParentPage = this;
            DataContext = _model;
            this.Loaded += PageLohnPersonalakteEffektivkostenKorrektur_Loaded;    
        }

        /// <summary>
        /// The dialog edits a fresh copy, so cancelling leaves the grid row unchanged; only when
        /// ShowDialog returns true are the changes copied back into the row and the update is sent.
        /// </summary>
        private void GridEffektivkosten_RowActivated(object? sender, RowEventArgs? e) {
            var edit = e?.Row?.Item as privoRo.Lohn.Auswertungen.Einstellungen.DataBridalorEffektivkostenKorrektur;
            if(edit is not null) {
                var newEdit = new privoRo.Lohn.Auswertungen.Einstellungen.DataBridalorEffektivkostenKorrektur();
                newEdit.CopyFrom(edit);
                // ToList hands the dialog a copy of the current Lohnart table; IsNewEnabled is
                // passed through unchanged.
                var dlg = new DlgLohnPersonalakteEffektivkostenKorrekturEdit(_model.TableLohnarten.ToList(), newEdit, _model.IsNewEnabled);
                if (dlg.ShowDialog() is true) {
                    edit.CopyFrom(newEdit);
                    _model.CommandUpdatePersonalakteEffektivkostenKorrektur.Execute(edit).Subscribe();
                }
            }
        }

        /// <summary>
        /// Sends the row item as it stands after an inline edit, without checking how the edit
        /// ended.
        /// </summary>
        private void GridEffektivkosten_RowEditEnded(object? sender, GridViewRowEditEndedEventArgs? e) {
            var row = e?.Row.Item as privoRo.Lohn.Auswertungen.Einstellungen.DataBridalorEffektivkostenKorrektur;
            if (row is not null) {
                _model.CommandUpdatePersonalakteEffektivkostenKorrektur.Execute(row).Subscribe();
            }
        }

        private void PageLohnPersonalakteEffektivkostenKorrektur_Loaded(object? sender, System.Windows.RoutedEventArgs? e) {

            MyTracking.TrackFeature("Lohn.Personalakte.EffektivkostenKorrektur");
        }

        /// <summary>
        /// Starts from an empty correction and inserts it only when the dialog is confirmed.
        /// </summary>
        private void InsertEffektivkostenKorrektur(object sender, RoutedEventArgs e) {
            var newEdit = new privoRo.Lohn.Auswertungen.Einstellungen.DataBridalorEffektivkostenKorrektur();
            var dlg = new DlgLohnPersonalakteEffektivkostenKorrekturEdit(_model.TableLohnarten.ToList(), newEdit, _model.IsNewEnabled);
            if (dlg.ShowDialog() is true) {
                _model.CommandInsertPersonalakteEffektivkostenKorrektur.Execute(newEdit).Subscribe();
            }
        }

        /// <summary>
        /// Acts only on the first newly selected item and only after confirmation; an item of
        /// another type is passed on as null by the as cast.
        /// </summary>
        private void RemoveEffektivkostenKorrektur(object sender, SelectionChangedEventArgs e) {

            if (e.AddedItems.Count > 0 && TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen")) {
                _model?.CommandRemovePersonalakteEffektivkostenKorrektur?.Execute(e.AddedItems[0] as privoRo.Lohn.Auswertungen.Einstellungen.DataBridalorEffektivkostenKorrektur).Subscribe();
            }
        }

        /// <summary>
        /// The typed model, kept next to the base Model so that commands and tables are reached
        /// without casts.
        /// </summary>
        private ModelPersonalakteEffektivkostenKorrektur _model { get; set; }
    }
}
