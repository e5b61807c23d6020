/*
 * Dialog for choosing a travel destination for the A1 certificate model, where the user can also
 * add, delete and edit destinations directly in the grid. The grid and the country and
 * destination-group combo boxes all take their lists from the shared model. Selection changes and
 * row activation hand edited rows back to the model through UpdateReiseReiseziel. The caller reads
 * Auswahl after the dialog closes: it holds the chosen destination, or null after Abbrechen.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;
using System.Runtime.Serialization.Json;

using Newtonsoft.Json;
using Telerik.Windows.Controls;
using privoRo.Lohn.Reisekosten;
using drateTro.LohnMitarbeiterportalModel;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnMitarbeiterportalPages
{
    /// <summary>
    /// Interaktionslogik für DlgReisezielAuswaehlen.xaml
    /// </summary>
    public partial class DlgReisezielAuswaehlen : MyRadWindowBase
    {
        private ModelMitarbeiterportalA1BescheinigungEdit _model { get; set; }

        /// <summary>
        /// The constructor presets this to the destination with the given number, and row
        /// activation or Auswählen replace it. Abbrechen sets it to null, and closing the window
        /// without any of these handlers leaves the preset in place.
        /// </summary>
        public DataReisekostenStammReiseziel Auswahl { get; set; }

        public DlgReisezielAuswaehlen(ModelMitarbeiterportalA1BescheinigungEdit model, int reisezielLfdNr)
        {
            InitializeComponent();
            this._model = model;
            this.Owner = (ContentControl)Application.Current.MainWindow;

            // The whole filtered list is scanned, so if several entries share the number the last
            // one wins, and with no match Auswahl stays null.
            foreach (var reiseziel in this._model.TableReisezieleAuswahlFilter)
            {
                if (reiseziel.ReisekostenStammReisezielLfdNr == reisezielLfdNr)
                {
                    Auswahl = reiseziel;
                }
            }

            // laender für auswahl
            this.CbReiseland.ItemsSource = this._model.TableLaender;

            // Reisezielgruppen für auswahl
            this.CbReisezielgruppe.ItemsSource = _model.TableReisezielgruppen;

            // Grid mit den Reisezielen füllen
            this.GridReiseziele.ItemsSource = this._model.TableReisezieleAuswahlFilter;
            this.GridReiseziele.RowActivated += new EventHandler<RowEventArgs>(GridReiseziele_RowActivated);

            this.Loaded += new RoutedEventHandler(DlgReisezielAuswaehlen_Loaded);
        }

        /// <summary>
        /// The activated row is always passed to UpdateReiseReiseziel first. It is accepted and the
        /// dialog closed only if BezeichnungDeutsch has text, so a row with a blank name stays in
        /// the open dialog. A row whose item is not a destination is ignored.
        /// </summary>
        private void GridReiseziele_RowActivated(object sender, RowEventArgs e)
        {
            DataReisekostenStammReiseziel reiseziel = e.Row?.Item as DataReisekostenStammReiseziel;
            if (reiseziel == null)
                return;
            _model.UpdateReiseReiseziel(reiseziel);
            if (string.IsNullOrWhiteSpace(reiseziel.BezeichnungDeutsch))
            {
                return;
            }
            this.Auswahl = reiseziel;
            this.Close();
        }

        void DlgReisezielAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            this.TbFilter.Focus();
            Help.ModelHilfeMain.InitHelp(this);
        }

        /// <summary>
        /// Removed items go to UpdateReiseReiseziel before added items reach SelectReiseReiseziel,
        /// so the row being left is handed back before the new one is selected. Each item is cast
        /// by foreach, so the grid must hold only DataReisekostenStammReiseziel.
        /// </summary>
        private void GridReiseziele_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammReiseziel removedItem in e.RemovedItems)
            {
                _model.UpdateReiseReiseziel(removedItem);
            }
            foreach (DataReisekostenStammReiseziel addedItem in e.AddedItems)
            {
                _model.SelectReiseReiseziel(addedItem);
            }
        }

        /// <summary>
        /// The chosen country's BezeichnungDeutsch is copied into NameLand of the selected grid
        /// row, and nothing happens without a selected row.
        /// </summary>
        private void CbReiseland_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var reiseziel = this.GridReiseziele.SelectedItem as DataReisekostenStammReiseziel;
            if (reiseziel == null)
                return;

            // If several countries arrive in AddedItems, the last one's name remains.
            foreach (DataReisekostenStammOrt item in e.AddedItems)
            {
                reiseziel.NameLand = item.BezeichnungDeutsch;
            }
        }

        private void OnClickNewReiseziel(object sender, RoutedEventArgs e)
        {
            // The model creates the new destination, which becomes the grid selection, and focus
            // then moves to the name editor, because row activation accepts only rows with a name.
            this.GridReiseziele.SelectedItem = this._model.InsertReiseReiseziel();
            this.EdtBezeichnungDeutsch.Focus();
        }

        /// <summary>
        /// This removes the items in AddedItems, which are whatever became selected in the sending
        /// control.
        /// </summary>
        private void OnClickRemoveReiseziel(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammReiseziel removedItem in e.AddedItems)
            {
                _model.RemoveReiseReiseziel(removedItem);
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // This is null when no row is selected, and it is still passed to UpdateReiseReiseziel
            // before closing.
            this.Auswahl = this.GridReiseziele.SelectedItem as DataReisekostenStammReiseziel;
            _model.UpdateReiseReiseziel(Auswahl);
            this.Close();
        }

    }
}
