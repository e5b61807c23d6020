/*
 * Builds the data for a test payroll dashboard: a fixed twelve-month chart series plus employee
 * and department rows derived from the web API's aggregated monthly values. Go only calls
 * InitDataPoints, which fills the chart first and then requests data for the DatumVon–DatumBis
 * range. Records are grouped per employee number and per department. The "Ist" figures are summed
 * from Effektivkosten, while the "Plan" figures are generated as random multiples of those sums.
 * Every call appends to the three collections without clearing them.
 */
namespace drateTro.ProofOfConcept
{
    using drateTro.WebApi;
    using privoRo.Lohn;
    using static privoRo.Lohn.DataMitarbeiterEntgeltAggregiert;
    using privoRo.Global;
    using System;
    using System.Collections.Generic;
    using Telerik.Windows.Data;
    using System.Windows.Media;


    public class ModelLohnDashboardTest : BindableBase
    {
        private RadObservableCollection<MyDataPoint> _tableIstWerte;
        private RadObservableCollection<MyMitarbeiter> _tableMitarbeiter;
        /// <summary>
        /// Department rows reuse the employee row type. For these rows only Abteilung and the
        /// summed and derived amounts are set, so Bezeichnung stays null.
        /// </summary>
        private RadObservableCollection<MyMitarbeiter> _tableAbteilungen;
        private DateTime _datumVon;
        private DateTime _datumBis;

        public class MyDataPoint
        {
            public double Value { get; set; }
            public string Category { get; set; }
            public Brush Color { get; set; }
        }

        /// <summary>
        /// One grid row. AbweichungBetrag is Ist minus Plan. AbweichungProzent is that difference
        /// divided by Plan as a fraction, so 0.05 means five percent, and it stays 0 when Plan is
        /// 0.
        /// </summary>
        public class MyMitarbeiter
        {
            public string Bezeichnung { get; set; }
            public string Abteilung { get; set; }
            public decimal MonatPlan { get; set; }
            public decimal MonatIst { get; set; }
            public decimal MonatAbweichungBetrag { get; set; }
            public decimal MonatAbweichungProzent { get; set; }
            public decimal JahrPlan { get; set; }
            public decimal JahrIst { get; set; }
            public decimal JahrAbweichungBetrag { get; set; }
            public decimal JahrAbweichungProzent { get; set; }
        }

        /// <summary>
        /// The default range is calendar year 2018. The collections are created empty here so
        /// bindings have non-null sources before Go runs.
        /// </summary>
        public ModelLohnDashboardTest()
        {
            DatumVon = new DateTime(2018, 1, 1);
            DatumBis = new DateTime(2018, 12, 31);
            TableIstWerte = new RadObservableCollection<MyDataPoint>();
            TableMitarbeiter = new RadObservableCollection<MyMitarbeiter>();
            TableAbteilungen = new RadObservableCollection<MyMitarbeiter>();


        }

        public void Go()
        {
            InitDataPoints();
        }

