/*
 * Code-behind for an employee's Reise master-data page; nearly all data work is delegated to a
 * ModelUxPersonalakteReiseStammdaten created in the constructor. The constructor makes that model
 * the DataContext and binds its tables to combo boxes and grids, and the Loaded handler adds
 * tooltips and the A1 country column source. Each grid's selection change hands the rows leaving
 * the selection to the model's Save method before passing the newly selected rows to its Select
 * method. Buttons open picker dialogs or ask the model to create rows, and selection-driven
 * handlers ask it to delete them.
 */
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using privoRo.Lohn.Solratia;
using privoRo.Lohn.Reisekosten;
using privoRo.Global;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;


namespace drateTro.LohnPersonalaktePages
{
    public partial class UxPersonalaktereiseStammdaten : MyBridalorUserControl
    {
        /// <summary>
        /// Used by every handler; the same instance is also stored in the inherited
        /// _backgroundModel.
        /// </summary>
        private ModelUxPersonalakteReiseStammdaten _model;

        /// <summary>
        /// The model is built and stored before InitializeComponent, but ParentPage and the item
        /// sources are set afterwards because the named controls exist only once
        /// InitializeComponent has run.
        /// </summary>
        public UxPersonalaktereiseStammdaten(int fkInternetMandantMitarbeiterLfdNr)
        {
            _model = new ModelUxPersonalakteReiseStammdaten(fkInternetMandantMitarbeiterLfdNr);
            _backgroundModel = _model;
            InitializeComponent();

            _model.ParentPage = this;
            DataContext = _model;
            CbReisekostenrichtlinie.ItemsSource = _model.TableReisekostenrichtlinien;
            CbReiseland.ItemsSource = _model.TableReiselaender;
            // Both country combo boxes share one table instance, one for Reiseziele and one for
            // Sonderpauschalen.
            CbReiseland2.ItemsSource = _model.TableReiselaender;
            CbReisezielgruppe.ItemsSource = _model.TableReisezielgruppen;
            GridReiseziele.ItemsSource = _model.TableReiseziele;
            GridKontierungen.ItemsSource = _model.TableVerbuchung;
            GridSonderpauschalen.ItemsSource = _model.TableSonderpauschalen;
            GridEntsendungenA1.ItemsSource = _model.TableEntsendungen;

            // All eight Ja/Nein/Leer combo boxes bind to the same MyGlobalEnums table.
            Combo1.ItemsSource = MyGlobalEnums.TableJaNeinLeer;
            Combo2.ItemsSource = MyGlobalEnums.TableJaNeinLeer;
            Combo3.ItemsSource = MyGlobalEnums.TableJaNeinLeer;
            Combo4.ItemsSource = MyGlobalEnums.TableJaNeinLeer;
            Combo5.ItemsSource = MyGlobalEnums.TableJaNeinLeer;
            Combo6.ItemsSource = MyGlobalEnums.TableJaNeinLeer;
            Combo7.ItemsSource = MyGlobalEnums.TableJaNeinLeer;
            Combo8.ItemsSource = MyGlobalEnums.TableJaNeinLeer;

            // Tooltips and the A1 column source are set in the Loaded handler rather than here.
            Loaded += PageLohnPersonalakteReiseStammdaten_Loaded;
        }

        /// <summary>
        /// WPF can raise Loaded again when the control re-enters the visual tree, so the tracking
        /// call and this setup may run more than once.
        /// </summary>
        private void PageLohnPersonalakteReiseStammdaten_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.ReiseStammdaten");

            CbAbweichendesBankkonto.SetToolTip(this);
            EdtKreditor.SetToolTip(this);
            EdtZuschlagBankgebuehren0.SetToolTip(this);
            EdtZuschlagBankgebuehren1.SetToolTip(this);
            EdtZuschlagBankgebuehren2.SetToolTip(this);
            EdtZuschlagBankgebuehren3.SetToolTip(this);
           
