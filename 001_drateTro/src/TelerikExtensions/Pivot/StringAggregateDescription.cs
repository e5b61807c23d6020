/*
 * Configures a pivot aggregate that shows text, by giving each new instance a
 * StringAggregateFunction. It displays its DisplayName as its text, and cloning creates a fresh
 * instance without copying any state.
 */
#region using ...
using Telerik.Pivot.Core;
#endregion

namespace TelerikExtensions.Pivot
{
	/// <summary>
	/// aggregate description which shows text values in the pivot
	/// </summary>
	public class StringAggregateDescription : PropertyAggregateDescriptionBase
	{
		#region constructor
		public StringAggregateDescription()
		{
			AggregateFunction = new StringAggregateFunction();
		}
		#endregion

		#region public overrides
		public override string ToString()
		{
			return DisplayName;
		}

		public override bool Equals(object obj)
		{
			// Any two instances compare equal, whatever their properties hold.
			return obj is StringAggregateDescription;
		}
		#endregion

		#region protected overrides
		protected override void CloneOverride(Cloneable source)
		{
		}

		protected override Cloneable CreateInstanceCore()
		{
			return new StringAggregateDescription();
		}
		#endregion
	}
}
