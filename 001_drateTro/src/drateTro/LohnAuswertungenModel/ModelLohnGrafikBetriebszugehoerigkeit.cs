/*
 * Builds a pie chart of employees who have not yet left, grouped by length of service into
 * configured time steps, with an optional department or employee-group filter and a list of the
 * employees in a clicked slice. BeginRefresh calls the payroll web API, copies the returned client
 * data, keeps the raw export bytes and fills two private lists: one entry per counted employee
 * with its assigned step, and the sorted distinct filter values. EndRefresh then moves the filter
 * values into the bound TableFilter, sets up the combo box and calls RefreshFilter, which counts
 * employees per step for the current filter value and rebuilds ChartMain. SelectSegment and Export
 * work on the state these calls leave behind, so BeginRefresh must run before EndRefresh, and
 * ChartMain and CbFilter must be assigned before EndRefresh.
 */
using privoRo.Global;
using drateTro.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using drateTro.LohnData;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;

using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;

using Telerik.Windows.Controls.ChartView;
using Telerik.Charting;
using System.IO;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnGrafikBetriebszugehoerigkeit : BindableBase, IMyLohnAuswertungenModel
    {
        /// <summary>
        /// Private working list with one entry per counted employee, filled by BeginRefresh and
        /// never bound directly; RefreshFilter tags each entry with its slice and SelectSegment
        /// copies matching entries into TableMitarbeiter.
        /// </summary>
        private readonly List<DataLohnMitarbeiterGrafikAlter> _tableMitarbeiter = new List<DataLohnMitarbeiterGrafikAlter>();
        /// <summary>
        /// Sorted distinct values of the grouping field, built by BeginRefresh and copied into
        /// TableFilter by EndRefresh.
        /// </summary>
        private readonly List<string> _tableFilter = new List<string>();

        /// <summary>
        /// Raw content bytes from the last web result; null until a refresh gets a result with
        /// client data, and Export writes nothing while it is null.
        /// </summary>
        private byte[] _content = null;

        #region Attribute

        private RadObservableCollection<DataLohnMitarbeiterGrafikAlter> _tableMitarbeiter1;
        private MyLohnAuswertungenPage.eAction _backgroundAction;
        private RadObservableCollection<string> _tableFilter1;
        private DataLohnAuswertungEinstellungen _aktEinstellungen;
        private RadComboBox _cbFilter;
        private RadPieChart _chartMain;
        private DataLohnLuGMandant _lohnLuGMandant;

        #endregion

        #region Konstruktoren / Destruktoren

        public ModelLohnGrafikBetriebszugehoerigkeit()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            LohnLuGMandant = new DataLohnLuGMandant();
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterGrafikAlter>();
            TableFilter = new RadObservableCollection<string>();
        }

        #endregion

        #region Überschriebene Methoden

        /// <summary>
        /// Does work only for RefreshAuswertungen, and touches only the web call and the private
        /// lists, not the bound collections or controls; EndRefresh publishes the result.
        /// </summary>
        public void BeginRefresh()
        {
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                // Clearing first means a failed request leaves empty lists and null content, so
                // the following EndRefresh shows an empty chart rather than old data.
                _tableMitarbeiter.Clear();
                _tableFilter.Clear();

                _content = null;

                List<string> tempFilter = new List<string>();

                LohnRequest request = new LohnRequest();
                request.QueryParamBool1 = true;
                request.LohnAuswertungEinstellungenLfdNr = AktEinstellungen.InternetLohnAuswertungEinstellungLfdNr;

                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterAlterBetriebszugehoerigkeit, request);

                // On a missing result or missing client data the method returns with empty lists,
                // while LohnLuGMandant keeps whatever it held before.
                if (result == null || result.LohnMandant == null)
                {
                    return;
                }

                LohnLuGMandant.CopyFrom(result.LohnMandant);
                _content = result?.Content;

                if (AktEinstellungen.GrafikBetriebszugehoerigkeit != null)
                {
                    // Steps are sorted ascending because the step search below takes the first
                    // step larger than the service time.
                    var zeitstufen = AktEinstellungen.GrafikBetriebszugehoerigkeit.Zeitstufen.OrderBy(wert => wert.Wert);

                    foreach (DataLohnLuGMitarbeiter lohnMitarbeiter in LohnLuGMandant.Mitarbeiter.Values)
                    {
                        // Employees with a set exit date (not MinValue) that is already past are
                        // skipped; a future exit date still counts.
                        if (lohnMitarbeiter.Austritt != DateTime.MinValue && lohnMitarbeiter.Austritt < DateTime.Now)
                        {
                            continue;
                        }

                        DataLohnMitarbeiterGrafikAlter item = new DataLohnMitarbeiterGrafikAlter();
                        item.Abteilung = lohnMitarbeiter.Abteilung;
                        item.BetrieblichePersonalnummer = lohnMitarbeiter.BetrieblichePersonalnummer;
                        item.Familienname = lohnMitarbeiter.Familienname;
                        item.Eintritt = lohnMitarbeiter.Eintritt;
                        item.Mitarbeitergruppe = lohnMitarbeiter.Mitarbeitergruppe;
                        item.Mitarbeiternummer = lohnMitarbeiter.Mitarbeiternummer;
                        item.Vorname = lohnMitarbeiter.Vorname;
                        item.Betriebszugehoerigkeit = lohnMitarbeiter.Betriebszugehoerigkeit;

                        // With grouping Keine no filter values are collected, so TableFilter stays
                        // empty and the combo box is later disabled.
                        switch (AktEinstellungen.Gruppierung)
                        {
                            case DataLohnAuswertungEinstellungen.eGruppierung.Abteilungen:
                                if (!tempFilter.Contains(lohnMitarbeiter.Abteilung))
                                {
                                    tempFilter.Add(lohnMitarbeiter.Abteilung);
                                }
                                break;
                            case DataLohnAuswertungEinstellungen.eGruppierung.Mitarbeitergruppen:
                                if (!tempFilter.Contains(lohnMitarbeiter.Mitarbeitergruppe))
                                {
                                    tempFilter.Add(lohnMitarbeiter.Mitarbeitergruppe);
                                }
                                break;
                        }

                        bool found = false;

                        // Stufe ends up as the first step strictly greater than the service time,
                        // or the largest step if none is; with steps 2, 5, 10 a service time of 3
                        // gives 5, exactly 5 gives 10, and 12 gives 10. With no steps Stufe is not
                        // set here.
                        foreach (var zeitstufe in zeitstufen)
                        {
                            if (!found)
                            {
                                if (zeitstufe.Wert > item.Betriebszugehoerigkeit)
                                {
                                    found = true;
                                }

                                item.Stufe = zeitstufe.Wert;
                            }
                        }

                        _tableMitarbeiter.Add(item);
                    }

                    // Filter values are sorted with the default string comparer before they reach
                    // the combo box.
                    var sortedTempFilter = tempFilter.OrderBy(f => f);
                    _tableFilter.AddRange(sortedTempFilter);
                }
            }
        }

        /// <summary>
        /// Must follow BeginRefresh; it clears the bound table, filter list and chart even when the
        /// settings hold no chart configuration.
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                TableMitarbeiter.Clear();
                TableFilter.Clear();
                ChartMain.Series.Clear();

                if (AktEinstellungen.GrafikBetriebszugehoerigkeit == null)
                {
                    return;
                }

                TableFilter.AddRange(_tableFilter);

                // The combo box is enabled only when a grouping is chosen.
                CbFilter.IsEnabled = (AktEinstellungen.Gruppierung != DataLohnAuswertungEinstellungen.eGruppierung.Keine);

                if (TableFilter.Count > 0 && AktEinstellungen.Gruppierung != DataLohnAuswertungEinstellungen.eGruppierung.Keine)
                {
                    // The first filter value is preselected only when one exists; otherwise the
                    // current selection is left as it is.
                    CbFilter.SelectedIndex = 0;
                }

                RefreshFilter();
            }
        }

        #endregion

        #region Implementierung IMyLohnAuswertungenModel

        /// <summary>
        /// Requires AktEinstellungen.GrafikBetriebszugehoerigkeit to be non-null; EndRefresh checks
        /// this before calling. The filter value comes from the settings' FilterWert, not from the
        /// combo box.
        /// </summary>
        public void RefreshFilter()
        {
            ChartMain.Series.Clear();

            TableMitarbeiter.Clear();

            var zeitstufen = AktEinstellungen.GrafikBetriebszugehoerigkeit.Zeitstufen.OrderBy(wert => wert.Wert);

            decimal startWert = 0;

            var series = MyPieChartExtensions.CreatePieSeries0();

            // Clearing every PieSegment keeps SelectSegment from matching employees against slices
            // of an earlier chart or ones now filtered out.
            foreach (var item in _tableMitarbeiter)
            {
                item.PieSegment = null;
            }

            foreach (var wert in zeitstufen)
            {
                int zaehler = 0;
                string titel = "-" + wert.Wert.ToString("0") + " " + MyGlobal.GetTranslation("GlobalHeader-Jahre");
                PieDataPoint item = new PieDataPoint();

                foreach (var lohnItem in _tableMitarbeiter)
                {
                    // The continue statements skip to the next employee, not just out of the
                    // switch; with grouping Keine every employee passes.
                    switch (AktEinstellungen.Gruppierung)
                    {
                        case DataLohnAuswertungEinstellungen.eGruppierung.Abteilungen:
                            if (lohnItem.Abteilung != AktEinstellungen.GrafikBetriebszugehoerigkeit.FilterWert)
                            {
                                continue;
                            }
                            break;
                        case DataLohnAuswertungEinstellungen.eGruppierung.Mitarbeitergruppen:
                            if (lohnItem.Mitarbeitergruppe != AktEinstellungen.GrafikBetriebszugehoerigkeit.FilterWert)
                            {
                                continue;
                            }
                            break;
                    }

                    // An exact match works because BeginRefresh set Stufe to one of these same
                    // step values.
                    if (wert.Wert != lohnItem.Stufe)
                    {
                        continue;
                    }

                    lohnItem.PieSegment = item;
                    zaehler++;
                }

                // Steps with no employees get no slice and do not advance startWert.
                if (zaehler == 0)
                {
                    continue;
                }

                item.Value = zaehler;
                // With steps 2, 5, 10 and employees only in 2 and 10, the labels read "-2 …" and
                // "2-10 …", followed by the translated years text, because startWert only moves on
                // for steps that produced a slice.
                item.Label = startWert == 0 ? titel : startWert.ToString("0") + titel;

                startWert = wert.Wert;

                series.DataPoints.Add(item);
                // Slice styles are added in the same order as the data points, so each slice takes
                // the color of its own step.
                series.SliceStyles.Add(MyPieChartExtensions.CreateSliceStyleColor(wert.Farbe));
            }

            ChartMain.Series.Add(series);
        }

        /// <summary>
        /// Fills TableMitarbeiter with the employees whose PieSegment is the clicked data point,
        /// compared by reference; a null item just leaves the table empty.
        /// </summary>
        public void SelectSegment(object item)
        {
            TableMitarbeiter.Clear();

            if (item == null)
            {
                return;
            }

            foreach (var pick in _tableMitarbeiter)
            {
                if (pick.PieSegment == item)
                {
                    TableMitarbeiter.Add(pick);
                }
            }
        }

        /// <summary>
        /// Writes the stored web content unchanged to the given file and reports success or the
        /// exception through dialogs; without content it does nothing.
        /// </summary>
        public void Export(string dateiname)
        {
            if (_content == null)
            {
                return;
            }

            try
            {
                File.WriteAllBytes(dateiname, _content);

                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        #endregion

        /// <summary>
        /// Bound list of the employees in the selected slice; RefreshFilter and EndRefresh clear
        /// it, SelectSegment refills it.
        /// </summary>
        public RadObservableCollection<DataLohnMitarbeiterGrafikAlter> TableMitarbeiter
        {
            get
            {
                return _tableMitarbeiter1;
            }
            set
            {
                SetProperty(ref _tableMitarbeiter1, value);
            }
        }

        /// <summary>
        /// Both BeginRefresh and EndRefresh do work only when this is RefreshAuswertungen.
        /// </summary>
        public MyLohnAuswertungenPage.eAction BackgroundAction
        {
            get
            {
                return _backgroundAction;
            }
            set
            {
                SetProperty(ref _backgroundAction, value);
            }
        }


        public RadObservableCollection<string> TableFilter
        {
            get
            {
                return _tableFilter1;
            }
            set
            {
                SetProperty(ref _tableFilter1, value);
            }
        }

        public RadPieChart ChartMain
        {
            get
            {
                return _chartMain;
            }
            set
            {
                SetProperty(ref _chartMain, value);
            }
        }

        public RadComboBox CbFilter
        {
            get
            {
                return _cbFilter;
            }
            set
            {
                SetProperty(ref _cbFilter, value);
            }
        }

        public DataLohnAuswertungEinstellungen AktEinstellungen
        {
            get
            {
                return _aktEinstellungen;
            }
            set
            {
                SetProperty(ref _aktEinstellungen, value);
            }
        }

        public DataLohnLuGMandant LohnLuGMandant
        {
            get
            {
                return _lohnLuGMandant;
            }
            set
            {
                SetProperty(ref _lohnLuGMandant, value);
            }
        }
    }
}
