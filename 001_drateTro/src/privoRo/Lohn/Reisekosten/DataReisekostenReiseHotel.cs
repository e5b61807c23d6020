/*
 * Holds one travel-expense entry of kind Uebernachtung or Bewirtung as a bindable record: keys to
 * related records, per-category amounts with matching tax-key references, dates, currency data and
 * review flags. Every property setter goes through the BindableBase helpers. Bezeichnung and
 * Mahlzeit use SetPropertyEx and pass the name of a derived display text that reads them.
 * Read-only members marked JsonIgnore derive two display strings and a reference date from Art,
 * Mahlzeit and the dates, formatted with a fixed German culture. The constructor runs Clear to set
 * defaults, and the two CopyFrom overloads overwrite this instance from another entry or from the
 * first list element, falling back to Clear on null or empty input.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using privoRo.Global;
using Newtonsoft.Json;
using System.ComponentModel;

namespace privoRo.Lohn.Reisekosten
{
	/// <summary>
	/// Plain data holder with change notification and no business logic. The total fields
	/// (BetragSummeWaehrung, BetragSummeEuro, BetragAuszahlen) are stored values. Nothing in this
	/// class adds them up from the category amounts, so they only change when something assigns
	/// them.
	/// </summary>
	public class DataReisekostenReiseHotel : BindableBase, IReisekostenReisebestandteil, IReisekostenReisebestandteilVerbuchung, IReisekostenReisebestandteilFremdwaehrung, ICulture
	{
		#region Properties

		/// <summary>
		/// Integer references to related records. Clear and a fresh instance leave each of them at
		/// 0, and CopyFrom takes them over unchanged.
		/// </summary>
		private int _reisekostenReiseHotelLfdNr, _fkReisekostenReiseStammLfdNr, _fkWechselkursWaehrungLfdNr, _fkWechselkursLfdNr, _fkAblageFileLfdNr, _fkDebitorLfdNr, _fkKreditorZahlungLfdNr, _fkKostenstelleLfdNr, _fkProjektLfdNr;
		/// <summary>
		/// One tax-key reference per amount category, matched by name to the Betrag fields below,
		/// e.g. ...ParkenLfdNr with _betragParken. Trinkgeld, Anzahlung, Eigenanteil and the sum
		/// fields have no key of their own.
		/// </summary>
		private int _fkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr, _fkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr, _fkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr, _fkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr, _fkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr, _fkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr, _fkReisekostenStammLandUstSteuerschluesselMinibarLfdNr, _fkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr, _fkReisekostenStammLandUstSteuerschluesselParkenLfdNr, _fkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr, _fkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr;
		private int _belegnummer, _anzahlPersonen, _xamarinSortierung, _desktopSortierung;
		/// <summary>
		/// After Clear all three are DateTime.MinValue. TextSchwarz and Stichtag read them, so
		/// unset dates show up there as that minimum value.
		/// </summary>
		private DateTime _anreisetag, _abreisetag, _belegdatum;
		/// <summary>
		/// _wechselkurs starts at 0 as a field but is set to 1 by Clear during construction, so a
		/// new entry converts one to one.
		/// </summary>
		private decimal _wechselkurs, _bankgebuehrenProzent, _betragWeiterberechnen;
		/// <summary>
		/// Stored amounts in decimal, so sums and currency conversion done elsewhere avoid binary
		/// rounding. None of these fields is derived inside this class.
		/// </summary>
		private decimal _betragFlughafentransfer, _betragKurtaxe, _betragUebernachtung, _betragServicepauschale, _betragMahlzeit, _betragGetraenke, _betragMinibar, _betragKommunikationskosten, _betragParken, _betragTrinkgeld, _betragSonstiges1, _betragSonstiges2, _betragAnzahlung, _betragEigenanteil, _betragSummeWaehrung, _betragSummeEuro, _betragSummeEuroManuell, _betragAuszahlen;
		private Guid _belegId, _vorschauId;
		/// <summary>
		/// _isEuro and _isDeutscheUmsatzsteuer are the only booleans that Clear sets to true. Every
		/// other flag in this class starts false.
		/// </summary>
		private bool _isDeutscheUmsatzsteuer, _isEuro, _isButtonFehlerAnzeigen, _isButtonGeprueftAnzeigen, _isGeprueft, _isFehlerEditieren, _isFehlerAnzeigen;
		private DataReisekostenStammReisekostenrichtlinie.eZahlungsart _zahlungsart;
		private eArt _art;
		private eArtBewirtung _artBewirtung;
		private eMahlzeit _mahlzeit;
		private bool _isWeiterberechnen, _isKuerzungMahlzeit, _isBetraegeSindNetto, _isAuslaendischeUstErfassen, _isBewirtungsbeleg;
		/// <summary>
		/// The initializers make these strings empty from the moment the object exists, before
		/// Clear runs. A setter or deserializer can still assign null, because no setter guards
		/// against it.
		/// </summary>
		private string _bezeichnungButtonGeprueft = "", _bezeichnung = "", _bezeichnungSonstiges1 = "", _bezeichnungSonstiges2 = "", _notiz = "", _bewirtungOrt = "", _bewirtungTeilnehmer = "", _bewirtungAnlass = "", _nameKategorie = "", _bearbeitungshinweisKontrolle = "";
		private string _xamarinIconname = "", _imageStatus = "";

		public int ReisekostenReiseHotelLfdNr
		{
			get => _reisekostenReiseHotelLfdNr;
			set => SetProperty(ref _reisekostenReiseHotelLfdNr, value);
		}

		public int FkReisekostenReiseStammLfdNr
		{
			get => _fkReisekostenReiseStammLfdNr;
			set => SetProperty(ref _fkReisekostenReiseStammLfdNr, value);
		}

		public int FkWechselkursWaehrungLfdNr
		{
			get => _fkWechselkursWaehrungLfdNr;
			set => SetProperty(ref _fkWechselkursWaehrungLfdNr, value);
		}

		public int FkWechselkursLfdNr
		{
			get => _fkWechselkursLfdNr;
			set => SetProperty(ref _fkWechselkursLfdNr, value);
		}

		public int FkAblageFileLfdNr
		{
			get => _fkAblageFileLfdNr;
			set => SetProperty(ref _fkAblageFileLfdNr, value);
		}

		public int FkDebitorLfdNr
		{
			get => _fkDebitorLfdNr;
			set => SetProperty(ref _fkDebitorLfdNr, value);
		}

		public int FkKreditorZahlungLfdNr
		{
			get => _fkKreditorZahlungLfdNr;
			set => SetProperty(ref _fkKreditorZahlungLfdNr, value);
		}

		public int FkKostenstelleLfdNr
		{
			get => _fkKostenstelleLfdNr;
			set => SetProperty(ref _fkKostenstelleLfdNr, value);
		}

		public int FkProjektLfdNr
		{
			get => _fkProjektLfdNr;
			set => SetProperty(ref _fkProjektLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselMinibarLfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselMinibarLfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselMinibarLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselParkenLfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselParkenLfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselParkenLfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr, value);
		}

		public int FkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr
		{
			get => _fkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr;
			set => SetProperty(ref _fkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr, value);
		}

		public int Belegnummer
		{
			get => _belegnummer;
			set => SetProperty(ref _belegnummer, value);
		}

		public int AnzahlPersonen
		{
			get => _anzahlPersonen;
			set => SetProperty(ref _anzahlPersonen, value);
		}

		/// <summary>
		/// DefaultValueHandling.Include makes Newtonsoft write this member even when it equals the
		/// declared default of "". The same pair of attributes appears on the other string and
		/// default-carrying properties below.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string Bezeichnung
		{
			get => _bezeichnung;
			// TextBlau is built from this value, so its name is handed to SetPropertyEx together
			// with the change. NameKategorie also feeds TextBlau but uses plain SetProperty.
			set => SetPropertyEx(ref _bezeichnung, value, nameof(TextBlau));
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string BezeichnungSonstiges1
		{
			get => _bezeichnungSonstiges1;
			set => SetProperty(ref _bezeichnungSonstiges1, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string BezeichnungSonstiges2
		{
			get => _bezeichnungSonstiges2;
			set => SetProperty(ref _bezeichnungSonstiges2, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string Notiz
		{
			get => _notiz;
			set => SetProperty(ref _notiz, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string BewirtungOrt
		{
			get => _bewirtungOrt;
			set => SetProperty(ref _bewirtungOrt, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string BewirtungTeilnehmer
		{
			get => _bewirtungTeilnehmer;
			set => SetProperty(ref _bewirtungTeilnehmer, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string BewirtungAnlass
		{
			get => _bewirtungAnlass;
			set => SetProperty(ref _bewirtungAnlass, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string NameKategorie
		{
			get => _nameKategorie;
			set => SetProperty(ref _nameKategorie, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string BearbeitungshinweisKontrolle
		{
			get => _bearbeitungshinweisKontrolle;
			set => SetProperty(ref _bearbeitungshinweisKontrolle, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string XamarinIconname
		{
			get => _xamarinIconname;
			set => SetProperty(ref _xamarinIconname, value);
		}

		public int XamarinSortierung
		{
			get => _xamarinSortierung;
			set => SetProperty(ref _xamarinSortierung, value);
		}

		public int DesktopSortierung
		{
			get => _desktopSortierung;
			set => SetProperty(ref _desktopSortierung, value);
		}

		public DateTime Anreisetag
		{
			get => _anreisetag;
			set => SetProperty(ref _anreisetag, value);
		}

		public DateTime Abreisetag
		{
			get => _abreisetag;
			set => SetProperty(ref _abreisetag, value);
		}

		public DateTime Belegdatum
		{
			get => _belegdatum;
			set => SetProperty(ref _belegdatum, value);
		}

		/// <summary>
		/// The declared default of 1 matches what Clear assigns, so the attribute and a freshly
		/// cleared instance agree on the neutral exchange rate.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue(1)]
		public decimal Wechselkurs
		{
			get => _wechselkurs;
			set => SetProperty(ref _wechselkurs, value);
		}

		public decimal BankgebuehrenProzent
		{
			get => _bankgebuehrenProzent;
			set => SetProperty(ref _bankgebuehrenProzent, value);
		}

		public decimal BetragWeiterberechnen
		{
			get => _betragWeiterberechnen;
			set => SetProperty(ref _betragWeiterberechnen, value);
		}

		public decimal BetragFlughafentransfer
		{
			get => _betragFlughafentransfer;
			set => SetProperty(ref _betragFlughafentransfer, value);
		}

		public decimal BetragKurtaxe
		{
			get => _betragKurtaxe;
			set => SetProperty(ref _betragKurtaxe, value);
		}

		public decimal BetragUebernachtung
		{
			get => _betragUebernachtung;
			set => SetProperty(ref _betragUebernachtung, value);
		}

		public decimal BetragServicepauschale
		{
			get => _betragServicepauschale;
			set => SetProperty(ref _betragServicepauschale, value);
		}

		public decimal BetragMahlzeit
		{
			get => _betragMahlzeit;
			set => SetProperty(ref _betragMahlzeit, value);
		}

		public decimal BetragGetraenke
		{
			get => _betragGetraenke;
			set => SetProperty(ref _betragGetraenke, value);
		}

		public decimal BetragMinibar
		{
			get => _betragMinibar;
			set => SetProperty(ref _betragMinibar, value);
		}

		public decimal BetragKommunikationskosten
		{
			get => _betragKommunikationskosten;
			set => SetProperty(ref _betragKommunikationskosten, value);
		}

		public decimal BetragParken
		{
			get => _betragParken;
			set => SetProperty(ref _betragParken, value);
		}

		public decimal BetragTrinkgeld
		{
			get => _betragTrinkgeld;
			set => SetProperty(ref _betragTrinkgeld, value);
		}

		public decimal BetragSonstiges1
		{
			get => _betragSonstiges1;
			set => SetProperty(ref _betragSonstiges1, value);
		}

		public decimal BetragSonstiges2
		{
			get => _betragSonstiges2;
			set => SetProperty(ref _betragSonstiges2, value);
		}

		public decimal BetragAnzahlung
		{
			get => _betragAnzahlung;
			set => SetProperty(ref _betragAnzahlung, value);
		}

		public decimal BetragEigenanteil
		{
			get => _betragEigenanteil;
			set => SetProperty(ref _betragEigenanteil, value);
		}

		/// <summary>
		/// Amount in the entry's own currency. Together with BetragSummeEuro and
		/// BetragSummeEuroManuell it is only stored here, never recomputed from the category
		/// amounts.
		/// </summary>
		public decimal BetragSummeWaehrung
		{
			get => _betragSummeWaehrung;
			set => SetProperty(ref _betragSummeWaehrung, value);
		}

		public decimal BetragSummeEuro
		{
			get => _betragSummeEuro;
			set => SetProperty(ref _betragSummeEuro, value);
		}

		/// <summary>
		/// Kept beside BetragSummeEuro as a separate value. This class does not choose between the
		/// two; it only stores and copies both.
		/// </summary>
		public decimal BetragSummeEuroManuell
		{
			get => _betragSummeEuroManuell;
			set => SetProperty(ref _betragSummeEuroManuell, value);
		}

		public decimal BetragAuszahlen
		{
			get => _betragAuszahlen;
			set => SetProperty(ref _betragAuszahlen, value);
		}

		public DataReisekostenStammReisekostenrichtlinie.eZahlungsart Zahlungsart
		{
			get => _zahlungsart;
			set => SetProperty(ref _zahlungsart, value);
		}

		/// <summary>
		/// Selects the branch in TextSchwarz and the date that Stichtag returns. Only the value
		/// Bewirtung changes behaviour; any other value is treated like Uebernachtung.
		/// </summary>
		public eArt Art
		{
			get => _art;
			set => SetProperty(ref _art, value);
		}

		public eArtBewirtung ArtBewirtung
		{
			get => _artBewirtung;
			set => SetProperty(ref _artBewirtung, value);
		}

		public eMahlzeit Mahlzeit
		{
			get => _mahlzeit;
			// TextSchwarz switches on this value, so its name is passed to SetPropertyEx. Art and
			// Belegdatum, which TextSchwarz also reads, use plain SetProperty.
			set => SetPropertyEx(ref _mahlzeit, value, nameof(TextSchwarz));
		}

		public bool IsWeiterberechnen
		{
			get => _isWeiterberechnen;
			set => SetProperty(ref _isWeiterberechnen, value);
		}

		public bool IsKuerzungMahlzeit
		{
			get => _isKuerzungMahlzeit;
			set => SetProperty(ref _isKuerzungMahlzeit, value);
		}

		public bool IsBetraegeSindNetto
		{
			get => _isBetraegeSindNetto;
			set => SetProperty(ref _isBetraegeSindNetto, value);
		}

		public bool IsAuslaendischeUstErfassen
		{
			get => _isAuslaendischeUstErfassen;
			set => SetProperty(ref _isAuslaendischeUstErfassen, value);
		}

		public bool IsBewirtungsbeleg
		{
			get => _isBewirtungsbeleg;
			set => SetProperty(ref _isBewirtungsbeleg, value);
		}

		public bool IsFehlerAnzeigen
		{
			get => _isFehlerAnzeigen;
			set => SetProperty(ref _isFehlerAnzeigen, value);
		}

		public bool IsFehlerEditieren
		{
			get => _isFehlerEditieren;
			set => SetProperty(ref _isFehlerEditieren, value);
		}

		public bool IsGeprueft
		{
			get => _isGeprueft;
			set => SetProperty(ref _isGeprueft, value);
		}

		public bool IsButtonGeprueftAnzeigen
		{
			get => _isButtonGeprueftAnzeigen;
			set => SetProperty(ref _isButtonGeprueftAnzeigen, value);
		}

		public bool IsButtonFehlerAnzeigen
		{
			get => _isButtonFehlerAnzeigen;
			set => SetProperty(ref _isButtonFehlerAnzeigen, value);
		}

		/// <summary>
		/// Serialized even when true. The attribute default of true matches Clear, which sets
		/// IsEuro before any other currency data is copied or bound.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue(true)]
		public bool IsEuro
		{
			get => _isEuro;
			set => SetProperty(ref _isEuro, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue(true)]
		public bool IsDeutscheUmsatzsteuer
		{
			get => _isDeutscheUmsatzsteuer;
			set => SetProperty(ref _isDeutscheUmsatzsteuer, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string ImageStatus
		{
			get => _imageStatus;
			set => SetProperty(ref _imageStatus, value);
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string BezeichnungButtonGeprueft
		{
			get => _bezeichnungButtonGeprueft;
			set => SetProperty(ref _bezeichnungButtonGeprueft, value);
		}

		public Guid BelegId
		{
			get => _belegId;
			set => SetProperty(ref _belegId, value);
		}

		public Guid VorschauId
		{
			get => _vorschauId;
			set => SetProperty(ref _vorschauId, value);
		}

		#endregion Properties

		/// <summary>
		/// Computed on every read and excluded from JSON, so it never round-trips through
		/// serialization and always reflects the current Art, Mahlzeit and dates.
		/// </summary>
		[JsonIgnore]
		public string TextSchwarz
		{
			get
			{
				// Only Bewirtung entries get a meal-specific label. For Uebernachtung the switch
				// is skipped and the date range below is returned.
				if (Art == eArt.Bewirtung)
				{
					// eMahlzeit.Unbekannt has no case here, so a Bewirtung entry with an unknown
					// meal falls through to the Anreisetag to Abreisetag range text instead of a
					// meal label.
					switch (Mahlzeit)
					{
						case eMahlzeit.Fruehstueck:
							// The format specifier d uses the short date pattern of the de-DE
							// Culture, day.month.year with dots, regardless of the thread's
							// current culture.
							return string.Format(Culture, "(Frühstück {0:d})", Belegdatum);

						case eMahlzeit.Mittagessen:
							return string.Format(Culture, "(Mittagessen {0:d})", Belegdatum);

						case eMahlzeit.Abendessen:
							return string.Format(Culture, "(Abendessen {0:d})", Belegdatum);

						case eMahlzeit.Keine:
							// Keine still produces a label, the generic Bewirtung text with
							// Belegdatum, unlike Unbekannt, which falls through.
							return string.Format(Culture, "(Bewirtung {0:d})", Belegdatum);
					}
				}

				// Used for every Uebernachtung entry and for a Bewirtung entry whose meal is
				// Unbekannt. On a cleared instance both sides print DateTime.MinValue.
				return string.Format(Culture, "({0:d} - {1:d})", Anreisetag, Abreisetag);
			}
		}

		[JsonIgnore]
		public string TextBlau => NameKategorie + " " + Bezeichnung;

		[JsonIgnore]
		public DateTime Stichtag => (Art != eArt.Bewirtung ? Abreisetag : Belegdatum);

		[JsonIgnore]
		public static List<DataCombobox<eMahlzeit>> TableMahlzeit => [new() { Wert = eMahlzeit.Unbekannt, BezeichnungKey = "Combobox-Empty" }, new() { Wert = eMahlzeit.Fruehstueck, BezeichnungKey = "Combobox-Fruehstueck" }, new() { Wert = eMahlzeit.Mittagessen, BezeichnungKey = "Combobox-Mittagessen" }, new() { Wert = eMahlzeit.Abendessen, BezeichnungKey = "Combobox-Abendessen" }, new() { Wert = eMahlzeit.Keine, BezeichnungKey = "Combobox-Keine" }];

		[JsonIgnore]
		public static List<DataCombobox<eArtBewirtung>> TableArtBewirtung => [
			new() { Wert = eArtBewirtung.Arbeitsessen, BezeichnungKey = "Combobox-Arbeitsessen" },
			new() { Wert = eArtBewirtung.Bewirtung, BezeichnungKey = "Combobox-Bewirtung" },
			new() { Wert = eArtBewirtung.EigeneMahlzeit, BezeichnungKey = "Combobox-EigeneMahlzeit" }
		];

		[JsonIgnore]
		public CultureInfo Culture => CultureInfo.CreateSpecificCulture("de-DE");
		[JsonIgnore]
		public string Bestandteil => "Hotel";

		#region Constructor

		/// <summary>
		/// Delegates to Clear so that a new instance, including one Newtonsoft creates through this
		/// parameterless constructor before populating members, starts with the non-zero defaults
		/// such as Wechselkurs 1 and IsEuro true.
		/// </summary>
		public DataReisekostenReiseHotel()
		{
			Clear();
		}

		/// <summary>
		/// Resets the entry by assigning through the public setters rather than the fields, so
		/// bound views go through the same SetProperty path as for any other edit. Constructor,
		/// both CopyFrom overloads on empty input, and callers all rely on these values.
		/// </summary>
		public void Clear()
		{
			ReisekostenReiseHotelLfdNr = 0;
			FkReisekostenReiseStammLfdNr = 0;
			FkWechselkursWaehrungLfdNr = 0;
			FkWechselkursLfdNr = 0;
			FkDebitorLfdNr = 0;
			FkKostenstelleLfdNr = 0;
			FkProjektLfdNr = 0;
			FkKreditorZahlungLfdNr = 0;
			FkAblageFileLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselMinibarLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselParkenLfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr = 0;
			FkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr = 0;
			Bezeichnung = "";
			BezeichnungSonstiges1 = "";
			BezeichnungSonstiges2 = "";
			Notiz = "";
			BewirtungOrt = "";
			BewirtungTeilnehmer = "";
			BewirtungAnlass = "";
			NameKategorie = "";
			BearbeitungshinweisKontrolle = "";
			ImageStatus = "";
			BezeichnungButtonGeprueft = "";
			XamarinIconname = "";
			XamarinSortierung = 0;
			DesktopSortierung = 0;
			// DateTime.MinValue serves as the unset date, which is what TextSchwarz and Stichtag
			// then display or return.
			Anreisetag = DateTime.MinValue;
			Abreisetag = DateTime.MinValue;
			Belegdatum = DateTime.MinValue;
			IsKuerzungMahlzeit = false;
			IsWeiterberechnen = false;
			IsBetraegeSindNetto = false;
			IsBewirtungsbeleg = false;
			IsFehlerEditieren = false;
			IsFehlerAnzeigen = false;
			IsGeprueft = false;
			IsButtonGeprueftAnzeigen = false;
			IsButtonFehlerAnzeigen = false;
			// These three defaults differ from the C# zero values and match the DefaultValue
			// attributes on IsEuro, IsDeutscheUmsatzsteuer and Wechselkurs.
			IsEuro = true;
			IsDeutscheUmsatzsteuer = true;
			IsAuslaendischeUstErfassen = false;
			Wechselkurs = 1M;
			Belegnummer = 0;
			BankgebuehrenProzent = 0M;
			BetragFlughafentransfer = 0M;
			BetragKurtaxe = 0M;
			BetragUebernachtung = 0M;
			BetragServicepauschale = 0M;
			BetragMahlzeit = 0M;
			BetragGetraenke = 0M;
			BetragMinibar = 0M;
			BetragKommunikationskosten = 0M;
			BetragParken = 0M;
			BetragSonstiges1 = 0M;
			BetragSonstiges2 = 0M;
			BetragTrinkgeld = 0M;
			BetragEigenanteil = 0M;
			BetragWeiterberechnen = 0M;
			BetragSummeWaehrung = 0M;
			BetragSummeEuro = 0M;
			BetragSummeEuroManuell = 0M;
			BetragAuszahlen = 0M;
			BetragAnzahlung = 0M;
			AnzahlPersonen = 0;
			// Set explicitly because eMahlzeit declares Fruehstueck first, so the zero value of
			// the enum would otherwise read as breakfast rather than unknown.
			Mahlzeit = eMahlzeit.Unbekannt;
			Zahlungsart = DataReisekostenStammReisekostenrichtlinie.eZahlungsart.Unbekannt;
			// Uebernachtung is also the zero value of eArt, so a cleared entry takes the
			// date-range branch in TextSchwarz and uses Abreisetag as Stichtag.
			Art = eArt.Uebernachtung;
			BelegId = Guid.Empty;
			VorschauId = Guid.Empty;
			// EigeneMahlzeit is the zero value of eArtBewirtung. The explicit assignment keeps the
			// reset visible through the setter.
			ArtBewirtung = eArtBewirtung.EigeneMahlzeit;
		}

		/// <summary>
		/// Overwrites this instance in place, property by property through the setters, instead of
		/// replacing the object. Existing bindings to this instance therefore keep pointing at it
		/// and see the new values.
		/// </summary>
		public void CopyFrom(DataReisekostenReiseHotel source)
		{
			// A null source resets to defaults instead of throwing, so callers can pass the result
			// of a lookup that found nothing.
			if (source == null)
			{
				Clear();
				return;
			}

			// Properties
			ReisekostenReiseHotelLfdNr = source.ReisekostenReiseHotelLfdNr;
			FkReisekostenReiseStammLfdNr = source.FkReisekostenReiseStammLfdNr;
			FkWechselkursWaehrungLfdNr = source.FkWechselkursWaehrungLfdNr;
			FkWechselkursLfdNr = source.FkWechselkursLfdNr;
			FkDebitorLfdNr = source.FkDebitorLfdNr;
			FkKostenstelleLfdNr = source.FkKostenstelleLfdNr;
			FkProjektLfdNr = source.FkProjektLfdNr;
			FkKreditorZahlungLfdNr = source.FkKreditorZahlungLfdNr;
			FkAblageFileLfdNr = source.FkAblageFileLfdNr;
			FkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr = source.FkReisekostenStammLandUstSteuerschluesselFlughafentransferLfdNr;
			FkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr = source.FkReisekostenStammLandUstSteuerschluesselKurtaxeLfdNr;
			FkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr = source.FkReisekostenStammLandUstSteuerschluesselUebernachtungLfdNr;
			FkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr = source.FkReisekostenStammLandUstSteuerschluesselServicepauschaleLfdNr;
			FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr = source.FkReisekostenStammLandUstSteuerschluesselMahlzeitLfdNr;
			FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr = source.FkReisekostenStammLandUstSteuerschluesselGetraenkeLfdNr;
			FkReisekostenStammLandUstSteuerschluesselMinibarLfdNr = source.FkReisekostenStammLandUstSteuerschluesselMinibarLfdNr;
			FkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr = source.FkReisekostenStammLandUstSteuerschluesselKommunikationskostenLfdNr;
			FkReisekostenStammLandUstSteuerschluesselParkenLfdNr = source.FkReisekostenStammLandUstSteuerschluesselParkenLfdNr;
			FkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr = source.FkReisekostenStammLandUstSteuerschluesselSonstiges1LfdNr;
			FkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr = source.FkReisekostenStammLandUstSteuerschluesselSonstiges2LfdNr;
			// Strings are immutable, so assigning the same references leaves the two entries
			// independent. Later edits on either side do not leak into the other.
			Bezeichnung = source.Bezeichnung;
			BezeichnungSonstiges1 = source.BezeichnungSonstiges1;
			BezeichnungSonstiges2 = source.BezeichnungSonstiges2;
			Notiz = source.Notiz;
			Belegnummer = source.Belegnummer;
			BearbeitungshinweisKontrolle = source.BearbeitungshinweisKontrolle;
			BewirtungOrt = source.BewirtungOrt;
			BewirtungTeilnehmer = source.BewirtungTeilnehmer;
			BewirtungAnlass = source.BewirtungAnlass;
			NameKategorie = source.NameKategorie;
			ImageStatus = source.ImageStatus;
			XamarinIconname = source.XamarinIconname;
			XamarinSortierung = source.XamarinSortierung;
			DesktopSortierung = source.DesktopSortierung;
			BezeichnungButtonGeprueft = source.BezeichnungButtonGeprueft;
			Anreisetag = source.Anreisetag;
			Abreisetag = source.Abreisetag;
			Belegdatum = source.Belegdatum;
			IsKuerzungMahlzeit = source.IsKuerzungMahlzeit;
			// Mahlzeit is copied through its own setter, so TextSchwarz is named again via
			// SetPropertyEx during the copy.
			Mahlzeit = source.Mahlzeit;
			IsWeiterberechnen = source.IsWeiterberechnen;
			IsBetraegeSindNetto = source.IsBetraegeSindNetto;
			IsBewirtungsbeleg = source.IsBewirtungsbeleg;
			IsFehlerAnzeigen = source.IsFehlerAnzeigen;
			IsFehlerEditieren = source.IsFehlerEditieren;
			IsGeprueft = source.IsGeprueft;
			IsButtonGeprueftAnzeigen = source.IsButtonGeprueftAnzeigen;
			IsButtonFehlerAnzeigen = source.IsButtonFehlerAnzeigen;
			IsEuro = source.IsEuro;
			IsDeutscheUmsatzsteuer = source.IsDeutscheUmsatzsteuer;
			IsAuslaendischeUstErfassen = source.IsAuslaendischeUstErfassen;
			AnzahlPersonen = source.AnzahlPersonen;
			Wechselkurs = source.Wechselkurs;
			BankgebuehrenProzent = source.BankgebuehrenProzent;
			BetragFlughafentransfer = source.BetragFlughafentransfer;
			BetragKurtaxe = source.BetragKurtaxe;
			BetragUebernachtung = source.BetragUebernachtung;
			BetragServicepauschale = source.BetragServicepauschale;
			BetragMahlzeit = source.BetragMahlzeit;
			BetragGetraenke = source.BetragGetraenke;
			BetragMinibar = source.BetragMinibar;
			BetragKommunikationskosten = source.BetragKommunikationskosten;
			BetragParken = source.BetragParken;
			BetragTrinkgeld = source.BetragTrinkgeld;
			BetragSonstiges1 = source.BetragSonstiges1;
			BetragSonstiges2 = source.BetragSonstiges2;
			BetragWeiterberechnen = source.BetragWeiterberechnen;
			BetragSummeWaehrung = source.BetragSummeWaehrung;
			BetragSummeEuro = source.BetragSummeEuro;
			BetragSummeEuroManuell = source.BetragSummeEuroManuell;
			BetragAnzahlung = source.BetragAnzahlung;
			BetragEigenanteil = source.BetragEigenanteil;
			BetragAuszahlen = source.BetragAuszahlen;
			Zahlungsart = source.Zahlungsart;
			Art = source.Art;
			ArtBewirtung = source.ArtBewirtung;
			BelegId = source.BelegId;
			VorschauId = source.VorschauId;
		}

		/// <summary>
		/// Convenience overload for query results. A null or empty list clears this instance, and
		/// otherwise it behaves like CopyFrom with the first element.
		/// </summary>
		public void CopyFrom(List<DataReisekostenReiseHotel> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			// Only index 0 is used. Any further entries in the list are ignored without notice,
			// and a null element at index 0 leads to Clear through the other overload.
			CopyFrom(liste[0]);
		}

		#endregion Constructor
		#region Enum

		/// <summary>
		/// Uebernachtung is the zero value and the default after Clear. Reordering the members
		/// changes their underlying integers and with them any stored or serialized numeric values.
		/// </summary>
		public enum eArt
		{
			Uebernachtung,
			Bewirtung
		}

		/// <summary>
		/// EigeneMahlzeit has value 0, Arbeitsessen 1 and Bewirtung 2. TableArtBewirtung lists them
		/// in a different order.
		/// </summary>
		public enum eArtBewirtung
		{
			EigeneMahlzeit,
			Arbeitsessen,
			Bewirtung
		}

		/// <summary>
		/// Unbekannt is declared last, so Fruehstueck holds value 0. Clear assigns Unbekannt
		/// explicitly for that reason, and moving members would shift the numbers that
		/// TableMahlzeit and stored data depend on.
		/// </summary>
		public enum eMahlzeit
		{
			Fruehstueck,
			Mittagessen,
			Abendessen,
			Keine,
			Unbekannt
		}

		#endregion Enum
	}
}
