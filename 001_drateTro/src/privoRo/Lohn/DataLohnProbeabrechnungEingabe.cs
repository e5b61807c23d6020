/*
 * Input record for a trial payroll run: a reference number for an employee record, hours and
 * hourly rate, a flat-taxed travel cost amount, a net deduction for lodging, an exit date and the
 * payroll month. Clear resets everything to zero or DateTime.MinValue, and the constructor calls
 * it. CopyFrom takes the values from a single source or from the first element of a list, clearing
 * when there is nothing to copy.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn
{
	/// <summary>
	/// Each setter passes its value to SetProperty of BindableBase rather than writing the field
	/// directly.
	/// </summary>
	public class DataLohnProbeabrechnungEingabe : BindableBase
	{
		/// <summary>
		/// Zero after Clear, so 0 means no employee record is selected.
		/// </summary>
		private int _internetMandantMitarbeiterStammLfdNr;
		private decimal _anzahlStunden;
		private decimal _stundensatz;
		private decimal _fahrtkostenPauschalversteuerung;
		private decimal _nettoabzugSachbezugUnterkunft;
		/// <summary>
		/// Both dates are non-nullable, so DateTime.MinValue marks "not set" for the exit date as
		/// well as for the month.
		/// </summary>
		private DateTime _austritt;
		private DateTime _abrechnungsmonat;
		
		public DataLohnProbeabrechnungEingabe()
		{
			Clear();
		}

		public void Clear()
		{
			InternetMandantMitarbeiterStammLfdNr = 0;
			AnzahlStunden = decimal.Zero;
			Stundensatz = decimal.Zero;
			FahrtkostenPauschalversteuerung = decimal.Zero;
			NettoabzugSachbezugUnterkunft = decimal.Zero;
			Austritt = DateTime.MinValue;
			Abrechnungsmonat = DateTime.MinValue;
		}

		/// <summary>
		/// A null source resets all fields instead of throwing.
		/// </summary>
		public void CopyFrom( DataLohnProbeabrechnungEingabe source )
		{
			if ( source == null )
			{
				Clear();
				return;
			}

			InternetMandantMitarbeiterStammLfdNr = source.InternetMandantMitarbeiterStammLfdNr;
			AnzahlStunden = source.AnzahlStunden;
			Stundensatz = source.Stundensatz;
			FahrtkostenPauschalversteuerung = source.FahrtkostenPauschalversteuerung;
			NettoabzugSachbezugUnterkunft = source.NettoabzugSachbezugUnterkunft;
			Austritt = source.Austritt;
			Abrechnungsmonat = source.Abrechnungsmonat;
		}

		/// <summary>
		/// Only element 0 is used; later elements are ignored, and a null or empty list clears the
		/// instance.
		/// </summary>
		public void CopyFrom( List<DataLohnProbeabrechnungEingabe> liste )
		{
			if ( liste == null || liste.Count < 1 )
			{
				Clear();
				return;
			}

			CopyFrom( liste[ 0 ] );
		}

		public int InternetMandantMitarbeiterStammLfdNr
		{
			get
			{
				return _internetMandantMitarbeiterStammLfdNr;
			}
			set
			{
				SetProperty( ref _internetMandantMitarbeiterStammLfdNr, value );
			}
		}

		public decimal AnzahlStunden
		{
			get
			{
				return _anzahlStunden;
			}
			set
			{
				SetProperty( ref _anzahlStunden, value );
			}
		}

		public decimal Stundensatz
		{
			get
			{
				return _stundensatz;
			}
			set
			{
				SetProperty( ref _stundensatz, value );
			}
		}

		public decimal FahrtkostenPauschalversteuerung
		{
			get
			{
				return _fahrtkostenPauschalversteuerung;
			}
			set
			{
				SetProperty( ref _fahrtkostenPauschalversteuerung, value );
			}
		}

		public decimal NettoabzugSachbezugUnterkunft
		{
			get
			{
				return _nettoabzugSachbezugUnterkunft;
			}
			set
			{
				SetProperty( ref _nettoabzugSachbezugUnterkunft, value );
			}
		}

		public DateTime Austritt
		{
			get
			{
				return _austritt;
			}
			set
			{
				SetProperty( ref _austritt, value );
			}
		}

		/// <summary>
		/// The payroll month is held as a full DateTime; nothing here trims off the day or time
		/// part.
		/// </summary>
		public DateTime Abrechnungsmonat
		{
			get
			{
				return _abrechnungsmonat;
			}
			set
			{
				SetProperty( ref _abrechnungsmonat, value );
			}
		}
	}
}