            // Only the fourth column (index 3) receives TableReiselaenderA1, and only when it is a
            // GridViewComboBoxColumn; otherwise it keeps whatever the markup gave it.
            if (GridEntsendungenA1.Columns[3] is GridViewComboBoxColumn col)
            {
                col.ItemsSource = _model.TableReiselaenderA1;
            }

        }

        /// <summary>
        /// A missing Tag ends the handler quietly, but the direct cast below requires the Tag to be
        /// a string holding the Reiseziel number.
        /// </summary>
        private void OnReisezielTaetigkeitsstaette(object sender, RoutedEventArgs e)
        {
            var button = sender as Button;
            if (button?.Tag == null)
            {
                return;
            }

            var reisezielLfdNrStr = (string)button.Tag;
            _model.SelectReisezielTaetigkeitsstaette(reisezielLfdNrStr);
        }

        private void OnReisezielFamilienheimfahrt(object sender, RoutedEventArgs e)
        {
            // The Tag holds the slot of the family home trip as the string "1", "2" or "3".
            if ((sender as Button)?.Tag is string index)
            {
                // A Tag that is not a string is skipped without error, unlike the cast in
                // OnReisezielTaetigkeitsstaette.
                _model.SelectReisezielFamilienheimfahrt(index);
            }
        }

