/*
 * Fetches the chart rows for the Lohnentwicklung chart from the payroll web API and turns them
 * into stacked bar series on the parent page's chart. BeginRefresh only stores the web result;
 * EndRefresh then calls ErstelleChart, which splits the rows into runs with equal stack group key
 * and category number and makes one BarSeries per run. Each bar's color comes from the row's color
 * string through the nested style selector. ParentPage must be set before EndRefresh, and both
 * steps do work only when BackgroundAction is RefreshAuswertungen.
 */
using privoRo.Lohn;
using drateTro.LohnData;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;

using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
using Telerik.Windows.Controls.ChartView;
using drateTro.TelerikExtensions;
using Telerik.Charting;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.WebApi;
using drateTro.LohnAuswertungenPages;
using privoRo.Lohn.Auswertungen;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnGrafikLohnentwicklung : IMyLohnAuswertungenModel
    {
        #region Attribute

        /// <summary>
        /// Holds the web result between BeginRefresh and EndRefresh; stays null when the request
        /// returns nothing.
        /// </summary>
        private LohnResult _result = null;

        #endregion

        #region Konstruktoren / Destruktoren

        public ModelLohnGrafikLohnentwicklung()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
        }
        #endregion


        #region Implementierung IMyLohnAuswertungenModel

        public void BeginRefresh()
        {
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                _result = null;

                LohnRequest request = new LohnRequest();

                // The request is sent with no parameters set.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAuswertungenGrafikLohnentwicklung, request);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
            {
                ErstelleChart();
            }
        }

        /// <summary>
        /// Groups only adjacent rows, so row order matters: keys A/1, A/1, A/2, B/1 give three
        /// series [A/1, A/1], [A/2], [B/1], and an A/1 row appearing again later starts a new
        /// series.
        /// </summary>
        private void ErstelleChart()
        {
            string compareKey = "";
            int compareIndex = 0;
            RadObservableCollection<DataCategoricalDataPoint> table = null;

            ParentPage.ChartLohnentwicklung.Series.Clear();

            if (_result?.LohnAuswertungGrafikLohnentwicklung == null)
            {
                return;
            }

            foreach (var wert in _result.LohnAuswertungGrafikLohnentwicklung)
            {
                // The table null check forces a new run on the first row, so the initial empty key
                // and zero index never match by accident.
                if (table == null || wert.StackGroupKey != compareKey || wert.NummerKategorie != compareIndex)
                {
                    if (table != null)
                    {
                        var series = Create(table, compareKey);
                        ParentPage.ChartLohnentwicklung.Series.Add(series);
                    }

                    table = new RadObservableCollection<DataCategoricalDataPoint>();

                    compareKey = wert.StackGroupKey;
                    compareIndex = wert.NummerKategorie;
                }

                DataCategoricalDataPoint item = new DataCategoricalDataPoint();
                item.Category= wert.Category;
                item.Value = wert.Wert;
                item.Color = wert.Farbe;
                item.Tooltip = wert.Tooltip;

                table.Add(item);
            }

            // Flushes the last run; with no rows the table stays null and no series is added.
            if (table != null)
            {
                var series = Create(table, compareKey);
                ParentPage.ChartLohnentwicklung.Series.Add(series);
            }
        }

        /// <summary>
        /// Builds one bar series over the given points, binding category and value by property name
        /// to DataCategoricalDataPoint.
        /// </summary>
        private BarSeries Create(RadObservableCollection<DataCategoricalDataPoint> table, string stackGroupKey)
        {
            BarSeries item = new BarSeries();
            item.ItemsSource = table;            
            item.CategoryBinding = new PropertyNameDataPointBinding() { PropertyName = "Category" };
            item.ValueBinding = new PropertyNameDataPointBinding() { PropertyName = "Value" };
            item.StackGroupKey = stackGroupKey;
            // Series sharing a StackGroupKey are stacked on each other per category.
            item.CombineMode = ChartSeriesCombineMode.Stack;

            // Template zientlich unwichtig. Es wird nur die Farbe setzt. 
            item.DefaultVisualStyleSelector = new MyChartStyleSelector();
            return item;
        }

        public MyLohnAuswertungenPage.eAction BackgroundAction { get; set; }

        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }

        public DataLohnLuGMandant LohnLuGMandant { get; set; }

        public PageLohnAuswertungenGrafikLohnentwicklung ParentPage { get; set; }

        /// <summary>
        /// Builds a fresh Border style for each bar, setting its background from the point's color
        /// string.
        /// </summary>
        public class MyChartStyleSelector : StyleSelector
        {
            public override Style SelectStyle(object item, DependencyObject container)
            {
                Style style = new Style();
                style.TargetType = typeof(Border);

                if(item is CategoricalDataPoint)
                {
                    Brush brush = Brushes.Transparent;
                    // The data item is expected to be a DataCategoricalDataPoint because Create
                    // uses such points as the series' ItemsSource.
                    DataCategoricalDataPoint w = (item as CategoricalDataPoint).DataItem as DataCategoricalDataPoint;

                    // A blank color keeps the bar transparent; otherwise the string is parsed by
                    // BrushConverter.
                    if(!String.IsNullOrWhiteSpace(w.Color))
                    {
                        BrushConverter converter = new BrushConverter(); 
                        brush = (Brush)converter.ConvertFromString(w.Color); 
                    }

                    Setter setter = new Setter() { Property = Border.BackgroundProperty, Value = brush };
                    style.Setters.Add(setter);
                }

                return style;
            }
        }
        #endregion
    }
}
