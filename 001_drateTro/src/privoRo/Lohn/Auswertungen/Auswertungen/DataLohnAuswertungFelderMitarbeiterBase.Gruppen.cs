/*
 * Declares the master-data and grouping columns that every per-employee payroll evaluation record
 * shares, each as a change-notifying property over a field. Each
 * DataLohnAuswertungAttributeAuswertung gives whatever reads it the column key, the header and
 * tooltip resource keys, a format, a category and a display setting. For the free slots and two
 * headcounts, it also gives an IndividuellesFeld value tying the column to a configurable field.
 * Values arrive one property at a time through the setters, and no property reads another, so the
 * order of assignment does not matter. Newtonsoft serialization is set per property by
 * JsonProperty and DefaultValue, while the six Dict aggregates carry neither notification nor a
 * JsonProperty setting.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using System.ComponentModel;
using Newtonsoft.Json;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
	/// <summary>
	/// Base class holding the per-employee fields that every payroll evaluation shares. Properties
	/// carrying DataLohnAuswertungAttributeAuswertung are described as report columns by that
	/// attribute; properties without it, such as PersonioId and
	/// VmsLeistungsgruppeStatistischeAemter, are not seen by anything that finds columns through
	/// that attribute. Every setter goes through SetProperty or SetPropertyEx rather than writing
	/// the field directly, so that bound views are told of the change.
	/// </summary>
	public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
	{
		#region Felder

		#endregion

		#region Eigenschaften

		/// <summary>
		/// The column is categorised as StammdatenMitarbeiter and can be grouped. Grouping by
		/// client name puts two clients with the same name into one group; grouping by
		/// Mandantennummer keeps them apart.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("Mandantenname",
										  "GlobalHeader-Mandantenname",
										  "Tooltip-Mandantenname",
										  500,
										  12500,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string Mandantenname
		{
			// Returns the stored text unchanged. DefaultValue("") is only metadata for the
			// serializer and designers and never puts empty text into the field, so the getter
			// yields whatever was last set, null included.
			get
			{
				return _mandantenname;
			}
			set
			{
				// The backing field goes to SetProperty by ref, so the helper performs the store
				// itself. Writing the field directly anywhere else would change the value without
				// passing through that helper.
				SetProperty(ref _mandantenname, value);
			}
		}

		/// <summary>
		/// Formatted as Integer, unlike the text-coded numbers further down.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("Mandantennummer",
										  "GlobalHeader-Mandantennummer",
										  "Tooltip-Mandantennummer",
										  120,
										  2500,
										  MyGlobalEnums.eSpalteFormatierung.Integer,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		public int Mandantennummer
		{
			// An int has no empty state, so a record whose client number was never set reads 0
			// here, and nothing distinguishes that from a real number 0.
			get
			{
				return _mandantennummer;
			}
			set
			{
				// There is no JsonProperty here, so whether a 0 is written follows the
				// serializer's own DefaultValueHandling setting. Mandantenname, by contrast, is
				// always written.
				SetProperty(ref _mandantennummer, value);
			}
		}

		/// <summary>
		/// 12.04.2023
		/// 
		/// Die ID an Personio - empfangen im Cockpit
		/// </summary>
		public int PersonioId
		{
			// Like Mandantennummer, an unset id reads 0, since an int cannot be empty.
			get
			{
				return _personioId;
			}
			set
			{
				SetProperty(ref _personioId, value);
			}
		}

		/// <summary>
		/// 13.03.2023
		/// 
		/// Der Stichtag für diese Daten, aus er Beschreibung der Daten zu entnehmen: Jahr Monat
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("StichtagDaten",
										  "GlobalHeader-StichtagDaten",
										  "Tooltip-StichtagDaten",
										  120,
										  3000,
										  MyGlobalEnums.eSpalteFormatierung.MonatJahr,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		public DateTime StichtagDaten
		{
			// The stored value is a full DateTime, although the attribute's format is MonatJahr
			// and its category is ErrechneteWerte rather than StammdatenMitarbeiter. An unassigned
			// value is default(DateTime), midnight on 1 January of year 1.
			get
			{
				return _stichtagDaten;
			}
			set
			{
				SetProperty(ref _stichtagDaten, value);
			}
		}

		/// <summary>
		/// 03.02.2022
		/// 
		/// Anzahlen der Personen in einer Gruppe
		/// </summary>
		public Dictionary<string, int> DictAnzahl { get; set; }

		/// <summary>
		/// 03.02.2022
		/// 
		/// Prozentsatz pro Gruppen in Summe (= Summe 100 %)
		/// </summary>
		public Dictionary<string, decimal> DictProzent { get; set; }

		/// <summary>
		/// 03.02.2022
		/// 
		/// Add up all salaries per group in sum
		/// </summary>
		public Dictionary<string, decimal> DictSumme { get; set; }

		/// <summary>
		/// 03.02.2022
		/// 
		/// All salaries of the employees per group - needed for the median
		/// </summary>
		public Dictionary<string, List<decimal>> DictAlleWerte { get; set; }

		/// <summary>
		/// 03.02.2022
		/// 
		/// the average salary per group
		/// </summary>
		public Dictionary<string, decimal> DictDurchschnitt { get; set; }

		/// <summary>
		///	03.02.2022
		///	
		/// the median salary per group
		/// </summary>
		public Dictionary<string, decimal> DictMedian { get; set; }

		#endregion

		#region Eigenschaften zur Ausgabe der Gruppen

		/// <summary>
		/// 09.02.2021
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGemeindeGewSt",
										  "GlobalHeader-GemeindeGewSt",
										  "Tooltip-GemeindeGewSt",
										  120,
										  3000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGemeindeGewSt
		{
			// The column is listed under Gruppen with Gruppierung, so it is offered for grouping
			// beside the free slots. Its IndividuellesFeld is Unbekannt, so it is not tied to any
			// configurable slot.
			get
			{
				return _msGemeindeGewSt;
			}
			set
			{
				SetProperty(ref _msGemeindeGewSt, value);
			}
		}

		/// <summary>
		/// This uses the shorter attribute constructor, which takes no tooltip key. The
		/// IndividuellesFeld value Gruppe1 ties the column to the first of the ten free group
		/// slots; MsGruppe02 to MsGruppe10 follow the same pattern with Gruppe2 to Gruppe10.
		/// Changing a slot number moves the column to another free group.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe01",
										  "GlobalHeader-Gruppe1",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe1
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe01
		{
			get
			{
				// The column key MsGruppe01 keeps the leading zero, but the header key
				// GlobalHeader-Gruppe1 drops it, so neither key can be derived from the other by a
				// simple string rule.
				return _msGruppe01;
			}
			set
			{
				// The ten slots share no state, so setting one slot never changes another.
				SetProperty(ref _msGruppe01, value);
			}
		}
		/// <summary>
		/// Free group slot 2; its IndividuellesFeld value must stay Gruppe2 to keep the mapping.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe02",
										  "GlobalHeader-Gruppe2",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe2
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe02
		{
			get
			{
				return _msGruppe02;
			}
			set
			{
				// Slot 2 is stored apart from slot 1. Assigning the same text to both gives two
				// columns with identical values; they are not merged.
				SetProperty(ref _msGruppe02, value);
			}
		}
		/// <summary>
		/// Free group slot 3, mapped through Gruppe3.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe03",
										  "GlobalHeader-Gruppe3",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe3
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe03
		{
			get
			{
				return _msGruppe03;
			}
			set
			{
				SetProperty(ref _msGruppe03, value);
			}
		}
		/// <summary>
		/// Free group slot 4, mapped through Gruppe4.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe04",
										  "GlobalHeader-Gruppe4",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe4
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe04
		{
			get
			{
				return _msGruppe04;
			}
			set
			{
				SetProperty(ref _msGruppe04, value);
			}
		}

		/// <summary>
		/// Free group slot 5, mapped through Gruppe5.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe05",
										  "GlobalHeader-Gruppe5",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe5
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe05
		{
			get
			{
				return _msGruppe05;
			}
			set
			{
				SetProperty(ref _msGruppe05, value);
			}
		}

		/// <summary>
		/// Free group slot 6, mapped through Gruppe6.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe06",
										  "GlobalHeader-Gruppe6",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe6
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe06
		{
			get
			{
				return _msGruppe06;
			}
			set
			{
				SetProperty(ref _msGruppe06, value);
			}
		}

		/// <summary>
		/// Free group slot 7, mapped through Gruppe7.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe07",
										  "GlobalHeader-Gruppe7",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe7
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe07
		{
			get
			{
				return _msGruppe07;
			}
			set
			{
				SetProperty(ref _msGruppe07, value);
			}
		}

		/// <summary>
		/// Free group slot 8, mapped through Gruppe8.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe08",
										  "GlobalHeader-Gruppe8",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe8
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe08
		{
			get
			{
				return _msGruppe08;
			}
			set
			{
				SetProperty(ref _msGruppe08, value);
			}
		}

		/// <summary>
		/// Free group slot 9, mapped through Gruppe9.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe09",
										  "GlobalHeader-Gruppe9",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe9
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe09
		{
			get
			{
				return _msGruppe09;
			}
			set
			{
				SetProperty(ref _msGruppe09, value);
			}
		}

		/// <summary>
		/// Free group slot 10, mapped through Gruppe10.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsGruppe10",
										  "GlobalHeader-Gruppe10",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Gruppe10
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string MsGruppe10
		{
			get
			{
				// No property here maps a slot beyond Gruppe10, so the ten slot properties are the
				// whole set of free group columns this class offers.
				return _msGruppe10;
			}
			set
			{
				SetProperty(ref _msGruppe10, value);
			}
		}

		/// <summary>
		/// 17.11.2023
		/// 
		/// Mitarbeitergruppe für den Anhang zum HGB Jahresabschluss. Für Mitarbeiter in dieser Gruppe wird das normalerweise im Anhang ausgewiesene Unternehmer-Gehalt im Filter wieder herausgerechnet.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsMitarbeitergruppeJahresabschlussAnhang",
										  "GlobalHeader-MitarbeitergruppeJahresabschlussAnhang",
										  "Tooltip-MitarbeitergruppeJahresabschlussAnhang",
										  80,
										  2000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		public DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb MsMitarbeitergruppeJahresabschlussAnhang
		{
			get
			{
				// Returns the enum value as stored. An unassigned field holds the enum's zero
				// value, whichever member that is.
				return _msMitarbeitergruppeJahresabschlussAnhang;
			}
			set
			{
				// This is the only setter in this class that calls SetPropertyEx instead of
				// SetProperty, and this is also the only enum-typed column. Changing the helper
				// here affects this one property's update path alone.
				SetPropertyEx(ref _msMitarbeitergruppeJahresabschlussAnhang, value);
			}
		}

		/// <summary>
		/// VmsAbteilungBezeichnung forms a pair with VmsAbteilungsnummer below. Both header and
		/// tooltip keys are the property name without the Vms prefix, the pattern most Vms columns
		/// here follow.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsAbteilungBezeichnung",
										  "GlobalHeader-AbteilungBezeichnung",
										  "Tooltip-AbteilungBezeichnung",
										  250,
										  6000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsAbteilungBezeichnung
		{
			get
			{
				return _vmsAbteilungBezeichnung;
			}
			set
			{
				SetProperty(ref _vmsAbteilungBezeichnung, value);
			}
		}
		/// <summary>
		/// The department number is kept as text and formatted as Text, so leading zeros are
		/// preserved and the values sort as strings. For example, "10" sorts before "9".
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsAbteilungsnummer",
										  "GlobalHeader-Abteilungsnummer",
										  "Tooltip-Abteilungsnummer",
										  80,
										  2000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsAbteilungsnummer
		{
			get
			{
				// Returns the number text exactly as set. Nothing here trims or pads it, so any
				// zero-padding is whatever the caller supplied.
				return _vmsAbteilungsnummer;
			}
			set
			{
				SetProperty(ref _vmsAbteilungsnummer, value);
			}
		}
		/// <summary>
		/// VmsFibugruppeBezeichnung is the text partner of the int VmsGruppennummerFibu below. The
		/// two are set independently, and nothing in this class checks that they match.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsFibugruppeBezeichnung",
										  "GlobalHeader-FibugruppeBezeichnung",
										  "Tooltip-FibugruppeBezeichnung",
										  80,
										  2500,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsFibugruppeBezeichnung
		{
			get
			{
				return _vmsFibugruppeBezeichnung;
			}
			set
			{
				SetProperty(ref _vmsFibugruppeBezeichnung, value);
			}
		}
		/// <summary>
		/// The integer counterpart to VmsFibugruppeBezeichnung. It has no JsonProperty, so a value
		/// of 0 follows the serializer defaults.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsGruppennummerFibu",
										  "GlobalHeader-GruppennummerFibu",
										  "Tooltip-GruppennummerFibu",
										  60,
										  1500,
										  MyGlobalEnums.eSpalteFormatierung.Integer,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		public int VmsGruppennummerFibu
		{
			get
			{
				return _vmsGruppennummerFibu;
			}
			set
			{
				SetProperty(ref _vmsGruppennummerFibu, value);
			}
		}
		/// <summary>
		/// This column passes the same two numbers as the free group slots, but it uses the long
		/// constructor, so it also names a tooltip key and takes explicit IndividuellesFeld and
		/// parameter values.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsKostenstelleBezeichnung",
										  "GlobalHeader-KostenstelleBezeichnung",
										  "Tooltip-KostenstelleBezeichnung",
										  200,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsKostenstelleBezeichnung
		{
			get
			{
				return _vmsKostenstelleBezeichnung;
			}
			set
			{
				SetProperty(ref _vmsKostenstelleBezeichnung, value);
			}
		}
		/// <summary>
		/// The cost centre number is a string formatted as Text, so leading zeros survive. Grouping
		/// compares exact text, which means "0100" and "100" form two separate groups.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsKostenstelleNummer",
										  "GlobalHeader-KostenstelleNummer",
										  "Tooltip-KostenstelleNummer",
										  120,
										  3000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsKostenstelleNummer
		{
			get
			{
				return _vmsKostenstelleNummer;
			}
			set
			{
				SetProperty(ref _vmsKostenstelleNummer, value);
			}
		}
		/// <summary>
		/// 19.7.2022
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsKostentraegerBezeichnung",
										  "GlobalHeader-KostentraegerBezeichnung",
										  "Tooltip-KostentraegerBezeichnung",
										  80,
										  2000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsKostentraegerBezeichnung
		{
			get
			{
				// VmsKostentraegerBezeichnung and VmsKostentraegerNummer pass identical numbers,
				// format, category and display setting. They differ only in their column, header
				// and tooltip keys.
				return _vmsKostentraegerBezeichnung;
			}
			set
			{
				SetProperty(ref _vmsKostentraegerBezeichnung, value);
			}
		}
		/// <summary>
		/// 19.7.2022
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsKostentraegerNummer",
										  "GlobalHeader-KostentraegerNummer",
										  "Tooltip-KostentraegerNummer",
										  80,
										  2000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsKostentraegerNummer
		{
			get
			{
				// The number is stored as text, as VmsKostenstelleNummer is, so its values compare
				// as strings rather than numerically.
				return _vmsKostentraegerNummer;
			}
			set
			{
				SetProperty(ref _vmsKostentraegerNummer, value);
			}
		}
		/// <summary>
		/// Carries no evaluation attribute, so it never appears as a grid column, unlike the other
		/// group numbers.
		/// </summary>
		public int VmsLeistungsgruppeStatistischeAemter
		{
			get
			{
				// There is no JsonProperty here either, so whether a 0 is written depends on the
				// serializer's default-value setting rather than on the Include rule the string
				// columns use.
				return _vmsLeistungsgruppeStatistischeAemter;
			}
			set
			{
				SetProperty(ref _vmsLeistungsgruppeStatistischeAemter, value);
			}
		}
		/// <summary>
		/// The column key of the number column below repeats its property name letter for letter,
		/// VmsMitarbeitergruppennnummer, and so do its header and tooltip keys. Renaming the
		/// property alone would leave those attribute keys as they are.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsMitarbeitergruppeBezeichnung",
										  "GlobalHeader-MitarbeitergruppeBezeichnung",
										  "Tooltip-MitarbeitergruppeBezeichnung",
										  80,
										  2000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsMitarbeitergruppeBezeichnung
		{
			get
			{
				return _vmsMitarbeitergruppeBezeichnung;
			}
			set
			{
				SetProperty(ref _vmsMitarbeitergruppeBezeichnung, value);
			}
		}
		/// <summary>
		/// Integer group number formatted as Integer, so 0 is shown for employees with no group
		/// assigned.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsMitarbeitergruppennnummer",
										  "GlobalHeader-Mitarbeitergruppennnummer",
										  "Tooltip-Mitarbeitergruppennnummer",
										  60,
										  1500,
										  MyGlobalEnums.eSpalteFormatierung.Integer,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		public int VmsMitarbeitergruppennnummer
		{
			get
			{
				return _vmsMitarbeitergruppennnummer;
			}
			set
			{
				SetProperty(ref _vmsMitarbeitergruppennnummer, value);
			}
		}
		/// <summary>
		/// Unlike the department and cost-centre numbers, VmsOrganisationseinheitNummer is an int
		/// with Integer format. It therefore compares numerically and cannot keep leading zeros.
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsOrganisationseinheitNummer",
										  "GlobalHeader-OrganisationseinheitNummer",
										  "Tooltip-OrganisationseinheitNummer",
										  60,
										  1500,
										  MyGlobalEnums.eSpalteFormatierung.Integer,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		public int VmsOrganisationseinheitNummer
		{
			get
			{
				return _vmsOrganisationseinheitNummer;
			}
			set
			{
				SetProperty(ref _vmsOrganisationseinheitNummer, value);
			}
		}
		
		/// <summary>
		/// 18.01.2022
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsKostenstellenverteilungsbezeichnung",
										  "GlobalHeader-VmsKostenstellenverteilungsbezeichnung",
										  "Tooltip-VmsKostenstellenverteilungsbezeichnung",
										  175,
										  6000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsKostenstellenverteilungsbezeichnung
		{
			get
			{
				// These two distribution columns keep the Vms prefix in their header and tooltip
				// keys, unlike the other Vms columns. They also pass eEinstellungenAnzeigen.Keine
				// instead of Gruppierung, making them the only Gruppen columns here not marked for
				// grouping.
				return _vmsKostenstellenverteilungsbezeichnung;
			}
			set
			{
				SetProperty(ref _vmsKostenstellenverteilungsbezeichnung, value);
			}
		}

		/// <summary>
		/// 18.01.2022
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("VmsKostenstellenverteilungsdetails",
										  "GlobalHeader-VmsKostenstellenverteilungsdetails",
										  "Tooltip-VmsKostenstellenverteilungsdetails",
										  400,
										  25000,
										  MyGlobalEnums.eSpalteFormatierung.Text,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Gruppen,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
										  "",
										  ""
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
		public string VmsKostenstellenverteilungsdetails
		{
			get
			{
				return _vmsKostenstellenverteilungsdetails;
			}
			set
			{
				SetProperty(ref _vmsKostenstellenverteilungsdetails, value);
			}
		}
		#endregion

		#region Individuelle Felder

		/// <summary>
		/// 23.02.2022
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsHeadcount",
										  "GlobalHeader-Headcount",
										  250,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Wert2,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
										  )]
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(typeof(decimal), "1")]
		public decimal MsHeadcount
		{
			// The attribute passes Keine to the constructor, then the named argument
			// EinstellungenAnzeigen = Gruppierung is assigned after the constructor has run, so
			// the attribute's EinstellungenAnzeigen property ends as Gruppierung.
			get
			{
				// DefaultValue uses the type-and-string constructor, which converts "1" to the
				// decimal 1. With DefaultValueHandling.Include it does not stop a 1 being written
				// and never assigns 1 to the field, so a fresh record reads whatever the field was
				// initialised with.
				return _msHeadcount;
			}
			set
			{
				SetProperty(ref _msHeadcount, value);
			}
		}
		/// <summary>
		/// 05.02.2023
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsHeadcount01",
										  "GlobalHeader-Headcount1",
										  250,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Wert2,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount01,
										  EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
										  )]
		public decimal MsHeadcount01
		{
			get
			{
				// The named-argument pattern is applied twice here. IndividuellesFeld =
				// Headcount01 is assigned after the constructor took Unbekannt, and
				// EinstellungenAnzeigen = Gruppierung after it took Keine, so Headcount01 and
				// Gruppierung are the values left on the attribute.
				return _msHeadcount01;
			}
			set
			{
				// Unlike MsHeadcount, this property and MsHeadcount02 carry no JsonProperty or
				// DefaultValue. A value of 0 follows the serializer's default handling, and 1 has
				// no special meaning for them.
				SetProperty(ref _msHeadcount01, value);
			}
		}
		/// <summary>
		/// 05.02.2023
		/// </summary>
		[DataLohnAuswertungAttributeAuswertung("MsHeadcount02",
										  "GlobalHeader-Headcount2",
										  250,
										  5000,
										  MyGlobalEnums.eSpalteFormatierung.Wert2,
										  DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
										  DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
										  MyGlobalEnums.eIndividuellesFeld.Unbekannt,
										  IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount02,
										  EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
										  )]
		public decimal MsHeadcount02
		{
			get
			{
				// MsHeadcount02 mirrors MsHeadcount01 except for its column key, its header key
				// and the Headcount02 field it is tied to.
				return _msHeadcount02;
			}
			set
			{
				SetProperty(ref _msHeadcount02, value);
			}
		}

		#endregion
	}
}