        /// <summary>
        /// Removed rows go to SaveReiseziel before added rows go to SelectReiseziel, so the old
        /// row's edits reach the model before the current row changes; moving from row A to row B
        /// gives RemovedItems [A], then AddedItems [B].
        /// </summary>
        private void GridReiseziele_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammReiseziel reiseziel in e.RemovedItems)
            {
                _model.SaveReiseziel(reiseziel);
            }
            foreach (DataReisekostenStammReiseziel reiseziel in e.AddedItems)
            {
                _model.SelectReiseziel(reiseziel);
            }
        }

        /// <summary>
        /// Uses the same save-then-select order as GridReiseziele_SelectionChanged, for
        /// Sonderpauschale rows.
        /// </summary>
        private void GridSonderpauschalen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammSonderpauschale sonderpauschale in e.RemovedItems)
            {
                _model.SaveSonderpauschale(sonderpauschale);
            }
            foreach (DataReisekostenStammSonderpauschale sonderpauschale in e.AddedItems)
            {
                _model.SelectSonderpauschale(sonderpauschale);
            }
        }

        /// <summary>
        /// Writes the chosen country's German name into the row selected in GridReiseziele; with no
        /// row selected nothing changes, and if several items are added the last one's name
        /// remains.
        /// </summary>
        private void CbReiseland_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            var reiseziel = GridReiseziele.SelectedItem as DataReisekostenStammReiseziel;
            if (reiseziel == null)
            {
                return;
            }

            foreach (DataReisekostenStammOrt ortDaten in e.AddedItems)
            {
                reiseziel.NameLand = ortDaten.BezeichnungDeutsch;
            }
        }

        /// <summary>
        /// Counterpart of CbReiseland_SelectionChanged for the row selected in
        /// GridSonderpauschalen.
        /// </summary>
        private void CbReiseland2_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {

            var sonderpauschale = GridSonderpauschalen.SelectedItem as DataReisekostenStammSonderpauschale;
            if (sonderpauschale == null)
            {
                return;
            }

            foreach (DataReisekostenStammOrt ortDaten in e.AddedItems)
            {
                sonderpauschale.NameLand = ortDaten.BezeichnungDeutsch;
            }
        }

        /// <summary>
        /// Uses the same save-then-select order for Verbuchung rows.
        /// </summary>
        private void GridKontierungen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {

            foreach (DataReisekostenStammVerbuchung kontierung in e.RemovedItems)
            {
                _model.SaveVerbuchung(kontierung);
            }
            foreach (DataReisekostenStammVerbuchung kontierung in e.AddedItems)
            {
                _model.SelectVerbuchung(kontierung);
            }
        }

        /// <summary>
        /// The model's account chooser starts from the current Kontonummer; the returned number
        /// always replaces it, but Kontenbezeichnung changes only when the returned Buchungstext is
        /// not null, empty or whitespace.
        /// </summary>
        private void OnKontoClick(object sender, RoutedEventArgs e)
        {
            var kontierung = GridKontierungen.SelectedItem as DataReisekostenStammVerbuchung;
            if (kontierung == null)
            {
                return;
            }

            var sachkontoData = _model.KontoAuswaehlen(kontierung.Kontonummer);
            kontierung.Kontonummer = sachkontoData.Kontonummer;
            if (!String.IsNullOrWhiteSpace(sachkontoData.Buchungstext))
            {
                kontierung.Kontenbezeichnung = sachkontoData.Buchungstext;
            }
        }

        /// <summary>
        /// The modal dialog receives all Reiseziele and the current Startort number; a null Auswahl
        /// leaves the employee unchanged, otherwise number and display name are copied together so
        /// they stay in step.
        /// </summary>
        private void OnStartortClick(object sender, RoutedEventArgs e)
        {
            var dlg = new DlgReisezielAuswaehlen(_model.TableReisezieleAlle,
                _model.AktMitarbeiter.FkReisekostenStammReisezielStartortLfdNr);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                _model.AktMitarbeiter.FkReisekostenStammReisezielStartortLfdNr = dlg.Auswahl.ReisekostenStammReisezielLfdNr;
                _model.AktMitarbeiter.BezeichnungStartort = dlg.Auswahl.BezeichnungGlobal;
            }
        }
        /// <summary>
        /// Same pattern for the default Kostenstelle, with Kurzname as the shown name.
        /// </summary>
        private void OnDefaultKostenstelleClick(object sender, RoutedEventArgs e)
        {
            var dlg = new DlgKostenstelleAuswaehlen(_model.TableKostenstellen,
                _model.AktMitarbeiter.FkReisekostenStammKostDefaultLfdNr);
            dlg.ShowDialog();
            if (dlg.Auswahl != null)
            {
                _model.AktMitarbeiter.FkReisekostenStammKostDefaultLfdNr = dlg.Auswahl.ReisekostenStammKostLfdNr;
                _model.AktMitarbeiter.BezeichnungDefaultKostenstelle = dlg.Auswahl.Kurzname;
            }
        }


        /// <summary>
        /// Row creation is delegated entirely to the model.
        /// </summary>
        private void OnClickNewReiseziel(object sender, RoutedEventArgs e)
        {
            _model.NewReiseziel();
        }

        private void OnClickNewSonderpauschale(object sender, RoutedEventArgs e)
        {
            _model.NewSonderpauschale();
        }

        /// <summary>
        /// Though named like a click handler, this reacts to a selection change: every item newly
        /// added to the sender's selection is passed to LoescheReiseziel.
        /// </summary>
        private void OnClickRemoveReiseziel(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammReiseziel ziel in e.AddedItems)
            {
                _model.LoescheReiseziel(ziel);
            }
        }

        /// <summary>
        /// Same selection-driven deletion for Sonderpauschale rows.
        /// </summary>
        private void OnClickRemoveSonderpauschale(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammSonderpauschale sonder in e.AddedItems)
            {
                _model.LoescheSonderpauschale(sonder);
            }
        }

        /// <summary>
        /// Uses the same save-then-select order for A1 Entsendung rows.
        /// </summary>
        private void GridEntsendungenA1_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {

            foreach (DataSolratiaA1ClientEntsendung entsendung in e.RemovedItems)
            {
                _model.SaveEntsendung(entsendung);
            }
            foreach (DataSolratiaA1ClientEntsendung entsendung in e.AddedItems)
            {
                _model.SelectEntsendung(entsendung);
            }
        }
        private void OnClickNewEntsendungA1(object sender, RoutedEventArgs e)
        {
            _model.NewEntsendung();
        }

        /// <summary>
        /// Every Entsendung newly added to the sender's selection is passed to LoescheEntsendung.
        /// </summary>
        private void OnClickRemoveEntsendungA1(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataSolratiaA1ClientEntsendung ziel in e.AddedItems)
            {
                _model.LoescheEntsendung(ziel);
            }
        }

    }
}
