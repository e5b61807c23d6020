/*
 * Code-behind for a page that edits Ausfallschluessel rows (DataFehlzeitenStammAusfallschluessel)
 * held in a ModelLohnEinstellungenFehlzeitenAusfallschluessel, which is also the page's
 * DataContext. The constructor binds the grid to the model's table and fills two combo boxes from
 * static tables. When the grid selection changes, the row being left is saved and the new row is
 * passed to the model. The button handlers open pick dialogs and write the chosen values into the
 * selected grid row, and do nothing when no row is selected or no choice comes back. Refresh, exit
 * and remote-callback calls from the page framework are forwarded to the model unchanged.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    ///     Page, um Fehlzeiten udn zugehörige Parameter einzugeben.
    /// </summary>
    public partial class PageLohnEinstellungenFehlzeitenAusfallschluessel
    {
        /// <summary>
        /// The page creates this model once and keeps it for its whole lifetime. It is also the
        /// DataContext and is handed to the edit dialog, so the bindings, the dialog and the
        /// handlers all act on the same state.
        /// </summary>
        private readonly ModelLohnEinstellungenFehlzeitenAusfallschluessel _model;

        public PageLohnEinstellungenFehlzeitenAusfallschluessel()
        {
            // The model is created before InitializeComponent, so a handler wired in the markup
            // that runs while the page loads already finds _model set. Parent is assigned only
            // after the controls exist.
            _model = new ModelLohnEinstellungenFehlzeitenAusfallschluessel();
            InitializeComponent();
            _model.Parent = this;

            DataContext = _model;

            // The grid gets the model's table object itself, not a copy. Both combo boxes use
            // static tables of the data classes, so every page instance offers the same choices.
            GridAusfallschluessel.ItemsSource = _model.TableAusfallschluessel;
            CbWorkflow.ItemsSource = DataFehlzeitenStammFehlzeitenart.TableWorkflowArt;
            CbFuehrendesSystem.ItemsSource = DataFehlzeitenStammAusfallschluessel.TableFuehrendesSystem;
        }

        private void OnAuswahlClick(object sender, RoutedEventArgs e)
        {
            // The dialog receives the whole model rather than a single row, so its changes act on
            // the state this page displays.
            var dlg = new DlgFehlzeitenAusfallschluesselEdit(_model);
            dlg.ShowDialog();
        }

        private void OnAuswahlSchluesselClick(object sender, RoutedEventArgs e)
        {
            // The clicked button's Tag carries the key. A Tag that is not a string becomes null
            // through the as-cast and is passed on as null.
            if (sender is RadButton button)
            {
                _model.AuswahlSchluessel(button.Tag as string);
            }
        }

        private void GridAusfallschluessel_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Rows that lost the selection are saved before the new rows go to Select, so edits to
            // the previous row are stored before the model switches. The typed foreach casts each
            // item and throws InvalidCastException for an item of any other type.
            foreach (DataFehlzeitenStammAusfallschluessel data in e.RemovedItems)
            {
                _model.Save(data);
            }

            foreach (DataFehlzeitenStammAusfallschluessel data in e.AddedItems)
            {
                _model.Select(data);
            }
        }

        /// <summary>
        ///     Neuen Eitnrag in der Tabelle zufügen
        /// </summary>
        private void OnClickNewAusfallschluessel(object sender, RoutedEventArgs e)
        {
            // The model creates and returns the new row. Selecting it triggers the grid's
            // selection change, which saves the previously selected row and selects the new one.
            GridAusfallschluessel.SelectedItem = _model.NewAusfallschluessel();
        }

        /// <summary>
        ///     Eitrag aus der Tabelle löschen
        /// </summary>
        private void OnClickRemovefallschluessel(object sender, SelectionChangedEventArgs e)
        {
            // Removal is driven by a selection change: every item in AddedItems is removed through
            // the model, so whatever becomes newly selected in the control raising this event is
            // deleted.
            foreach (DataFehlzeitenStammAusfallschluessel data in e.AddedItems)
            {
                _model.Remove(data);
            }
        }

        private void OnFehlzeitenartClick(object sender, RoutedEventArgs e)
        {
            // The handler acts only when a grid row is selected; otherwise the click is ignored.
            if (GridAusfallschluessel.SelectedItem is DataFehlzeitenStammAusfallschluessel data)
            {
                var fehlzeitenartAktId = data.FkFehlzeitenStammFehlzeitenartLfdNr;
                // The dialog gets the model's full Fehlzeitenart table together with the row's
                // current key.
                var dlg = new DlgFehlzeitenkernAuswaehlen(_model.TableFehlzeitenart, fehlzeitenartAktId);
                dlg.ShowDialog();
                // A null Auswahl means nothing was chosen, and the row stays unchanged.
                if (dlg.Auswahl == null)
                    return;

                // The model's AktFehlzeitenart is updated first. Then the choice is copied field
                // by field into the row: the key, the palette key, Schluessel taken from
                // KurznameZeiterfassung, the five language names, the workflow and the three
                // colour values.
                _model.AktFehlzeitenart.CopyFrom(dlg.Auswahl);
                data.FkFehlzeitenStammFehlzeitenartLfdNr = dlg.Auswahl.FehlzeitenStammFehlzeitenartLfdNr;
                data.FkBridalorFarbePaletteLfdNr = dlg.Auswahl.FkBridalorFarbePaletteLfdNr;
                data.Schluessel = dlg.Auswahl.KurznameZeiterfassung;
                data.BezeichnungDeutsch = dlg.Auswahl.BezeichnungDeutsch;
                data.BezeichnungEnglisch = dlg.Auswahl.BezeichnungEnglisch;
                data.BezeichnungFranzoesisch = dlg.Auswahl.BezeichnungFranzoesisch;
                data.BezeichnungItalienisch = dlg.Auswahl.BezeichnungItalienisch;
                data.BezeichnungNiederlaendisch = dlg.Auswahl.BezeichnungNiederlaendisch;
                data.WorkflowArt = dlg.Auswahl.WorkflowArt;
                data.Farbe = dlg.Auswahl.Farbe;
                data.FarbeDark = dlg.Auswahl.FarbeDark;
                data.FarbeBuchstabe = dlg.Auswahl.FarbeBuchstabe;
            }
        }

        private void OnLohnartStundenlohnClick(object sender, RoutedEventArgs e)
        {
            if (GridAusfallschluessel.SelectedItem is DataFehlzeitenStammAusfallschluessel data)
            {
                // The row's current Lohnart is the dialog's starting value.
                var lgtArtLfdNr = data.Lohnart;
                var dlg = new DlgLohnartAuswaehlenNeu(_model.TableLugLohnarten, lgtArtLfdNr);
                dlg.ShowDialog();
                if (dlg.Auswahl == null)
                    return;

                // The choice is copied into the model's AktLohnart, and the row then takes Nummer
                // from that copy rather than from dlg.Auswahl directly.
                _model.AktLohnart.CopyFrom(dlg.Auswahl);
                data.Lohnart = _model.AktLohnart.Nummer;
            }
        }

        private void OnLohnartGehaltClick(object sender, RoutedEventArgs e)
        {
            if (GridAusfallschluessel.SelectedItem is DataFehlzeitenStammAusfallschluessel data)
            {
                // This follows the same flow as OnLohnartStundenlohnClick, but reads and writes
                // LohnartGehalt and goes through AktLohnartGehalt.
                var lgtArtLfdNr = data.LohnartGehalt;
                var dlg = new DlgLohnartAuswaehlenNeu(_model.TableLugLohnarten, lgtArtLfdNr);
                dlg.ShowDialog();
                if (dlg.Auswahl == null)
                    return;

                _model.AktLohnartGehalt.CopyFrom(dlg.Auswahl);
                data.LohnartGehalt = _model.AktLohnartGehalt.Nummer;
            }
        }

        private void OnFarbeClick(object sender, RoutedEventArgs e)
        {
            if (GridAusfallschluessel.SelectedItem is DataFehlzeitenStammAusfallschluessel data)
            {
                // This is true when any Fehlzeitenart whose LfdNr matches the row's foreign key
                // has IsAusfallschluesselUrlaubsverwaltung set; with no match, Any yields false.
                // Example: a row key of 7 and an entry 7 carrying the flag offers
                // TableFarbePaletteMehrfach; otherwise TableFarbePalette is offered.
                var isUrlaubsverwaltung = _model.TableFehlzeitenart.Where(a => a.FehlzeitenStammFehlzeitenartLfdNr == data.FkFehlzeitenStammFehlzeitenartLfdNr).Any(a => a.IsAusfallschluesselUrlaubsverwaltung);

                var table = (isUrlaubsverwaltung) ? _model.TableFarbePaletteMehrfach : _model.TableFarbePalette;

                var dlg = new DlgFarbeWaehlen(table, data.FkBridalorFarbePaletteLfdNr);

                // Values are written back only when ShowDialog returns true; false or null leaves
                // the row as it was. FarbeBuchstabe is not touched here, unlike in
                // OnFehlzeitenartClick.
                if (dlg.ShowDialog() == true)
                {
                    data.FkBridalorFarbePaletteLfdNr = dlg.BridalorFarbePaletteLfdNr;
                    data.Farbe = dlg.Farbe;
                    data.FarbeDark = dlg.FarbeDark;
                }
            }
        }

        private void OnSchluesselExternClick(object sender, RoutedEventArgs e)
        {
            if (GridAusfallschluessel.SelectedItem is DataFehlzeitenStammAusfallschluessel data)
            {
                // The choices come from the model's TableFehlzeitenstammRemote. The chosen
                // SchluesselExtern is stored with leading and trailing white space trimmed.
                var dlg = new Fehlzeiten.DlgAusfallschluesselExternAuswaehlen(_model.TableFehlzeitenstammRemote);
                dlg.ShowDialog();
                if (dlg.Auswahl == null)
                    return;

                data.SchluesselExtern = dlg.Auswahl.SchluesselExtern.Trim();
            }
        }

        #region Implementation

        /// <summary>
        /// These page framework hooks are forwarded unchanged to the model, and the page adds no
        /// handling of its own.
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

        /// <summary>
        ///     Callback refresh FehlzeitenStammRemote
        /// </summary>
        public void CallbackRefreshFehlzeitenStammRemote(LohnResultXamarin result)
        {
            // The result is passed straight to the model; the page does nothing with it itself.
            _model.CallbackRefreshFehlzeitenStammRemote(result);
        }
        #endregion
    }
}
