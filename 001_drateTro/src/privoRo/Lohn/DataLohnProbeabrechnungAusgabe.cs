/*
 * Result record of a trial payroll run: gross amounts for tax and social insurance, the
 * deductions, net pay, the payout amount, plus the employee's tax class, denomination, name, birth
 * date and number. The type computes nothing; it only stores values set by other code. Clear gives
 * every field a defined empty value, and the constructor calls it, so the string fields start as
 * empty strings rather than null. CopyFrom assigns every field from a source or, for null, falls
 * back to Clear.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn
{
	/// <summary>
	/// Every setter goes through SetProperty of BindableBase rather than writing the field
	/// directly, so Clear and CopyFrom take the same path as any other caller.
	/// </summary>
	public class DataLohnProbeabrechnungAusgabe : BindableBase
	{
		/// <summary>
		/// Money values are decimal so that amounts keep exact cents instead of picking up binary
		/// floating-point rounding.
		/// </summary>
		private decimal steuerBrutto ;
		private decimal steuerrechtlicheAbzuege ;
		private decimal svRechtlicheAbzuege ;
		private decimal kinderfreibetrag ;
		private decimal gesamtBrutto ;
		private decimal svBrutto ;
		private decimal nettoVerdienst ;
		private decimal nettoBeUndAbzuege ;
		private decimal auszahlungsbetrag ;
		/// <summary>
		/// Tax class and employee number are plain ints; 0 after Clear means no value has been set.
		/// </summary>
		private int steuerklasse ;
		private string konfession ;
		private string vorname ;
		private string familienname ;
		/// <summary>
		/// Birth date is a non-nullable DateTime, so "no date" is stored as DateTime.MinValue
		/// instead of null.
		/// </summary>
		private DateTime geburtsdatum ;
		private int mitarbeiternummer ;
		
		/// <summary>
		/// Calling Clear here sets the string fields to empty strings, which they would otherwise
		/// not be, since their declarations have no initializer.
		/// </summary>
		public DataLohnProbeabrechnungAusgabe()
		{
			Clear();
		}

		/// <summary>
		/// Each of the 15 fields is reset here; a field added to the class must also be added here
		/// and in CopyFrom, or it keeps stale values across reuse.
		/// </summary>
		public void Clear()
		{
			SteuerBrutto = decimal.Zero;
			SteuerrechtlicheAbzuege = decimal.Zero;
			SvRechtlicheAbzuege = decimal.Zero;
			GesamtBrutto = decimal.Zero;
			SvBrutto = decimal.Zero;
			NettoVerdienst = decimal.Zero;
			NettoBeUndAbzuege = decimal.Zero;
			Auszahlungsbetrag = decimal.Zero;
			Kinderfreibetrag = decimal.Zero;
			Steuerklasse = 0;
			Konfession = "";
			Vorname = "";
			Familienname = "";
			// DateTime.MinValue is the marker for an unset date, so display code has to check for
			// it before showing the date.
			Geburtsdatum = DateTime.MinValue;
			Mitarbeiternummer = 0;
		}

		/// <summary>
		/// A field-by-field copy; the strings are immutable, so sharing their references with the
		/// source carries no risk.
		/// </summary>
		public void CopyFrom( DataLohnProbeabrechnungAusgabe source )
		{
			// A null source clears this instance instead of throwing, so it never keeps values
			// from an earlier result.
			if ( source == null )
			{
				Clear();
				return;
			}

			SteuerBrutto = source.SteuerBrutto;
			SteuerrechtlicheAbzuege = source.SteuerrechtlicheAbzuege;
			SvRechtlicheAbzuege = source.SvRechtlicheAbzuege;
			GesamtBrutto = source.GesamtBrutto;
			SvBrutto = source.SvBrutto;
			NettoVerdienst = source.NettoVerdienst;
			NettoBeUndAbzuege = source.NettoBeUndAbzuege;
			Auszahlungsbetrag = source.Auszahlungsbetrag;
			Kinderfreibetrag = source.Kinderfreibetrag;
			Steuerklasse = source.Steuerklasse;
			Konfession = source.Konfession;
			Vorname = source.Vorname;
			Familienname = source.Familienname;
			Geburtsdatum = source.Geburtsdatum;
			Mitarbeiternummer = source.Mitarbeiternummer;
		}

		/// <summary>
		/// Each property below follows one pattern: the getter returns the backing field and the
		/// setter hands the new value to SetProperty.
		/// </summary>
		public decimal SteuerBrutto
		{
			get
			{
				return steuerBrutto;
			}
			set
			{
				SetProperty( ref steuerBrutto, value );
			}
		}

		public decimal SteuerrechtlicheAbzuege
		{
			get
			{
				return steuerrechtlicheAbzuege;
			}
			set
			{
				SetProperty( ref steuerrechtlicheAbzuege, value );
			}
		}

		public decimal SvRechtlicheAbzuege
		{
			get
			{
				return svRechtlicheAbzuege;
			}
			set
			{
				SetProperty( ref svRechtlicheAbzuege, value );
			}
		}

		public decimal Kinderfreibetrag
		{
			get
			{
				return kinderfreibetrag;
			}
			set
			{
				SetProperty( ref kinderfreibetrag, value );
			}
		}

		public decimal GesamtBrutto
		{
			get
			{
				return gesamtBrutto;
			}
			set
			{
				SetProperty( ref gesamtBrutto, value );
			}
		}

		public decimal SvBrutto
		{
			get
			{
				return svBrutto;
			}
			set
			{
				SetProperty( ref svBrutto, value );
			}
		}

		public decimal NettoVerdienst
		{
			get
			{
				return nettoVerdienst;
			}
			set
			{
				SetProperty( ref nettoVerdienst, value );
			}
		}

		public decimal NettoBeUndAbzuege
		{
			get
			{
				return nettoBeUndAbzuege;
			}
			set
			{
				SetProperty( ref nettoBeUndAbzuege, value );
			}
		}

		public decimal Auszahlungsbetrag
		{
			get
			{
				return auszahlungsbetrag;
			}
			set
			{
				SetProperty( ref auszahlungsbetrag, value );
			}
		}

		/// <summary>
		/// Stored as a number, not as an enum, so nothing here limits which values are accepted.
		/// </summary>
		public int Steuerklasse
		{
			get
			{
				return steuerklasse;
			}
			set
			{
				SetProperty( ref steuerklasse, value );
			}
		}

		public string Konfession
		{
			get
			{
				return konfession;
			}
			set
			{
				SetProperty( ref konfession, value );
			}
		}

		public string Vorname
		{
			get
			{
				return vorname;
			}
			set
			{
				SetProperty( ref vorname, value );
			}
		}

		public string Familienname
		{
			get
			{
				return familienname;
			}
			set
			{
				SetProperty( ref familienname, value );
			}
		}

		/// <summary>
		/// Holds the same MinValue marker that Clear sets when no birth date is known.
		/// </summary>
		public DateTime Geburtsdatum
		{
			get
			{
				return geburtsdatum;
			}
			set
			{
				SetProperty( ref geburtsdatum, value );
			}
		}

		/// <summary>
		/// After Clear this is 0, which callers can treat as "no employee".
		/// </summary>
		public int Mitarbeiternummer
		{
			get
			{
				return mitarbeiternummer;
			}
			set
			{
				SetProperty( ref mitarbeiternummer, value );
			}
		}
	}
}
