/*
 * A plain data point for a chart of wage development. It does not derive from BindableBase and
 * uses auto-properties, and it holds its value as a double where the other classes use decimal.
 */
using System;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungGrafikLohnentwicklung
    {
        public DataLohnAuswertungGrafikLohnentwicklung()
        {
            Clear();
        }

        public void Clear()
        {
            Datum = DateTime.MinValue;
            Wert = 0;
            Tooltip = "";
            StackGroupKey = "";
            Category = "";
            Farbe = "";
            NummerKategorie = 0;
        }

        public DateTime   Datum    { get; set; }
        public double     Wert     { get; set; }
        public int        NummerKategorie { get; set; }
        public string     Tooltip  { get; set; }
        public string     StackGroupKey  { get; set; }
        public string     Category { get; set; }
        public string     Farbe    { get; set; }
    }
}
