/*
 * Describes one absent employee for a list view, with mandant and employee numbers, name parts,
 * AbwesendBis with its text form, and a SortierungKey. Kurzname and Kurzname2 are computed from
 * the name fields and Mitarbeiternummer and are left out of JSON. The setters of the values they
 * read pass both names to SetPropertyEx. The constructor calls Clear so that the name strings are
 * "" before either computed name is read.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;

namespace privoRo.Lohn.Fehlzeiten
{
	public class DataFehlzeitenMitarbeiterAbwesend : BindableBase
	{
		#region Deklaration von Instandzvariablen

		private DateTime _abwesendBis;

		private int _fkInternetMandantLohnMitarbeiterLfdNr;
		private int _fkMandantLfdNr;
		private int _mandantennummer;
		private int _mitarbeiternummer;
		private int _sortierungKey;

		private string _betrieblichePersonalnummer;
		private string _bezeichnungAbwesendBis;
		private string _bezeichnungBetrieb;
		private string _familienname;
		private string _vorname;
		private string _vorsatzwort;
		#endregion

		#region Konstruktor

		public DataFehlzeitenMitarbeiterAbwesend()
		{
			Clear();
		}

		#endregion

		#region Methoden

		/// <summary>
		/// Setting Familienname and Vorname to "" is what lets Kurzname and Kurzname2 call Trim on
		/// a new instance; both names must be non-null whenever those properties are read.
		/// </summary>
		public void Clear()
		{
			this.BezeichnungBetrieb = "";
			this.Mandantennummer = 0;
			this.FkMandantLfdNr = 0;
			this.Vorname = "";
			this.Familienname = "";
			this.Vorsatzwort = "";
			this.Mitarbeiternummer = 0;
			this.BetrieblichePersonalnummer = "";
			this.AbwesendBis = DateTime.MinValue;
			this.BezeichnungAbwesendBis = "";
			this.FkInternetMandantLohnMitarbeiterLfdNr = 0;
			this.SortierungKey = 0;
		}

		/// <summary>
		/// Copies all 12 stored properties; the computed Kurzname values follow from the copied
		/// fields.
		/// </summary>
		public void CopyFrom(DataFehlzeitenMitarbeiterAbwesend source)
		{
			if (source == null) { Clear(); return; }

			this.BezeichnungBetrieb = source.BezeichnungBetrieb;
			this.Mandantennummer = source.Mandantennummer;
			this.FkMandantLfdNr = source.FkMandantLfdNr;
			this.Vorname = source.Vorname;
			this.Familienname = source.Familienname;
			this.Vorsatzwort = source.Vorsatzwort;
			this.Mitarbeiternummer = source.Mitarbeiternummer;
			this.BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
			this.AbwesendBis = source.AbwesendBis;
			this.BezeichnungAbwesendBis = source.BezeichnungAbwesendBis;
			this.FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
			this.SortierungKey = source.SortierungKey;
		}

		#endregion

		#region Properties

		public int FkMandantLfdNr
		{
			get { return this._fkMandantLfdNr; }
			set { SetProperty(ref _fkMandantLfdNr, value); }
		}

		public int Mandantennummer
		{
			get { return this._mandantennummer; }
			set { SetProperty(ref _mandantennummer, value); }
		}

		public int FkInternetMandantLohnMitarbeiterLfdNr
		{
			get { return this._fkInternetMandantLohnMitarbeiterLfdNr; }
			set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
		}

		public int SortierungKey
		{
			get { return this._sortierungKey; }
			set { SetProperty(ref _sortierungKey, value); }
		}

		public string BezeichnungBetrieb
		{
			get { return this._bezeichnungBetrieb; }
			set { SetProperty(ref _bezeichnungBetrieb, value); }
		}

		public string Familienname
		{
			get { return this._familienname; }
			// SetPropertyEx receives the names of Kurzname and Kurzname2, the two computed
			// properties whose text depends on this value.
			set { SetPropertyEx(ref _familienname, value, nameof(Kurzname), nameof(Kurzname2)); }
		}

		public string Vorname
		{
			get { return this._vorname; }
			set { SetPropertyEx(ref _vorname, value, nameof(Kurzname), nameof(Kurzname2)); }
		}

		/// <summary>
		/// Vorsatzwort uses plain SetProperty because neither computed name includes it.
		/// </summary>
		public string Vorsatzwort
		{
			get { return this._vorsatzwort; }
			set { SetProperty(ref _vorsatzwort, value); }
		}

		public int Mitarbeiternummer
		{
			get { return _mitarbeiternummer; }
			set { SetPropertyEx(ref _mitarbeiternummer, value, nameof(Kurzname), nameof(Kurzname2)); }
		}

		public string BetrieblichePersonalnummer
		{
			get { return this._betrieblichePersonalnummer; }
			set { SetPropertyEx(ref _betrieblichePersonalnummer, value, nameof(Kurzname), nameof(Kurzname2)); }
		}

		public string BezeichnungAbwesendBis
		{
			get { return this._bezeichnungAbwesendBis; }
			set { SetProperty(ref _bezeichnungAbwesendBis, value); }
		}

		public DateTime AbwesendBis
		{
			get { return this._abwesendBis; }
			set { SetProperty(ref _abwesendBis, value); }
		}

		/// <summary>
		/// Built as "Familienname, Vorname (Mitarbeiternummer)" with both names trimmed. For
		/// example, "X " and " Y" with number 17 give "X, Y (17)", and a cleared instance gives ",
		/// (0)". JsonIgnore keeps Newtonsoft.Json from writing it.
		/// </summary>
		[JsonIgnore]
		public string Kurzname { get { return Familienname.Trim() + ", " + Vorname.Trim() + " (" + Mitarbeiternummer.ToString() + ")"; } }

		/// <summary>
		/// Kurzname without the number in brackets. For example, "X " and " Y" give "X, Y", and a
		/// cleared instance gives ", ".
		/// </summary>
		[JsonIgnore]
		public string Kurzname2 { get { return Familienname.Trim() + ", " + Vorname.Trim(); } }
		#endregion
	}
}
