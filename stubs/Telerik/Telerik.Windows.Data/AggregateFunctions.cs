// Stand-in for Telerik UI for WPF: aggregate functions of grid columns and groups.
using System.Collections;
using System.Collections.ObjectModel;
using System.Linq;

namespace Telerik.Windows.Data
{
    /// <summary>Computes one value over a set of items.</summary>
    public abstract partial class AggregateFunction
    {
        public string Caption { get; set; }

        public string FunctionName { get; set; }

        public string ResultFormatString { get; set; }

        public string SourceField { get; set; }

        public abstract object Calculate(IEnumerable items);

        protected System.Collections.Generic.IEnumerable<decimal> Values(IEnumerable items)
        {
            foreach (var item in items ?? Enumerable.Empty<object>())
            {
                object value = item;
                if (!string.IsNullOrEmpty(SourceField))
                    value = item?.GetType().GetProperty(SourceField)?.GetValue(item);
                if (value == null)
                    continue;
                decimal d;
                try
                {
                    d = System.Convert.ToDecimal(value, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (System.Exception)
                {
                    continue;
                }
                yield return d;
            }
        }
    }

    public partial class SumFunction : AggregateFunction
    {
        public override object Calculate(IEnumerable items) => Values(items).Sum();
    }

    public partial class AverageFunction : AggregateFunction
    {
        public override object Calculate(IEnumerable items)
        {
            var values = Values(items).ToList();
            return values.Count == 0 ? 0m : values.Average();
        }
    }

    public partial class CountFunction : AggregateFunction
    {
        public override object Calculate(IEnumerable items) => items?.Cast<object>().Count() ?? 0;
    }

    public partial class AggregateFunctionCollection : Collection<AggregateFunction>
    {
    }
}
