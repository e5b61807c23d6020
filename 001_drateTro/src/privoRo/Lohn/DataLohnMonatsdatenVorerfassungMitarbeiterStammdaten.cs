/*
 * Holds one employee's master-data record as a bindable object. About a hundred private fields
 * each sit behind a public property whose setter hands the new value to SetProperty inherited from
 * BindableBase, and most properties carry a Label attribute with a German caption. Clear puts
 * every field back to a fixed default, and CopyFrom overwrites every field from another instance.
 * Both go through the public setters rather than the backing fields, so each assignment takes the
 * same SetProperty path as an ordinary property write. Three lists record changed fields, released
 * fields and released records; the constructors create them, and afterwards this class only
 * empties or refills them in place. Static option lists and three nested enums supply the choices
 * for the two enum-typed properties and the record type used in those lists.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn;

/// <summary>
/// öffentliche Daten, die der Kunde einträgt.
/// Bereinigte Daten, die für die Ausgabe in der WEB-Portal bzw WEB-Service verwenden werden.
/// </summary>
public partial class DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten : BindableBase {

	#region Initialisierung

	/// <summary>
	/// Creates the three lists before calling Clear, because Clear ends by emptying them and would
	/// throw a NullReferenceException on null lists. A call written as new
	/// DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten() binds to this constructor, not to the
	/// bool overload. C# prefers the candidate that needs no optional argument filled in, so on
	/// this path Clear always runs.
	/// </summary>
	public DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten() {
		FelderGeaendert = [];
		FelderFreigegeben = [];
		DatensaetzeFreigegeben = [];
		Clear();
	}

	/// <summary>
	/// Da bei Gridansicht sonst die Änderungen nicht angezeigt werden können
	/// </summary>
	public DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten(bool isClear = true) {
		// This overload is reached only when an argument is passed explicitly. With false, Clear
		// is skipped and the fields keep their CLR defaults, which differ from Clear's in two
		// ways: strings stay null instead of "", and Zahlungsart stays at 0,
		// eZahlungsart.Standard, instead of Ueberweisung. Dates, numbers, flags and
		// WeiteresArbeitsverhaeltnis come out the same, since default(DateTime) equals
		// DateTime.MinValue and Nein is 0.
		FelderGeaendert = [];
		FelderFreigegeben = [];
		DatensaetzeFreigegeben = [];
		// The lists above are created on both paths, so only the field values depend on the flag;
		// the lists start empty either way.
		if (isClear) {
			Clear();
		}
	}

	/// <summary>
	/// Setzt alle Felder auf ihre Grundwerte zurück
	/// </summary>
	public virtual void Clear() {
		// Assigns through the properties, not the backing fields, so every reset passes through
		// SetProperty once per property. Because Clear is virtual, the constructors run whatever
		// override a derived type supplies, before that type's own constructor body. The four
		// LfdNr numbers are zeroed together with IsFestgeschrieben, so none of the previous
		// record's key values survive a Clear.
		LohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr = 0;
		FkMandantLfdNr = 0;
		FkInternetMandantLohnMitarbeiterLfdNr = 0;
		FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
		IsFestgeschrieben = false;

		// Text fields are reset to the empty string rather than null, so after Clear every string
		// property can be read without a null check. This does not hold after the constructor run
		// with isClear false, or after CopyFrom from a source holding nulls.
		Abteilungsnummer = "";
		AkademischerGrad = "";
		Anschriftenzusatz = "";
		Arbeitnehmerueberlassung = 0;
		Arbeitnehmertyp = 0;
		ArbeitszeitDienstag = 0m;
		ArbeitszeitDonnerstag = 0m;
		ArbeitszeitFreitag = 0m;
		ArbeitszeitMittwoch = 0m;
		ArbeitszeitMontag = 0m;
		ArbeitszeitSamstag = 0m;
		ArbeitszeitSonntag = 0m;
		ArbeitszeitWoche = 0m;
		// Every date field is reset to DateTime.MinValue, which also equals default(DateTime), so
		// a date that was never entered and one that was cleared look identical.
		ArbeitszeitAenderungAb = DateTime.MinValue;
		AusgeuebteTaetigkeitLfdNr = 0;
		Austritt = DateTime.MinValue;
		BankverbindungBic = "";
		BankverbindungIban = "";
		BankverbindungInhaber = "";
		Befristung = 0;
		BeginnAusbildung = DateTime.MinValue;
		BeitragsgruppenschluesselKv = "";
		BeitragsgruppenschluesselPv = "";
		BeitragsgruppenschluesselAv = "";
		BeitragsgruppenschluesselRv = "";
		Berufsbezeichnung = "";
		BerufsgenossenschaftProzent1 = 0m;
		BerufsgenossenschaftProzent2 = 0m;
		BerufsgenossenschaftStrukturschluessel1 = "";
		BerufsgenossenschaftStrukturschluessel2 = "";
		BetrieblichePersonalnummer = "";
		Betriebsstaettennummer = 0;
		Bundeslandnummer = 0;
		DatumA1BescheinigungBis = DateTime.MinValue;
		ArbeitserlaubnisBis = DateTime.MinValue;
		AufenthaltserlaubnisBis = DateTime.MinValue;
		Eintritt = DateTime.MinValue;
		EintrittAbweichend = DateTime.MinValue;
		Ersteintrittsdatum = DateTime.MinValue;
		EmailAdresse = "";
		EmailAdressePrivat = "";
		TelefonPrivat = "";
		EndeAusbildung = DateTime.MinValue;
		StudienbescheinigungBis = DateTime.MinValue;
		Familienname = "";
		FamilienstandNummer = 0;
		Finanzamtnummer = "";
		Geburtsdatum = DateTime.MinValue;
		GeburtslandLfdNr = 0;
		Geburtsname = "";
		Geburtsort = "";
		GemeindeGewSt = "";
		Geschlecht = 0;
		Handynummer = "";
		HandynummerPrivat = "";
		Hausnummer = "";
		HoechsteBerufsausbildung = 0;
		Identifikationsnummer = "";

		IndividuelleGruppennummer1 = 0;
		IndividuelleGruppennummer2 = 0;

		IsElterneigenschaft = false;
		IsGeringfuegigEntlohntPauschalversteuerung = false;
		IsKinderVorhanden = false;
		IsPrivatversichert = false;
		IsSchwerbehindert = false;
		IsUnstaendigeBeschaeftigung = false;
		Kinderfreibetrag = 0m;
		KonfessionNummerEhegatte = 0;
		KonfessionNummerMitarbeiter = 0;
		KrankenkasseBetriebsnummer = 0;
		KrankenkasseBeitragskontonummer = "";
		KrankenkasseHauptversicherungBetriebsnummer = 0;
		KrankenkasseNameAbweichend = "";
		KrankenkassenAenderungAb = DateTime.MinValue;
		LaenderA1 = "";
		Mitarbeitergruppennummer = 0;
		GruppennummerFibu = 0;
		LeistungsgruppeStatistischeAemter = 0;
		Mitarbeiternummer = 0;
		NationNummerStaatsangehoerigkeit = 0;
		NationNummerWohnort = 0;
		OrganisationseinheitNummer = 0;
		Ort = "";
		Personengruppenschluessel = 0;
		Postleitzahl = "";
		Schulabschluss = 0;
		Sozialversicherungsnummer = "";
		StandardentlohnungNummer = 0;
		Stammkostenstellennummer = "";
		Stammkostentraegernummer = "";
		Steuerklasse = 0;
		SteuerklasseFaktor = 0m;
		StrassePostfach = "";
		UrlaubsanspruchTageVollesJahr = 0m;
		VoraussichtlichesEndeAusbildung = DateTime.MinValue;
		Vorname = "";
		VorsatzwortNummer = 0;
		// Nein is the enum's first member with value 0, so here Clear and an uninitialised field
		// agree.
		WeiteresArbeitsverhaeltnis = eWeiteresArbeitsverhaeltnis.Nein;
		WhatsappNummer = "";
		// Zahlungsart is reset to Ueberweisung, value 2, not to the first member Standard, value
		// 0. A cleared record and one built with isClear false therefore differ in this field.
		Zahlungsart = eZahlungsart.Ueberweisung;
		Todestag = DateTime.MinValue;
		Vertragsform = 0;

		K550ObjectId = 0m;
		// ClearStammdatenZusatz runs after this class's own fields and before the lists are
		// emptied; CopyFrom keeps the same order. The lists are cleared in place rather than
		// replaced, so any other reference held to these list objects also sees them empty.
		ClearStammdatenZusatz();
		FelderGeaendert.Clear();
		FelderFreigegeben.Clear();
		DatensaetzeFreigegeben.Clear();
	}

	#endregion Initialisierung

	#region Private Felder

	/// <summary>
	/// One backing field per public property below. Apart from the property accessors, no code in
	/// this class reads or writes them directly, so every change made by Clear or CopyFrom reaches
	/// SetProperty. Before Clear runs they hold CLR defaults: null strings, zero numbers, false,
	/// DateTime.MinValue and the enums' 0 members.
	/// </summary>
	private int _lohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr;
	private int _fkMandantLfdNr;
	private int _fkInternetMandantLohnMitarbeiterLfdNr;
	private int _fkLohnMonatsdatenVorerfassungMainLfdNr;
	private bool _isFestgeschrieben;

	private decimal _k550ObjectId;

	private int _arbeitnehmertyp;
	private int _ausgeuebteTaetigkeitLfdNr;
	private string _abteilungsnummer;
	private string _krankenkasseNameAbweichend;
	private string _akademischerGrad;
	private int _arbeitnehmerueberlassung;
	private decimal _arbeitszeitMontag;
	private decimal _arbeitszeitDienstag;
	private decimal _arbeitszeitMittwoch;
	private decimal _arbeitszeitDonnerstag;
	private decimal _arbeitszeitFreitag;
	private decimal _arbeitszeitSamstag;
	private decimal _arbeitszeitSonntag;
	private decimal _arbeitszeitWoche;
	private DateTime _austritt;
	private string _bankverbindungBic;
	private string _bankverbindungIban;
	private string _bankverbindungInhaber;
	private int _befristung;
	private DateTime _beginnAusbildung;
	private int _bundeslandnummer;
	private string _beitragsgruppenschluesselKv;
	private string _beitragsgruppenschluesselRv;
	private string _beitragsgruppenschluesselAv;
	private string _beitragsgruppenschluesselPv;
	private string _berufsbezeichnung;
	private decimal _berufsgenossenschaftProzent1;
	private decimal _berufsgenossenschaftProzent2;
	private string _berufsgenossenschaftStrukturschluessel1;
	private string _berufsgenossenschaftStrukturschluessel2;
	private string _betrieblichePersonalnummer;
	private DateTime _datumA1BescheinigungBis;
	private DateTime _eintritt;
	private DateTime _eintrittAbweichend;
	private bool _isGeringfuegigEntlohntPauschalversteuerung;
	private bool _isElterneigenschaft;
	private string _emailAdresse;
	private string _emailAdressePrivat;
	private DateTime _endeAusbildung;
	private DateTime _ersteintrittsdatum;
	private string _familienname;
	private int _familienstandNummer;
	private string _finanzamtnummer;
	private DateTime _geburtsdatum;
	private int _geburtslandLfdNr;
	private string _geburtsname;
	private string _geburtsort;
	private string _gemeindeGewSt;
	private int _geschlecht;
	private string _handynummer;
	private string _handynummerPrivat;
	private string _hausnummer;
	private int _hoechsteBerufsausbildung;
	private string _identifikationsnummer;
	private int _individuelleGruppennummer1;
	private int _individuelleGruppennummer2;
	private bool _isKinderVorhanden;
	private bool _isPrivatversichert;
	private bool _isSchwerbehindert;
	private bool _isUnstaendigeBeschaeftigung;
	private decimal _kinderfreibetrag;
	private int _konfessionNummerEhegatte;
	private int _konfessionNummerMitarbeiter;
	private string _krankenkasseBeitragskontonummer;
	private int _krankenkasseBetriebsnummer;
	private int _krankenkasseHauptversicherungBetriebsnummer;
	private string _laenderA1;
	private int _mitarbeitergruppennummer;
	private int _gruppennummerFibu;
	private int _mitarbeiternummer;
	private int _leistungsgruppeStatistischeAemter;
	private int _nationNummerStaatsangehoerigkeit;
	private int _nationNummerWohnort;
	private int _organisationseinheitNummer;
	private string _ort;
	private int _personengruppenschluessel;
	private string _postleitzahl;
	private string _anschriftenzusatz;
	private int _schulabschluss;
	private string _sozialversicherungsnummer;
	private int _standardentlohnungNummer;
	private string _stammkostenstellennummer;
	private string _stammkostentraegernummer;
	private int _steuerklasse;
	private decimal _steuerklasseFaktor;
	private string _strassePostfach;
	private string _telefonPrivat;
	private decimal _urlaubsanspruchTageVollesJahr;
	private DateTime _voraussichtlichesEndeAusbildung;
	private string _vorname;
	private int _vorsatzwortNummer;
	private eWeiteresArbeitsverhaeltnis _weiteresArbeitsverhaeltnis;
	private string _whatsappNummer;
	private eZahlungsart _zahlungsart;
	private DateTime _todestag;
	private DateTime _arbeitserlaubnisBis;
	private DateTime _aufenthaltserlaubnisBis;
	private DateTime _studienbescheinigungBis;
	private DateTime _krankenkassenAenderungAb;
	private DateTime _arbeitszeitAenderungAb;
	private int _vertragsform;
	private int _betriebsstaettennummer;

	#endregion Private Felder

	#region Public Felder

	/// <summary>
	/// Every property follows the same pattern: the getter returns the backing field and the setter
	/// passes that field by ref with the new value to SetProperty. A new field therefore needs a
	/// backing field, a property, a line in Clear and a line in CopyFrom. Without the Clear line
	/// its value survives a Clear; without the CopyFrom line it is lost in a copy.
	/// </summary>
	public int LohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr {
		get => _lohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr;
		set => SetProperty(ref _lohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr, value);
	}

	public int FkMandantLfdNr {
		get => _fkMandantLfdNr;
		set => SetProperty(ref _fkMandantLfdNr, value);
	}

	public int FkInternetMandantLohnMitarbeiterLfdNr {
		get => _fkInternetMandantLohnMitarbeiterLfdNr;
		set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
	}

	public int FkLohnMonatsdatenVorerfassungMainLfdNr {
		get => _fkLohnMonatsdatenVorerfassungMainLfdNr;
		set => SetProperty(ref _fkLohnMonatsdatenVorerfassungMainLfdNr, value);
	}

	/// <summary>
	/// Datensatz wurde "importiert" - darf nicht mehr verändert werden
	/// </summary>
	public bool IsFestgeschrieben {
		// None of the setters in this class consults this flag, and CopyFrom carries it over like
		// any other value, so the rule in the summary holds only as far as callers check the flag.
		get => _isFestgeschrieben;
		set => SetProperty(ref _isFestgeschrieben, value);
	}

	public int Arbeitnehmertyp {
		get => _arbeitnehmertyp;
		set => SetProperty(ref _arbeitnehmertyp, value);
	}

	/// <summary>
	/// Allenfalls hier raus ins ERP schreiben
	/// </summary>
	public int AusgeuebteTaetigkeitLfdNr {
		get => _ausgeuebteTaetigkeitLfdNr;
		set => SetProperty(ref _ausgeuebteTaetigkeitLfdNr, value);
	}

	/// <summary>
	/// Label attributes set the German caption through Deutsch, plus the IsSpecial and IsManuell
	/// switches on some properties; the attribute has no effect on how the value is stored or
	/// copied here.
	/// </summary>
	[Label(IsSpecial = true, Deutsch = "Abteilung")]
	public string Abteilungsnummer {
		get => _abteilungsnummer;
		set => SetProperty(ref _abteilungsnummer, value);
	}

	[Label(Deutsch = "KK abweichend", IsManuell = true)]
	public string KrankenkasseNameAbweichend {
		get => _krankenkasseNameAbweichend;
		set => SetProperty(ref _krankenkasseNameAbweichend, value);
	}

	[Label(Deutsch = "Akademische Grad")]
	public string AkademischerGrad {
		get => _akademischerGrad;
		set => SetProperty(ref _akademischerGrad, value);
	}

	[Label(Deutsch = "AN-Überlassung", IsSpecial = true)]
	public int Arbeitnehmerueberlassung {
		get => _arbeitnehmerueberlassung;
		set => SetProperty(ref _arbeitnehmerueberlassung, value);
	}

	/// <summary>
	/// The daily working times are decimals, so fractional values such as 7.5 are kept exactly;
	/// each day is stored on its own and reset to 0m by Clear.
	/// </summary>
	[Label(Deutsch = "AZ Montag")]
	public decimal ArbeitszeitMontag {
		get => _arbeitszeitMontag;
		set => SetProperty(ref _arbeitszeitMontag, value);
	}

	[Label(Deutsch = "AZ Dienstag")]
	public decimal ArbeitszeitDienstag {
		get => _arbeitszeitDienstag;
		set => SetProperty(ref _arbeitszeitDienstag, value);
	}

	[Label(Deutsch = "AZ Mittwoch")]
	public decimal ArbeitszeitMittwoch {
		get => _arbeitszeitMittwoch;
		set => SetProperty(ref _arbeitszeitMittwoch, value);
	}

	[Label(Deutsch = "AZ Donnerstag")]
	public decimal ArbeitszeitDonnerstag {
		get => _arbeitszeitDonnerstag;
		set => SetProperty(ref _arbeitszeitDonnerstag, value);
	}

	[Label(Deutsch = "AZ Freitag")]
	public decimal ArbeitszeitFreitag {
		get => _arbeitszeitFreitag;
		set => SetProperty(ref _arbeitszeitFreitag, value);
	}

	[Label(Deutsch = "AZ Samstag")]
	public decimal ArbeitszeitSamstag {
		get => _arbeitszeitSamstag;
		set => SetProperty(ref _arbeitszeitSamstag, value);
	}

	[Label(Deutsch = "AZ Sonntag")]
	public decimal ArbeitszeitSonntag {
		get => _arbeitszeitSonntag;
		set => SetProperty(ref _arbeitszeitSonntag, value);
	}

	/// <summary>
	/// ArbeitszeitWoche is stored separately. Nothing here adds up the seven daily fields into it,
	/// so Monday to Friday at 8 each leave this field at whatever was last set, not 40.
	/// </summary>
	[Label(Deutsch = "AZ Woche")]
	public decimal ArbeitszeitWoche {
		get => _arbeitszeitWoche;
		set => SetProperty(ref _arbeitszeitWoche, value);
	}

	[Label(Deutsch = "Austrittsdatum")]
	public DateTime Austritt {
		get => _austritt;
		set => SetProperty(ref _austritt, value);
	}

	[Label(IsSpecial = true, Deutsch = "BIC")]
	public string BankverbindungBic {
		get => _bankverbindungBic;
		set => SetProperty(ref _bankverbindungBic, value);
	}

	[Label(IsSpecial = true, Deutsch = "IBAN")]
	public string BankverbindungIban {
		get => _bankverbindungIban;
		set => SetProperty(ref _bankverbindungIban, value);
	}

	[Label(IsSpecial = true, Deutsch = "Kontoinhaber")]
	public string BankverbindungInhaber {
		get => _bankverbindungInhaber;
		set => SetProperty(ref _bankverbindungInhaber, value);
	}

	[Label(Deutsch = "Befristung", IsSpecial = true)]
	public int Befristung {
		get => _befristung;
		set => SetProperty(ref _befristung, value);
	}

	[Label(Deutsch = "Ausbildung von")]
	public DateTime BeginnAusbildung {
		get => _beginnAusbildung;
		set => SetProperty(ref _beginnAusbildung, value);
	}

	[Label(Deutsch = "Bundeslandnummer", IsSpecial = true)]
	public int Bundeslandnummer {
		get => _bundeslandnummer;
		set => SetProperty(ref _bundeslandnummer, value);
	}

	/// <summary>
	/// The four contribution-group keys are strings, so a key with leading zeros such as "0123"
	/// keeps them, where an int would hold 123.
	/// </summary>
	[Label(IsSpecial = true, Deutsch = "BGS KV")]
	public string BeitragsgruppenschluesselKv {
		get => _beitragsgruppenschluesselKv;
		set => SetProperty(ref _beitragsgruppenschluesselKv, value);
	}

	[Label(IsSpecial = true, Deutsch = "BGS RV")]
	public string BeitragsgruppenschluesselRv {
		get => _beitragsgruppenschluesselRv;
		set => SetProperty(ref _beitragsgruppenschluesselRv, value);
	}

	[Label(IsSpecial = true, Deutsch = "BGS AV")]
	public string BeitragsgruppenschluesselAv {
		get => _beitragsgruppenschluesselAv;
		set => SetProperty(ref _beitragsgruppenschluesselAv, value);
	}

	[Label(IsSpecial = true, Deutsch = "BGS PV")]
	public string BeitragsgruppenschluesselPv {
		get => _beitragsgruppenschluesselPv;
		set => SetProperty(ref _beitragsgruppenschluesselPv, value);
	}

	[Label(Deutsch = "Berufsbezeichnung")]
	public string Berufsbezeichnung {
		get => _berufsbezeichnung;
		set => SetProperty(ref _berufsbezeichnung, value);
	}

	[Label(Deutsch = "BG Prozent 1")]
	public decimal BerufsgenossenschaftProzent1 {
		get => _berufsgenossenschaftProzent1;
		set => SetProperty(ref _berufsgenossenschaftProzent1, value);
	}

	[Label(Deutsch = "BG Prozent 2")]
	public decimal BerufsgenossenschaftProzent2 {
		get => _berufsgenossenschaftProzent2;
		set => SetProperty(ref _berufsgenossenschaftProzent2, value);
	}

	[Label(Deutsch = "BG Schlüssel 1")]
	public string BerufsgenossenschaftStrukturschluessel1 {
		get => _berufsgenossenschaftStrukturschluessel1;
		set => SetProperty(ref _berufsgenossenschaftStrukturschluessel1, value);
	}

	[Label(Deutsch = "BG Schlüssel 2")]
	public string BerufsgenossenschaftStrukturschluessel2 {
		get => _berufsgenossenschaftStrukturschluessel2;
		set => SetProperty(ref _berufsgenossenschaftStrukturschluessel2, value);
	}

	[Label(Deutsch = "Betriebl. Nummer")]
	public string BetrieblichePersonalnummer {
		get => _betrieblichePersonalnummer;
		set => SetProperty(ref _betrieblichePersonalnummer, value);
	}

	[Label(Deutsch = "A1 Bescheinigung bis")]
	public DateTime DatumA1BescheinigungBis {
		get => _datumA1BescheinigungBis;
		set => SetProperty(ref _datumA1BescheinigungBis, value);
	}

	[Label(Deutsch = "Eintrittsdatum")]
	public DateTime Eintritt {
		get => _eintritt;
		set => SetProperty(ref _eintritt, value);
	}

	[Label(Deutsch = "Eintritt abweichend")]
	public DateTime EintrittAbweichend {
		get => _eintrittAbweichend;
		set => SetProperty(ref _eintrittAbweichend, value);
	}

	public bool IsGeringfuegigEntlohntPauschalversteuerung {
		get => _isGeringfuegigEntlohntPauschalversteuerung;
		set => SetProperty(ref _isGeringfuegigEntlohntPauschalversteuerung, value);
	}

	[Label(Deutsch = "Elterneigenschaft")]
	public bool IsElterneigenschaft {
		get => _isElterneigenschaft;
		set => SetProperty(ref _isElterneigenschaft, value);
	}

	[Label(IsSpecial = true, Deutsch = "E-Mail")]
	public string EmailAdresse {
		get => _emailAdresse;
		set => SetProperty(ref _emailAdresse, value);
	}

	[Label(IsSpecial = true, Deutsch = "E-Mail Privat")]
	public string EmailAdressePrivat {
		get => _emailAdressePrivat;
		set => SetProperty(ref _emailAdressePrivat, value);
	}

	[Label(IsSpecial = true, Deutsch = "Telefon Privat")]
	public string TelefonPrivat {
		get => _telefonPrivat;
		set => SetProperty(ref _telefonPrivat, value);
	}

	[Label(Deutsch = "Ausbildung bis")]
	public DateTime EndeAusbildung {
		get => _endeAusbildung;
		set => SetProperty(ref _endeAusbildung, value);
	}

	[Label(IsSpecial = true, Deutsch = "Ersteintritt")]
	public DateTime Ersteintrittsdatum {
		get => _ersteintrittsdatum;
		set => SetProperty(ref _ersteintrittsdatum, value);
	}

	[Label(Deutsch = "Name")]
	public string Familienname {
		get => _familienname;
		set => SetProperty(ref _familienname, value);
	}

	[Label(Deutsch = "Familienstand", IsSpecial = true)]
	public int FamilienstandNummer {
		get => _familienstandNummer;
		set => SetProperty(ref _familienstandNummer, value);
	}

	[Label(Deutsch = "Finanzamt")]
	public string Finanzamtnummer {
		get => _finanzamtnummer;
		set => SetProperty(ref _finanzamtnummer, value);
	}

	[Label(Deutsch = "Geburtsdatum")]
	public DateTime Geburtsdatum {
		get => _geburtsdatum;
		set => SetProperty(ref _geburtsdatum, value);
	}

	[Label(IsSpecial = true, Deutsch = "Geburtsland")]
	public int GeburtslandLfdNr {
		get => _geburtslandLfdNr;
		set => SetProperty(ref _geburtslandLfdNr, value);
	}

	[Label(Deutsch = "Geburtsname")]
	public string Geburtsname {
		get => _geburtsname;
		set => SetProperty(ref _geburtsname, value);
	}

	[Label(Deutsch = "Geburtsort")]
	public string Geburtsort {
		get => _geburtsort;
		set => SetProperty(ref _geburtsort, value);
	}

	[Label(Deutsch = "Gemeinde (GewSt)", IsManuell = true)]
	public string GemeindeGewSt {
		get => _gemeindeGewSt;
		set => SetProperty(ref _gemeindeGewSt, value);
	}

	[Label(IsSpecial = true, Deutsch = "Geschlecht")]
	public int Geschlecht {
		get => _geschlecht;
		set => SetProperty(ref _geschlecht, value);
	}

	[Label(Deutsch = "Mobil")]
	public string Handynummer {
		get => _handynummer;
		set => SetProperty(ref _handynummer, value);
	}

	[Label(Deutsch = "Mobil Privat")]
	public string HandynummerPrivat {
		get => _handynummerPrivat;
		set => SetProperty(ref _handynummerPrivat, value);
	}

	[Label(Deutsch = "Hausnummer")]
	public string Hausnummer {
		get => _hausnummer;
		set => SetProperty(ref _hausnummer, value);
	}

	[Label(Deutsch = "Berufsausbildung", IsSpecial = true)]
	public int HoechsteBerufsausbildung {
		get => _hoechsteBerufsausbildung;
		set => SetProperty(ref _hoechsteBerufsausbildung, value);
	}

	[Label(Deutsch = "Identifikationsnummer")]
	public string Identifikationsnummer {
		get => _identifikationsnummer;
		set => SetProperty(ref _identifikationsnummer, value);
	}

	/// <summary>
	/// The captions run one ahead of the property names: IndividuelleGruppennummer1 is shown as
	/// Gruppe 2 and IndividuelleGruppennummer2 as Gruppe 3.
	/// </summary>
	[Label(Deutsch = "Gruppe 2", IsSpecial = true, IsManuell = true)]
	public int IndividuelleGruppennummer1 {
		get => _individuelleGruppennummer1;
		set => SetProperty(ref _individuelleGruppennummer1, value);
	}

	[Label(Deutsch = "Gruppe 3", IsSpecial = true, IsManuell = true)]
	public int IndividuelleGruppennummer2 {
		get => _individuelleGruppennummer2;
		set => SetProperty(ref _individuelleGruppennummer2, value);
	}

	[Label(Deutsch = "Kinder vor.")]
	public bool IsKinderVorhanden {
		get => _isKinderVorhanden;
		set => SetProperty(ref _isKinderVorhanden, value);
	}

	[Label(Deutsch = "Privatversichert")]
	public bool IsPrivatversichert {
		get => _isPrivatversichert;
		set => SetProperty(ref _isPrivatversichert, value);
	}

	[Label(Deutsch = "Schwerbehindert", IsManuell = true)]
	public bool IsSchwerbehindert {
		get => _isSchwerbehindert;
		set => SetProperty(ref _isSchwerbehindert, value);
	}

	[Label(Deutsch = "Unständige Besch.", IsManuell = true)]
	public bool IsUnstaendigeBeschaeftigung {
		get => _isUnstaendigeBeschaeftigung;
		set => SetProperty(ref _isUnstaendigeBeschaeftigung, value);
	}

	/// <summary>
	/// Kinderfreibetrag is a decimal, so a value such as 0.5 is kept exactly; Clear sets it to 0m
	/// like UrlaubsanspruchTageVollesJahr and SteuerklasseFaktor.
	/// </summary>
	[Label(Deutsch = "Kinderfreibetrag")]
	public decimal Kinderfreibetrag {
		get => _kinderfreibetrag;
		set => SetProperty(ref _kinderfreibetrag, value);
	}

	[Label(IsSpecial = true, Deutsch = "Konfession Ehegatte")]
	public int KonfessionNummerEhegatte {
		get => _konfessionNummerEhegatte;
		set => SetProperty(ref _konfessionNummerEhegatte, value);
	}

	[Label(IsSpecial = true, Deutsch = "Konfession Mitarb.")]
	public int KonfessionNummerMitarbeiter {
		get => _konfessionNummerMitarbeiter;
		set => SetProperty(ref _konfessionNummerMitarbeiter, value);
	}

	[Label(IsSpecial = true, Deutsch = "Krankenkasse Konto")]
	public string KrankenkasseBeitragskontonummer {
		get => _krankenkasseBeitragskontonummer;
		set => SetProperty(ref _krankenkasseBeitragskontonummer, value);
	}

	[Label(IsSpecial = true, Deutsch = "Krankenkasse")]
	public int KrankenkasseBetriebsnummer {
		get => _krankenkasseBetriebsnummer;
		set => SetProperty(ref _krankenkasseBetriebsnummer, value);
	}

	[Label(IsSpecial = true, Deutsch = "Krankenkasse (Minijob)")]
	public int KrankenkasseHauptversicherungBetriebsnummer {
		get => _krankenkasseHauptversicherungBetriebsnummer;
		set => SetProperty(ref _krankenkasseHauptversicherungBetriebsnummer, value);
	}

	[Label(IsSpecial = true, Deutsch = "Länder für A1", IsManuell = true)]
	public string LaenderA1 {
		get => _laenderA1;
		set => SetProperty(ref _laenderA1, value);
	}

	[Label(IsSpecial = true, Deutsch = "Mitarbeitergruppe")]
	public int Mitarbeitergruppennummer {
		get => _mitarbeitergruppennummer;
		set => SetProperty(ref _mitarbeitergruppennummer, value);
	}

	[Label(IsSpecial = true, Deutsch = "Fibugruppe")]
	public int GruppennummerFibu {
		get => _gruppennummerFibu;
		set => SetProperty(ref _gruppennummerFibu, value);
	}

	[Label(Deutsch = "Mitarbeiternummer")]
	public int Mitarbeiternummer {
		get => _mitarbeiternummer;
		set => SetProperty(ref _mitarbeiternummer, value);
	}

	[Label(Deutsch = "Gruppe Verdienststrukturerh.")]
	public int LeistungsgruppeStatistischeAemter {
		get => _leistungsgruppeStatistischeAemter;
		set => SetProperty(ref _leistungsgruppeStatistischeAemter, value);
	}

	[Label(IsSpecial = true, Deutsch = "Staatsangehörigkeit")]
	public int NationNummerStaatsangehoerigkeit {
		get => _nationNummerStaatsangehoerigkeit;
		set => SetProperty(ref _nationNummerStaatsangehoerigkeit, value);
	}

	[Label(IsSpecial = true, Deutsch = "Wohnland")]
	public int NationNummerWohnort {
		get => _nationNummerWohnort;
		set => SetProperty(ref _nationNummerWohnort, value);
	}

	[Label(IsSpecial = true, Deutsch = "Organisationseinheit")]
	public int OrganisationseinheitNummer {
		get => _organisationseinheitNummer;
		set => SetProperty(ref _organisationseinheitNummer, value);
	}

	[Label(Deutsch = "Ort")]
	public string Ort {
		get => _ort;
		set => SetProperty(ref _ort, value);
	}

	/// <summary>
	/// Personengruppenschluessel has no Label attribute, like Arbeitnehmertyp,
	/// IsGeringfuegigEntlohntPauschalversteuerung, StandardentlohnungNummer, Todestag,
	/// KrankenkassenAenderungAb, ArbeitszeitAenderungAb, Vertragsform and Betriebsstaettennummer;
	/// Clear and CopyFrom still handle all of them.
	/// </summary>
	public int Personengruppenschluessel {
		get => _personengruppenschluessel;
		set => SetProperty(ref _personengruppenschluessel, value);
	}

	/// <summary>
	/// Kept as a string like Hausnummer, so a code with a leading zero such as "01234" stays five
	/// characters instead of becoming 1234.
	/// </summary>
	[Label(Deutsch = "Postleitzahl")]
	public string Postleitzahl {
		get => _postleitzahl;
		set => SetProperty(ref _postleitzahl, value);
	}

	[Label(Deutsch = "Anschriftenzusatz")]
	public string Anschriftenzusatz {
		get => _anschriftenzusatz;
		set => SetProperty(ref _anschriftenzusatz, value);
	}

	[Label(Deutsch = "Schulabschluss")]
	public int Schulabschluss {
		get => _schulabschluss;
		set => SetProperty(ref _schulabschluss, value);
	}

	[Label(Deutsch = "Sozialversicherungsnummer")]
	public string Sozialversicherungsnummer {
		get => _sozialversicherungsnummer;
		set => SetProperty(ref _sozialversicherungsnummer, value);
	}

	public int StandardentlohnungNummer {
		get => _standardentlohnungNummer;
		set => SetProperty(ref _standardentlohnungNummer, value);
	}

	[Label(IsSpecial = true, Deutsch = "Stammkostenstelle")]
	public string Stammkostenstellennummer {
		get => _stammkostenstellennummer;
		set => SetProperty(ref _stammkostenstellennummer, value);
	}

	[Label(IsSpecial = true, Deutsch = "Stammkostentraeger")]
	public string Stammkostentraegernummer {
		get => _stammkostentraegernummer;
		set => SetProperty(ref _stammkostentraegernummer, value);
	}

	[Label(Deutsch = "Steuerklasse")]
	public int Steuerklasse {
		get => _steuerklasse;
		set => SetProperty(ref _steuerklasse, value);
	}

	/// <summary>
	/// SteuerklasseFaktor is stored independently of Steuerklasse; nothing in this class derives
	/// one from the other or checks them against each other.
	/// </summary>
	[Label(Deutsch = "Steuerklasse Faktor")]
	public decimal SteuerklasseFaktor {
		get => _steuerklasseFaktor;
		set => SetProperty(ref _steuerklasseFaktor, value);
	}

	[Label(Deutsch = "Straße/Postfach")]
	public string StrassePostfach {
		get => _strassePostfach;
		set => SetProperty(ref _strassePostfach, value);
	}

	[Label(Deutsch = "Urlaub volles Jahr")]
	public decimal UrlaubsanspruchTageVollesJahr {
		get => _urlaubsanspruchTageVollesJahr;
		set => SetProperty(ref _urlaubsanspruchTageVollesJahr, value);
	}

	[Label(Deutsch = "Voraussichtliches Ende der Ausbildung")]
	public DateTime VoraussichtlichesEndeAusbildung {
		get => _voraussichtlichesEndeAusbildung;
		set => SetProperty(ref _voraussichtlichesEndeAusbildung, value);
	}

	[Label(Deutsch = "Vorname")]
	public string Vorname {
		get => _vorname;
		set => SetProperty(ref _vorname, value);
	}

	[Label(Deutsch = "Vorsatzwort", IsSpecial = true)]
	public int VorsatzwortNummer {
		get => _vorsatzwortNummer;
		set => SetProperty(ref _vorsatzwortNummer, value);
	}

	/// <summary>
	/// 0 -> nein
	/// 1 -> ja
	/// 2 -> nur geringfügig 
	/// </summary>
	[Label(Deutsch = "Weiteres Arbeitsverh.", IsSpecial = true)]
	public eWeiteresArbeitsverhaeltnis WeiteresArbeitsverhaeltnis {
		// The nested enum gives Nein, Ja and Geringfuegig the values 0, 1 and 2.
		// TableWeiteresArbeitsverhaeltnis offers the same three in that order.
		get => _weiteresArbeitsverhaeltnis;
		set => SetProperty(ref _weiteresArbeitsverhaeltnis, value);
	}

	[Label(Deutsch = "WhatsApp")]
	public string WhatsappNummer {
		get => _whatsappNummer;
		set => SetProperty(ref _whatsappNummer, value);
	}

	[Label(Deutsch = "Zahlungsart", IsSpecial = true)]
	public eZahlungsart Zahlungsart {
		// Clear sets this to Ueberweisung, so that is the value a new record holds unless the
		// constructor got isClear false.
		get => _zahlungsart;
		set => SetProperty(ref _zahlungsart, value);
	}

	public DateTime Todestag {
		get => _todestag;
		set => SetProperty(ref _todestag, value);
	}

	[Label(Deutsch = "Arbeitserlaubnis bis")]
	public DateTime ArbeitserlaubnisBis {
		get => _arbeitserlaubnisBis;
		set => SetProperty(ref _arbeitserlaubnisBis, value);
	}

	[Label(Deutsch = "Aufenthaltserlaubnis bis")]
	public DateTime AufenthaltserlaubnisBis {
		get => _aufenthaltserlaubnisBis;
		set => SetProperty(ref _aufenthaltserlaubnisBis, value);
	}

	[Label(Deutsch = "Studienbescheinigung bis")]
	public DateTime StudienbescheinigungBis {
		get => _studienbescheinigungBis;
		set => SetProperty(ref _studienbescheinigungBis, value);
	}

	public DateTime KrankenkassenAenderungAb {
		get => _krankenkassenAenderungAb;
		set => SetProperty(ref _krankenkassenAenderungAb, value);
	}

	public DateTime ArbeitszeitAenderungAb {
		get => _arbeitszeitAenderungAb;
		set => SetProperty(ref _arbeitszeitAenderungAb, value);
	}

	public int Vertragsform {
		get => _vertragsform;
		set => SetProperty(ref _vertragsform, value);
	}

	public int Betriebsstaettennummer {
		get => _betriebsstaettennummer;
		set => SetProperty(ref _betriebsstaettennummer, value);
	}

	#endregion Public Felder

	#region Private/Public Felder

	/// <summary>
	/// Declared as decimal rather than int, so it can hold whole numbers beyond the int range of
	/// the LfdNr fields; Clear resets it to 0m and CopyFrom copies it with the other values.
	/// </summary>
	public decimal K550ObjectId {
		get => _k550ObjectId;
		set => SetProperty(ref _k550ObjectId, value);
	}

	/// <summary>
	/// welche Felder letzendlich geändert wurden bzw freigegeben wurden (für den Button ... änderung)
	/// </summary>
	public List<string> FelderGeaendert { get; set; }

	/// <summary>
	/// The three lists have public setters, so a caller can replace them. Clear and CopyFrom both
	/// call members on them and throw a NullReferenceException if one has been set to null.
	/// FelderGeaendert and FelderFreigegeben hold plain strings, DatensaetzeFreigegeben pairs an
	/// eDatensatzArt with an int, and nothing in this class filters duplicates.
	/// </summary>
	public List<string> FelderFreigegeben { get; set; }

	/// <summary>
	/// Arbeitszeit und später Löhnen, etc
	/// </summary>
	public List<Tuple<eDatensatzArt, int>> DatensaetzeFreigegeben { get; set; }

	#endregion Private/Public Felder

	#region Bindings

	/// <summary>
	/// sorgt dafür, dass auch die ganzen Zusatzdaten in den Clone-Datensatz kopiert werden! (wg. Vorbelegung
	/// von angelegtne Mitarbeiter.)
	/// </summary>
	public void CopyFrom(DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten source) {
		// A null source behaves like Clear: every field gets its default and the lists are
		// emptied, instead of an exception being thrown.
		if (source == null) {
			Clear();
			return;
		}

		// Copies every value through the setters, the record's own LfdNr and the foreign-key
		// numbers included, so the copy carries the same numbers as source, not fresh ones. No
		// deeper copy is needed for these fields, since strings are immutable and the rest are
		// value types.
		LohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr = source.LohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr;
		FkMandantLfdNr = source.FkMandantLfdNr;
		FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
		FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
		IsFestgeschrieben = source.IsFestgeschrieben;

		Abteilungsnummer = source.Abteilungsnummer;
		AkademischerGrad = source.AkademischerGrad;
		Anschriftenzusatz = source.Anschriftenzusatz;
		Arbeitnehmerueberlassung = source.Arbeitnehmerueberlassung;
		Arbeitnehmertyp = source.Arbeitnehmertyp;
		ArbeitszeitMontag = source.ArbeitszeitMontag;
		ArbeitszeitDienstag = source.ArbeitszeitDienstag;
		ArbeitszeitMittwoch = source.ArbeitszeitMittwoch;
		ArbeitszeitDonnerstag = source.ArbeitszeitDonnerstag;
		ArbeitszeitFreitag = source.ArbeitszeitFreitag;
		ArbeitszeitSamstag = source.ArbeitszeitSamstag;
		ArbeitszeitSonntag = source.ArbeitszeitSonntag;
		ArbeitszeitWoche = source.ArbeitszeitWoche;
		ArbeitszeitAenderungAb = source.ArbeitszeitAenderungAb;
		Austritt = source.Austritt;
		AusgeuebteTaetigkeitLfdNr = source.AusgeuebteTaetigkeitLfdNr;
		BankverbindungBic = source.BankverbindungBic;
		BankverbindungIban = source.BankverbindungIban;
		BankverbindungInhaber = source.BankverbindungInhaber;
		Befristung = source.Befristung;
		BeginnAusbildung = source.BeginnAusbildung;
		BeitragsgruppenschluesselKv = source.BeitragsgruppenschluesselKv;
		BeitragsgruppenschluesselPv = source.BeitragsgruppenschluesselPv;
		BeitragsgruppenschluesselAv = source.BeitragsgruppenschluesselAv;
		BeitragsgruppenschluesselRv = source.BeitragsgruppenschluesselRv;
		Berufsbezeichnung = source.Berufsbezeichnung;
		BerufsgenossenschaftProzent1 = source.BerufsgenossenschaftProzent1;
		BerufsgenossenschaftProzent2 = source.BerufsgenossenschaftProzent2;
		BerufsgenossenschaftStrukturschluessel1 = source.BerufsgenossenschaftStrukturschluessel1;
		BerufsgenossenschaftStrukturschluessel2 = source.BerufsgenossenschaftStrukturschluessel2;
		BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
		Betriebsstaettennummer = source.Betriebsstaettennummer;
		Bundeslandnummer = source.Bundeslandnummer;
		DatumA1BescheinigungBis = source.DatumA1BescheinigungBis;
		ArbeitserlaubnisBis = source.ArbeitserlaubnisBis; 
		AufenthaltserlaubnisBis = source.AufenthaltserlaubnisBis;
		Eintritt = source.Eintritt;
		EintrittAbweichend = source.EintrittAbweichend;
		Ersteintrittsdatum = source.Ersteintrittsdatum;
		EmailAdresse = source.EmailAdresse;
		EmailAdressePrivat = source.EmailAdressePrivat;
		TelefonPrivat = source.TelefonPrivat;
		EndeAusbildung = source.EndeAusbildung;
		StudienbescheinigungBis = source.StudienbescheinigungBis;
		Familienname = source.Familienname;
		FamilienstandNummer = source.FamilienstandNummer;
		Finanzamtnummer = source.Finanzamtnummer;
		Geburtsdatum = source.Geburtsdatum;
		GeburtslandLfdNr = source.GeburtslandLfdNr;
		Geburtsname = source.Geburtsname;
		Geburtsort = source.Geburtsort;
		GemeindeGewSt = source.GemeindeGewSt;
		Geschlecht = source.Geschlecht;
		Handynummer = source.Handynummer;
		HandynummerPrivat = source.HandynummerPrivat;
		Hausnummer = source.Hausnummer;
		HoechsteBerufsausbildung = source.HoechsteBerufsausbildung;
		Identifikationsnummer = source.Identifikationsnummer;

		IndividuelleGruppennummer1 = source.IndividuelleGruppennummer1;
		IndividuelleGruppennummer2 = source.IndividuelleGruppennummer2;

		IsElterneigenschaft = source.IsElterneigenschaft;
		IsGeringfuegigEntlohntPauschalversteuerung = source.IsGeringfuegigEntlohntPauschalversteuerung;
		IsKinderVorhanden = source.IsKinderVorhanden;
		IsPrivatversichert = source.IsPrivatversichert;
		IsSchwerbehindert = source.IsSchwerbehindert;
		IsUnstaendigeBeschaeftigung = source.IsUnstaendigeBeschaeftigung;
		Kinderfreibetrag = source.Kinderfreibetrag;
		KonfessionNummerEhegatte = source.KonfessionNummerEhegatte;
		KonfessionNummerMitarbeiter = source.KonfessionNummerMitarbeiter;
		KrankenkasseBeitragskontonummer = source.KrankenkasseBeitragskontonummer;
		KrankenkasseBetriebsnummer = source.KrankenkasseBetriebsnummer;
		KrankenkasseHauptversicherungBetriebsnummer = source.KrankenkasseHauptversicherungBetriebsnummer;
		KrankenkasseNameAbweichend = source.KrankenkasseNameAbweichend;
		KrankenkassenAenderungAb = source.KrankenkassenAenderungAb;
		LaenderA1 = source.LaenderA1;
		Mitarbeitergruppennummer = source.Mitarbeitergruppennummer;
		GruppennummerFibu = source.GruppennummerFibu;
		LeistungsgruppeStatistischeAemter = source.LeistungsgruppeStatistischeAemter;
		Mitarbeiternummer = source.Mitarbeiternummer;
		NationNummerStaatsangehoerigkeit = source.NationNummerStaatsangehoerigkeit;
		NationNummerWohnort = source.NationNummerWohnort;
		OrganisationseinheitNummer = source.OrganisationseinheitNummer;
		Ort = source.Ort;
		Personengruppenschluessel = source.Personengruppenschluessel;
		Postleitzahl = source.Postleitzahl;
		Schulabschluss = source.Schulabschluss;
		Sozialversicherungsnummer = source.Sozialversicherungsnummer;
		StandardentlohnungNummer = source.StandardentlohnungNummer;
		Stammkostenstellennummer = source.Stammkostenstellennummer;
		Stammkostentraegernummer = source.Stammkostentraegernummer;
		Steuerklasse = source.Steuerklasse;
		SteuerklasseFaktor = source.SteuerklasseFaktor;
		StrassePostfach = source.StrassePostfach;
		TelefonPrivat = source.TelefonPrivat;
		UrlaubsanspruchTageVollesJahr = source.UrlaubsanspruchTageVollesJahr;
		VoraussichtlichesEndeAusbildung = source.VoraussichtlichesEndeAusbildung;
		Vorname = source.Vorname;
		VorsatzwortNummer = source.VorsatzwortNummer;
		WeiteresArbeitsverhaeltnis = source.WeiteresArbeitsverhaeltnis;
		WhatsappNummer = source.WhatsappNummer;
		Zahlungsart = source.Zahlungsart;
		Todestag = source.Todestag;
		ArbeitserlaubnisBis = source.ArbeitserlaubnisBis;
		AufenthaltserlaubnisBis = source.AufenthaltserlaubnisBis;
		StudienbescheinigungBis = source.StudienbescheinigungBis;
		Vertragsform = source.Vertragsform;

		// Ablage für updates in Client (ButtonÄnderung)
		K550ObjectId = source.K550ObjectId;
		// CopyStammdatenZusatz(source) runs after this class's own fields and before the lists, in
		// the same order Clear uses for its counterpart.
		CopyStammdatenZusatz(source);
		// Each list is emptied and refilled with source's entries rather than assigned, so the two
		// instances keep separate list objects: adding to source.FelderGeaendert later does not
		// change this record. AddRange throws ArgumentNullException if one of source's lists is
		// null. The tuples are immutable, so sharing the entries does not link the two lists.
		FelderGeaendert.Clear();
		FelderGeaendert.AddRange(source.FelderGeaendert);
		FelderFreigegeben.Clear();
		FelderFreigegeben.AddRange(source.FelderFreigegeben);
		DatensaetzeFreigegeben.Clear();
		DatensaetzeFreigegeben.AddRange(source.DatensaetzeFreigegeben);
	}



	/// <summary>
	/// An expression-bodied static property, so each read builds a new list with new entries, and
	/// edits to a returned list are not seen by the next caller. JsonIgnore keeps it out of
	/// Newtonsoft.Json output. The entries follow the enum order Nein, Ja, Geringfuegig and pair
	/// each value with a BezeichnungKey text key.
	/// </summary>
	[JsonIgnore]
	public static List<DataCombobox<eWeiteresArbeitsverhaeltnis>> TableWeiteresArbeitsverhaeltnis =>
	[
		new DataCombobox<eWeiteresArbeitsverhaeltnis> { Wert = eWeiteresArbeitsverhaeltnis.Nein, BezeichnungKey = "Combobox-Nein" },
		new DataCombobox<eWeiteresArbeitsverhaeltnis> { Wert = eWeiteresArbeitsverhaeltnis.Ja, BezeichnungKey = "Combobox-Ja" },
		new DataCombobox<eWeiteresArbeitsverhaeltnis> { Wert = eWeiteresArbeitsverhaeltnis.Geringfuegig, BezeichnungKey = "Combobox-Geringfuegig" }
	];

	/// <summary>
	/// Built anew on each read like the list above. Standard is listed first, while Clear defaults
	/// the property to Ueberweisung, so a cleared record's value matches the third entry, not the
	/// first.
	/// </summary>
	[JsonIgnore]
	public static List<DataCombobox<eZahlungsart>> TableZahlungsart =>
	[
		new DataCombobox<eZahlungsart> { Wert = eZahlungsart.Standard, BezeichnungKey = "Combobox-Standard" },
		new DataCombobox<eZahlungsart> { Wert = eZahlungsart.Barzahlung, BezeichnungKey = "Combobox-Barzahlung" },
		new DataCombobox<eZahlungsart> { Wert = eZahlungsart.Ueberweisung, BezeichnungKey = "Combobox-Ueberweisung" }
	];

	#endregion Bindings


	#region Enumerations

	/// <summary>
	/// Record type used as the first element of the DatensaetzeFreigegeben tuples; Unbekannt has
	/// value 0, so default(eDatensatzArt) reads as Unbekannt.
	/// </summary>
	public enum eDatensatzArt {
		Unbekannt,
		Arbeitszeit
	}

	/// <summary>
	/// 0 -> nein
	/// 1 -> ja
	/// 2 -> nur geringfügig 
	/// </summary>
	public enum eWeiteresArbeitsverhaeltnis {
		/// <summary>
		/// Members carry implicit values 0, 1 and 2 in declaration order. Newtonsoft.Json writes
		/// enums as these numbers unless a string converter is configured, so reordering or
		/// inserting members changes what stored or sent values mean.
		/// </summary>
		Nein,
		Ja,
		Geringfuegig
	}

	public enum eZahlungsart {
		/// <summary>
		/// Standard is 0 and therefore default(eZahlungsart), while Clear picks Ueberweisung, which
		/// is 2. The same caution about numeric order applies here.
		/// </summary>
		Standard,
		Barzahlung,
		Ueberweisung
	}

	#endregion Enumerations

}
