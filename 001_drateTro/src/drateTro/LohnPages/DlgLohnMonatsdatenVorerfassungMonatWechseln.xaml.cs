/*
 * Lets the user pick a monthly settlement period for a target date. When the month picker changes,
 * the month's periods are fetched into the grid through WebApiLohn, and the access rights are
 * re-initialised from the same response. A row can be taken by activating it, which closes the
 * dialog at once, or by selecting it and pressing Auswählen. Anlegen and Löschen ask the server to
 * create or delete a period and replace the grid with the returned list. The caller reads Auswahl
 * after closing, and Abbrechen leaves it null. CheckButtons recomputes which buttons are enabled
 * after every change.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPages
{
    public partial class DlgLohnMonatsdatenVorerfassungMonatWechseln : MyRadWindowBase
    {
        /// <summary>
        /// Zeigt die Monatsabrechnungsperiode
        /// </summary>
        public RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort> TableAbrechnungen { get; set; }

        /// <summary>
        /// Die ausgewählte Abrechnung
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMainShort Auswahl { get; set; } = null;

        /// <summary>
        /// Der aktuelle Stichtag
        /// </summary>
        private DateTime _stichtag;
        private MyZugriffsrechte _zugriffsrechte;
        private DateTime _periode;

        /// <summary>
        /// Die ausgewählte Periode
        /// </summary>
        public DateTime Periode
        {
            get { return _periode; }
            set { SetProperty(ref _periode, value); }
        }


        public DlgLohnMonatsdatenVorerfassungMonatWechseln(DateTime stichtag)
        {
            InitializeComponent();

            // The pattern is set on the culture object assigned to the picker, so the period shows
            // as full month name and four-digit year without a day.
            EdtPeriode.Culture = MyGlobal.CloneCultureInfo;
            EdtPeriode.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            _stichtag = stichtag;

            _zugriffsrechte = new MyZugriffsrechte();

            // Bindings in the XAML, such as the one to Periode, resolve against the dialog itself.
            DataContext = this;

            // 1. die Tabelle leeren
            Auswahl = null;

            // 2. die Tabelle anlegen
            TableAbrechnungen = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMainShort>();

            // 3. die Tabelle ins Grid
            GridAuswahl.ItemsSource = TableAbrechnungen;

            // Activating a row selects it and closes the dialog in one step, as an alternative to
            // the Auswählen button.
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgLohnMonatsdatenVorerfassungMonatWechseln_Loaded;
        }

        private void DlgLohnMonatsdatenVorerfassungMonatWechseln_Loaded(object sender, RoutedEventArgs e)
        {
            // den ersten des Stichtags als Vorbelegung
            Periode = new DateTime(_stichtag.Year, _stichtag.Month, 1).Date;

            CheckButtons();
        }


        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Returns early for a missing row, a null item or an item of any other type.
            if (e.Row?.Item is not DataLohnMonatsdatenVorerfassungMainShort dataLohnMonatsdatenVorerfassungMain)
            {
                return;
            }
            // Wiedervorlage and Unbekannt rows cannot be chosen by activation, and the dialog
            // stays open.
            if ((dataLohnMonatsdatenVorerfassungMain.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Wiedervorlage) ||
                 (dataLohnMonatsdatenVorerfassungMain.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Unbekannt))
            {
                return;
            }

            Auswahl = dataLohnMonatsdatenVorerfassungMain;

            Close();
        }


        /// <summary>
        /// Rebuilds the grid for the newly picked month or months. Any earlier selection is dropped
        /// because its row no longer exists.
        /// </summary>
        private void EdtPeriode_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // 1. die Tabelle leeren
            TableAbrechnungen.Clear();

            foreach (System.DateTime periode in e.AddedItems)
            {
                // Skips MinValue, the value the picker reports when no real date is set.
                if (periode == System.DateTime.MinValue)
                {
                    continue;
                }

                // 3. die Monatsdaten holen incl. Abrufperioden
                var request = new LohnRequest();
                request.DatumVon = periode;

                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesMonatszeitraeumeAuswahl, request);

                if (result?.LohnMonatsdatenVorerfassungMainShort != null)
                {
                    TableAbrechnungen.AddRange(result.LohnMonatsdatenVorerfassungMainShort);
                }

                // Access rights come from each response, so with several added dates the last
                // response decides them.
                _zugriffsrechte.Init(result);
            }

            CheckButtons();

            Auswahl = null;
        }

        /// <summary>
        /// Mirrors the grid selection into Auswahl. If several items are added, the last one wins,
        /// and an item of another type sets Auswahl to null.
        /// </summary>
        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (object? neu in e.AddedItems)
            {
                Auswahl = neu as DataLohnMonatsdatenVorerfassungMainShort;

                CheckButtons();
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;

            Close();
        }

        /// <summary>
        /// Asks the server to create the settlement period for the current Periode, then shows the
        /// period list the server returns.
        /// </summary>
        private void OnAnlegenClick(object sender, RoutedEventArgs e)
        {
            // 1. die Tabelle leeren
            TableAbrechnungen.Clear();

            // 3. die Monatsdaten holen incl. Abrufperioden
            var request = new LohnRequest();
            request.DatumVon = Periode;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenCreateZeitraum, request);

            if (result?.LohnMonatsdatenVorerfassungMainShort != null)
            {
                TableAbrechnungen.AddRange(result.LohnMonatsdatenVorerfassungMainShort);
            }

            CheckButtons();
        }

        private void OnLoeschenClick(object sender, RoutedEventArgs e)
        {
            // A row counts as deletable only while both DatumFreigegeben and DatumFestgeschrieben
            // are still MinValue, meaning neither released nor locked.
            DataLohnMonatsdatenVorerfassungMainShort? dataLohnMonatsdatenVorerfassungMainShort = null;

            // The loop does not stop early, so the last deletable row in table order is used. For
            // example, with rows A (released), B (open) and C (open), C is deleted.
            foreach (var x in TableAbrechnungen)
            {
                // nur dann löschen, wenn nicht festgeschrieben
                if (x.DatumFreigegeben != DateTime.MinValue)
                {
                    continue;
                }
                if (x.DatumFestgeschrieben != DateTime.MinValue)
                {
                    continue;
                }

                dataLohnMonatsdatenVorerfassungMainShort = x;
            }

            if (dataLohnMonatsdatenVorerfassungMainShort == null)
            {
                CheckButtons();
                return;
            }

            // Proceeds only when the user confirms. Otherwise only the buttons are refreshed.
            if (MyRadWindow.Confirm("GlobalHeader-AbrufLoeschen", false) == false)
            {
                CheckButtons();
                return;
            }

            // 1. die Tabelle leeren
            TableAbrechnungen.Clear();
            Auswahl = null;

            // 3. die Monatsdaten holen incl. Abrufperioden
            var request = new LohnRequest();
            // The server identifies the period to delete only by its LfdNr, and its response
            // replaces the grid contents.
            request.LohnMonatsdatenVorerfassungMainLfdNr = dataLohnMonatsdatenVorerfassungMainShort.LohnMonatsdatenVorerfassungMainLfdNr;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLoescheZeitraum, request);

            if (result?.LohnMonatsdatenVorerfassungMainShort != null)
            {
                TableAbrechnungen.AddRange(result.LohnMonatsdatenVorerfassungMainShort);
            }

            CheckButtons();
        }

        /// <summary>
        /// Needs no further work, because Auswahl already holds the grid selection from
        /// GridAuswahl_SelectionChanged.
        /// </summary>
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        public override void CheckButtons()
        {
            var hasZugriffsrecht = _zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#MonatWechseln");
            var hasAnlegenZugriffsrecht = _zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#MonatAnlegen");
            var hasLoeschenZugriffsrecht = _zugriffsrechte.IsAccess("Lohn#Monatserfassung#Main#MenuVerwaltung#MonatLoeschen");
            // Starts as true for an empty table and false otherwise. Any open row, or any
            // Wiedervorlage row, then sets it to true.
            var hatAngelegteMonatsdaten = TableAbrechnungen.Count == 0;
            var monatskann = true;

            foreach (var x in TableAbrechnungen)
            {
                // nur dann löschen, wenn nicht festgeschrieben
                if ((x.DatumFreigegeben == DateTime.MinValue) && (x.DatumFestgeschrieben == DateTime.MinValue))
                {
                    hatAngelegteMonatsdaten = true;
                }
                if (x.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Wiedervorlage)
                {
                    hatAngelegteMonatsdaten = true;
                }
            }

            // monatskann becomes false as soon as the month contains an Abruf1 to Abruf3,
            // Abschlag, Nachberechnung1 or Nachberechnung2 row.
            foreach (var x in TableAbrechnungen)
            {
                if (x.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Abruf1)
                {
                    monatskann = false;
                }
                if (x.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Abruf2)
                {
                    monatskann = false;
                }
                if (x.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Abruf3)
                {
                    monatskann = false;
                }
                if (x.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Abschlag)
                {
                    monatskann = false;
                }
                if (x.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Nachberechnung1)
                {
                    monatskann = false;
                }
                if (x.Abrechnungsart == MyGlobalEnums.eAbrechnungsart.Nachberechnung2)
                {
                    monatskann = false;
                }
            }

            // Anlegen and Auswählen depend on opposite values of monatskann, so at most one is
            // enabled. For example, a table holding only a Wiedervorlage row keeps monatskann
            // true: Anlegen can be enabled, Auswählen stays disabled, and Löschen depends only on
            // its access right.
            BtnAnlegen.IsEnabled = (monatskann & hasAnlegenZugriffsrecht);

            BtnLoeschen.IsEnabled = (hatAngelegteMonatsdaten & hasLoeschenZugriffsrecht);

            BtnAuswaehlen.IsEnabled = ((GridAuswahl.SelectedItem != null) & hasZugriffsrecht & (monatskann == false));
        }
    }
}
