/*
 * Turns the web API's aggregated monthly payroll values into flat rows for a pivot grid. Go sends
 * the same aggregate request as the dashboard model for the DatumVon–DatumBis range. For each
 * returned record it adds two DataPivot rows sharing department, date and employee name: one with
 * Art "Kosten" carrying Effektivkosten, and one with Art "VZÄ" carrying Vollzeitaequivalent. Go
 * appends without clearing TablePivot, and a null result adds nothing.
 */
namespace drateTro.ProofOfConcept
{
    using drateTro.WebApi;
    using privoRo.Lohn;
    using static privoRo.Lohn.DataMitarbeiterEntgeltAggregiert;
    using privoRo.Global;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    /// <summary>
    /// One pivot fact. Wert holds either a cost or a full-time-equivalent value depending on Art,
    /// so sums are only meaningful when grouped or filtered by Art.
    /// </summary>
    public class DataPivot : BindableBase
    {
        private string _abteilung;
        public string Abteilung
        {
            get
            {
                return _abteilung;
            }

            set
            {
                SetProperty<string>(ref _abteilung, value);
            }
        }

        private string _art;
        public string Art
        {
            get
            {
                return _art;
            }

            set
            {
                SetProperty<string>(ref _art, value);
            }
        }


        private decimal _wert;
        public decimal Wert
        {
            get
            {
                return _wert;
            }

            set
            {
                SetProperty<decimal>(ref _wert, value);
            }
        }

        private DateTime _monat;
        public DateTime Monat
        {
            get
            {
                return _monat;
            }

            set
            {
                SetProperty<DateTime>(ref _monat, value);
            }
        }

        private string _mitarbeiter;
        public string Mitarbeiter
        {
            get
            {
                return _mitarbeiter;
            }

            set
            {
                SetProperty<string>(ref _mitarbeiter, value);
            }
        }
    }

    public class ModelLohnPivotTest : BindableBase
    {
        private ObservableCollection<DataPivot> _tablePivot;
        private DateTime _datumVon;
        private DateTime _datumBis;

        /// <summary>
        /// TablePivot is created empty here so it can be handed to the pivot provider before or
        /// after Go fills it.
        /// </summary>
        public ModelLohnPivotTest()
        {
            DatumVon = new DateTime(2018, 1, 1);
            DatumBis = new DateTime(2018, 12, 31);
            TablePivot = new ObservableCollection<DataPivot>();
        }

        public void Go()
        {
            LohnRequest modelAll = new LohnRequest();
            modelAll.DatumVon = DatumVon;
            modelAll.DatumBis = DatumBis;
            modelAll.AggregationLfdNr = 3;
            modelAll.LohnAuswertungEinstellungenLfdNr = 1148;
            LohnResult rslt = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterEntgeltAggregiert, modelAll);
            if (rslt != null && rslt.LohnMandant != null && rslt.MitarbeiterEntgeltAggregiert != null)
            {
                List<DataMonatswerte> items = rslt.MitarbeiterEntgeltAggregiert.Monatswerte;
                // N source records produce 2N rows. For example, twelve monthly records for one
                // employee give twelve "Kosten" and twelve "VZÄ" rows.
                foreach (var item in items)
                {
                    DataPivot de = new DataPivot();
                    de.Abteilung = item.Abteilung;
                    de.Wert = item.Effektivkosten;
                    de.Art = "Kosten";
                    // The full Zuordnungsdatum is stored, so any grouping by month or year happens
                    // in the pivot setup.
                    de.Monat = item.Zuordnungsdatum;
                    // Employees are identified only by "Familienname, Vorname", so two people with
                    // the same name fall into one pivot group.
                    de.Mitarbeiter = item.Familienname + ", " + item.Vorname;
                    TablePivot.Add(de);
                    de = new DataPivot();
                    de.Abteilung = item.Abteilung;
                    de.Wert = item.Vollzeitaequivalent;
                    de.Art = "VZÄ";
                    de.Monat = item.Zuordnungsdatum;
                    de.Mitarbeiter = item.Familienname + ", " + item.Vorname;
                    TablePivot.Add(de);
                }
            }

        }


        public ObservableCollection<DataPivot> TablePivot
        {
            get
            {
                return _tablePivot;
            }

            set
            {
                SetProperty<ObservableCollection<DataPivot>>(ref _tablePivot, value);
            }
        }

        public DateTime DatumVon
        {
            get
            {
                return _datumVon;
            }

            set
            {
                SetProperty<DateTime>(ref _datumVon, value);
            }
        }

        public DateTime DatumBis
        {
            get
            {
                return _datumBis;
            }

            set
            {
                SetProperty<DateTime>(ref _datumBis, value);
            }
        }
    }
}
