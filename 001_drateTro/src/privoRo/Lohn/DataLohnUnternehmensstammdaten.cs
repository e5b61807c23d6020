/*
 * Holds company master data for a client: a running number of its own, a foreign key to the
 * client, and three yes/no-style answers stored as strings. Clear sets both numbers to 0 and all
 * three answers to empty strings; the constructor calls Clear. CopyFrom assigns every field from a
 * source, or clears when the source is null. All setters pass their values through SetProperty of
 * BindableBase.
 */
using privoRo.Global;

namespace privoRo.Lohn
{
	public class DataLohnUnternehmensstammdaten : BindableBase
	{
		/// <summary>
		/// Foreign key to the client record; 0 after Clear means no client is linked.
		/// </summary>
		private int fkMandantLfdNr;
		private int _bridalorUnternehmensstammdatenLfdNr;
		/// <summary>
		/// Unlike the two fields below it, this one has no initializer, but the constructor's call
		/// to Clear still sets it to an empty string before any use.
		/// </summary>
		private string _isAngabenEntsprechenTatsaechlichenVerhaeltnissenA1;
		private string _isArbeitnehmeranteil25ProzentA1 = "";
		private string _isUmsatzanteil25ProzentA1 = "";

		public DataLohnUnternehmensstammdaten()
		{
			Clear();
		}

		/// <summary>
		/// Resets every field, so an instance can be reused for another client without keeping any
		/// of the old answers.
		/// </summary>
		public void Clear()
		{
			BridalorUnternehmensstammdatenLfdNr = 0;
			FkMandantLfdNr = 0;

			IsUmsatzanteil25ProzentA1 = "";
			IsArbeitnehmeranteil25ProzentA1 = "";
			IsAngabenEntsprechenTatsaechlichenVerhaeltnissenA1 = "";
		}

		/// <summary>
		/// Copies every field, including both keys; a null source clears instead of throwing.
		/// </summary>
		public void CopyFrom( DataLohnUnternehmensstammdaten source )
		{
			if ( source == null )
			{
				Clear();
				return;
			}

			BridalorUnternehmensstammdatenLfdNr = source.BridalorUnternehmensstammdatenLfdNr;
			FkMandantLfdNr = source.FkMandantLfdNr;

			IsUmsatzanteil25ProzentA1 = source.IsUmsatzanteil25ProzentA1;
			IsArbeitnehmeranteil25ProzentA1 = source.IsArbeitnehmeranteil25ProzentA1;
			IsAngabenEntsprechenTatsaechlichenVerhaeltnissenA1 = source.IsAngabenEntsprechenTatsaechlichenVerhaeltnissenA1;
		}

		public int BridalorUnternehmensstammdatenLfdNr
		{
			get
			{
				return _bridalorUnternehmensstammdatenLfdNr;
			}
			set
			{
				SetProperty( ref _bridalorUnternehmensstammdatenLfdNr, value );
			}
		}

		public int FkMandantLfdNr
		{
			get
			{
				return fkMandantLfdNr;
			}
			set
			{
				SetProperty( ref fkMandantLfdNr, value );
			}
		}

		/// <summary>
		/// These answers are strings, not bools, so an empty string can also stand for "not
		/// answered", a third state next to the two answer values.
		/// </summary>
		public string IsArbeitnehmeranteil25ProzentA1
		{
			get
			{
				return _isArbeitnehmeranteil25ProzentA1;
			}
			set
			{
				SetProperty( ref _isArbeitnehmeranteil25ProzentA1, value );
			}
		}

		public string IsUmsatzanteil25ProzentA1
		{
			get
			{
				return _isUmsatzanteil25ProzentA1;
			}
			set
			{
				SetProperty( ref _isUmsatzanteil25ProzentA1, value );
			}
		}

		public string IsAngabenEntsprechenTatsaechlichenVerhaeltnissenA1
		{
			get
			{
				return _isAngabenEntsprechenTatsaechlichenVerhaeltnissenA1;
			}
			set
			{
				SetProperty( ref _isAngabenEntsprechenTatsaechlichenVerhaeltnissenA1, value );
			}
		}

	}
}