        public void InitDataPoints()
        {
            // The twelve chart points are literals with fixed colours and do not depend on the API
            // result or the date range.
            TableIstWerte.Add(new MyDataPoint() { Category = "Jan", Value = 1400, Color = Brushes.LightGreen });
            TableIstWerte.Add(new MyDataPoint() { Category = "Feb", Value = 3300, Color = Brushes.Red });
            TableIstWerte.Add(new MyDataPoint() { Category = "Mär", Value = 4600, Color = Brushes.LightGreen });
            TableIstWerte.Add(new MyDataPoint() { Category = "Apr", Value = 6800, Color = Brushes.Red });
            TableIstWerte.Add(new MyDataPoint() { Category = "Mai", Value = 7800, Color = Brushes.Red });
            TableIstWerte.Add(new MyDataPoint() { Category = "Jun", Value = 9000, Color = Brushes.LightGreen });
            TableIstWerte.Add(new MyDataPoint() { Category = "Jul", Value = 10300, Color = Brushes.Red });
            TableIstWerte.Add(new MyDataPoint() { Category = "Aug", Value = 12300, Color = Brushes.Red });
            TableIstWerte.Add(new MyDataPoint() { Category = "Sep", Value = 14200, Color = Brushes.Red });
            TableIstWerte.Add(new MyDataPoint() { Category = "Okt", Value = 15400, Color = Brushes.LightGreen });
            TableIstWerte.Add(new MyDataPoint() { Category = "Nov", Value = 16900, Color = Brushes.LightGreen });
            TableIstWerte.Add(new MyDataPoint() { Category = "Dez", Value = 17900, Color = Brushes.LightGreen });

            LohnRequest modelAll = new LohnRequest();
            modelAll.DatumVon = DatumVon;
            modelAll.DatumBis = DatumBis;
            modelAll.AggregationLfdNr = 3;
            modelAll.LohnAuswertungEinstellungenLfdNr = 1148;
            LohnResult rslt = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterEntgeltAggregiert, modelAll);
            // If the result, its mandant or its aggregate is null, only the chart points get added
            // and both grids stay empty.
            if (rslt != null && rslt.LohnMandant != null && rslt.MitarbeiterEntgeltAggregiert != null)
            {
                List<DataMonatswerte> rsltItems = rslt.MitarbeiterEntgeltAggregiert.Monatswerte;
                Dictionary<int, MyMitarbeiter> persDict = new Dictionary<int, MyMitarbeiter>();
                Dictionary<string, MyMitarbeiter> abtDict = new Dictionary<string, MyMitarbeiter>();

                foreach (var item in rsltItems)
                {
                    // The first record seen for an employee number fixes that employee's name and
                    // department. Later records with a different Abteilung still create an entry
                    // in abtDict, but their amounts are added to the first department.
                    if (!persDict.ContainsKey(item.Mitarbeiternummer))
                    {
                        MyMitarbeiter m = new MyMitarbeiter();
                        m.Abteilung = item.Abteilung;
                        m.Bezeichnung = item.Familienname + ", " + item.Vorname;
                        persDict.Add(item.Mitarbeiternummer, m);
                    }
                    if (!abtDict.ContainsKey(item.Abteilung))
                    {
                        MyMitarbeiter m = new MyMitarbeiter();
                        m.Abteilung = item.Abteilung;
                        abtDict.Add(item.Abteilung, m);
                    }
                    MyMitarbeiter mitarbeiter = persDict[item.Mitarbeiternummer];


                    // JahrIst sums every returned record. MonatIst only sums records whose
                    // Zuordnungsdatum falls in October of any year in the range.
                    mitarbeiter.JahrIst += item.Effektivkosten;
                    if (item.Zuordnungsdatum.Month == 10)
                    {
                        mitarbeiter.MonatIst += item.Effektivkosten;
                    }
                }

                // Random is unseeded, so the plan figures and deviations differ on every run.
                Random random = new Random();

                foreach (var item in persDict.Values)
                {
                    // rndF lies in [0.95, 1.05). For example, MonatIst 1000 and NextDouble 0.3
                    // give rndF 0.98, so MonatPlan is 980, MonatAbweichungBetrag is 20 and
                    // MonatAbweichungProzent is 20/980 ≈ 0.0204.
                    double rndF = (random.NextDouble() / 10) + 0.95;
                    item.MonatPlan = item.MonatIst * (decimal)rndF;
                    rndF = (random.NextDouble() / 10) + 0.95;
                    item.JahrPlan = item.JahrIst * (decimal)rndF;
                    item.MonatAbweichungBetrag = item.MonatIst - item.MonatPlan;
                    item.JahrAbweichungBetrag = item.JahrIst - item.JahrPlan;
                    // The zero checks avoid a DivideByZeroException on decimal division. An
                    // employee with no cost in a period keeps a percentage of 0.
                    if (item.JahrPlan != 0)
                    {
                        item.JahrAbweichungProzent = (decimal)item.JahrAbweichungBetrag / item.JahrPlan;
                    }
                    if (item.MonatPlan != 0)
                    {
                        item.MonatAbweichungProzent = (decimal)item.MonatAbweichungBetrag / item.MonatPlan;
                    }
                    TableMitarbeiter.Add(item);
                    // Department totals add up the employees' actual and already randomised plan
                    // values. The department percentage is therefore computed from these sums, not
                    // averaged from employee percentages.
                    MyMitarbeiter mitarbeiter = abtDict[item.Abteilung];
                    mitarbeiter.JahrIst = mitarbeiter.JahrIst + item.JahrIst;
                    mitarbeiter.JahrPlan = mitarbeiter.JahrPlan + item.JahrPlan;
                    mitarbeiter.MonatIst = mitarbeiter.MonatIst + item.MonatIst;
                    mitarbeiter.MonatPlan = mitarbeiter.MonatPlan + item.MonatPlan;
                }

                // Department deviations can only be computed after the previous loop has finished
                // adding every employee.
                foreach (var item in abtDict.Values)
                {
                    item.MonatAbweichungBetrag = item.MonatIst - item.MonatPlan;
                    item.JahrAbweichungBetrag = item.JahrIst - item.JahrPlan;
                    if (item.JahrPlan != 0)
                    {
                        item.JahrAbweichungProzent = (decimal)item.JahrAbweichungBetrag / item.JahrPlan;
                    }
                    if (item.MonatPlan != 0)
                    {
                        item.MonatAbweichungProzent = (decimal)item.MonatAbweichungBetrag / item.MonatPlan;
                    }
                    TableAbteilungen.Add(item);
                }
            }

        }

        public RadObservableCollection<MyDataPoint> TableIstWerte
        {
            get
            {
                return _tableIstWerte;
            }

            set
            {
                SetProperty<RadObservableCollection<MyDataPoint>>(ref _tableIstWerte, value);
            }
        }

        public RadObservableCollection<MyMitarbeiter> TableMitarbeiter
        {
            get
            {
                return _tableMitarbeiter;
            }

            set
            {
                SetProperty<RadObservableCollection<MyMitarbeiter>>(ref _tableMitarbeiter, value);
            }
        }

        public RadObservableCollection<MyMitarbeiter> TableAbteilungen
        {
            get
            {
                return _tableAbteilungen;
            }

            set
            {
                SetProperty<RadObservableCollection<MyMitarbeiter>>(ref _tableAbteilungen, value);
            }
        }

        /// <summary>
        /// The date range is read only when the request is built, so changing it after Go does not
        /// reload anything.
        /// </summary>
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
