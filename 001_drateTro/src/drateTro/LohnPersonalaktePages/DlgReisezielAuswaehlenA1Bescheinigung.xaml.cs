/*
 * Lets the user choose, create, edit or remove travel destinations for an A1 certificate, with all
 * changes kept in the passed edit model. The grid and the country and group combos are bound to
 * the model's tables. When the grid selection moves, the row left is written back with
 * UpdateReiseReiseziel before the new one is selected with SelectReiseReiseziel. The dialog closes
 * with the chosen entry in Auswahl, or null after cancel.
 */
using drateTro.Help;
using drateTro.LohnPersonalakteModel;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgReisezielAuswaehlenA1Bescheinigung : GlobalPages.MyRadWindowBase
    {
        public DlgReisezielAuswaehlenA1Bescheinigung(ModelPersonalakteA1BescheinigungEdit model, int reisezielLfdNr)
        {
            InitializeComponent();

            _model = model;
            Owner = System.Windows.Application.Current.MainWindow;

            // Auswahl aus Model holen.
            foreach (DataReisekostenStammReiseziel z in _model.TableReisezieleAuswahlFilter)
            {
                // Auswahl references the model's own entry rather than a copy; the last match
                // wins, and with no match it stays null.
                if (z.ReisekostenStammReisezielLfdNr == reisezielLfdNr)
                {
                    Auswahl = z;

                }
            }

            CbReiseland.ItemsSource = _model.TableLaender;
            CbReisezielgruppe.ItemsSource = _model.TableReisezielgruppen;
            GridReiseziele.ItemsSource = _model.TableReisezieleAuswahlFilter;

            GridReiseziele.RowActivated += GridReiseziele_RowActivated;
            Loaded += DlgReisezielAuswaehlen_Loaded;
        }

        private void GridReiseziele_RowActivated(object sender, RowEventArgs e)
        {

            // aktiviert wurde ein Eintrag aus der Liste.
            if (e.Row?.Item is not DataReisekostenStammReiseziel rz)
                return;

            // The activated row is saved first; a row whose German name is empty or blank stays
            // open for editing instead of being returned.
            _model.UpdateReiseReiseziel(rz);
            if (string.IsNullOrWhiteSpace(rz.BezeichnungDeutsch))
                return;

            // sonst schliessen
            Auswahl = rz;
            Close();
        }

        private void DlgReisezielAuswaehlen_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            TbFilter.Focus();
            ModelHilfeMain.InitHelp(this);
        }

        private void GridReiseziele_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // älteste Zeile speichern
            foreach (DataReisekostenStammReiseziel old in e.RemovedItems)
            {
                // Rows that were left are saved before the new row is selected, so edits to them
                // are not lost.
                _model.UpdateReiseReiseziel(old);
            }

            // neue auswählen
            foreach (DataReisekostenStammReiseziel z in e.AddedItems)
            {
                _model.SelectReiseReiseziel(z);
            }

        }

        private void CbReiseland_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A country pick only matters while a grid row is selected; its German name is then
            // written into that row's NameLand.
            if (GridReiseziele.SelectedItem is not DataReisekostenStammReiseziel rz)
                return;

            foreach (DataReisekostenStammOrt o in e.AddedItems)
            {
                rz.NameLand = o.BezeichnungDeutsch;
            }
        }

        private void OnClickNewReiseziel(object sender, System.Windows.RoutedEventArgs e)
        {
            // The new entry returned by the model becomes the selected row, so its fields can be
            // filled in straight away.
            GridReiseziele.SelectedItem = _model.InsertReiseReiseziel();

            // Cursor in erste Textbox
            EdtBezeichnungDeutsch.Focus();
        }

        private void OnClickRemoveReiseziel(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // markierte Zeilen löschen.
            foreach (DataReisekostenStammReiseziel rz in e.AddedItems)
            {
                // Each item in the event's AddedItems is removed through the model.
                _model.RemoveReiseReiseziel(rz);
            }
        }


        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }


        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Whatever row is selected, or null if none, becomes Auswahl and is saved in the model
            // before closing.
            Auswahl = GridReiseziele.SelectedItem as DataReisekostenStammReiseziel;


            // _model updaten.
            _model.UpdateReiseReiseziel(Auswahl);
            Close();
        }

        private ModelPersonalakteA1BescheinigungEdit _model { get; set; } = null;
        public DataReisekostenStammReiseziel Auswahl { get; set; } = null;
    }
}
