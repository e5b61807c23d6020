/*
 * Extends the Telerik categorical chart point with a colour string and a tooltip, which start as
 * #000000 and empty.
 */
using System.Windows.Media;
using Telerik.Charting;

namespace drateTro.TelerikExtensions
{
    public class DataCategoricalDataPoint : CategoricalDataPoint
    {
        public DataCategoricalDataPoint()
        {
            Color = "#000000";
            Tooltip = "";
        }
        public string Color { get; set; }
        public string Tooltip { get; set; }
    }
}
