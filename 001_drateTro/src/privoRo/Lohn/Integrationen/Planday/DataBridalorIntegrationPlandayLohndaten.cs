/*
 * Carries one employee's payroll figures as a bindable object. It holds integer identifiers, a
 * name, a remark, a holiday-pay amount, four pairs of hours and hourly rate, and two
 * overtime-surcharge hour values. The constructor calls Clear, which sets the numbers to 0 and the
 * two strings to empty. CopyFrom copies the same set of values that Clear resets. Its list
 * overload reads only the first element and clears on a null or empty list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Planday
{
	public class DataBridalorIntegrationPlandayLohndaten : privoRo.Global.BindableBase
	{
		private int _fkInternetMandantLohnMitarbeiterLfdNr;
		private int _mitarbeiternummer;
		private int _plandayEmployeeId;
		private int _plandayAccountId;
		private string _mitarbeitername;
		private string _bemerkung;
		/// <summary>
		/// Amounts and hours are decimal, so 7.25 hours at a rate of 12.40 multiply to exactly
		/// 89.9, with no binary floating-point rounding.
		/// </summary>
		private decimal _urlaubsentgelt;
		/// <summary>
		/// The numbered fields pair up by suffix: Stunden1 goes with Stundensatz1, and so on up to
		/// 4.
		/// </summary>
		private decimal _stunden1;
		private decimal _stundensatz1;
		private decimal _stunden2;
		private decimal _stundensatz2;
		private decimal _stunden3;
		private decimal _stundensatz3;
		private decimal _stunden4;
		private decimal _stundensatz4;
		private decimal _stundenUeberstundenzuschlag1;
		private decimal _stundenUeberstundenzuschlag2;

		public DataBridalorIntegrationPlandayLohndaten()
		{
			Clear();
		}

		/// <summary>
		/// Numbers become 0 and strings become empty rather than null. This matters because both
		/// string properties are written to JSON even when empty.
		/// </summary>
		public void Clear()
		{
			Mitarbeiternummer = 0;
			PlandayEmployeeId = 0;
			PlandayAccountId = 0;
			Mitarbeitername = "";
			Urlaubsentgelt = 0;
			Stunden1 = 0;
			Stundensatz1 = 0;
			Stunden2 = 0;
			Stundensatz2 = 0;
			Stunden3 = 0;
			Stundensatz3 = 0;
			Stunden4 = 0;
			Stundensatz4 = 0;
			StundenUeberstundenzuschlag1 = 0;
			StundenUeberstundenzuschlag2 = 0;
			Bemerkung = "";
		}

		/// <summary>
		/// Assignments go through the setters one by one. Every copied member is an int, a decimal
		/// or an immutable string, so changing a figure on one instance later does not affect the
		/// other.
		/// </summary>
		public void CopyFrom(DataBridalorIntegrationPlandayLohndaten source)
		{
			if (source == null)
			{
				Clear();
				return;
			}
			Mitarbeiternummer = source.Mitarbeiternummer;
			PlandayEmployeeId = source.PlandayEmployeeId;
			PlandayAccountId = source.PlandayAccountId;
			Mitarbeitername = source.Mitarbeitername;
			Urlaubsentgelt = source.Urlaubsentgelt;
			Stunden1 = source.Stunden1;
			Stundensatz1 = source.Stundensatz1;
			Stunden2 = source.Stunden2;
			Stundensatz2 = source.Stundensatz2;
			Stunden3 = source.Stunden3;
			Stundensatz3 = source.Stundensatz3;
			Stunden4 = source.Stunden4;
			Stundensatz4 = source.Stundensatz4;
			StundenUeberstundenzuschlag1 = source.StundenUeberstundenzuschlag1;
			StundenUeberstundenzuschlag2 = source.StundenUeberstundenzuschlag2;
			Bemerkung = source.Bemerkung;
		}

		/// <summary>
		/// Only liste[0] is taken, so a list of several employees copies the first one and ignores
		/// the rest.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationPlandayLohndaten> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			CopyFrom(liste[0]);
		}

		public int FkInternetMandantLohnMitarbeiterLfdNr
		{
			get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
			set { this.SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
		}

		public int Mitarbeiternummer
		{
			get { return _mitarbeiternummer; }
			set { this.SetProperty(ref _mitarbeiternummer, value); }
		}

		public int PlandayEmployeeId
		{
			get { return _plandayEmployeeId; }
			set { this.SetProperty(ref _plandayEmployeeId, value); }
		}

		public int PlandayAccountId
		{
			get { return _plandayAccountId; }
			set { this.SetProperty(ref _plandayAccountId, value); }
		}

		/// <summary>
		/// Include writes the name to JSON even when it is empty, which matches the empty string
		/// that Clear assigns.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Mitarbeitername
		{
			get { return _mitarbeitername; }
			set { this.SetProperty(ref _mitarbeitername, value); }
		}

		public decimal Urlaubsentgelt
		{
			get { return _urlaubsentgelt; }
			set { this.SetProperty(ref _urlaubsentgelt, value); }
		}

		public decimal Stunden1
		{
			get { return _stunden1; }
			set { this.SetProperty(ref _stunden1, value); }
		}

		public decimal Stundensatz1
		{
			get { return _stundensatz1; }
			set { this.SetProperty(ref _stundensatz1, value); }
		}

		public decimal Stunden2
		{
			get { return _stunden2; }
			set { this.SetProperty(ref _stunden2, value); }
		}

		public decimal Stundensatz2
		{
			get { return _stundensatz2; }
			set { this.SetProperty(ref _stundensatz2, value); }
		}

		public decimal Stunden3
		{
			get { return _stunden3; }
			set { this.SetProperty(ref _stunden3, value); }
		}

		public decimal Stundensatz3
		{
			get { return _stundensatz3; }
			set { this.SetProperty(ref _stundensatz3, value); }
		}

		public decimal Stunden4
		{
			get { return _stunden4; }
			set { this.SetProperty(ref _stunden4, value); }
		}

		public decimal Stundensatz4
		{
			get { return _stundensatz4; }
			set { this.SetProperty(ref _stundensatz4, value); }
		}

		public decimal StundenUeberstundenzuschlag1
		{
			get { return _stundenUeberstundenzuschlag1; }
			set { this.SetProperty(ref _stundenUeberstundenzuschlag1, value); }
		}

		public decimal StundenUeberstundenzuschlag2
		{
			get { return _stundenUeberstundenzuschlag2; }
			set { this.SetProperty(ref _stundenUeberstundenzuschlag2, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Bemerkung
		{
			get { return _bemerkung; }
			set { this.SetProperty(ref _bemerkung, value); }
		}
	}
}
