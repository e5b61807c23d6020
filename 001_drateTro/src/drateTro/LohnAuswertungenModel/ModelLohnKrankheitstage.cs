/*
 * Builds an absence-day report per employee. BeginRefresh fetches the mandant's employees with
 * their calendar bookings through WebApiLohn, keeps those active in the period, applies the saved
 * settings filters, and turns each remaining employee into a row of selected absence totals plus
 * summed target hours and days. The rows go into a staging collection first. EndRefresh copies
 * them into the bound TableMitarbeiter and lets the page update its buttons, so BeginRefresh must
 * run before EndRefresh for the grid to change. Export writes the staging rows to an xlsx
 * workbook, so it reflects the latest BeginRefresh even if EndRefresh has not yet run.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;
using drateTro.Formatter;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenModelExcel;
using drateTro.LohnAuswertungenPages;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnKrankheitstage : BindableBase, IMyLohnAuswertungenModel
    {
        private PageLohnAuswertungenKrankheitstage _parentPage;
        public PageLohnAuswertungenKrankheitstage ParentPage
        {
            get => _parentPage;
            set => SetProperty(ref _parentPage, value);
        }

        // 2024.01.08 TageDetail: Hier Feld umbenannt! 
        private RadObservableCollection<DataLohnLuGMitarbeiterAusfallschluessel> _tableMitarbeiter1;
        /// <summary>
        /// Collection shown on the page; it is refilled only in EndRefresh, from the staging
        /// collection below.
        /// </summary>
        public RadObservableCollection<DataLohnLuGMitarbeiterAusfallschluessel> TableMitarbeiter
        {
            get => _tableMitarbeiter1;
            set => SetProperty(ref _tableMitarbeiter1, value);
        }

        /// <summary>
        /// Both refresh methods do nothing unless this equals RefreshAuswertungen.
        /// </summary>
        private MyLohnAuswertungenPage.eAction _backgroundAction;
        public MyLohnAuswertungenPage.eAction BackgroundAction
        {
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

        private RadGridView _gridMitarbeiterliste;
        public RadGridView GridMitarbeiterliste
        {
            get => _gridMitarbeiterliste;
            set => SetProperty(ref _gridMitarbeiterliste, value);
        }


        private DataLohnAuswertungEinstellungen _aktEinstellungen;
        public DataLohnAuswertungEinstellungen AktEinstellungen
        {
            get => _aktEinstellungen;
            set => SetProperty(ref _aktEinstellungen, value);
        }
        private DataLohnLuGMandant _lohnLuGMandant;
        public DataLohnLuGMandant LohnLuGMandant
        {
            get => _lohnLuGMandant;
            set => SetProperty(ref _lohnLuGMandant, value);
        }
        // 2023.12.08
        private DateTime _periodeVon;
        public DateTime PeriodeVon
        {
            get => _periodeVon;
            set => SetProperty(ref _periodeVon, value);
        }

        private DateTime _periodeBis;
        public DateTime PeriodeBis
        {
            get => _periodeBis;
            set => SetProperty(ref _periodeBis, value);
        }

        // 2024.01.08 TageDetail: Hier neues Feld! 
        private RadObservableCollection<DataLohnLuGMitarbeiterAusfallschluessel> _tableMitarbeiter2;
        /// <summary>
        /// Despite its field-like name, this is the staging collection: BeginRefresh clears and
        /// fills it, EndRefresh copies it into TableMitarbeiter, and Export reads it directly.
        /// </summary>
        public RadObservableCollection<DataLohnLuGMitarbeiterAusfallschluessel> _tableMitarbeiter
        {
            get => _tableMitarbeiter2;
            set => SetProperty(ref _tableMitarbeiter2, value);
        }


        public ModelLohnKrankheitstage()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            LohnLuGMandant = new DataLohnLuGMandant();

            TableMitarbeiter = new RadObservableCollection<DataLohnLuGMitarbeiterAusfallschluessel>();

            // 2024.01.08 TageDetail: Hier neues Feld! 
            _tableMitarbeiter = new RadObservableCollection<DataLohnLuGMitarbeiterAusfallschluessel>();

            // Both ends start one month before now; BeginRefresh widens them to the first and last
            // day of their months, so the default range is the whole previous month.
            PeriodeBis = DateTime.Now.AddMonths(-1);
            PeriodeVon = DateTime.Now.AddMonths(-1);
        }

        public void BeginRefresh()
        {
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                // 2024.01.08 TageDetail: Jetzt mit Extra Feld
                _tableMitarbeiter.Clear();

                var lohnRequest = new LohnRequest();

                // Without Krankheitstage settings the request keeps default dates and no rows are
                // built later, though the WebApiLohn call still runs and the mandant is still
                // copied.
                if (AktEinstellungen.Krankheitstage != null)
                {
                    lohnRequest.DatumVon = new DateTime(PeriodeVon.Year, PeriodeVon.Month, 1);
                    // Last day of the PeriodeBis month: go to the 1st, add one month, step back a
                    // day. A PeriodeBis in April gives the 30th; one in February of a leap year
                    // gives the 29th.
                    lohnRequest.DatumBis = new DateTime(PeriodeBis.Year, PeriodeBis.Month, 1).AddMonths(1).AddDays(-1);

                    // Written back into the settings because the activity filter below reads the
                    // range from there, not from the request.
                    AktEinstellungen.Krankheitstage.VonDatum = lohnRequest.DatumVon;
                    AktEinstellungen.Krankheitstage.BisDatum = lohnRequest.DatumBis;
                }

                lohnRequest.LohnAuswertungEinstellungenLfdNr = AktEinstellungen.InternetLohnAuswertungEinstellungLfdNr;

                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterKalenderbuchungen, lohnRequest);

                // On a failed call the method returns with the staging collection already cleared,
                // so the following EndRefresh empties the grid.
                if (result == null || result.LohnMandant == null)
                {
                    return;
                }

                //Mitarbeiter => aktuellen anmelden MandantForm
                LohnLuGMandant.CopyFrom(result.LohnMandant);

                if (AktEinstellungen.Krankheitstage != null)
                {
                    var tabMitarbeiter = LohnLuGMandant.Mitarbeiter.Values;
                    // Only employees active within the widened range are kept; the result then
                    // passes through CalcGruppeAbteilung and FilterMain, in that order.
                    var tabMitarbeiterAktiv = ModelLohnAuswertungenFilter.FilterAktiv(tabMitarbeiter, AktEinstellungen.Krankheitstage.VonDatum, AktEinstellungen.Krankheitstage.BisDatum);

                    var tab = ModelLohnAuswertungenFilter.CalcGruppeAbteilung(LohnLuGMandant, tabMitarbeiterAktiv);
                    var tabFilter = ModelLohnAuswertungenFilter.FilterMain(tab, AktEinstellungen);

                    foreach (var dataLohnLuGMitarbeiter in tabFilter)
                    {
                        var tableMitarbeiter = new DataLohnLuGMitarbeiterAusfallschluessel();

                        tableMitarbeiter.Abteilung = dataLohnLuGMitarbeiter.Abteilung;
                        tableMitarbeiter.Abteilungsnummer = dataLohnLuGMitarbeiter.Abteilungsnummer;
                        tableMitarbeiter.Mitarbeitergruppe = dataLohnLuGMitarbeiter.Mitarbeitergruppe;
                        tableMitarbeiter.Mitarbeitergruppennnummer = dataLohnLuGMitarbeiter.Mitarbeitergruppennnummer;
                        tableMitarbeiter.IndividuelleGruppennummer1 = dataLohnLuGMitarbeiter.IndividuelleGruppennummer1;
                        tableMitarbeiter.IndividuelleGruppenbezeichnung1 = dataLohnLuGMitarbeiter.IndividuelleGruppenbezeichnung1;
                        tableMitarbeiter.IndividuelleGruppenbezeichnung2 = dataLohnLuGMitarbeiter.IndividuelleGruppenbezeichnung2;
                        tableMitarbeiter.IndividuelleGruppennummer2 = dataLohnLuGMitarbeiter.IndividuelleGruppennummer2;
                        tableMitarbeiter.BetrieblichePersonalnummer = dataLohnLuGMitarbeiter.BetrieblichePersonalnummer;

                        tableMitarbeiter.Familienname = dataLohnLuGMitarbeiter.Familienname;
                        tableMitarbeiter.Mitarbeitergruppe = dataLohnLuGMitarbeiter.Mitarbeitergruppe;
                        tableMitarbeiter.Mitarbeiternummer = dataLohnLuGMitarbeiter.Mitarbeiternummer;
                        tableMitarbeiter.Vorname = dataLohnLuGMitarbeiter.Vorname;

                        foreach (var vt in dataLohnLuGMitarbeiter.Kalenderbuchungen)
                        {
                            // A booking counts only if its absence key is among the selected ones
                            // and also exists in the mandant's key table; bookings failing either
                            // check are skipped. The key's Kurzname is passed to AddAusfall
                            // together with the booking's hours and days.
                            if (AktEinstellungen.Krankheitstage.AusfallschluesselAusgewaehlt.Contains(vt.AusfallschluesselNummer))
                            {
                                if (LohnLuGMandant.Ausfallschluessel.ContainsKey(vt.AusfallschluesselNummer))
                                {
                                    var kurzname = LohnLuGMandant.Ausfallschluessel[vt.AusfallschluesselNummer].Kurzname;
                                    tableMitarbeiter.AddAusfall(kurzname, vt.Stunden, vt.Tage);
                                }
                            }
                        }

                        // 2025.05.13 - hier war noch kein Soll/Ist vorhanden.
                        foreach (var item in dataLohnLuGMitarbeiter.MitarbeiterMonatAuswertung)
                        {
                            // Target hours and days are summed over every entry in
                            // MitarbeiterMonatAuswertung; this code does not restrict them to the
                            // requested months.
                            tableMitarbeiter.SollStunden += item.Value.SollStunden;
                            tableMitarbeiter.SollTage += item.Value.SollTage;
                        }

                        // Every employee that passes the filters gets a row, including employees
                        // with no matching absence bookings.
                        _tableMitarbeiter.Add(tableMitarbeiter);

                    }
                }
            }
        }


        public void EndRefresh()
        {
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                // 2024.01.08 TageDetail: Jetzt mit Extra Feld
                // 2024.01.08 TageDetail: Hier wird die Tabelle wieder "echt" gefüllt.
                TableMitarbeiter.Clear();
                // Clear then AddRange replaces the whole grid content with the staging rows; the
                // staging collection itself is kept for Export.
                TableMitarbeiter.AddRange(_tableMitarbeiter);

                // ParentPage has to be set by now, or this call throws.
                ParentPage.CheckButtons();
            }
        }

        public void Export(string dateiname)
        {
            // Without Krankheitstage settings nothing is written and no message is shown.
            if (AktEinstellungen == null || AktEinstellungen.Krankheitstage == null)
            {
                return;
            }

            try
            {
                // The Excel model gets a new list holding the staging rows as
                // ITableLohnGruppierung, so a later Clear of the staging collection does not empty
                // the list being exported.
                var excel = new ModelLohnKrankheitstageExcel
                {
                    AktEinstellungen = AktEinstellungen,
                    // 2024.01.08 TageDetail: Jetzt mit Extra Feld
                    TableMitarbeiter = new List<ITableLohnGruppierung>(_tableMitarbeiter)
                };

                excel.InitAusfallschluessel();

                var excelTab = excel.ExportGruppiert();

                // Saved in xlsx format regardless of the extension in dateiname.
                excelTab.Save(dateiname, GemBox.Spreadsheet.SaveOptions.XlsxDefault);

                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                // Any failure while building or saving ends here with a translated error dialog;
                // nothing is rethrown.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }
    }
}
