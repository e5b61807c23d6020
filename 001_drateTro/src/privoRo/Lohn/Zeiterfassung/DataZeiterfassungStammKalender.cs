/*
 * Holds one calendar configuration record for time recording as a bindable data container, along
 * with a nested entry type that pairs an Ausfallschluessel string with a Lohnart number. Most of
 * the record is a run of column groups, each made of a Reihenfolge number, a Buchstabe and a
 * Bezeichnung, some with a Lohnart number or a decimal Betrag added. The constructor creates the
 * nested list and then calls Clear, which resets each property declared in the outer class and
 * empties that list in place. CopyFrom overwrites this instance from another one, handing the
 * inherited part to the base class first and then rebuilding the nested list from the source's
 * entries.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Zeiterfassung
{

	// ----------------------------------------
	// ZeiterfassungsStamm-Datencontainerklasse für den Kalender
	// ----------------------------------------
	public class DataZeiterfassungStammKalender : BindableBaseBezeichnung
	{
		/// <summary>
		/// Runs Clear, so a new instance starts with empty strings rather than null, zeros and
		/// false flags, which are the same values that CopyFrom(null) produces.
		/// </summary>
		public DataZeiterfassungStammKalender()
		{
			// The list must exist before Clear runs, because Clear ends by calling
			// AusfallschluesselLohnarten.Clear(); swapping these two lines would throw a
			// NullReferenceException during construction.
			AusfallschluesselLohnarten = new List<DataAusfallschluesselLohnart>();
			Clear();
		}

		/// <summary>
		/// Resets the record to its blank state: strings become string.Empty rather than null,
		/// numbers become 0 and flags false. A property added to this class must be reset here and
		/// also copied in CopyFrom, otherwise it keeps a stale value after Clear or is not carried
		/// over by a copy.
		/// </summary>
		public void Clear()
		{
			// Hands the inherited part to the base class, so Clear also blanks what
			// BindableBaseBezeichnung holds and not only the properties declared below.
			ClearBezeichnung();
			ZeiterfassungStammKalenderLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			IsTagessummenAnzeigen = false;
			ErsterTagImMonat = 0;
			IsZeilenHinzufuegen = false;
			IsBaulohn = false;
			IsKurzarbeit = false;
			IsAnzahlTageAnzeigen = false;
			ReihenfolgeKostenstelle = 0;
			KostenstelleBuchstabe = string.Empty;
			KostenstelleBezeichnung = string.Empty;
			ReihenfolgeArbeitszeit = 0;
			ArbeitszeitBuchstabe = string.Empty;
			ArbeitszeitBezeichnung = string.Empty;
			ArbeitszeitLohnart = 0;
			ReihenfolgeUeberstunden = 0;
			UeberstundenBuchstabe = string.Empty;
			UeberstundenBezeichnung = string.Empty;
			UeberstundenLohnart = 0;
			ReihenfolgeVerpflegung = 0;
			VerpflegungBuchstabe = string.Empty;
			VerpflegungBezeichnung = string.Empty;
			VerpflegungLohnart = 0;
			ReihenfolgeVerpflegung1 = 0;
			Verpflegung1Buchstabe = string.Empty;
			Verpflegung1Bezeichnung = string.Empty;
			// The Betrag values are decimal, so this is the decimal zero; the three numbered
			// Verpflegung slots carry an amount where most other groups carry a Lohnart number.
			Verpflegung1Betrag = 0;
			ReihenfolgeVerpflegung2 = 0;
			Verpflegung2Buchstabe = string.Empty;
			Verpflegung2Bezeichnung = string.Empty;
			Verpflegung2Betrag = 0;
			ReihenfolgeVerpflegung3 = 0;
			Verpflegung3Buchstabe = string.Empty;
			Verpflegung3Bezeichnung = string.Empty;
			Verpflegung3Betrag = 0;
			ReihenfolgeSchlechtwetter = 0;
			SchlechtwetterBuchstabe = string.Empty;
			SchlechtwetterBezeichnung = string.Empty;
			SchlechtwetterLohnart = 0;
			ReihenfolgeKurzarbeit = 0;
			KurzarbeitBuchstabe = string.Empty;
			KurzarbeitBezeichnung = string.Empty;
			KurzarbeitLohnart = 0;
			ReihenfolgeFeiertag = 0;
			FeiertagBuchstabe = string.Empty;
			FeiertagBezeichnung = string.Empty;
			ReihenfolgeArbeitszeitkonto = 0;
			ArbeitszeitkontoBuchstabe = string.Empty;
			ArbeitszeitkontoBezeichnung = string.Empty;
			ArbeitszeitkontoLohnart = 0;
			ReihenfolgeUrlaub = 0;
			UrlaubBuchstabe = string.Empty;
			UrlaubBezeichnung = string.Empty;
			ReihenfolgeAusfallschluessel1 = 0;
			AusfallschluesselBuchstabe1 = string.Empty;
			AusfallschluesselBezeichnung1 = string.Empty;
			ReihenfolgeAusfallschluesselZeit1 = 0;
			AusfallschluesselZeitBuchstabe1 = string.Empty;
			AusfallschluesselZeitBezeichnung1 = string.Empty;
			ReihenfolgeAusfallschluessel2 = 0;
			AusfallschluesselBuchstabe2 = string.Empty;
			AusfallschluesselBezeichnung2 = string.Empty;
			ReihenfolgeAusfallschluesselZeit2 = 0;
			AusfallschluesselZeitBuchstabe2 = string.Empty;
			AusfallschluesselZeitBezeichnung2 = string.Empty;
			ReihenfolgeKrankheit = 0;
			KrankheitBuchstabe = string.Empty;
			KrankheitBezeichnung = string.Empty;
			ReihenfolgeFahrtzeit = 0;
			FahrtzeitBuchstabe = string.Empty;
			FahrtzeitBezeichnung = string.Empty;
			FahrzeitLohnart = 0;
			FahrzeitBetrag = 0;
			// Empties the existing list in place instead of assigning a new one, so any code
			// holding a reference to AusfallschluesselLohnarten sees it become empty; the list
			// must be non-null here, which the constructor ensures unless the public setter has
			// replaced it.
			AusfallschluesselLohnarten.Clear();
		}

		/// <summary>
		/// Overwrites this instance with the values of source, and a null source resets it through
		/// Clear instead, leaving the same values as a freshly constructed record. Numbers, flags
		/// and strings are taken over directly, and because strings are immutable, sharing them
		/// between the two records is harmless; only the list entries need new objects.
		/// </summary>
		public void CopyFrom(DataZeiterfassungStammKalender source)
		{
			if (source == null)
			{
				Clear();
				return;
			}

			// The base class copies its own part; the assignments below cover only properties
			// declared in this class, so without this call the inherited values would stay as they
			// were.
			base.CopyFrom(source);
			// The LfdNr numbers are copied as well, so after the call both records carry the same
			// ZeiterfassungStammKalenderLfdNr; a copy meant to be a separate record needs its own
			// number set afterwards.
			ZeiterfassungStammKalenderLfdNr = source.ZeiterfassungStammKalenderLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			IsTagessummenAnzeigen = source.IsTagessummenAnzeigen;
			ErsterTagImMonat = source.ErsterTagImMonat;
			IsZeilenHinzufuegen = source.IsZeilenHinzufuegen;
			IsBaulohn = source.IsBaulohn;
			IsKurzarbeit = source.IsKurzarbeit;
			IsAnzahlTageAnzeigen = source.IsAnzahlTageAnzeigen;
			ReihenfolgeKostenstelle = source.ReihenfolgeKostenstelle;
			KostenstelleBuchstabe = source.KostenstelleBuchstabe;
			KostenstelleBezeichnung = source.KostenstelleBezeichnung;
			ReihenfolgeArbeitszeit = source.ReihenfolgeArbeitszeit;
			ArbeitszeitBuchstabe = source.ArbeitszeitBuchstabe;
			ArbeitszeitBezeichnung = source.ArbeitszeitBezeichnung;
			ArbeitszeitLohnart = source.ArbeitszeitLohnart;
			ReihenfolgeUeberstunden = source.ReihenfolgeUeberstunden;
			UeberstundenBuchstabe = source.UeberstundenBuchstabe;
			UeberstundenBezeichnung = source.UeberstundenBezeichnung;
			UeberstundenLohnart = source.UeberstundenLohnart;
			ReihenfolgeVerpflegung = source.ReihenfolgeVerpflegung;
			VerpflegungBuchstabe = source.VerpflegungBuchstabe;
			VerpflegungBezeichnung = source.VerpflegungBezeichnung;
			VerpflegungLohnart = source.VerpflegungLohnart;
			ReihenfolgeVerpflegung1 = source.ReihenfolgeVerpflegung1;
			Verpflegung1Buchstabe = source.Verpflegung1Buchstabe;
			Verpflegung1Bezeichnung = source.Verpflegung1Bezeichnung;
			Verpflegung1Betrag = source.Verpflegung1Betrag;
			ReihenfolgeVerpflegung2 = source.ReihenfolgeVerpflegung2;
			Verpflegung2Buchstabe = source.Verpflegung2Buchstabe;
			Verpflegung2Bezeichnung = source.Verpflegung2Bezeichnung;
			Verpflegung2Betrag = source.Verpflegung2Betrag;
			ReihenfolgeVerpflegung3 = source.ReihenfolgeVerpflegung3;
			Verpflegung3Buchstabe = source.Verpflegung3Buchstabe;
			Verpflegung3Bezeichnung = source.Verpflegung3Bezeichnung;
			Verpflegung3Betrag = source.Verpflegung3Betrag;
			ReihenfolgeSchlechtwetter = source.ReihenfolgeSchlechtwetter;
			SchlechtwetterBuchstabe = source.SchlechtwetterBuchstabe;
			SchlechtwetterBezeichnung = source.SchlechtwetterBezeichnung;
			SchlechtwetterLohnart = source.SchlechtwetterLohnart;
			ReihenfolgeKurzarbeit = source.ReihenfolgeKurzarbeit;
			KurzarbeitBuchstabe = source.KurzarbeitBuchstabe;
			KurzarbeitBezeichnung = source.KurzarbeitBezeichnung;
			KurzarbeitLohnart = source.KurzarbeitLohnart;
			ReihenfolgeFeiertag = source.ReihenfolgeFeiertag;
			FeiertagBuchstabe = source.FeiertagBuchstabe;
			FeiertagBezeichnung = source.FeiertagBezeichnung;
			ReihenfolgeArbeitszeitkonto = source.ReihenfolgeArbeitszeitkonto;
			ArbeitszeitkontoBuchstabe = source.ArbeitszeitkontoBuchstabe;
			ArbeitszeitkontoBezeichnung = source.ArbeitszeitkontoBezeichnung;
			ArbeitszeitkontoLohnart = source.ArbeitszeitkontoLohnart;
			ReihenfolgeUrlaub = source.ReihenfolgeUrlaub;
			UrlaubBuchstabe = source.UrlaubBuchstabe;
			UrlaubBezeichnung = source.UrlaubBezeichnung;
			ReihenfolgeAusfallschluessel1 = source.ReihenfolgeAusfallschluessel1;
			AusfallschluesselBuchstabe1 = source.AusfallschluesselBuchstabe1;
			AusfallschluesselBezeichnung1 = source.AusfallschluesselBezeichnung1;
			ReihenfolgeAusfallschluesselZeit1 = source.ReihenfolgeAusfallschluesselZeit1;
			AusfallschluesselZeitBuchstabe1 = source.AusfallschluesselZeitBuchstabe1;
			AusfallschluesselZeitBezeichnung1 = source.AusfallschluesselZeitBezeichnung1;
			ReihenfolgeAusfallschluessel2 = source.ReihenfolgeAusfallschluessel2;
			AusfallschluesselBuchstabe2 = source.AusfallschluesselBuchstabe2;
			AusfallschluesselBezeichnung2 = source.AusfallschluesselBezeichnung2;
			ReihenfolgeAusfallschluesselZeit2 = source.ReihenfolgeAusfallschluesselZeit2;
			AusfallschluesselZeitBuchstabe2 = source.AusfallschluesselZeitBuchstabe2;
			AusfallschluesselZeitBezeichnung2 = source.AusfallschluesselZeitBezeichnung2;
			ReihenfolgeKrankheit = source.ReihenfolgeKrankheit;
			KrankheitBuchstabe = source.KrankheitBuchstabe;
			KrankheitBezeichnung = source.KrankheitBezeichnung;
			ReihenfolgeFahrtzeit = source.ReihenfolgeFahrtzeit;
			FahrtzeitBuchstabe = source.FahrtzeitBuchstabe;
			FahrtzeitBezeichnung = source.FahrtzeitBezeichnung;
			// These are the last scalar values copied before the list; a property left out of this
			// run is not carried over, and nothing reports the omission.
			FahrzeitLohnart = source.FahrzeitLohnart;
			FahrzeitBetrag = source.FahrzeitBetrag;

			// The loop below reads source.AusfallschluesselLohnarten, so that list must not be
			// null; foreach over a null list throws NullReferenceException after all values above
			// have already been overwritten, leaving this record partly copied.
			AusfallschluesselLohnarten.Clear();
			// Each entry is copied into a new object, so editing an entry through one record does
			// not change the other. Clearing this list first keeps CopyFrom idempotent, since
			// entries from an earlier copy never pile up.
			foreach (var item in source.AusfallschluesselLohnarten)
			{
				// Each new entry starts from its constructor, and its CopyFrom does not copy
				// AnzeigeName, so the copy's AnzeigeName is null; for example, an entry with
				// Ausfallschluessel "U" and Lohnart 1200 becomes a new object with those two
				// values and no display name.
				DataAusfallschluesselLohnart eintrag = new DataAusfallschluesselLohnart();
				eintrag.CopyFrom(item);
				AusfallschluesselLohnarten.Add(eintrag);
			}
		}

		/// <summary>
		/// Every property from here on follows one pattern: a private backing field that the getter
		/// reads directly, and a setter that passes the field by reference to SetProperty from the
		/// base class, so all writes, including those made by Clear and CopyFrom, go through that
		/// one method.
		/// </summary>
		private int _zeiterfassungStammKalenderLfdNr;
		public int ZeiterfassungStammKalenderLfdNr
		{
			get => _zeiterfassungStammKalenderLfdNr;
			set => SetProperty(ref _zeiterfassungStammKalenderLfdNr, value);
		}

		private int _fkBridalorMandantGruppeLfdNr;
		public int FkBridalorMandantGruppeLfdNr
		{
			get => _fkBridalorMandantGruppeLfdNr;
			set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
		}

		private bool _isTagessummenAnzeigen;
		public bool IsTagessummenAnzeigen
		{
			get => _isTagessummenAnzeigen;
			set => SetProperty(ref _isTagessummenAnzeigen, value);
		}

		/// <summary>
		/// ErsterTagImMonat is a plain int with no range check in this class; Clear sets it to 0,
		/// and any value, negative values included, is stored as given.
		/// </summary>
		private int _ersterTagImMonat;
		public int ErsterTagImMonat
		{
			get => _ersterTagImMonat;
			set => SetProperty(ref _ersterTagImMonat, value);
		}

		private bool _isZeilenHinzufuegen;
		public bool IsZeilenHinzufuegen
		{
			get => _isZeilenHinzufuegen;
			set => SetProperty(ref _isZeilenHinzufuegen, value);
		}

		private bool _isBaulohn;
		public bool IsBaulohn
		{
			get => _isBaulohn;
			set => SetProperty(ref _isBaulohn, value);
		}

		/// <summary>
		/// This flag is separate from the Kurzarbeit group further down; Clear and CopyFrom handle
		/// the two independently, and nothing in this class ties the flag to that group's values.
		/// </summary>
		private bool _isKurzarbeit;
		public bool IsKurzarbeit
		{
			get => _isKurzarbeit;
			set => SetProperty(ref _isKurzarbeit, value);
		}

		private bool _isAnzahlTageAnzeigen;
		public bool IsAnzahlTageAnzeigen
		{
			get => _isAnzahlTageAnzeigen;
			set => SetProperty(ref _isAnzahlTageAnzeigen, value);
		}

		// Kostenstelle
		private int _reihenfolgeKostenstelle;
		/// <summary>
		/// Kostenstelle has no Lohnart or Betrag, only the three members that every group here
		/// shares: a Reihenfolge number, a Buchstabe and a Bezeichnung.
		/// </summary>
		public int ReihenfolgeKostenstelle
		{
			get => _reihenfolgeKostenstelle;
			set => SetProperty(ref _reihenfolgeKostenstelle, value);
		}

		private string _kostenstelleBuchstabe;
		public string KostenstelleBuchstabe
		{
			get => _kostenstelleBuchstabe;
			set => SetProperty(ref _kostenstelleBuchstabe, value);
		}

		private string _kostenstelleBezeichnung;
		public string KostenstelleBezeichnung
		{
			get => _kostenstelleBezeichnung;
			set => SetProperty(ref _kostenstelleBezeichnung, value);
		}

		// Arbeitszeit
		private int _reihenfolgeArbeitszeit;
		/// <summary>
		/// Arbeitszeit is the first group with a Lohnart number as a fourth member; the same
		/// four-member shape repeats for Ueberstunden, Verpflegung, Schlechtwetter, Kurzarbeit and
		/// Arbeitszeitkonto.
		/// </summary>
		public int ReihenfolgeArbeitszeit
		{
			get => _reihenfolgeArbeitszeit;
			set => SetProperty(ref _reihenfolgeArbeitszeit, value);
		}

		private string _arbeitszeitBuchstabe;
		public string ArbeitszeitBuchstabe
		{
			get => _arbeitszeitBuchstabe;
			set => SetProperty(ref _arbeitszeitBuchstabe, value);
		}

		private string _arbeitszeitBezeichnung;
		public string ArbeitszeitBezeichnung
		{
			get => _arbeitszeitBezeichnung;
			set => SetProperty(ref _arbeitszeitBezeichnung, value);
		}

		private int _arbeitszeitLohnart;
		public int ArbeitszeitLohnart
		{
			get => _arbeitszeitLohnart;
			set => SetProperty(ref _arbeitszeitLohnart, value);
		}

		// Überstunden
		private int _reihenfolgeUeberstunden;
		public int ReihenfolgeUeberstunden
		{
			get => _reihenfolgeUeberstunden;
			set => SetProperty(ref _reihenfolgeUeberstunden, value);
		}

		private string _ueberstundenBuchstabe;
		public string UeberstundenBuchstabe
		{
			get => _ueberstundenBuchstabe;
			set => SetProperty(ref _ueberstundenBuchstabe, value);
		}

		private string _ueberstundenBezeichnung;
		public string UeberstundenBezeichnung
		{
			get => _ueberstundenBezeichnung;
			set => SetProperty(ref _ueberstundenBezeichnung, value);
		}

		private int _ueberstundenLohnart;
		public int UeberstundenLohnart
		{
			get => _ueberstundenLohnart;
			set => SetProperty(ref _ueberstundenLohnart, value);
		}

		// Verpflegungspausenart
		private int _reihenfolgeVerpflegung;
		public int ReihenfolgeVerpflegung
		{
			get => _reihenfolgeVerpflegung;
			set => SetProperty(ref _reihenfolgeVerpflegung, value);
		}

		private string _verpflegungBuchstabe;
		public string VerpflegungBuchstabe
		{
			get => _verpflegungBuchstabe;
			set => SetProperty(ref _verpflegungBuchstabe, value);
		}

		private string _verpflegungBezeichnung;
		public string VerpflegungBezeichnung
		{
			get => _verpflegungBezeichnung;
			set => SetProperty(ref _verpflegungBezeichnung, value);
		}

		private int _verpflegungLohnart;
		public int VerpflegungLohnart
		{
			get => _verpflegungLohnart;
			set => SetProperty(ref _verpflegungLohnart, value);
		}

		// Verpflegungspausenzeiten
		private int _reihenfolgeVerpflegung1;
		/// <summary>
		/// The three Verpflegung slots, numbered 1 to 3, share one shape of Reihenfolge, Buchstabe,
		/// Bezeichnung and a decimal Betrag; nothing iterates over them, so a fourth slot would
		/// have to be added to Clear and CopyFrom by hand.
		/// </summary>
		public int ReihenfolgeVerpflegung1
		{
			get => _reihenfolgeVerpflegung1;
			set => SetProperty(ref _reihenfolgeVerpflegung1, value);
		}

		private string _verpflegung1Buchstabe;
		public string Verpflegung1Buchstabe
		{
			get => _verpflegung1Buchstabe;
			set => SetProperty(ref _verpflegung1Buchstabe, value);
		}

		private string _verpflegung1Bezeichnung;
		public string Verpflegung1Bezeichnung
		{
			get => _verpflegung1Bezeichnung;
			set => SetProperty(ref _verpflegung1Bezeichnung, value);
		}

		/// <summary>
		/// A decimal keeps amounts exact, so storing 0.1 and adding 0.2 gives exactly 0.3 here,
		/// where a double would not.
		/// </summary>
		private decimal _verpflegung1Betrag;
		public decimal Verpflegung1Betrag
		{
			get => _verpflegung1Betrag;
			set => SetProperty(ref _verpflegung1Betrag, value);
		}

		private int _reihenfolgeVerpflegung2;
		public int ReihenfolgeVerpflegung2
		{
			get => _reihenfolgeVerpflegung2;
			set => SetProperty(ref _reihenfolgeVerpflegung2, value);
		}

		private string _verpflegung2Buchstabe;
		public string Verpflegung2Buchstabe
		{
			get => _verpflegung2Buchstabe;
			set => SetProperty(ref _verpflegung2Buchstabe, value);
		}

		private string _verpflegung2Bezeichnung;
		public string Verpflegung2Bezeichnung
		{
			get => _verpflegung2Bezeichnung;
			set => SetProperty(ref _verpflegung2Bezeichnung, value);
		}

		private decimal _verpflegung2Betrag;
		public decimal Verpflegung2Betrag
		{
			get => _verpflegung2Betrag;
			set => SetProperty(ref _verpflegung2Betrag, value);
		}

		private int _reihenfolgeVerpflegung3;
		public int ReihenfolgeVerpflegung3
		{
			get => _reihenfolgeVerpflegung3;
			set => SetProperty(ref _reihenfolgeVerpflegung3, value);
		}

		private string _verpflegung3Buchstabe;
		public string Verpflegung3Buchstabe
		{
			get => _verpflegung3Buchstabe;
			set => SetProperty(ref _verpflegung3Buchstabe, value);
		}

		private string _verpflegung3Bezeichnung;
		public string Verpflegung3Bezeichnung
		{
			get => _verpflegung3Bezeichnung;
			set => SetProperty(ref _verpflegung3Bezeichnung, value);
		}

		private decimal _verpflegung3Betrag;
		public decimal Verpflegung3Betrag
		{
			get => _verpflegung3Betrag;
			set => SetProperty(ref _verpflegung3Betrag, value);
		}

		// Zeit bei Schlechtwetter
		private int _reihenfolgeSchlechtwetter;
		public int ReihenfolgeSchlechtwetter
		{
			get => _reihenfolgeSchlechtwetter;
			set => SetProperty(ref _reihenfolgeSchlechtwetter, value);
		}

		private string _schlechtwetterBuchstabe;
		public string SchlechtwetterBuchstabe
		{
			get => _schlechtwetterBuchstabe;
			set => SetProperty(ref _schlechtwetterBuchstabe, value);
		}

		private string _schlechtwetterBezeichnung;
		public string SchlechtwetterBezeichnung
		{
			get => _schlechtwetterBezeichnung;
			set => SetProperty(ref _schlechtwetterBezeichnung, value);
		}

		private int _schlechtwetterLohnart;
		public int SchlechtwetterLohnart
		{
			get => _schlechtwetterLohnart;
			set => SetProperty(ref _schlechtwetterLohnart, value);
		}

		// Zeit bei Kurzarbeit
		private int _reihenfolgeKurzarbeit;
		public int ReihenfolgeKurzarbeit
		{
			get => _reihenfolgeKurzarbeit;
			set => SetProperty(ref _reihenfolgeKurzarbeit, value);
		}

		private string _kurzarbeitBuchstabe;
		public string KurzarbeitBuchstabe
		{
			get => _kurzarbeitBuchstabe;
			set => SetProperty(ref _kurzarbeitBuchstabe, value);
		}

		private string _kurzarbeitBezeichnung;
		public string KurzarbeitBezeichnung
		{
			get => _kurzarbeitBezeichnung;
			set => SetProperty(ref _kurzarbeitBezeichnung, value);
		}

		private int _kurzarbeitLohnart;
		public int KurzarbeitLohnart
		{
			get => _kurzarbeitLohnart;
			set => SetProperty(ref _kurzarbeitLohnart, value);
		}

		// Feiertag
		private int _reihenfolgeFeiertag;
		/// <summary>
		/// Feiertag, Urlaub and Krankheit carry no Lohnart or Betrag, so each of these groups
		/// stores only its Reihenfolge, Buchstabe and Bezeichnung.
		/// </summary>
		public int ReihenfolgeFeiertag
		{
			get => _reihenfolgeFeiertag;
			set => SetProperty(ref _reihenfolgeFeiertag, value);
		}

		private string _feiertagBuchstabe;
		public string FeiertagBuchstabe
		{
			get => _feiertagBuchstabe;
			set => SetProperty(ref _feiertagBuchstabe, value);
		}

		private string _feiertagBezeichnung;
		public string FeiertagBezeichnung
		{
			get => _feiertagBezeichnung;
			set => SetProperty(ref _feiertagBezeichnung, value);
		}

		/// <summary>
		/// Arbeitszeitkonto sits under the Feiertag heading but is a group of its own, with its own
		/// Reihenfolge, Buchstabe, Bezeichnung and Lohnart.
		/// </summary>
		private int _reihenfolgeArbeitszeitkonto;
		public int ReihenfolgeArbeitszeitkonto
		{
			get => _reihenfolgeArbeitszeitkonto;
			set => SetProperty(ref _reihenfolgeArbeitszeitkonto, value);
		}

		private string _arbeitszeitkontoBuchstabe;
		public string ArbeitszeitkontoBuchstabe
		{
			get => _arbeitszeitkontoBuchstabe;
			set => SetProperty(ref _arbeitszeitkontoBuchstabe, value);
		}

		private string _arbeitszeitkontoBezeichnung;
		public string ArbeitszeitkontoBezeichnung
		{
			get => _arbeitszeitkontoBezeichnung;
			set => SetProperty(ref _arbeitszeitkontoBezeichnung, value);
		}

		private int _arbeitszeitkontoLohnart;
		public int ArbeitszeitkontoLohnart
		{
			get => _arbeitszeitkontoLohnart;
			set => SetProperty(ref _arbeitszeitkontoLohnart, value);
		}

		// Urlaub
		private int _reihenfolgeUrlaub;
		public int ReihenfolgeUrlaub
		{
			get => _reihenfolgeUrlaub;
			set => SetProperty(ref _reihenfolgeUrlaub, value);
		}

		private string _urlaubBuchstabe;
		public string UrlaubBuchstabe
		{
			get => _urlaubBuchstabe;
			set => SetProperty(ref _urlaubBuchstabe, value);
		}

		private string _urlaubBezeichnung;
		public string UrlaubBezeichnung
		{
			get => _urlaubBezeichnung;
			set => SetProperty(ref _urlaubBezeichnung, value);
		}

		// Zeit bei Ausfallschluessel1
		private int _reihenfolgeAusfallschluessel1;
		/// <summary>
		/// Ausfallschluessel 1 and 2 each come as two groups, one plain and one marked Zeit, and
		/// each of the four has its own Reihenfolge, Buchstabe and Bezeichnung, none with a
		/// Lohnart.
		/// </summary>
		public int ReihenfolgeAusfallschluessel1
		{
			get => _reihenfolgeAusfallschluessel1;
			set => SetProperty(ref _reihenfolgeAusfallschluessel1, value);
		}

		private string _ausfallschluesselBuchstabe1;
		public string AusfallschluesselBuchstabe1
		{
			get => _ausfallschluesselBuchstabe1;
			set => SetProperty(ref _ausfallschluesselBuchstabe1, value);
		}

		private string _ausfallschluesselBezeichnung1;
		public string AusfallschluesselBezeichnung1
		{
			get => _ausfallschluesselBezeichnung1;
			set => SetProperty(ref _ausfallschluesselBezeichnung1, value);
		}

		private int _reihenfolgeAusfallschluesselZeit1;
		public int ReihenfolgeAusfallschluesselZeit1
		{
			get => _reihenfolgeAusfallschluesselZeit1;
			set => SetProperty(ref _reihenfolgeAusfallschluesselZeit1, value);
		}

		private string _ausfallschluesselZeitBuchstabe1;
		public string AusfallschluesselZeitBuchstabe1
		{
			get => _ausfallschluesselZeitBuchstabe1;
			set => SetProperty(ref _ausfallschluesselZeitBuchstabe1, value);
		}

		private string _ausfallschluesselZeitBezeichnung1;
		public string AusfallschluesselZeitBezeichnung1
		{
			get => _ausfallschluesselZeitBezeichnung1;
			set => SetProperty(ref _ausfallschluesselZeitBezeichnung1, value);
		}

		// Zeit bei Ausfallschluessel2
		private int _reihenfolgeAusfallschluessel2;
		public int ReihenfolgeAusfallschluessel2
		{
			get => _reihenfolgeAusfallschluessel2;
			set => SetProperty(ref _reihenfolgeAusfallschluessel2, value);
		}

		private string _ausfallschluesselBuchstabe2;
		public string AusfallschluesselBuchstabe2
		{
			get => _ausfallschluesselBuchstabe2;
			set => SetProperty(ref _ausfallschluesselBuchstabe2, value);
		}

		private string _ausfallschluesselBezeichnung2;
		public string AusfallschluesselBezeichnung2
		{
			get => _ausfallschluesselBezeichnung2;
			set => SetProperty(ref _ausfallschluesselBezeichnung2, value);
		}

		private int _reihenfolgeAusfallschluesselZeit2;
		public int ReihenfolgeAusfallschluesselZeit2
		{
			get => _reihenfolgeAusfallschluesselZeit2;
			set => SetProperty(ref _reihenfolgeAusfallschluesselZeit2, value);
		}

		private string _ausfallschluesselZeitBuchstabe2;
		public string AusfallschluesselZeitBuchstabe2
		{
			get => _ausfallschluesselZeitBuchstabe2;
			set => SetProperty(ref _ausfallschluesselZeitBuchstabe2, value);
		}

		private string _ausfallschluesselZeitBezeichnung2;
		public string AusfallschluesselZeitBezeichnung2
		{
			get => _ausfallschluesselZeitBezeichnung2;
			set => SetProperty(ref _ausfallschluesselZeitBezeichnung2, value);
		}

		/// <summary>
		/// Unlike the other members, this list is an auto-property, so assigning a new list does
		/// not go through SetProperty; it must stay non-null, because Clear and CopyFrom call
		/// methods on it.
		/// </summary>
		public List<DataAusfallschluesselLohnart> AusfallschluesselLohnarten { get; set; }

		// Krankheit
		private int _reihenfolgeKrankheit;
		public int ReihenfolgeKrankheit
		{
			get => _reihenfolgeKrankheit;
			set => SetProperty(ref _reihenfolgeKrankheit, value);
		}

		private string _krankheitBuchstabe;
		public string KrankheitBuchstabe
		{
			get => _krankheitBuchstabe;
			set => SetProperty(ref _krankheitBuchstabe, value);
		}

		private string _krankheitBezeichnung;
		public string KrankheitBezeichnung
		{
			get => _krankheitBezeichnung;
			set => SetProperty(ref _krankheitBezeichnung, value);
		}

		// Fahrtzeiten
		private int _reihenfolgeFahrtzeit;
		public int ReihenfolgeFahrtzeit
		{
			get => _reihenfolgeFahrtzeit;
			set => SetProperty(ref _reihenfolgeFahrtzeit, value);
		}

		private string _fahrtzeitBuchstabe;
		public string FahrtzeitBuchstabe
		{
			get => _fahrtzeitBuchstabe;
			set => SetProperty(ref _fahrtzeitBuchstabe, value);
		}

		private string _fahrtzeitBezeichnung;
		public string FahrtzeitBezeichnung
		{
			get => _fahrtzeitBezeichnung;
			set => SetProperty(ref _fahrtzeitBezeichnung, value);
		}

		/// <summary>
		/// Fahrtzeit is the only group that keeps both a Lohnart number and a decimal Betrag, and
		/// Clear and CopyFrom handle both of these members.
		/// </summary>
		private int _fahrzeitLohnart;
		public int FahrzeitLohnart
		{
			get => _fahrzeitLohnart;
			set => SetProperty(ref _fahrzeitLohnart, value);
		}

		/// <summary>
		/// Like the Verpflegung amounts, this is a decimal, and Clear sets it to 0.
		/// </summary>
		private decimal _fahrzeitBetrag;
		public decimal FahrzeitBetrag
		{
			get => _fahrzeitBetrag;
			set => SetProperty(ref _fahrzeitBetrag, value);
		}

		// Subklasse
		// -------------------------
		public class DataAusfallschluesselLohnart : BindableBase
		{
			/// <summary>
			/// Entry type for AusfallschluesselLohnarten; the constructor calls Clear, so
			/// Ausfallschluessel starts as string.Empty rather than null and Lohnart starts at 0.
			/// </summary>
			public DataAusfallschluesselLohnart()
			{
				Clear();
			}

			/// <summary>
			/// Resets only Ausfallschluessel and Lohnart; AnzeigeName is not touched, so after
			/// Clear it keeps its previous value, or null on a new entry.
			/// </summary>
			public void Clear()
			{
				Ausfallschluessel = string.Empty;
				Lohnart = 0;
			}

			/// <summary>
			/// Copies the two stored values from source, and a null source resets this entry
			/// through Clear instead. The outer CopyFrom relies on this to fill each new list
			/// entry; because AnzeigeName is not copied, a display name has to be set again on any
			/// copy that needs one.
			/// </summary>
			public void CopyFrom(DataAusfallschluesselLohnart source)
			{
				if (source == null)
				{
					Clear();
					return;
				}

				Ausfallschluessel = source.Ausfallschluessel;
				Lohnart = source.Lohnart;
			}

			/// <summary>
			/// Nothing in this type or in the outer list checks that an Ausfallschluessel appears
			/// only once, so duplicate keys with different Lohnart numbers are stored as given.
			/// </summary>
			private string _ausfallschluessel;
			public string Ausfallschluessel
			{
				get => _ausfallschluessel;
				set => SetProperty(ref _ausfallschluessel, value);
			}

			private int _lohnart;
			public int Lohnart
			{
				get => _lohnart;
				set => SetProperty(ref _lohnart, value);
			}

			// Nicht in die entfernte Datenbank sichern, da nur für die Anzeige in der Datatable verwendet.
			private string _anzeigeName;
			/// <summary>
			/// Newtonsoft.Json leaves a JsonIgnore property out when writing JSON and skips it when
			/// reading, so an entry created from JSON has AnzeigeName null until code sets it.
			/// </summary>
			[JsonIgnore]
			public string AnzeigeName
			{
				get => _anzeigeName;
				set => SetProperty(ref _anzeigeName, value);
			}
		}
	}
}
