/*
 * Supplies the pivot with StringAggregate values: both CreateAggregate overloads end in the Type
 * overload, which returns a new StringAggregate whatever the data type is. The display name is
 * fixed text, and cloning copies nothing because the class holds no state.
 */
#region using ...
using System;
using Telerik.Pivot.Core;
using Telerik.Pivot.Core.Aggregates;
#endregion

namespace TelerikExtensions.Pivot
{
	/// <summary>
	/// aggregate function creating <see cref="StringAggregate"/> values
	/// </summary>
	public class StringAggregateFunction : AggregateFunction
	{
		#region public overrides
		public override string DisplayName
		{
			get { return "Wert"; }
		}
		#endregion

		#region protected overrides
		protected override Cloneable CreateInstanceCore()
		{
			return new StringAggregateFunction();
		}

		protected override void CloneCore(Cloneable source)
		{
		}

		protected override AggregateValue CreateAggregate(IAggregateContext context)
		{
			return CreateAggregate(context.DataType);
		}

		protected override AggregateValue CreateAggregate(Type dataType)
		{
			return new StringAggregate();
		}
		#endregion
	}
}
