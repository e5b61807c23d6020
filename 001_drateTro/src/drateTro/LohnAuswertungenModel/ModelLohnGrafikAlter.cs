/*
 * Builds a pie chart of still-employed staff by age band, plus a table of the employees behind a
 * chosen slice. BeginRefresh fetches all employees with their age from the web API and drops those
 * whose exit date has passed. It assigns each remaining employee an age threshold and collects the
 * distinct department or group names for the filter. EndRefresh fills the filter box and calls
 * RefreshFilter, which counts employees per band for the current filter value and draws one slice
 * per non-empty band, linking each employee to its slice. SelectSegment lists the employees of one
 * slice. EndRefresh only reads the private lists, so BeginRefresh must run first with the same
 * BackgroundAction.
 */
using drateTro.GlobalPages;
using drateTro.LohnData;
using drateTro.Global;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using static drateTro.GlobalPages.MyLohnAuswertungenPage;
using drateTro.WebApi;
using drateTro.TelerikExtensions;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnGrafikAlter : BindableBase, IMyLohnAuswertungenModel
    {
        public ModelLohnGrafikAlter()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            LohnLuGMandant = new DataLohnLuGMandant();

            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterGrafikAlter>();
            TableFilter = new RadObservableCollection<string>();

            _tableMitarbeiter = new List<DataLohnMitarbeiterGrafikAlter>();
            _tableFilter = new List<string>();

            _content = null;
        }

        //-----------------------------------
        //-----------------------------------
        //-----------------------------------

        private byte[] _content;
        /// <summary>
        /// Every row of the last refresh; RefreshFilter and SelectSegment work from it, while the
        /// bound TableMitarbeiter only holds the rows of a selected slice.
        /// </summary>
        private readonly List<DataLohnMitarbeiterGrafikAlter> _tableMitarbeiter;
        /// <summary>
        /// Sorted distinct names gathered by BeginRefresh, copied into the bound TableFilter by
        /// EndRefresh.
        /// </summary>
        private readonly List<string> _tableFilter;

        private RadObservableCollection<DataLohnMitarbeiterGrafikAlter> _tableMitarbeiter1;
        private eAction _backgroundAction;
        private RadObservableCollection<string> _tableFilter1;
        private RadPieChart _chartMain;
        private RadComboBox _cbFilter;

        //-----------------------------------
        //-----------------------------------
        //-----------------------------------

        // Refresh in ViewModel
        public void BeginRefresh()
        {
            if (BackgroundAction == eAction.RefreshAuswertungen)
            {
                // Cleared before the request, so an early return below leaves no rows from an
                // earlier refresh.
                _tableMitarbeiter.Clear();
                _tableFilter.Clear();
                _content = null;

                var lstFilter = new List<string>(); // liste Abteilung oder Gruppe

                LohnRequest _request = new LohnRequest
                {
                    QueryParamBool1 = false,
                    LohnAuswertungEinstellungenLfdNr = AktEinstellungen.InternetLohnAuswertungEinstellungLfdNr,
                };

                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterAlterBetriebszugehoerigkeit, _request);

                // Without an answer or client data nothing is built, and EndRefresh then draws an
                // empty chart.
                if ((result == null) || (result.LohnMandant == null))
                {
                    return;
                }

                LohnLuGMandant.CopyFrom(result.LohnMandant);

                // Kept for Export even when there are no age settings.
                _content = result?.Content;                
                {

                    // Without age settings no rows or filter names are built.
                    if (AktEinstellungen.GrafikAlter != null)
                    {
                        // Thresholds in ascending order, which the band search below relies on.
                        var altersstufen = AktEinstellungen.GrafikAlter.Altersstufen.OrderBy(wert => wert.Wert);

                        foreach (var nextMitarbeiter in LohnLuGMandant.Mitarbeiter.Values)
                        {
                            // Compares the exit date with the current time, not with a reference
                            // date, and an unset exit keeps the employee.
                            if ((nextMitarbeiter.Austritt != DateTime.MinValue) && (nextMitarbeiter.Austritt < DateTime.Now))
                            {
                                continue;
                            }

                            var mitarbeiter = new DataLohnMitarbeiterGrafikAlter
                            {
                                Abteilung = nextMitarbeiter.Abteilung,
                                BetrieblichePersonalnummer = nextMitarbeiter.BetrieblichePersonalnummer,
                                Familienname = nextMitarbeiter.Familienname,
                                Geburtsdatum = nextMitarbeiter.Geburtsdatum,
                                Mitarbeitergruppe = nextMitarbeiter.Mitarbeitergruppe,
                                Mitarbeiternummer = nextMitarbeiter.Mitarbeiternummer,
                                Vorname = nextMitarbeiter.Vorname,

                                Alter = nextMitarbeiter.Alter,
                            };

                            // For any grouping other than the two below, no filter names are
                            // collected.
                            switch (AktEinstellungen.Gruppierung)
                            {
                                case DataLohnAuswertungEinstellungen.eGruppierung.Abteilungen:
                                    {
                                        if (!lstFilter.Contains(nextMitarbeiter.Abteilung))
                                        {
                                            lstFilter.Add(nextMitarbeiter.Abteilung);
                                        }
                                        break;
                                    }

                                case DataLohnAuswertungEinstellungen.eGruppierung.Mitarbeitergruppen:
                                    {
                                        if (!lstFilter.Contains(nextMitarbeiter.Mitarbeitergruppe))
                                        {
                                            lstFilter.Add(nextMitarbeiter.Mitarbeitergruppe);
                                        }
                                        break;
                                    }
                            }

                            // Takes the first threshold above the age, and an age at or above
                            // every threshold keeps the largest. With thresholds 30, 40 and 50,
                            // age 35.2 sets Stufe to 30, then 40, and stops at 40. Age 40 ends at
                            // 50, and age 62 also ends at 50.
                            var schreibeWert = false;

                            foreach (var nextEinstellung in altersstufen)
                            {
                                if (!schreibeWert)
                                {
                                    if (nextEinstellung.Wert > mitarbeiter.Alter)
                                    {
                                        schreibeWert = true;
                                    }
                                    mitarbeiter.Stufe = nextEinstellung.Wert;
                                }

                            }

                            _tableMitarbeiter.Add(mitarbeiter);
                        }

                        // sorted filter
                        var lstFilterSorted = lstFilter.OrderBy(f => f);

                        _tableFilter.AddRange(lstFilterSorted);
                    }
                }
            }
        }

        // Refresh in ViewModel
        public void EndRefresh()
        {
            if (BackgroundAction == eAction.RefreshAuswertungen)
            {
                // The bound collections and the chart are cleared even when no age settings exist.
                TableMitarbeiter.Clear();
                TableFilter.Clear();

                ChartMain.Series.Clear();

                if (AktEinstellungen.GrafikAlter == null)
                {
                    return;
                }

                TableFilter.AddRange(_tableFilter);

                // The filter box can be used only when Gruppierung is not Keine.
                CbFilter.IsEnabled = AktEinstellungen.Gruppierung != DataLohnAuswertungEinstellungen.eGruppierung.Keine;

                if ((TableFilter.Count > 0) && (AktEinstellungen.Gruppierung != DataLohnAuswertungEinstellungen.eGruppierung.Keine))
                {
                    // Preselects the first sorted name, and with grouping Keine the selection is
                    // left unchanged.
                    CbFilter.SelectedIndex = 0;
                }

                // RefreshFilter needs GrafikAlter to be set, which the return above ensures.
                RefreshFilter();
            }
        }

        /// <summary>
        /// Rebuilds the series from _tableMitarbeiter using the current Gruppierung and FilterWert,
        /// so it can run again after the filter changes. GrafikAlter must not be null, and
        /// ChartMain and CbFilter must be set before EndRefresh or this runs.
        /// </summary>
        public void RefreshFilter()
        {
            ChartMain.Series.Clear();
            TableMitarbeiter.Clear();

            var altersstufen = AktEinstellungen.GrafikAlter.Altersstufen.OrderBy(wert => wert.Wert);
            decimal vorherige = 0;
            var pieSeries = MyPieChartExtensions.CreatePieSeries0();

            // Unlinks every row first, so rows filtered out below do not stay linked to a slice
            // from an earlier call.
            foreach (var nextMitarbeiter in _tableMitarbeiter)
            {
                nextMitarbeiter.PieSegment = null;
            }

            foreach (var nextEinstellung in altersstufen)
            {
                var count = 0;
                // The label ends in the threshold, for example "-40" followed by the translated
                // years word.
                var label = $"-{nextEinstellung.Wert:0} {MyGlobal.GetTranslation("GlobalHeader-Jahre")}";
                var stufe = new Telerik.Charting.PieDataPoint();

                foreach (var nextMitarbeiter in _tableMitarbeiter)
                {
                    if (AktEinstellungen.Gruppierung == DataLohnAuswertungEinstellungen.eGruppierung.Abteilungen)
                    {
                        if (nextMitarbeiter.Abteilung != AktEinstellungen.GrafikAlter.FilterWert)
                        {
                            continue;
                        }
                    }

                    if (AktEinstellungen.Gruppierung == DataLohnAuswertungEinstellungen.eGruppierung.Mitarbeitergruppen)
                    {
                        if (nextMitarbeiter.Mitarbeitergruppe != AktEinstellungen.GrafikAlter.FilterWert)
                        {
                            continue;
                        }
                    }

                    if (nextEinstellung.Wert != nextMitarbeiter.Stufe)
                    {
                        continue;
                    }

                    nextMitarbeiter.PieSegment = stufe;
                    count++;
                }

                // An empty band gets no slice and does not advance vorherige, so the next label
                // starts from the last band that was drawn.
                if (count == 0) continue;

                stufe.Value = count;
                // With thresholds 30, 40 and 50 all filled, the labels read -30, 30-40 and 40-50.
                // If band 30 is empty, the first slice reads -40.
                stufe.Label = (vorherige == decimal.Zero) ? label : $"{vorherige:0}{label}";

                vorherige = nextEinstellung.Wert;

                pieSeries.DataPoints.Add(stufe);
                // Slice styles are added in the same order as the data points, so each band keeps
                // its configured colour.
                pieSeries.SliceStyles.Add(MyPieChartExtensions.CreateSliceStyleColor(nextEinstellung.Farbe));
            }

            ChartMain.Series.Add(pieSeries);
        }

        public void SelectSegment(object item)
        {
            TableMitarbeiter.Clear();

            // A null item leaves the table empty.
            if (item == null)
            {
                return;
            }

            foreach (var nextMitarbeiter in _tableMitarbeiter)
            {
                // Compares references, so item must be the same PieDataPoint object that
                // RefreshFilter attached to the rows.
                if (nextMitarbeiter.PieSegment == item)
                {
                    TableMitarbeiter.Add(nextMitarbeiter);
                }
            }
        }

        // Export von Datei vom Internet
        public void Export(string dateiname)
        {
            // Does nothing unless the last refresh loaded a file from the server.
            if (_content == null)
            {
                return;
            }

            try
            {
                File.WriteAllBytes(dateiname, _content);

                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        /// <summary>
        /// Bound collection holding only the rows of the selected slice.
        /// </summary>
        public RadObservableCollection<DataLohnMitarbeiterGrafikAlter> TableMitarbeiter
        {
            get => _tableMitarbeiter1;
            set => SetProperty(ref _tableMitarbeiter1, value);
        }

        public eAction BackgroundAction
        {
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

        public RadObservableCollection<string> TableFilter
        {
            get => _tableFilter1;
            set => SetProperty(ref _tableFilter1, value);
        }

        /// <summary>
        /// The chart control is changed directly by EndRefresh and RefreshFilter, which clear and
        /// refill its series.
        /// </summary>
        public RadPieChart ChartMain
        {
            get => _chartMain;
            set => SetProperty(ref _chartMain, value);
        }

        public RadComboBox CbFilter
        {
            get => _cbFilter;
            set => SetProperty(ref _cbFilter, value);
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
    }
}
