#region using ...
using Telerik.Pivot.Core;
using Telerik.Pivot.Core.Aggregates;
#endregion

namespace TelerikExtensions.Pivot
{
	/// <summary>
	/// aggregate value which keeps the text of the last accumulated value
	/// </summary>
	public class StringAggregate : AggregateValue
	{
		/// <summary>
		/// Holds only the most recent value, not a combined one.
		/// </summary>
		private string text;

		#region protected overrides
		protected override object GetValueOverride()
		{
			return text;
		}

		/// <summary>
		/// Each value overwrites the previous text, so the cell shows the last value accumulated; a
		/// null value throws.
		/// </summary>
		protected override void AccumulateOverride(object value)
		{
			text = value.ToString();
		}

		/// <summary>
		/// Child aggregates are not merged, so totals keep the text they accumulated themselves.
		/// </summary>
		protected override void MergeOverride(AggregateValue childAggregate)
		{
		}

		protected override Cloneable CreateInstanceCore()
		{
			return new StringAggregate();
		}
		#endregion
	}
}
