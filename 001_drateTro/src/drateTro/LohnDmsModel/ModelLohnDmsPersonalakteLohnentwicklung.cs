/*
 * Loads an employee's aggregated pay history over a window of years from the payroll web API and
 * lays it out in a grid. OnBeginRefresh derives the date window from the settings and AktJahr,
 * sends the request and caches the response in a private field. OnEndRefresh then rebuilds the
 * grid columns from that cached response, fills the rows with monthly values, groups them by year
 * and computes sums and averages. The two run in that order for the same action, and GridLohnwerte
 * must be assigned before OnEndRefresh. OnClearPage drops the cached response and the rows.
 */
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Lohn;
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsPersonalakteLohnentwicklung : privoRo.Global.BindableBase
    {
        /// <summary>
        /// AktJahr and AktMitarbeiternummer start at 0 and must be set before a refresh; with
        /// AktJahr 0 the start date in OnBeginRefresh would be year 0, which the DateTime
        /// constructor rejects.
        /// </summary>
        public ModelLohnDmsPersonalakteLohnentwicklung()
        {
            AktEinstellungen = new DataLohnPersonalakteEinstellungen();
            TableMitarbeiter = new RadObservableCollection<DataMitarbeiterEntgeltAggregiert.DataMonatswerte>();
            _mitarbeiterEntgeltAggregiert = null;
            AktJahr = 0;
            AktMitarbeiternummer = 0;
        }
        public void OnBeginRefresh()
        {
            switch (Action)
            {
                case MyBackgroundWorkerPage.eAction.RefreshDetails:
                    // Without Lohnentwicklung settings no request is sent and the cached response
                    // stays as it was.
                    if (AktEinstellungen.Lohnentwicklung == null)
                        return;

                    // The year count is accepted only from 1 to 10; 0, negatives and anything from
                    // 11 up fall back to a single year.
                    int anzahlJahre = (AktEinstellungen.Lohnentwicklung.AnzahlJahre > 0 && AktEinstellungen.Lohnentwicklung.AnzahlJahre < 11) ? AktEinstellungen.Lohnentwicklung.AnzahlJahre : 1;
                    // The window ends with AktJahr and reaches back anzahlJahre years: for AktJahr
                    // Y and 3 years, VonDatum is January 1 of Y-2 and BisDatum, one day before
                    // January 1 of Y+1, is December 31 of Y. Both are written back into the
                    // settings, not only into the request.
                    AktEinstellungen.Lohnentwicklung.VonDatum = new DateTime(AktJahr - anzahlJahre + 1, 1, 1);
                    AktEinstellungen.Lohnentwicklung.BisDatum = AktEinstellungen.Lohnentwicklung.VonDatum.AddYears(anzahlJahre).AddDays(-1);

                    LohnRequest request = new LohnRequest();
                    request.DatumVon = AktEinstellungen.Lohnentwicklung.VonDatum;
                    request.DatumBis = AktEinstellungen.Lohnentwicklung.BisDatum;
                    request.AggregationLfdNr = AktEinstellungen.Lohnentwicklung.LohnAggregationLfdNr;
                    request.LohnPersonalakteEinstellungenLfdNr = AktEinstellungen.PrimaryKey;
                    request.Mitarbeiternummer = AktMitarbeiternummer;
                    LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterEntgeltAggregiertPersonalakte, request);

                    // On a missing result, mandant or aggregate the method returns early, and
                    // _mitarbeiterEntgeltAggregiert keeps whatever an earlier refresh stored.
                    if (result == null || result.LohnMandant == null)
                        return;

                    if (result.MitarbeiterEntgeltAggregiert == null)
                        return;

                    _mitarbeiterEntgeltAggregiert = result.MitarbeiterEntgeltAggregiert;

                    break;
            }
        }
        public void OnEndRefresh()
        {
            switch (Action)
            {
                case MyBackgroundWorkerPage.eAction.RefreshDetails:
                    // Grid Lohnwerte
                    TableMitarbeiter.Clear();
                    // Rows, grouping and columns are wiped first, so an early return below leaves
                    // an empty grid rather than columns from the previous load.
                    GridLohnwerte.GroupDescriptors.Clear();
                    GridLohnwerte.Columns.Clear();

                    if (AktEinstellungen == null || AktEinstellungen.Lohnentwicklung == null)
                        return;

                    if (_mitarbeiterEntgeltAggregiert == null)
                        return;

                    // Spalten definieren
                    GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDateMonthYear(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.Zuordnungsdatum), 100, "GlobalHeader-MonatJahr"));

                    // Each category in Spalten gets a currency column bound to Betrag at its
                    // position, so every month's Betrag values must be ordered like Spalten; three
                    // categories bind to Betrag[0], Betrag[1] and Betrag[2].
                    int counter = 0;
                    foreach (var spalte in _mitarbeiterEntgeltAggregiert.Spalten)
                        GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCurrency(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.Betrag) + "[" + counter++ + "]", 100, spalte.Kategorie.BezeichnungGlobal), "C"));

                    // The hourly wage columns bind to indexes 1 to 4, not 0 to 3, and each is
                    // added only when its flag in the settings is set.
                    if (AktEinstellungen.Lohnentwicklung.IsStundenlohn01Anzeigen)
                        GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.Stundenlohn) + "[1]", 100, "GlobalHeader-Stundenlohn01"));
                    if (AktEinstellungen.Lohnentwicklung.IsStundenlohn02Anzeigen)
                        GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.Stundenlohn) + "[2]", 100, "GlobalHeader-Stundenlohn02"));
                    if (AktEinstellungen.Lohnentwicklung.IsStundenlohn03Anzeigen)
                        GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.Stundenlohn) + "[3]", 100, "GlobalHeader-Stundenlohn03"));
                    if (AktEinstellungen.Lohnentwicklung.IsStundenlohn04Anzeigen)
                        GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.Stundenlohn) + "[4]", 100, "GlobalHeader-Stundenlohn04"));

                    // Hour and day columns get sum and average footers with unit h or d; the
                    // holiday entitlement and remaining holiday columns get none.
                    GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalTime(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.SollStunden), 110, "GlobalHeader-SollStunden"), "h"));
                    GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalDays(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.SollTage), 110, "GlobalHeader-SollTage"), "d"));
                    GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalTime(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.Ausfallstunden), 110, "GlobalHeader-Ausfallstunden"), "h"));
                    GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalDays(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.Ausfalltage), 110, "GlobalHeader-Ausfalltage"), "d"));
                    GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalDays(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.UrlaubsanspruchLaufendesJahr), 110, "GlobalHeader-UrlaubAnspruch"));
                    GridLohnwerte.Columns.Add(AddAggregation(MyGridViewDataColumnExtension.CreateCultureDecimalDays(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.UrlaubstageGenommenMonat), 110, "GlobalHeader-UrlaubGenommen"), "d"));
                    GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalDays(nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.UrlaubstageRest), 110, "GlobalHeader-UrlaubRest"));

                    // Rows are added only after all columns exist, then grouped by Jahr with the
                    // newest year first; CalculateAggregates runs last so the footers cover the
                    // loaded rows.
                    TableMitarbeiter.AddRange(_mitarbeiterEntgeltAggregiert.Monatswerte);

                    GridLohnwerte.GroupDescriptors.Add(new GroupDescriptor() { Member = nameof(DataMitarbeiterEntgeltAggregiert.DataMonatswerte.Jahr), SortDirection = System.ComponentModel.ListSortDirection.Descending });
                    GridLohnwerte.CalculateAggregates();

                    break;
            }
        }

        /// <summary>
        /// Adds a sum and an average footer, both captioned with the given unit, right-aligns the
        /// footer text and returns the same column so it can go straight into Columns.Add.
        /// </summary>
        private GridViewDataColumn AddAggregation(GridViewDataColumn col, string einheit)
        {
            col.AggregateFunctions.Add(new SumFunction { Caption = einheit });
            col.AggregateFunctions.Add(new AverageFunction { Caption = einheit });
            col.FooterTextAlignment = TextAlignment.Right;
            return col;
        }

        public void OnClearPage()
        {
            AktDmsFolder = null;
            // With the cached response gone, a later OnEndRefresh without a new load ends with an
            // empty grid; the columns stay until the next details refresh clears them.
            _mitarbeiterEntgeltAggregiert = null;
            TableMitarbeiter.Clear();
        }
        public void OnYearChanged()
        {
        }
        public void OnPrint()
        {
        }
        public void OnSave()
        {
        }
        public void OnClipboard()
        {
        }
        private int _aktMitarbeiternummer;
        public int AktMitarbeiternummer { get { return _aktMitarbeiternummer; } set { base.SetProperty(ref _aktMitarbeiternummer, value); } }

        private RadGridView _gridLohnwerte;
        public RadGridView GridLohnwerte { get { return _gridLohnwerte; } set { base.SetProperty(ref _gridLohnwerte, value); } }

        private RadObservableCollection<DataMitarbeiterEntgeltAggregiert.DataMonatswerte> _tableMitarbeiter;
        public RadObservableCollection<DataMitarbeiterEntgeltAggregiert.DataMonatswerte> TableMitarbeiter { get { return _tableMitarbeiter; } set { base.SetProperty(ref _tableMitarbeiter, value); } }
        /// <summary>
        /// Set by OnBeginRefresh and read by OnEndRefresh; it carries the loaded data from one to
        /// the other.
        /// </summary>
        private DataMitarbeiterEntgeltAggregiert _mitarbeiterEntgeltAggregiert;

        private MyBackgroundWorkerPage.eAction _action;
        public MyBackgroundWorkerPage.eAction Action { get { return _action; } set { base.SetProperty(ref _action, value); } }

        /// <summary>
        /// A plain field, so unlike the properties around it a change raises no property
        /// notification.
        /// </summary>
        public int AktJahr;

        private DataLohnLuGMandant _lohnLuGMandant;
        public DataLohnLuGMandant LohnLuGMandant { get { return _lohnLuGMandant; } set { base.SetProperty(ref _lohnLuGMandant, value); } }

        private DataDmsFolder _aktDmsFolder;
        public DataDmsFolder AktDmsFolder { get { return _aktDmsFolder; } set { base.SetProperty(ref _aktDmsFolder, value); } }

        private ModelLohnDmsPersonalakteMain _parentModel;
        public ModelLohnDmsPersonalakteMain ParentModel { get { return _parentModel; } set { base.SetProperty(ref _parentModel, value); } }

        private DataLohnPersonalakteEinstellungen _aktEinstellungen;
        public DataLohnPersonalakteEinstellungen AktEinstellungen { get { return _aktEinstellungen; } set { base.SetProperty(ref _aktEinstellungen, value); } }

    }
}
