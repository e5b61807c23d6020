/*
 * Shows a selection dialog listing the ReisekostenStammPauschale records that the web API returns.
 * The user picks one by activating a row or pressing Auswählen, and the caller reads the choice
 * from AktPauschale after the dialog closes; Abbrechen leaves it null. Jahresübernahme and Löschen
 * each send one command carrying the selected record's LfdNr, then reload the whole list through
 * Refresh. CheckButtons enables actions from the current selection, the other rows of the same
 * Gruppe and the write right in _zugriffsrechte.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;


namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgReisekostenpauschalenZeitraum.xaml
    /// </summary>
    public partial class DlgReisekostenpauschalenZeitraum : MyRadWindowBase
    {
        #region Members

        /// <summary>
        /// Access rights used by CheckButtons to gate the two writing buttons.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        #endregion


        public DlgReisekostenpauschalenZeitraum(DataReisekostenStammPauschale aktPauschale, MyZugriffsrechte zugriffsrechte)
        {
            _zugriffsrechte = zugriffsrechte;

            InitializeComponent();

            // Lets the XAML bindings resolve against this dialog's own properties.
            this.DataContext = this;

            // Starts as null, so closing the window without a choice hands the caller null.
            this.AktPauschale = null;
            this.TablePauschalen = new RadObservableCollection<DataReisekostenStammPauschale>();
            // The grid is bound once to this collection instance; Refresh clears and refills the
            // same instance so the grid follows it.
            GridPauschalen.ItemsSource = TablePauschalen;

            GridPauschalen.RowActivated += GridPauschalen_RowActivated;
            // Loading waits for the Loaded event rather than running in the constructor.
            this.Loaded += DlgReisekostenpauschalenZeitraum_Loaded;
        }

        private void GridPauschalen_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null) return;
            // Row activation doubles as a quick pick: the activated row's item becomes the result
            // and the dialog closes at once.
            AktPauschale = (e.Row as RadRowItem).Item as DataReisekostenStammPauschale;
            this.Close();
        }

        private void DlgReisekostenpauschalenZeitraum_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void Refresh()
        {
            // The list is cleared before the request, so a null result or a result without records
            // leaves an empty grid.
            TablePauschalen.Clear();
            LohnRequest req = new LohnRequest();
            
            // An empty request carries no filter; the command fetches every Pauschale.
            LohnResult ret = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenStammPauschale, req);
            if (ret?.ReisekostenStammPauschale != null)
            {
                TablePauschalen.AddRange(ret.ReisekostenStammPauschale);
            }
            // The button states are recomputed because group counts and the latest Stichtag may
            // have changed with the reload.
            CheckButtons();
        }

        private void GridPauschalen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Buttons are re-evaluated once per newly selected row; an event with only removed
            // items triggers no update here.
            foreach (DataReisekostenStammPauschale aktPauschale in e.AddedItems)
            {
                CheckButtons();
            }
        }

        private void BtnJahresuebernahme_Click(object sender, RoutedEventArgs e)
        {
            DataReisekostenStammPauschale aktPauschale = GridPauschalen.SelectedItem as DataReisekostenStammPauschale;
            if (aktPauschale == null) return;
            LohnRequest req = new LohnRequest();
            req.ReisekostenStammPauschale = new DataReisekostenStammPauschale();
            // AddYears(1).Date moves the Stichtag forward one calendar year and drops the time
            // part; in .NET a 29 February Stichtag becomes 28 February.
            req.ReisekostenStammPauschale.Stichtag = aktPauschale.Stichtag.AddYears(1).Date;
            // The server identifies the source record only by its LfdNr.
            req.ReisekostenStammPauschale.ReisekostenStammPauschaleLfdNr = aktPauschale.ReisekostenStammPauschaleLfdNr;
            // The command's result is not inspected; the list is reloaded either way.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.JahresuebernahmeReisekostenStammPauschale, req);
            Refresh();
        }

        private void BtnLoeschen_Click(object sender, RoutedEventArgs e)
        {
            DataReisekostenStammPauschale aktPauschale = GridPauschalen.SelectedItem as DataReisekostenStammPauschale;
            if (aktPauschale == null) return;
            LohnRequest req = new LohnRequest();
            req.ReisekostenStammPauschale = new DataReisekostenStammPauschale();
            // Only the LfdNr is filled in to identify the record to remove.
            req.ReisekostenStammPauschale.ReisekostenStammPauschaleLfdNr = aktPauschale.ReisekostenStammPauschaleLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenStammPauschale, req);
            Refresh();
        }

        private void BtnAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            this.AktPauschale = null;
            this.Close();
        }

        private void BtnAuswaehlen_Click(object sender, RoutedEventArgs e)
        {
            // SelectedItem may be null here, but CheckButtons disables this button whenever
            // nothing is selected.
            this.AktPauschale = GridPauschalen.SelectedItem as DataReisekostenStammPauschale;
            this.Close();
        }

        public override void CheckButtons()
        {
            DataReisekostenStammPauschale aktPauschale = GridPauschalen.SelectedItem as DataReisekostenStammPauschale;
            if (aktPauschale != null)
            {
                DateTime max = DateTime.MinValue;
                int count = 0;
                // One pass over all rows counts the entries sharing the selected row's Gruppe and
                // finds their latest Stichtag, the selected row included.
                foreach (DataReisekostenStammPauschale pauschale in TablePauschalen)
                {
                    if (pauschale.Gruppe == aktPauschale.Gruppe) count++;
                    if (pauschale.Gruppe == aktPauschale.Gruppe && max < pauschale.Stichtag) max = pauschale.Stichtag;
                }

                // Enabled only when the group's latest Stichtag plus 11 months lies in the past
                // and the write right is granted; for example, a latest Stichtag of 1 January
                // enables it from 1 December onward.
                BtnJahresuebernahme.IsEnabled = max.AddMonths(11) < DateTime.Now && _zugriffsrechte.IsAccess("Lohn#Einstellungen#Reisekosten#Reisekostenpauschalen#Schreiben");
                // A group needs at least two rows before deletion is allowed, so its last
                // remaining entry cannot be deleted here.
                BtnLoeschen.IsEnabled = count > 1 && _zugriffsrechte.IsAccess("Lohn#Einstellungen#Reisekosten#Reisekostenpauschalen#Schreiben");
                // Selecting needs no write right, only a selected row.
                BtnAuswaehlen.IsEnabled = true;
            }
            else
            {
                BtnJahresuebernahme.IsEnabled = false;
                BtnLoeschen.IsEnabled = false;
                BtnAuswaehlen.IsEnabled = false;
            }
            // Cancel stays available in every state.
            BtnAbbrechen.IsEnabled = true;
        }

        #region Properties

        public RadObservableCollection<DataReisekostenStammPauschale> TablePauschalen { get; set; }
        public DataReisekostenStammPauschale AktPauschale { get; set; }

        #endregion
    }
}
