/*
 * Holds a flat set of monthly values, address and organisation strings, integer codes and many
 * numbered generic slots as properties whose setters all pass through the inherited SetProperty.
 * The constructor runs Clear, so every instance starts from the same defaults: zero numbers, false
 * flags, empty strings, DateTime.MinValue dates and -1 for FamilienstandNummer. CopyFrom
 * overwrites each stored property from another instance, and its list overload reduces a list to
 * its first element, falling back to Clear when there is nothing to copy. Json.NET attributes make
 * the string members and FamilienstandNummer appear in JSON even at their defaults. The computed
 * IsFestgeschrieben is left out of JSON and takes its 0 or 1 from DatumFestgeschrieben alone.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Monatswerte
{
	/// <summary>
	/// SetProperty comes from BindableBase, and outside the field initializers no backing field
	/// here is written any other way. Whatever change handling the base class does therefore
	/// applies to every assignment, including the bulk ones in Clear and CopyFrom.
	/// </summary>
	public class DataLohnMandantMitarbeiterMonat : BindableBase
	{
		/// <summary>
		/// Ten numbered boolean slots; false is both the field default and the value Clear writes,
		/// and no code in this class ever sets one to true.
		/// </summary>
		private bool _wertBool01;
		private bool _wertBool02;
		private bool _wertBool03;
		private bool _wertBool04;
		private bool _wertBool05;
		private bool _wertBool06;
		private bool _wertBool07;
		private bool _wertBool08;
		private bool _wertBool09;
		private bool _wertBool10;
		/// <summary>
		/// Sole input of IsFestgeschrieben: DateTime.MinValue here reads as 0, and any other
		/// instant reads as 1.
		/// </summary>
		private DateTime _datumFestgeschrieben;
		/// <summary>
		/// Five numbered date slots; DateTime.MinValue equals default(DateTime), so the value Clear
		/// writes is the same as that of a field never touched.
		/// </summary>
		private DateTime _wertDateTime01;
		private DateTime _wertDateTime02;
		private DateTime _wertDateTime03;
		private DateTime _wertDateTime04;
		private DateTime _wertDateTime05;
		/// <summary>
		/// Reset to DateTime.MinValue by Clear; nothing here forces it to a first day of month or
		/// strips the time part, so whatever a caller stores is kept and copied unchanged.
		/// </summary>
		private DateTime _zuordnungsmonat;
		/// <summary>
		/// Counts, hours and amounts are decimal rather than double, so values such as 0.5 or 38.5
		/// are held exactly in base ten and adding them adds no binary rounding error.
		/// </summary>
		private decimal _alter;
		private decimal _arbeitsstunden;
		private decimal _auszahlung;
		private decimal _betriebszugehoerigkeit;
		private decimal _effektivkosten;
		private decimal _feiertagsstunden;
		private decimal _gesamtbrutto;
		/// <summary>
		/// Eleven headcount fields, one plain and ten numbered, all decimal, so fractional values
		/// such as 0.5 fit as well as whole numbers.
		/// </summary>
		private decimal _headcount;
		private decimal _headcount01;
		private decimal _headcount02;
		private decimal _headcount03;
		private decimal _headcount04;
		private decimal _headcount05;
		private decimal _headcount06;
		private decimal _headcount07;
		private decimal _headcount08;
		private decimal _headcount09;
		private decimal _headcount10;
		private decimal _krankheitsstunden;
		private decimal _krankheitstage;
		private decimal _lohnsteuer;
		/// <summary>
		/// Twenty numbered monthly slots, each reset to 0 by Clear and copied one by one in
		/// CopyFrom; nothing here sums or compares them.
		/// </summary>
		private decimal _monatswert01;
		private decimal _monatswert02;
		private decimal _monatswert03;
		private decimal _monatswert04;
		private decimal _monatswert05;
		private decimal _monatswert06;
		private decimal _monatswert07;
		private decimal _monatswert08;
		private decimal _monatswert09;
		private decimal _monatswert10;
		private decimal _monatswert11;
		private decimal _monatswert12;
		private decimal _monatswert13;
		private decimal _monatswert14;
		private decimal _monatswert15;
		private decimal _monatswert16;
		private decimal _monatswert17;
		private decimal _monatswert18;
		private decimal _monatswert19;
		private decimal _monatswert20;
		private decimal _sonderzahlungen;
		private decimal _sozialversicherung;
		private decimal _ueberstundeBewertung;
		private decimal _ueberstundenEnde;
		private decimal _urlaubBemessungsgrundlageBruttoMonat;
		private decimal _urlaubBewertungEinheit;
		private decimal _urlaubJahrAbgang;
		private decimal _urlaubJahrBeginn;
		private decimal _urlaubJahrEnde;
		private decimal _urlaubJahrZugang;
		private decimal _urlaubsrueckstellungJahrEuro;
		private decimal _urlaubsrueckstellungJahrStunden;
		private decimal _urlaubsrueckstellungJahrTage;
		private decimal _urlaubsrueckstellungTagBewertung;
		private decimal _urlaubsrueckstellungVorjahrStunden;
		private decimal _urlaubsrueckstellungVorjahrTage;
		private decimal _urlaubVorjahr;
		private decimal _urlaubVorjahrAbgang;
		private decimal _urlaubVorjahrBeginn;
		private decimal _urlaubVorjahrEnde;
		private decimal _vollzeitaequivalent;
		/// <summary>
		/// Twenty numbered decimal slots kept apart from the Monatswert group; both groups reset
		/// and copy the same way, but a value written to one never shows up in the other.
		/// </summary>
		private decimal _wertDecimal01;
		private decimal _wertDecimal02;
		private decimal _wertDecimal03;
		private decimal _wertDecimal04;
		private decimal _wertDecimal05;
		private decimal _wertDecimal06;
		private decimal _wertDecimal07;
		private decimal _wertDecimal08;
		private decimal _wertDecimal09;
		private decimal _wertDecimal10;
		private decimal _wertDecimal11;
		private decimal _wertDecimal12;
		private decimal _wertDecimal13;
		private decimal _wertDecimal14;
		private decimal _wertDecimal15;
		private decimal _wertDecimal16;
		private decimal _wertDecimal17;
		private decimal _wertDecimal18;
		private decimal _wertDecimal19;
		private decimal _wertDecimal20;
		private decimal _woechentlicheArbeitstage;
		private decimal _woechentlicheArbeitszeit;
		/// <summary>
		/// Declared after the other decimals, yet Clear and CopyFrom handle it among the Urlaub
		/// fields, so look for it there when changing those methods.
		/// </summary>
		private decimal _urlaubsanspruchTageVollesJahr;
		/// <summary>
		/// Integer fields; after construction every one of them is 0 except _familienstandNummer.
		/// </summary>
		private int _fibuGruppe;
		private int _fkInternetMandantMitarbeiterLfdNr;
		private int _fkMandantLfdNr;
		private int _internetMandantMitarbeiterMonatLfdNr;
		private int _fkZugriffLoginFestgeschriebenLfdNr;
		/// <summary>
		/// The field default is 0, but the constructor's call to Clear sets -1 at once, so a new
		/// instance reports -1, matching the [DefaultValue(-1)] on the property.
		/// </summary>
		private int _familienstandNummer;
		private int _wohnortLandLfdNr;
		private int _steuerklasse;
		/// <summary>
		/// The initializers make each string non-null before any constructor body runs; Clear later
		/// assigns the same empty strings again.
		/// </summary>
		private string _abteilung = "";
		private string _abteilungsnummer = "";
		private string _berufsbezeichnung = "";
		private string _gruppe01 = "";
		private string _gruppe02 = "";
		private string _gruppe03 = "";
		private string _gruppe04 = "";
		private string _gruppe05 = "";
		private string _hausnummer = "";
		private string _kostenstelle = "";
		private string _kostentraeger = "";
		private string _wohnortLand = "";
		private string _ort = "";
		private string _postleitzahl = "";
		private string _standardentlohnung = "";
		private string _strassePostfach = "";
		/// <summary>
		/// Twenty numbered string slots, each one always written to JSON, even when empty.
		/// </summary>
		private string _wertString01 = "";
		private string _wertString02 = "";
		private string _wertString03 = "";
		private string _wertString04 = "";
		private string _wertString05 = "";
		private string _wertString06 = "";
		private string _wertString07 = "";
		private string _wertString08 = "";
		private string _wertString09 = "";
		private string _wertString10 = "";
		private string _wertString11 = "";
		private string _wertString12 = "";
		private string _wertString13 = "";
		private string _wertString14 = "";
		private string _wertString15 = "";
		private string _wertString16 = "";
		private string _wertString17 = "";
		private string _wertString18 = "";
		private string _wertString19 = "";
		private string _wertString20 = "";

		/// <summary>
		/// Calling Clear here makes construction and reset produce the same state. Compared with
		/// plain field defaults, the only value that differs is FamilienstandNummer at -1. Json.NET
		/// builds instances through this public parameterless constructor, so members missing from
		/// incoming JSON keep these Clear values.
		/// </summary>
		public DataLohnMandantMitarbeiterMonat()
		{
			Clear();
		}
		/// <summary>
		/// Resets every stored property to its default through the setters. Because it is virtual
		/// and is called from this constructor, an override runs before any derived constructor
		/// body, so it must not rely on state that body sets up. The order of the assignments does
		/// not change the result, since no setter in this class reads another property.
		/// </summary>
		public virtual void Clear()
		{
			 // The four LfdNr integers go back to 0, the same value a fresh int field would hold.
			 InternetMandantMitarbeiterMonatLfdNr = 0;
			 FkMandantLfdNr = 0;
			 FkInternetMandantMitarbeiterLfdNr = 0;
			 FkZugriffLoginFestgeschriebenLfdNr = 0;
			 // DateTime.MinValue is the reset value for every date property in this class.
			 Zuordnungsmonat = DateTime.MinValue;
			 Abteilung = "";
			 Abteilungsnummer = "";
			 Alter = 0;
			 Arbeitsstunden = 0;
			 Auszahlung = 0;
			 Berufsbezeichnung = "";
			 Betriebszugehoerigkeit = 0;
			 // Putting this date back to DateTime.MinValue is what makes IsFestgeschrieben read 0
			 // after Clear.
			 DatumFestgeschrieben = DateTime.MinValue;
			 Effektivkosten = 0;
			 // The one reset that differs from the type default: -1 instead of 0. A check for the
			 // cleared state must therefore compare this property against -1, not 0.
			 FamilienstandNummer = -1;
			 Feiertagsstunden = 0;
			 FibuGruppe = 0;
			 Gesamtbrutto = 0;
			 Gruppe01 = "";
			 Gruppe02 = "";
			 Gruppe03 = "";
			 Gruppe04 = "";
			 Gruppe05 = "";
			 Hausnummer = "";
			 // Every Headcount property is reset, the plain one as well as the ten numbered ones.
			 Headcount = 0;
			 Headcount01 = 0;
			 Headcount02 = 0;
			 Headcount03 = 0;
			 Headcount04 = 0;
			 Headcount05 = 0;
			 Headcount06 = 0;
			 Headcount07 = 0;
			 Headcount08 = 0;
			 Headcount09 = 0;
			 Headcount10 = 0;
			 Kostenstelle = "";
			 Krankheitsstunden = 0;
			 Krankheitstage = 0;
			 Lohnsteuer = 0;
			 Monatswert01 = 0;
			 Monatswert02 = 0;
			 Monatswert03 = 0;
			 Monatswert04 = 0;
			 Monatswert05 = 0;
			 Monatswert06 = 0;
			 Monatswert07 = 0;
			 Monatswert08 = 0;
			 Monatswert09 = 0;
			 Monatswert10 = 0;
			 Monatswert11 = 0;
			 Monatswert12 = 0;
			 Monatswert13 = 0;
			 Monatswert14 = 0;
			 Monatswert15 = 0;
			 Monatswert16 = 0;
			 Monatswert17 = 0;
			 Monatswert18 = 0;
			 Monatswert19 = 0;
			 Monatswert20 = 0;
			 Ort = "";
			 Postleitzahl = "";
			 // Money-like decimals return to 0, the same as an untouched decimal field.
			 Sonderzahlungen = 0;
			 Sozialversicherung = 0;
			 Standardentlohnung = "";
			 StrassePostfach = "";
			 UeberstundeBewertung = 0;
			 UeberstundenEnde = 0;
			 UrlaubBemessungsgrundlageBruttoMonat = 0;
			 UrlaubBewertungEinheit = 0;
			 UrlaubJahrAbgang = 0;
			 UrlaubJahrBeginn = 0;
			 UrlaubJahrEnde = 0;
			 UrlaubJahrZugang = 0;
			 // Reset together with the other Urlaub values even though its field is declared at
			 // the end of the decimals.
			 UrlaubsanspruchTageVollesJahr = 0;
			 UrlaubsrueckstellungJahrEuro = 0;
			 UrlaubsrueckstellungJahrStunden = 0;
			 UrlaubsrueckstellungJahrTage = 0;
			 UrlaubsrueckstellungTagBewertung = 0;
			 UrlaubsrueckstellungVorjahrStunden = 0;
			 UrlaubsrueckstellungVorjahrTage = 0;
			 UrlaubVorjahr = 0;
			 UrlaubVorjahrAbgang = 0;
			 UrlaubVorjahrBeginn = 0;
			 UrlaubVorjahrEnde = 0;
			 Vollzeitaequivalent = 0;
			 // All ten numbered flags return to false here.
			 WertBool01 = false;
			 WertBool02 = false;
			 WertBool03 = false;
			 WertBool04 = false;
			 WertBool05 = false;
			 WertBool06 = false;
			 WertBool07 = false;
			 WertBool08 = false;
			 WertBool09 = false;
			 WertBool10 = false;
			 // The five numbered dates go back to DateTime.MinValue, the same as
			 // default(DateTime).
			 WertDateTime01 = DateTime.MinValue;
			 WertDateTime02 = DateTime.MinValue;
			 WertDateTime03 = DateTime.MinValue;
			 WertDateTime04 = DateTime.MinValue;
			 WertDateTime05 = DateTime.MinValue;
			 WertDecimal01 = 0;
			 WertDecimal02 = 0;
			 WertDecimal03 = 0;
			 WertDecimal04 = 0;
			 WertDecimal05 = 0;
			 WertDecimal06 = 0;
			 WertDecimal07 = 0;
			 WertDecimal08 = 0;
			 WertDecimal09 = 0;
			 WertDecimal10 = 0;
			 WertDecimal11 = 0;
			 WertDecimal12 = 0;
			 WertDecimal13 = 0;
			 WertDecimal14 = 0;
			 WertDecimal15 = 0;
			 WertDecimal16 = 0;
			 WertDecimal17 = 0;
			 WertDecimal18 = 0;
			 WertDecimal19 = 0;
			 WertDecimal20 = 0;
			 // The twenty numbered strings go back to empty strings, not null, so after Clear no
			 // string property is null.
			 WertString01 = "";
			 WertString02 = "";
			 WertString03 = "";
			 WertString04 = "";
			 WertString05 = "";
			 WertString06 = "";
			 WertString07 = "";
			 WertString08 = "";
			 WertString09 = "";
			 WertString10 = "";
			 WertString11 = "";
			 WertString12 = "";
			 WertString13 = "";
			 WertString14 = "";
			 WertString15 = "";
			 WertString16 = "";
			 WertString17 = "";
			 WertString18 = "";
			 WertString19 = "";
			 WertString20 = "";
			 // The two weekly values reset independently; nothing in this class computes one from
			 // the other.
			 WoechentlicheArbeitstage = 0;
			 WoechentlicheArbeitszeit = 0;
			 // The last resets break the grouping used above, but since each setter stands alone
			 // the sequence has no effect on the final state.
			 WohnortLandLfdNr = 0;
			 Kostentraeger = "";
			 WohnortLand = "";
			 Steuerklasse = 0;
		}

		/// <summary>
		/// Copies each stored property from source. Numbers, flags and dates are value types and
		/// strings are immutable, so after the copy a change to one instance never shows in the
		/// other. IsFestgeschrieben needs no copy because it follows DatumFestgeschrieben.
		/// </summary>
		public void CopyFrom(DataLohnMandantMitarbeiterMonat source)
		{
			// A null source counts as nothing to copy: this instance ends up cleared, not holding
			// its old values and not throwing.
			if (source == null)
			{
				Clear();
				return;
			}
			// Assignments go through the setters, not the fields, so this instance's SetProperty
			// runs for each value; passing the instance itself as source just writes each value
			// back unchanged.
			InternetMandantMitarbeiterMonatLfdNr = source.InternetMandantMitarbeiterMonatLfdNr;
			FkMandantLfdNr = source.FkMandantLfdNr;
			FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
			FkZugriffLoginFestgeschriebenLfdNr = source.FkZugriffLoginFestgeschriebenLfdNr;
			Zuordnungsmonat = source.Zuordnungsmonat;
			Abteilung = source.Abteilung;
			Abteilungsnummer = source.Abteilungsnummer;
			Alter = source.Alter;
			Arbeitsstunden = source.Arbeitsstunden;
			Auszahlung = source.Auszahlung;
			Berufsbezeichnung = source.Berufsbezeichnung;
			Betriebszugehoerigkeit = source.Betriebszugehoerigkeit;
			// Copying this date carries the derived flag across: a source whose IsFestgeschrieben
			// is 1 gives a target that also reads 1.
			DatumFestgeschrieben = source.DatumFestgeschrieben;
			Effektivkosten = source.Effektivkosten;
			Feiertagsstunden = source.Feiertagsstunden;
			FibuGruppe = source.FibuGruppe;
			Gesamtbrutto = source.Gesamtbrutto;
			Gruppe01 = source.Gruppe01;
			Gruppe02 = source.Gruppe02;
			Gruppe03 = source.Gruppe03;
			Gruppe04 = source.Gruppe04;
			Gruppe05 = source.Gruppe05;
			Headcount = source.Headcount;
			Headcount01 = source.Headcount01;
			Headcount02 = source.Headcount02;
			Headcount03 = source.Headcount03;
			Headcount04 = source.Headcount04;
			Headcount05 = source.Headcount05;
			Headcount06 = source.Headcount06;
			Headcount07 = source.Headcount07;
			Headcount08 = source.Headcount08;
			Headcount09 = source.Headcount09;
			Headcount10 = source.Headcount10;
			Kostenstelle = source.Kostenstelle;
			Krankheitsstunden = source.Krankheitsstunden;
			Krankheitstage = source.Krankheitstage;
			Lohnsteuer = source.Lohnsteuer;
			// Monthly slots are copied index by index, so slot 05 of the source always lands in
			// slot 05 here.
			Monatswert01 = source.Monatswert01;
			Monatswert02 = source.Monatswert02;
			Monatswert03 = source.Monatswert03;
			Monatswert04 = source.Monatswert04;
			Monatswert05 = source.Monatswert05;
			Monatswert06 = source.Monatswert06;
			Monatswert07 = source.Monatswert07;
			Monatswert08 = source.Monatswert08;
			Monatswert09 = source.Monatswert09;
			Monatswert10 = source.Monatswert10;
			Monatswert11 = source.Monatswert11;
			Monatswert12 = source.Monatswert12;
			Monatswert13 = source.Monatswert13;
			Monatswert14 = source.Monatswert14;
			Monatswert15 = source.Monatswert15;
			Monatswert16 = source.Monatswert16;
			Monatswert17 = source.Monatswert17;
			Monatswert18 = source.Monatswert18;
			Monatswert19 = source.Monatswert19;
			Monatswert20 = source.Monatswert20;
			Sonderzahlungen = source.Sonderzahlungen;
			Sozialversicherung = source.Sozialversicherung;
			Standardentlohnung = source.Standardentlohnung;
			UeberstundeBewertung = source.UeberstundeBewertung;
			UeberstundenEnde = source.UeberstundenEnde;
			UrlaubBemessungsgrundlageBruttoMonat = source.UrlaubBemessungsgrundlageBruttoMonat;
			UrlaubBewertungEinheit = source.UrlaubBewertungEinheit;
			UrlaubJahrAbgang = source.UrlaubJahrAbgang;
			UrlaubJahrBeginn = source.UrlaubJahrBeginn;
			UrlaubJahrEnde = source.UrlaubJahrEnde;
			UrlaubJahrZugang = source.UrlaubJahrZugang;
			UrlaubsanspruchTageVollesJahr = source.UrlaubsanspruchTageVollesJahr;
			UrlaubsrueckstellungJahrEuro = source.UrlaubsrueckstellungJahrEuro;
			UrlaubsrueckstellungJahrStunden = source.UrlaubsrueckstellungJahrStunden;
			UrlaubsrueckstellungJahrTage = source.UrlaubsrueckstellungJahrTage;
			UrlaubsrueckstellungTagBewertung = source.UrlaubsrueckstellungTagBewertung;
			UrlaubsrueckstellungVorjahrStunden = source.UrlaubsrueckstellungVorjahrStunden;
			UrlaubsrueckstellungVorjahrTage = source.UrlaubsrueckstellungVorjahrTage;
			UrlaubVorjahr = source.UrlaubVorjahr;
			UrlaubVorjahrAbgang = source.UrlaubVorjahrAbgang;
			UrlaubVorjahrBeginn = source.UrlaubVorjahrBeginn;
			UrlaubVorjahrEnde = source.UrlaubVorjahrEnde;
			Vollzeitaequivalent = source.Vollzeitaequivalent;
			WertBool01 = source.WertBool01;
			WertBool02 = source.WertBool02;
			WertBool03 = source.WertBool03;
			WertBool04 = source.WertBool04;
			WertBool05 = source.WertBool05;
			WertBool06 = source.WertBool06;
			WertBool07 = source.WertBool07;
			WertBool08 = source.WertBool08;
			WertBool09 = source.WertBool09;
			WertBool10 = source.WertBool10;
			WertDateTime01 = source.WertDateTime01;
			WertDateTime02 = source.WertDateTime02;
			WertDateTime03 = source.WertDateTime03;
			WertDateTime04 = source.WertDateTime04;
			WertDateTime05 = source.WertDateTime05;
			WertDecimal01 = source.WertDecimal01;
			WertDecimal02 = source.WertDecimal02;
			WertDecimal03 = source.WertDecimal03;
			WertDecimal04 = source.WertDecimal04;
			WertDecimal05 = source.WertDecimal05;
			WertDecimal06 = source.WertDecimal06;
			WertDecimal07 = source.WertDecimal07;
			WertDecimal08 = source.WertDecimal08;
			WertDecimal09 = source.WertDecimal09;
			WertDecimal10 = source.WertDecimal10;
			WertDecimal11 = source.WertDecimal11;
			WertDecimal12 = source.WertDecimal12;
			WertDecimal13 = source.WertDecimal13;
			WertDecimal14 = source.WertDecimal14;
			WertDecimal15 = source.WertDecimal15;
			WertDecimal16 = source.WertDecimal16;
			WertDecimal17 = source.WertDecimal17;
			WertDecimal18 = source.WertDecimal18;
			WertDecimal19 = source.WertDecimal19;
			WertDecimal20 = source.WertDecimal20;
			// Strings are copied as they are, so a null stored in the source becomes null here
			// too; only Clear and the field initializers put empty strings in place.
			WertString01 = source.WertString01;
			WertString02 = source.WertString02;
			WertString03 = source.WertString03;
			WertString04 = source.WertString04;
			WertString05 = source.WertString05;
			WertString06 = source.WertString06;
			WertString07 = source.WertString07;
			WertString08 = source.WertString08;
			WertString09 = source.WertString09;
			WertString10 = source.WertString10;
			WertString11 = source.WertString11;
			WertString12 = source.WertString12;
			WertString13 = source.WertString13;
			WertString14 = source.WertString14;
			WertString15 = source.WertString15;
			WertString16 = source.WertString16;
			WertString17 = source.WertString17;
			WertString18 = source.WertString18;
			WertString19 = source.WertString19;
			WertString20 = source.WertString20;
			WoechentlicheArbeitstage = source.WoechentlicheArbeitstage;
			WoechentlicheArbeitszeit = source.WoechentlicheArbeitszeit;
			// The address strings are copied near the end, apart from the order used in Clear;
			// that causes no problem, because no setter reads another.
			Ort = source.Ort;
			Postleitzahl = source.Postleitzahl;
			Hausnummer = source.Hausnummer;
			StrassePostfach = source.StrassePostfach;
			WohnortLandLfdNr = source.WohnortLandLfdNr;
			// Copied as-is, so a source still holding the cleared value -1 also yields -1 here.
			FamilienstandNummer = source.FamilienstandNummer;
			WohnortLand = source.WohnortLand;
			Kostentraeger = source.Kostentraeger;
			Steuerklasse = source.Steuerklasse;
		}


		/// <summary>
		/// Overload for a list: only the first element is used, and any further elements are
		/// ignored.
		/// </summary>
		public void CopyFrom(List<DataLohnMandantMitarbeiterMonat> liste)
		{
			// A null list and an empty list both clear this instance, so afterwards a caller
			// cannot tell which of the two it passed.
			if (liste == null || liste.Count < 1)
			{
				Clear();
			}
			else
			{
				// Passes the first item to the single-item overload, which also clears if liste[0]
				// is null. Example: a list of three items copies only item 0; a list holding just
				// null ends with FamilienstandNummer at -1 and every other property at its
				// default.
				CopyFrom(liste[0]);
			}
		}


		/// <summary>
		/// Like every property below it, a plain getter plus a setter through SetProperty; no range
		/// check is made, so any int value, negative included, is accepted.
		/// </summary>
		public int InternetMandantMitarbeiterMonatLfdNr
		{
			get { return _internetMandantMitarbeiterMonatLfdNr; }
			set { SetProperty(ref _internetMandantMitarbeiterMonatLfdNr, value); }
		}

		/// <summary>
		/// Stored as a plain int; this class neither looks it up nor checks it against anything
		/// else, and it is reset to 0.
		/// </summary>
		public int FkMandantLfdNr
		{
			get { return _fkMandantLfdNr; }
			set { SetProperty(ref _fkMandantLfdNr, value); }
		}

		public int FkInternetMandantMitarbeiterLfdNr
		{
			get { return _fkInternetMandantMitarbeiterLfdNr; }
			set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
		}

		/// <summary>
		/// Set to 0 by Clear whatever the state of DatumFestgeschrieben; the class keeps no link
		/// between the two values.
		/// </summary>
		public int FkZugriffLoginFestgeschriebenLfdNr
		{
			get { return _fkZugriffLoginFestgeschriebenLfdNr; }
			set { SetProperty(ref _fkZugriffLoginFestgeschriebenLfdNr, value); }
		}

		/// <summary>
		/// Json.NET writes this member even when it equals the declared default -1, overriding a
		/// serializer-wide DefaultValueHandling.Ignore, so JSON output always carries it.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue(-1)]
		public int FamilienstandNummer
		{
			get { return _familienstandNummer; }
			set { SetProperty(ref _familienstandNummer, value); }
		}

		/// <summary>
		/// Unlike the WohnortLand string below, this integer has no JSON attributes, so whether a 0
		/// is written depends on the serializer settings of the caller.
		/// </summary>
		public int WohnortLandLfdNr
		{
			get { return _wohnortLandLfdNr; }
			set { SetProperty(ref _wohnortLandLfdNr, value); }
		}

		/// <summary>
		/// Like every string property that carries these two attributes, it is written to JSON even
		/// as an empty string, whatever the serializer's global default handling. The setter does
		/// not turn null into an empty string, so null can be stored despite the declared default.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string StrassePostfach
		{
			get { return _strassePostfach; }
			set { SetProperty(ref _strassePostfach, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Hausnummer
		{
			get { return _hausnummer; }
			set { SetProperty(ref _hausnummer, value); }
		}

		/// <summary>
		/// Kept as a string, so a value with leading zeros such as "01234" keeps them in storage
		/// and in JSON, which an int would lose.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Postleitzahl
		{
			get { return _postleitzahl; }
			set { SetProperty(ref _postleitzahl, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Ort
		{
			get { return _ort; }
			set { SetProperty(ref _ort, value); }
		}

		/// <summary>
		/// Stands alongside WohnortLandLfdNr; setting one does not update the other, so callers
		/// must keep the pair consistent themselves.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WohnortLand
		{
			get { return _wohnortLand; }
			set { SetProperty(ref _wohnortLand, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Kostentraeger
		{
			get { return _kostentraeger; }
			set { SetProperty(ref _kostentraeger, value); }
		}

		/// <summary>
		/// Has no JSON attributes, so under a serializer that ignores defaults a value of 0 is
		/// omitted; on reading, the constructor's Clear supplies 0 again, so the round trip still
		/// gives 0.
		/// </summary>
		public int Steuerklasse
		{
			get { return _steuerklasse; }
			set { SetProperty(ref _steuerklasse, value); }
		}

		/// <summary>
		/// The month this record belongs to is stored as a full DateTime; DateTime.MinValue after
		/// Clear means no month has been set.
		/// </summary>
		public DateTime Zuordnungsmonat
		{
			get { return _zuordnungsmonat; }
			set { SetProperty(ref _zuordnungsmonat, value); }
		}

		/// <summary>
		/// A decimal, so a value such as 0.75 is held exactly; it is not derived from the weekly
		/// hours or days.
		/// </summary>
		public decimal Vollzeitaequivalent
		{
			get { return _vollzeitaequivalent; }
			set { SetProperty(ref _vollzeitaequivalent, value); }
		}

		/// <summary>
		/// Days per week are stored as a decimal, so a value such as 4.5 is allowed; there is no
		/// upper bound check.
		/// </summary>
		public decimal WoechentlicheArbeitstage
		{
			get { return _woechentlicheArbeitstage; }
			set { SetProperty(ref _woechentlicheArbeitstage, value); }
		}

		public decimal WoechentlicheArbeitszeit
		{
			get { return _woechentlicheArbeitszeit; }
			set { SetProperty(ref _woechentlicheArbeitszeit, value); }
		}

		/// <summary>
		/// A string rather than a number, so a value such as "007" keeps its leading zeros.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Abteilungsnummer
		{
			get { return _abteilungsnummer; }
			set { SetProperty(ref _abteilungsnummer, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Abteilung
		{
			get { return _abteilung; }
			set { SetProperty(ref _abteilung, value); }
		}

		/// <summary>
		/// Kostenstelle and Kostentraeger are separate strings; neither is checked against the
		/// other or against Abteilung.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Kostenstelle
		{
			get { return _kostenstelle; }
			set { SetProperty(ref _kostenstelle, value); }
		}

		/// <summary>
		/// Kept as free text; nothing in this class parses it into a number.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Standardentlohnung
		{
			get { return _standardentlohnung; }
			set { SetProperty(ref _standardentlohnung, value); }
		}

		/// <summary>
		/// An int with no JSON attributes and 0 after Clear; any value is accepted.
		/// </summary>
		public int FibuGruppe
		{
			get { return _fibuGruppe; }
			set { SetProperty(ref _fibuGruppe, value); }
		}

		/// <summary>
		/// Five numbered group strings, each always written to JSON and reset to an empty string.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Gruppe01
		{
			get { return _gruppe01; }
			set { SetProperty(ref _gruppe01, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Gruppe02
		{
			get { return _gruppe02; }
			set { SetProperty(ref _gruppe02, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Gruppe03
		{
			get { return _gruppe03; }
			set { SetProperty(ref _gruppe03, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Gruppe04
		{
			get { return _gruppe04; }
			set { SetProperty(ref _gruppe04, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Gruppe05
		{
			get { return _gruppe05; }
			set { SetProperty(ref _gruppe05, value); }
		}

		/// <summary>
		/// The plain Headcount and the ten numbered ones are independent; none is a sum of the
		/// others.
		/// </summary>
		public decimal Headcount
		{
			get { return _headcount; }
			set { SetProperty(ref _headcount, value); }
		}

		public decimal Headcount01
		{
			get { return _headcount01; }
			set { SetProperty(ref _headcount01, value); }
		}

		public decimal Headcount02
		{
			get { return _headcount02; }
			set { SetProperty(ref _headcount02, value); }
		}

		public decimal Headcount03
		{
			get { return _headcount03; }
			set { SetProperty(ref _headcount03, value); }
		}

		public decimal Headcount04
		{
			get { return _headcount04; }
			set { SetProperty(ref _headcount04, value); }
		}

		public decimal Headcount05
		{
			get { return _headcount05; }
			set { SetProperty(ref _headcount05, value); }
		}

		public decimal Headcount06
		{
			get { return _headcount06; }
			set { SetProperty(ref _headcount06, value); }
		}

		public decimal Headcount07
		{
			get { return _headcount07; }
			set { SetProperty(ref _headcount07, value); }
		}

		public decimal Headcount08
		{
			get { return _headcount08; }
			set { SetProperty(ref _headcount08, value); }
		}

		public decimal Headcount09
		{
			get { return _headcount09; }
			set { SetProperty(ref _headcount09, value); }
		}

		public decimal Headcount10
		{
			get { return _headcount10; }
			set { SetProperty(ref _headcount10, value); }
		}

		/// <summary>
		/// Always written to JSON, including as an empty string.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string Berufsbezeichnung
		{
			get { return _berufsbezeichnung; }
			set { SetProperty(ref _berufsbezeichnung, value); }
		}

		/// <summary>
		/// A decimal rather than an int, so fractional values are possible; nothing here computes
		/// it from a date.
		/// </summary>
		public decimal Alter
		{
			get { return _alter; }
			set { SetProperty(ref _alter, value); }
		}

		/// <summary>
		/// Like Alter, a stored decimal; the class does not derive it from any date it holds.
		/// </summary>
		public decimal Betriebszugehoerigkeit
		{
			get { return _betriebszugehoerigkeit; }
			set { SetProperty(ref _betriebszugehoerigkeit, value); }
		}

		/// <summary>
		/// Stored as given; the class does not check it against Auszahlung, Lohnsteuer,
		/// Sozialversicherung or Sonderzahlungen, so any balance between these values is up to the
		/// code that sets them.
		/// </summary>
		public decimal Gesamtbrutto
		{
			get { return _gesamtbrutto; }
			set { SetProperty(ref _gesamtbrutto, value); }
		}

		public decimal Effektivkosten
		{
			get { return _effektivkosten; }
			set { SetProperty(ref _effektivkosten, value); }
		}

		public decimal Sonderzahlungen
		{
			get { return _sonderzahlungen; }
			set { SetProperty(ref _sonderzahlungen, value); }
		}

		public decimal Auszahlung
		{
			get { return _auszahlung; }
			set { SetProperty(ref _auszahlung, value); }
		}

		public decimal Lohnsteuer
		{
			get { return _lohnsteuer; }
			set { SetProperty(ref _lohnsteuer, value); }
		}

		public decimal Sozialversicherung
		{
			get { return _sozialversicherung; }
			set { SetProperty(ref _sozialversicherung, value); }
		}

		/// <summary>
		/// Days and hours of sickness are separate properties, with no conversion between them
		/// here.
		/// </summary>
		public decimal Krankheitstage
		{
			get { return _krankheitstage; }
			set { SetProperty(ref _krankheitstage, value); }
		}

		/// <summary>
		/// Beginn, Zugang, Abgang and Ende are independent stored numbers, and setting one never
		/// recomputes another. Example: Beginn 30, Zugang 0 and Abgang 10 leave Ende at whatever
		/// value was last assigned, not 20.
		/// </summary>
		public decimal UrlaubJahrBeginn
		{
			get { return _urlaubJahrBeginn; }
			set { SetProperty(ref _urlaubJahrBeginn, value); }
		}

		public decimal UrlaubJahrZugang
		{
			get { return _urlaubJahrZugang; }
			set { SetProperty(ref _urlaubJahrZugang, value); }
		}

		public decimal UrlaubJahrAbgang
		{
			get { return _urlaubJahrAbgang; }
			set { SetProperty(ref _urlaubJahrAbgang, value); }
		}

		public decimal UrlaubJahrEnde
		{
			get { return _urlaubJahrEnde; }
			set { SetProperty(ref _urlaubJahrEnde, value); }
		}

		/// <summary>
		/// A plain stored figure; the class does not scale it by part of a year or by the weekly
		/// days.
		/// </summary>
		public decimal UrlaubsanspruchTageVollesJahr
		{
			get { return _urlaubsanspruchTageVollesJahr; }
			set { SetProperty(ref _urlaubsanspruchTageVollesJahr, value); }
		}

		/// <summary>
		/// The Vorjahr group has Beginn, Abgang and Ende but no Zugang property, unlike the
		/// current-year group.
		/// </summary>
		public decimal UrlaubVorjahrBeginn
		{
			get { return _urlaubVorjahrBeginn; }
			set { SetProperty(ref _urlaubVorjahrBeginn, value); }
		}

		public decimal UrlaubVorjahrAbgang
		{
			get { return _urlaubVorjahrAbgang; }
			set { SetProperty(ref _urlaubVorjahrAbgang, value); }
		}

		public decimal UrlaubVorjahrEnde
		{
			get { return _urlaubVorjahrEnde; }
			set { SetProperty(ref _urlaubVorjahrEnde, value); }
		}

		/// <summary>
		/// Stored separately from Gesamtbrutto; the class keeps no link between the two.
		/// </summary>
		public decimal UrlaubBemessungsgrundlageBruttoMonat
		{
			get { return _urlaubBemessungsgrundlageBruttoMonat; }
			set { SetProperty(ref _urlaubBemessungsgrundlageBruttoMonat, value); }
		}

		public decimal UrlaubBewertungEinheit
		{
			get { return _urlaubBewertungEinheit; }
			set { SetProperty(ref _urlaubBewertungEinheit, value); }
		}

		/// <summary>
		/// A single figure stored beside the Vorjahr Beginn, Abgang and Ende values; nothing here
		/// keeps it equal to any of them.
		/// </summary>
		public decimal UrlaubVorjahr
		{
			get { return _urlaubVorjahr; }
			set { SetProperty(ref _urlaubVorjahr, value); }
		}

		/// <summary>
		/// The amount, day and hour forms of the Rueckstellung values sit side by side, and none of
		/// them is derived from another inside the class.
		/// </summary>
		public decimal UrlaubsrueckstellungJahrEuro
		{
			get { return _urlaubsrueckstellungJahrEuro; }
			set { SetProperty(ref _urlaubsrueckstellungJahrEuro, value); }
		}

		public decimal UrlaubsrueckstellungTagBewertung
		{
			get { return _urlaubsrueckstellungTagBewertung; }
			set { SetProperty(ref _urlaubsrueckstellungTagBewertung, value); }
		}

		public decimal UrlaubsrueckstellungJahrTage
		{
			get { return _urlaubsrueckstellungJahrTage; }
			set { SetProperty(ref _urlaubsrueckstellungJahrTage, value); }
		}

		public decimal UrlaubsrueckstellungVorjahrTage
		{
			get { return _urlaubsrueckstellungVorjahrTage; }
			set { SetProperty(ref _urlaubsrueckstellungVorjahrTage, value); }
		}

		public decimal UrlaubsrueckstellungJahrStunden
		{
			get { return _urlaubsrueckstellungJahrStunden; }
			set { SetProperty(ref _urlaubsrueckstellungJahrStunden, value); }
		}

		public decimal UrlaubsrueckstellungVorjahrStunden
		{
			get { return _urlaubsrueckstellungVorjahrStunden; }
			set { SetProperty(ref _urlaubsrueckstellungVorjahrStunden, value); }
		}

		/// <summary>
		/// The end value and UeberstundeBewertung are stored apart; any product of the two is not
		/// computed here.
		/// </summary>
		public decimal UeberstundenEnde
		{
			get { return _ueberstundenEnde; }
			set { SetProperty(ref _ueberstundenEnde, value); }
		}

		public decimal UeberstundeBewertung
		{
			get { return _ueberstundeBewertung; }
			set { SetProperty(ref _ueberstundeBewertung, value); }
		}

		/// <summary>
		/// Stored alongside Feiertagsstunden and Arbeitsstunden with no total property combining
		/// them.
		/// </summary>
		public decimal Krankheitsstunden
		{
			get { return _krankheitsstunden; }
			set { SetProperty(ref _krankheitsstunden, value); }
		}

		public decimal Feiertagsstunden
		{
			get { return _feiertagsstunden; }
			set { SetProperty(ref _feiertagsstunden, value); }
		}

		public decimal Arbeitsstunden
		{
			get { return _arbeitsstunden; }
			set { SetProperty(ref _arbeitsstunden, value); }
		}

		/// <summary>
		/// Numbered monthly slots: each keeps its own value, with no array or index access, so code
		/// that iterates them must name each property.
		/// </summary>
		public decimal Monatswert01
		{
			get { return _monatswert01; }
			set { SetProperty(ref _monatswert01, value); }
		}

		public decimal Monatswert02
		{
			get { return _monatswert02; }
			set { SetProperty(ref _monatswert02, value); }
		}

		public decimal Monatswert03
		{
			get { return _monatswert03; }
			set { SetProperty(ref _monatswert03, value); }
		}

		public decimal Monatswert04
		{
			get { return _monatswert04; }
			set { SetProperty(ref _monatswert04, value); }
		}

		public decimal Monatswert05
		{
			get { return _monatswert05; }
			set { SetProperty(ref _monatswert05, value); }
		}

		public decimal Monatswert06
		{
			get { return _monatswert06; }
			set { SetProperty(ref _monatswert06, value); }
		}

		public decimal Monatswert07
		{
			get { return _monatswert07; }
			set { SetProperty(ref _monatswert07, value); }
		}

		public decimal Monatswert08
		{
			get { return _monatswert08; }
			set { SetProperty(ref _monatswert08, value); }
		}

		public decimal Monatswert09
		{
			get { return _monatswert09; }
			set { SetProperty(ref _monatswert09, value); }
		}

		public decimal Monatswert10
		{
			get { return _monatswert10; }
			set { SetProperty(ref _monatswert10, value); }
		}

		public decimal Monatswert11
		{
			get { return _monatswert11; }
			set { SetProperty(ref _monatswert11, value); }
		}

		public decimal Monatswert12
		{
			get { return _monatswert12; }
			set { SetProperty(ref _monatswert12, value); }
		}

		public decimal Monatswert13
		{
			get { return _monatswert13; }
			set { SetProperty(ref _monatswert13, value); }
		}

		public decimal Monatswert14
		{
			get { return _monatswert14; }
			set { SetProperty(ref _monatswert14, value); }
		}

		public decimal Monatswert15
		{
			get { return _monatswert15; }
			set { SetProperty(ref _monatswert15, value); }
		}

		public decimal Monatswert16
		{
			get { return _monatswert16; }
			set { SetProperty(ref _monatswert16, value); }
		}

		public decimal Monatswert17
		{
			get { return _monatswert17; }
			set { SetProperty(ref _monatswert17, value); }
		}

		public decimal Monatswert18
		{
			get { return _monatswert18; }
			set { SetProperty(ref _monatswert18, value); }
		}

		public decimal Monatswert19
		{
			get { return _monatswert19; }
			set { SetProperty(ref _monatswert19, value); }
		}

		public decimal Monatswert20
		{
			get { return _monatswert20; }
			set { SetProperty(ref _monatswert20, value); }
		}

		/// <summary>
		/// Setting any value other than DateTime.MinValue flips IsFestgeschrieben to 1. Assigning
		/// DateTime.MinValue again is the only way back to 0, because IsFestgeschrieben has no
		/// setter.
		/// </summary>
		public DateTime DatumFestgeschrieben
		{
			get { return _datumFestgeschrieben; }
			set { SetProperty(ref _datumFestgeschrieben, value); }
		}

		/// <summary>
		/// Numbered decimal slots without JSON attributes: under a serializer that ignores
		/// defaults, a 0 here is left out, and reading it back restores 0 from Clear.
		/// </summary>
		public decimal WertDecimal01
		{
			get { return _wertDecimal01; }
			set { SetProperty(ref _wertDecimal01, value); }
		}

		public decimal WertDecimal02
		{
			get { return _wertDecimal02; }
			set { SetProperty(ref _wertDecimal02, value); }
		}

		public decimal WertDecimal03
		{
			get { return _wertDecimal03; }
			set { SetProperty(ref _wertDecimal03, value); }
		}

		public decimal WertDecimal04
		{
			get { return _wertDecimal04; }
			set { SetProperty(ref _wertDecimal04, value); }
		}

		public decimal WertDecimal05
		{
			get { return _wertDecimal05; }
			set { SetProperty(ref _wertDecimal05, value); }
		}

		public decimal WertDecimal06
		{
			get { return _wertDecimal06; }
			set { SetProperty(ref _wertDecimal06, value); }
		}

		public decimal WertDecimal07
		{
			get { return _wertDecimal07; }
			set { SetProperty(ref _wertDecimal07, value); }
		}

		public decimal WertDecimal08
		{
			get { return _wertDecimal08; }
			set { SetProperty(ref _wertDecimal08, value); }
		}

		public decimal WertDecimal09
		{
			get { return _wertDecimal09; }
			set { SetProperty(ref _wertDecimal09, value); }
		}

		public decimal WertDecimal10
		{
			get { return _wertDecimal10; }
			set { SetProperty(ref _wertDecimal10, value); }
		}

		public decimal WertDecimal11
		{
			get { return _wertDecimal11; }
			set { SetProperty(ref _wertDecimal11, value); }
		}

		public decimal WertDecimal12
		{
			get { return _wertDecimal12; }
			set { SetProperty(ref _wertDecimal12, value); }
		}

		public decimal WertDecimal13
		{
			get { return _wertDecimal13; }
			set { SetProperty(ref _wertDecimal13, value); }
		}

		public decimal WertDecimal14
		{
			get { return _wertDecimal14; }
			set { SetProperty(ref _wertDecimal14, value); }
		}

		public decimal WertDecimal15
		{
			get { return _wertDecimal15; }
			set { SetProperty(ref _wertDecimal15, value); }
		}

		public decimal WertDecimal16
		{
			get { return _wertDecimal16; }
			set { SetProperty(ref _wertDecimal16, value); }
		}

		public decimal WertDecimal17
		{
			get { return _wertDecimal17; }
			set { SetProperty(ref _wertDecimal17, value); }
		}

		public decimal WertDecimal18
		{
			get { return _wertDecimal18; }
			set { SetProperty(ref _wertDecimal18, value); }
		}

		public decimal WertDecimal19
		{
			get { return _wertDecimal19; }
			set { SetProperty(ref _wertDecimal19, value); }
		}

		public decimal WertDecimal20
		{
			get { return _wertDecimal20; }
			set { SetProperty(ref _wertDecimal20, value); }
		}

		/// <summary>
		/// Numbered date slots; a value of DateTime.MinValue here cannot be told apart from one
		/// that was never set.
		/// </summary>
		public DateTime WertDateTime01
		{
			get { return _wertDateTime01; }
			set { SetProperty(ref _wertDateTime01, value); }
		}

		public DateTime WertDateTime02
		{
			get { return _wertDateTime02; }
			set { SetProperty(ref _wertDateTime02, value); }
		}

		public DateTime WertDateTime03
		{
			get { return _wertDateTime03; }
			set { SetProperty(ref _wertDateTime03, value); }
		}

		public DateTime WertDateTime04
		{
			get { return _wertDateTime04; }
			set { SetProperty(ref _wertDateTime04, value); }
		}

		public DateTime WertDateTime05
		{
			get { return _wertDateTime05; }
			set { SetProperty(ref _wertDateTime05, value); }
		}

		/// <summary>
		/// Numbered string slots: always written to JSON, even when empty, like the named string
		/// properties above.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString01
		{
			get { return _wertString01; }
			set { SetProperty(ref _wertString01, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString02
		{
			get { return _wertString02; }
			set { SetProperty(ref _wertString02, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString03
		{
			get { return _wertString03; }
			set { SetProperty(ref _wertString03, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString04
		{
			get { return _wertString04; }
			set { SetProperty(ref _wertString04, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString05
		{
			get { return _wertString05; }
			set { SetProperty(ref _wertString05, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString06
		{
			get { return _wertString06; }
			set { SetProperty(ref _wertString06, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString07
		{
			get { return _wertString07; }
			set { SetProperty(ref _wertString07, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString08
		{
			get { return _wertString08; }
			set { SetProperty(ref _wertString08, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString09
		{
			get { return _wertString09; }
			set { SetProperty(ref _wertString09, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString10
		{
			get { return _wertString10; }
			set { SetProperty(ref _wertString10, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString11
		{
			get { return _wertString11; }
			set { SetProperty(ref _wertString11, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString12
		{
			get { return _wertString12; }
			set { SetProperty(ref _wertString12, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString13
		{
			get { return _wertString13; }
			set { SetProperty(ref _wertString13, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString14
		{
			get { return _wertString14; }
			set { SetProperty(ref _wertString14, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString15
		{
			get { return _wertString15; }
			set { SetProperty(ref _wertString15, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString16
		{
			get { return _wertString16; }
			set { SetProperty(ref _wertString16, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString17
		{
			get { return _wertString17; }
			set { SetProperty(ref _wertString17, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString18
		{
			get { return _wertString18; }
			set { SetProperty(ref _wertString18, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString19
		{
			get { return _wertString19; }
			set { SetProperty(ref _wertString19, value); }
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string WertString20
		{
			get { return _wertString20; }
			set { SetProperty(ref _wertString20, value); }
		}

		/// <summary>
		/// Numbered flags without JSON attributes: a false value may be left out by a serializer
		/// that ignores defaults, and reading it back still gives false through Clear.
		/// </summary>
		public bool WertBool01
		{
			get { return _wertBool01; }
			set { SetProperty(ref _wertBool01, value); }
		}

		public bool WertBool02
		{
			get { return _wertBool02; }
			set { SetProperty(ref _wertBool02, value); }
		}

		public bool WertBool03
		{
			get { return _wertBool03; }
			set { SetProperty(ref _wertBool03, value); }
		}

		public bool WertBool04
		{
			get { return _wertBool04; }
			set { SetProperty(ref _wertBool04, value); }
		}

		public bool WertBool05
		{
			get { return _wertBool05; }
			set { SetProperty(ref _wertBool05, value); }
		}

		public bool WertBool06
		{
			get { return _wertBool06; }
			set { SetProperty(ref _wertBool06, value); }
		}

		public bool WertBool07
		{
			get { return _wertBool07; }
			set { SetProperty(ref _wertBool07, value); }
		}

		public bool WertBool08
		{
			get { return _wertBool08; }
			set { SetProperty(ref _wertBool08, value); }
		}

		public bool WertBool09
		{
			get { return _wertBool09; }
			set { SetProperty(ref _wertBool09, value); }
		}

		public bool WertBool10
		{
			get { return _wertBool10; }
			set { SetProperty(ref _wertBool10, value); }
		}

		/// <summary>
		/// Excluded from JSON in both directions: it is never written, and an incoming member with
		/// this name is skipped. Having no setter, it can only change through DatumFestgeschrieben.
		/// </summary>
		[JsonIgnore]
		public int IsFestgeschrieben
		{
			// Returns an int 0 or 1, not a bool. Example: after Clear the date is
			// DateTime.MinValue, giving 0; assigning any other instant, even
			// DateTime.MinValue.AddTicks(1), gives 1.
			get { return DatumFestgeschrieben == DateTime.MinValue ? 0 : 1; }
		}

	}
}
