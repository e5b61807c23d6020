/*
 * Loads the rows of one aggregation evaluation and shows them in a Telerik pivot that puts
 * KostPivot values in columns and BeschriftungPivot values in rows, summing JVZSaldo in each cell.
 * BeginRefresh fetches data through WebApiFibu into private lists only. EndRefresh then copies
 * those rows into the bound TableMain collection and rebinds the pivot. Both methods branch on
 * BackgroundAction, so it must be set before BeginRefresh and left unchanged until EndRefresh.
 * RefreshMandant does all the work of RefreshAuswertungen and also reloads the cost centres and
 * fills in missing dates.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Fibu;
using privoRo.DatevReweData;
using privoRo.Global;
using System;
using System.Collections.Generic;
using Telerik.Pivot.Core;
using Telerik.Pivot.Core.Aggregates;
using Telerik.Pivot.Core.Totals;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.FibuAuswertungenModel
{
    public class ModelFibuAggregationAuswertenChefuebersicht : BindableBase, IMyFibuAuswertungenModel
    {
        #region Membervariablen

        /// <summary>
        /// Rebuilt from the server's cost-centre list on every RefreshMandant, copying number,
        /// short name and long name.
        /// </summary>
        private readonly List<DataFibuKostenstelle> _tableKostenstellen;
        /// <summary>
        /// Staging list written by BeginRefresh. The pivot never reads it directly; it only sees
        /// the copy in TableMain.
        /// </summary>
        private readonly List<DataAggregationZeile> _tableMain;
        private RadObservableCollection<DataAggregationZeile> _tableMain1;
        private eAction _backgroundAction;
        private DataFibuAuswertungEinstellungen _aktEinstellungen;
        private LocalDataSourceProvider _pivotAllKost;
        #endregion

        #region Konstruktion / Destruktion

        public ModelFibuAggregationAuswertenChefuebersicht()
        {
            AktEinstellungen = new DataFibuAuswertungEinstellungen();
            _tableMain = new List<DataAggregationZeile>();
            _tableKostenstellen = new List<DataFibuKostenstelle>();
            TableMain = new RadObservableCollection<DataAggregationZeile>();
            PivotAllKost = new LocalDataSourceProvider();

            // The group and aggregate descriptions are added between BeginInit and EndInit, so the
            // provider takes them in as one setup.
            PivotAllKost.BeginInit();
            PropertyGroupDescription columnPeriode = new PropertyGroupDescription()
            {
                PropertyName = "KostPivot",
                SortOrder = SortOrder.Ascending
            };
            PivotAllKost.ColumnGroupDescriptions.Add((PropertyGroupDescriptionBase)columnPeriode);
            PropertyGroupDescription columnKost = new PropertyGroupDescription()
            {
                PropertyName = "BeschriftungPivot",
                SortOrder = SortOrder.Ascending
            };
            PivotAllKost.RowGroupDescriptions.Add((PropertyGroupDescriptionBase)columnKost);

            // The format has positive;negative;zero sections, so in the invariant culture 1234.5
            // shows as 1,234.50, -3 shows as -3.00, and a zero sum shows as a blank cell.
            PropertyAggregateDescription align1 = new PropertyAggregateDescription
            {
                PropertyName = "JVZSaldo",
                StringFormat = "#,##0.00;-#,##0.00; ",
                AggregateFunction = AggregateFunctions.Sum
            };
            PivotAllKost.AggregateDescriptions.Add(align1);
            PivotAllKost.EndInit();
            // Binds the pivot to this collection instance. Later refreshes refill that same
            // instance rather than replacing it.
            PivotAllKost.ItemsSource = TableMain;
        }
        #endregion

        #region IMyAusertungen Implementierung

        public void BeginRefresh()
        {
            if (BackgroundAction == eAction.RefreshMandant)
            {
                _tableKostenstellen.Clear();
                _tableMain.Clear();

                FibuResult result = WebApiFibu.Execute(FibuRequest.eCommand.SelectKostenstellenliste, null);
                // Returning here also skips the row load below. _tableMain is already cleared, so
                // EndRefresh empties the pivot.
                if (result == null || result.ListeKostenstellen == null)
                    return;

                foreach (DataKorKostKostenstellen entry in result.ListeKostenstellen)
                {
                    DataFibuKostenstelle kost = new DataFibuKostenstelle();

                    kost.Nummer = entry.Kostenstelle;
                    kost.Kurzname = entry.Kurzbezeichnung;
                    kost.Bezeichnung = entry.Langbezeichnung;

                    _tableKostenstellen.Add(kost);
                }
            }

            // RefreshMandant also enters this block, so a tenant change reloads both the cost
            // centres and the rows.
            if (BackgroundAction == eAction.RefreshAuswertungen || BackgroundAction == eAction.RefreshMandant)
            {
                _tableMain.Clear();

                // An early return here leaves _tableMain empty, and EndRefresh then clears the
                // pivot.
                if (AktEinstellungen == null || AktEinstellungen.AggregationKostChefuebersicht == null)
                    return;

                // Widens the range to whole months. A DatumVon in mid-March becomes March 1. A
                // DatumBis anywhere in May becomes May 1, then plus one month is June 1, then
                // minus one day gives May 31.
                FibuRequest request = new FibuRequest()
                {
                    PeriodeVon = new DateTime(AktEinstellungen.DatumVon.Year, AktEinstellungen.DatumVon.Month, 1),
                    PeriodeBis = new DateTime(AktEinstellungen.DatumBis.Year, AktEinstellungen.DatumBis.Month, 1).AddMonths(1).AddDays(-1),
                    UseVorlaufdatum = AktEinstellungen.AggregationKostChefuebersicht.IsUseDatevVorlaufdatum,
                    AggregationLfdNr = AktEinstellungen.AggregationKostChefuebersicht.FibuAggregationLfdNr
                };

                FibuResult result = WebApiFibu.Execute(FibuRequest.eCommand.SelectAggregationAuswertung, request);
                if (result == null || result.AggregationZeilen == null)
                    return;

                foreach (DataAggregationZeile zeile in result.AggregationZeilen)
                {
                    _tableMain.Add(zeile);
                }
            }
        }

        public void EndRefresh()
        {
            // Date defaults are applied only for RefreshMandant, and only after BeginRefresh has
            // already built its request.
            if (BackgroundAction == eAction.RefreshMandant)
            {
                if (AktEinstellungen == null)
                    return;

                // DateTime.MinValue is treated as unset. DatumBis becomes now, and an unset
                // DatumVon becomes one month before DatumBis.
                if (AktEinstellungen.DatumBis == DateTime.MinValue)
                    AktEinstellungen.DatumBis = DateTime.Now;

                if (AktEinstellungen.DatumVon == DateTime.MinValue)
                    AktEinstellungen.DatumVon = AktEinstellungen.DatumBis.AddMonths(-1);
            }

            if (BackgroundAction == eAction.RefreshAuswertungen || BackgroundAction == eAction.RefreshMandant)
            {
                // Clearing first keeps rows from a previous refresh out of the pivot.
                TableMain.Clear();
                TableMain.AddRange(_tableMain);

                // Assigning null first turns the following assignment into a real change of
                // ItemsSource, so the pivot is rebuilt from the refilled collection.
                PivotAllKost.ItemsSource = null;
                PivotAllKost.ItemsSource = TableMain;
            }
        }

        #endregion

        public void Export(string dateiname)
        {
            
        }
        #region Properties

        public RadObservableCollection<DataAggregationZeile> TableMain
        {
            get { return _tableMain1; }
            set { SetProperty(ref _tableMain1, value); }
        }

        public eAction BackgroundAction
        {
            get { return _backgroundAction; }
            set { SetProperty(ref _backgroundAction, value); }
        }

        /// <summary>
        /// Returns RefreshMandant, so a settings change also reloads the cost-centre list.
        /// </summary>
        public eAction EinstellungenChangedAction 
        { 
            get
            {
                return eAction.RefreshMandant;
            }
        }

        public eAction MandantChangedAction 
        { 
            get
            {
                return eAction.RefreshMandant;
            }
        }

        public DataFibuAuswertungEinstellungen AktEinstellungen
        {
            get { return _aktEinstellungen; }
            set { SetProperty(ref _aktEinstellungen, value); }
        }

        /// <summary>
        /// The provider built in the constructor. Its grouping and aggregation are fixed there, and
        /// EndRefresh only rebinds its data.
        /// </summary>
        public LocalDataSourceProvider PivotAllKost
        {
            get { return _pivotAllKost; }
            set { SetProperty(ref _pivotAllKost, value); }
        }
        #endregion
    }
}
