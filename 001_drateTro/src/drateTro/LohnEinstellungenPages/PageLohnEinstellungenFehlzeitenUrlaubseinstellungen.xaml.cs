/*
 * Code-behind for a page that edits Urlaubseinstellungen through a
 * ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen, which serves as DataContext and supplies
 * the six grid tables. The constructor fills seven combo boxes from static tables of
 * DataFehlzeitenStammUrlaubseinstellungen and binds each grid to its model table. Each table has a
 * pair of handlers. The New handler has the model create a row and selects it in the grid. The
 * Remove handler deletes every item newly added to a selection. The Auswahl button saves pending
 * edits, opens an edit dialog on the model and then asks the parent page to refresh its details.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using privoRo.Lohn.Fehlzeiten;
using static privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    ///     Page, um Urlaubseinstellungen einzugeben.
    /// </summary>
    public partial class PageLohnEinstellungenFehlzeitenUrlaubseinstellungen
    {
        /// <summary>
        /// The page uses one model for its whole lifetime and shares it with the edit dialog opened
        /// by OnAuswahlClick.
        /// </summary>
        private readonly ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen _model;

        public PageLohnEinstellungenFehlzeitenUrlaubseinstellungen()
        {
            // The model exists before InitializeComponent runs, so markup-wired handlers never see
            // a null _model. Parent is set once the controls are built.
            _model = new ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen();
            InitializeComponent();
            _model.Parent = this;

            DataContext = _model;

            // The Eintritt and Austritt combo boxes share one static table, as do the two Stunden
            // combo boxes, so each pair offers identical choices.
            CbUrlaubsanspruchAustritt.ItemsSource = DataFehlzeitenStammUrlaubseinstellungen.TableUrlaubsanspruchEintrittAustritt;
            CbUrlaubsanspruchEintritt.ItemsSource = DataFehlzeitenStammUrlaubseinstellungen.TableUrlaubsanspruchEintrittAustritt;
            CbUrlaubsanspruchRunden.ItemsSource = DataFehlzeitenStammUrlaubseinstellungen.TableRunden;
            CbZusatzurlaubEintrittsjahr.ItemsSource = DataFehlzeitenStammUrlaubseinstellungen.TableZusatzurlaubEintrittsjahr;
            CbBerechnungStundenerhoehung.ItemsSource = DataFehlzeitenStammUrlaubseinstellungen.TableArbeitszeitaenderung;
            CbBerechnungStundenminderung.ItemsSource = DataFehlzeitenStammUrlaubseinstellungen.TableArbeitszeitaenderung;
            CbBerechnungseinheit.ItemsSource = DataFehlzeitenStammUrlaubseinstellungen.TableBerechnungseinheit;

            // Each grid receives the model's own table object. The rows shown are therefore the
            // same objects the New and Remove methods of the model work on.
            GridAltersabhaengigerUrlaub.ItemsSource = _model.TableAltersabhaengigerUrlaub;
            GridBetriebsferien.ItemsSource = _model.TableBetriebsferien;
            GridUrlaubFuerFirmenzugehoerigkeit.ItemsSource = _model.TableUrlaubFuerFirmenzugehoerigkeit;
            GridUrlaubssperre.ItemsSource = _model.TableUrlaubssperre;
            GridUrlaubsverfall.ItemsSource = _model.TableUrlaubsverfall;
            GridZusaetzlicheUrlaubstage.ItemsSource = _model.TableZusaetzlicheUrlaubstage;
        }

        #region Button Click

        private void OnAuswahlClick(object sender, RoutedEventArgs e)
        {
            // Änderungen speichern
            _model.SaveAktEinstellungen();
            // Pending edits are stored before the dialog opens. After the dialog closes, whether
            // or not anything changed, the parent page refreshes the details so the page shows the
            // state the dialog left.
            var dlg = new DlgFehlzeitUrlaubseinstellungEdit(_model);
            dlg.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        ///     Neuen Eitnrag in der Tabelle zufügen
        /// </summary>
        private void OnClickNewAltersabhaengigerUrlaub(object sender, RoutedEventArgs e)
        {
            // The model creates and returns the row, and selecting it moves the grid onto the new
            // entry.
            GridAltersabhaengigerUrlaub.SelectedItem = _model.NewAltersabhaengigerUrlaub();
        }

        /// <summary>
        ///     Eitrag aus der Tabelle löschen
        /// </summary>
        private void OnClickRemoveAltersabhaengigerUrlaub(object sender, SelectionChangedEventArgs e)
        {
            // Every item in AddedItems of the selection change is removed. This table and the
            // Firmenzugehoerigkeit table both hold DataZusatzurlaubJahr rows, and the typed
            // foreach throws InvalidCastException for any other item type.
            foreach (DataZusatzurlaubJahr data in e.AddedItems)
            {
                _model.RemoveAltersabhaengigerUrlaub(data);
            }
        }

        /// <summary>
        ///     Neuen Eitnrag in der Tabelle zufügen
        /// </summary>
        private void OnClickNewUrlaubFuerFirmenzugehoerigkeit(object sender, RoutedEventArgs e)
        {
            GridUrlaubFuerFirmenzugehoerigkeit.SelectedItem = _model.NewUrlaubFuerFirmenzugehoerigkeit();
        }

        /// <summary>
        ///     Eitrag aus der Tabelle löschen
        /// </summary>
        private void OnClickRemoveUrlaubFuerFirmenzugehoerigkeit(object sender, SelectionChangedEventArgs e)
        {
            // This uses the same row type as the Altersabhaengig table but its own removal method
            // on the model.
            foreach (DataZusatzurlaubJahr data in e.AddedItems)
            {
                _model.RemoveUrlaubFuerFirmenzugehoerigkeit(data);
            }
        }

        /// <summary>
        ///     Neuen Eitnrag in der Tabelle zufügen
        /// </summary>
        private void OnClickNewZusaetzlicheUrlaubstage(object sender, RoutedEventArgs e)
        {
            GridZusaetzlicheUrlaubstage.SelectedItem = _model.NewZusaetzlicheUrlaubstage();
        }

        /// <summary>
        ///     Eitrag aus der Tabelle löschen
        /// </summary>
        private void OnClickRemoveZusaetzlicheUrlaubstage(object sender, SelectionChangedEventArgs e)
        {
            // DataZusatzurlaubDatum rows are used here, in Betriebsferien and in Urlaubssperre,
            // and each table has its own removal method.
            foreach (DataZusatzurlaubDatum data in e.AddedItems)
            {
                _model.RemoveZusaetzlicheUrlaubstage(data);
            }
        }

        /// <summary>
        ///     Neuen Eitnrag in der Tabelle zufügen
        /// </summary>
        private void OnClickNewBetriebsferien(object sender, RoutedEventArgs e)
        {
            GridBetriebsferien.SelectedItem = _model.NewBetriebsferien();
        }

        /// <summary>
        ///     Eitrag aus der Tabelle löschen
        /// </summary>
        private void OnClickRemoveBetriebsferien(object sender, SelectionChangedEventArgs e)
        {
            // Only DataZusatzurlaubDatum items are expected, as for the other date-based tables.
            foreach (DataZusatzurlaubDatum data in e.AddedItems)
            {
                _model.RemoveBetriebsferien(data);
            }
        }

        /// <summary>
        ///     Neuen Eitnrag in der Tabelle zufügen
        /// </summary>
        private void OnClickNewUrlaubssperre(object sender, RoutedEventArgs e)
        {
            GridUrlaubssperre.SelectedItem = _model.NewUrlaubssperre();
        }

        /// <summary>
        ///     Eitrag aus der Tabelle löschen
        /// </summary>
        private void OnClickRemoveUrlaubssperre(object sender, SelectionChangedEventArgs e)
        {
            // Each newly selected item is passed to RemoveUrlaubssperre.
            foreach (DataZusatzurlaubDatum data in e.AddedItems)
            {
                _model.RemoveUrlaubssperre(data);
            }
        }

        /// <summary>
        ///     Neuen Eitnrag in der Tabelle zufügen
        /// </summary>
        private void OnClickNewUrlaubsverfall(object sender, RoutedEventArgs e)
        {
            GridUrlaubsverfall.SelectedItem = _model.NewUrlaubsverfall();
        }

        /// <summary>
        ///     Eitrag aus der Tabelle löschen
        /// </summary>
        private void OnClickRemoveUrlaubsverfall(object sender, SelectionChangedEventArgs e)
        {
            // This is the only table here with DataUrlaubVerfall rows, so it needs its own cast
            // type in the foreach.
            foreach (DataUrlaubVerfall data in e.AddedItems)
            {
                _model.RemoveUrlaubsverfall(data);
            }
        }
        #endregion

        #region Implementation

        /// <summary>
        /// These refresh hooks are forwarded unchanged to the model.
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
        #endregion
    }
}
