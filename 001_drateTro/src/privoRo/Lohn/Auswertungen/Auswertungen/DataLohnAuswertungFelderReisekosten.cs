/*
 * Holds one evaluation row that extends the base class's employee fields with fields for a trip
 * (Reise prefix) and fields for a trip component (Reisebestandteil prefix), and lets that row be
 * reset or filled from another row. The constructor runs Clear. Copying from a row of this type
 * first hands the employee fields to the base class and then copies every trip and trip-component
 * field. Copying from any other base-derived row only copies the employee fields and leaves this
 * class's own fields as they were. Most properties carry an evaluation attribute with header and
 * tooltip keys, a format and a category, while the integer LfdNr keys have none.
 */
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Auswertungen;
using Newtonsoft.Json;
using System;
using static privoRo.Lohn.Auswertungen.DataLohnAuswertungAttributeAuswertung;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    /// <summary>
    /// Both field groups live on the same flat object, so one instance carries trip data and
    /// trip-component data side by side next to the employee data of the base class.
    /// </summary>
    public class DataLohnAuswertungFelderReisekosten : DataLohnAuswertungFelderMitarbeiterBase
    {
        /// <summary>
        /// Starts every field at the values Clear sets. Clear is virtual, so a further subclass's
        /// override would run here before that subclass's own constructor body.
        /// </summary>
        public DataLohnAuswertungFelderReisekosten()
        {
            Clear();
        }

        /// <summary>
        /// Resets the employee fields through the base class, then sets every trip and
        /// trip-component field back: strings to empty, integers and decimals to zero, and dates to
        /// DateTime.MinValue. MinValue serves as the empty date because the DateTime properties are
        /// not nullable.
        /// </summary>
        public override void Clear()
        {
            // The base reset comes first. Without it, employee data of a previously loaded row
            // would remain while the trip fields are blank.
            base.Clear();

            ReiseReisekostenReiseStammLfdNr = 0;
            ReiseReisekostenrichtlinieMainLfdNr = 0;
            ReiseReisekostenrichtlinieBezeichnung = "";
            ReiseReiseartLfdNr = 0;
            ReiseReiseartBezeichnung = "";
            // Code reading a cleared row sees MinValue here, not null, so a check for an unset
            // date has to compare against DateTime.MinValue.
            ReiseDatumVon = System.DateTime.MinValue;
            ReiseDatumBis = System.DateTime.MinValue;
            ReiseReisezweck = "";
            ReiseReisenummer = "";
            ReiseStartort = "";
            ReiseZielort = "";
            ReiseNotiz = "";
            ReiseKostenstelleDefaultLfdNr = 0;
            ReiseKostenstelleDefaultBezeichnung = "";
            ReiseKostenstelle2Bezeichnung = "";
            // Amounts are cleared with the decimal literal 0M, so no conversion is involved.
            ReiseBetragAuszahlen = 0M;
            ReiseDatumFestgeschrieben = System.DateTime.MinValue;
            ReiseDatumEingabeAbgeschlossen = System.DateTime.MinValue;
            ReiseDatumVerbucht = System.DateTime.MinValue;
            ReiseAnzahlReiseart = 0;
            ReiseAnzahlZielort = 0;


            // The trip-component group is reset in the same pass. A cleared row therefore has
            // neither trip nor component data left.
            ReisebestandteilBezeichnung = "";
            ReisebestandteilHauptkategorie = "";
            ReisebestandteilUnterkategorie = "";
            ReisebestandteilFkLandMitternachtLfdNr = 0;
            ReisebestandteilLandMitternachtBezeichnung = "";
            ReisebestandteilBelegDatum = System.DateTime.MinValue;
            ReisebestandteilDatumVon = System.DateTime.MinValue;
            ReisebestandteilDatumBis = System.DateTime.MinValue;
            ReisebestandteilBetrag = 0M;
            ReisebestandteilBemerkung = "";
            ReisebestandteilKostenstelle = "";
            ReisebestandteilKostentraeger = "";
            ReisebestandteilProjekt = "";
            ReisebestandteilKennzeichen = "";
            // The manual distance is a decimal like the amounts, so it is cleared with 0m as well.
            ReisebestandteilEntfernungManuell = 0m;
            ReisebestandteilAnzahlLand = 0;
            ReisebestandteilAnzahlHauptkategorie = 0;
            ReisebestandteilAnzahlUnterkategorie = 0;
            // The int literal 0 converts implicitly to decimal, which gives the same value as the
            // 0M used for the other amounts.
            ReisebestandteilSummeBetrag = 0;
        }

        /// <summary>
        /// Entry point for callers that only know the base type; the runtime type of source decides
        /// how much is copied. For example, a DataLohnAuswertungFelderReisekosten passed as the
        /// base type reaches the typed overload and copies all fields. Any other base-derived row
        /// only has its employee fields copied, and this object's trip and component fields keep
        /// their current values.
        /// </summary>
        public override void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source)
        {
            // The as cast yields null both for a null source and for a source of another type, so
            // both of those cases fall through to base.CopyFrom below.
            DataLohnAuswertungFelderReisekosten? mysource = source as DataLohnAuswertungFelderReisekosten;
            if (mysource != null)
            {
                // mysource has the derived static type, so overload resolution picks the typed
                // overload and does not call this override again.
                CopyFrom(mysource);
                // Returning here keeps base.CopyFrom from running a second time, since the typed
                // overload already calls it.
                return;
            }

            base.CopyFrom(source);
        }

        /// <summary>
        /// Full copy from another travel-expense row. A null source clears this row instead of
        /// keeping the old values, so copying from null gives the same result as Clear.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungFelderReisekosten? source)
        {
            // The null check has to come before base.CopyFrom and the field reads below, which all
            // dereference source.
            if (source == null)
            {
                Clear();
                return;
            }

            // The base. prefix makes this a non-virtual call to the base implementation, so it
            // copies the employee fields without coming back to the override above. Every field
            // that Clear resets is also copied below. A new field has to be added to both lists,
            // or rows will keep stale values across copies.
            base.CopyFrom(source);
            // Values are assigned through the properties, so each one passes through SetProperty
            // exactly as a normal property set would.
            ReiseReisekostenReiseStammLfdNr = source.ReiseReisekostenReiseStammLfdNr;
            ReiseReisekostenrichtlinieMainLfdNr = source.ReiseReisekostenrichtlinieMainLfdNr;
            ReiseReisekostenrichtlinieBezeichnung = source.ReiseReisekostenrichtlinieBezeichnung;
            ReiseReiseartLfdNr = source.ReiseReiseartLfdNr;
            ReiseReiseartBezeichnung = source.ReiseReiseartBezeichnung;
            ReiseDatumVon = source.ReiseDatumVon;
            ReiseDatumBis = source.ReiseDatumBis;
            ReiseReisezweck = source.ReiseReisezweck;
            ReiseReisenummer = source.ReiseReisenummer;
            ReiseStartort = source.ReiseStartort;
            ReiseZielort = source.ReiseZielort;
            ReiseNotiz = source.ReiseNotiz;
            // Amounts, dates and counters are value types and are copied by value. The string
            // fields are assigned as references, which is harmless because strings are immutable.
            ReiseBetragAuszahlen = source.ReiseBetragAuszahlen;
            ReiseDatumFestgeschrieben = source.ReiseDatumFestgeschrieben;
            ReiseDatumEingabeAbgeschlossen = source.ReiseDatumEingabeAbgeschlossen;
            ReiseDatumVerbucht = source.ReiseDatumVerbucht;
            ReiseAnzahlReiseart = source.ReiseAnzahlReiseart;
            ReiseAnzahlZielort = source.ReiseAnzahlZielort;
            ReiseKostenstelleDefaultLfdNr = source.ReiseKostenstelleDefaultLfdNr;
            ReiseKostenstelleDefaultBezeichnung = source.ReiseKostenstelleDefaultBezeichnung;
            ReiseKostenstelle2Bezeichnung = source.ReiseKostenstelle2Bezeichnung;


            // The trip-component group follows the trip group. Each assignment is independent, so
            // the order of these lines has no effect on the resulting values.
            ReisebestandteilBezeichnung = source.ReisebestandteilBezeichnung;
            ReisebestandteilHauptkategorie = source.ReisebestandteilHauptkategorie;
            ReisebestandteilUnterkategorie = source.ReisebestandteilUnterkategorie;
            ReisebestandteilFkLandMitternachtLfdNr = source.ReisebestandteilFkLandMitternachtLfdNr;
            ReisebestandteilLandMitternachtBezeichnung = source.ReisebestandteilLandMitternachtBezeichnung;
            ReisebestandteilBelegDatum = source.ReisebestandteilBelegDatum;
            ReisebestandteilDatumVon = source.ReisebestandteilDatumVon;
            ReisebestandteilDatumBis = source.ReisebestandteilDatumBis;
            ReisebestandteilBetrag = source.ReisebestandteilBetrag;
            ReisebestandteilBemerkung = source.ReisebestandteilBemerkung;
            ReisebestandteilKostenstelle = source.ReisebestandteilKostenstelle;
            ReisebestandteilKostentraeger = source.ReisebestandteilKostentraeger;
            ReisebestandteilProjekt = source.ReisebestandteilProjekt;
            ReisebestandteilAnzahlLand = source.ReisebestandteilAnzahlLand;
            ReisebestandteilAnzahlHauptkategorie = source.ReisebestandteilAnzahlHauptkategorie;
            ReisebestandteilAnzahlUnterkategorie = source.ReisebestandteilAnzahlUnterkategorie;
            ReisebestandteilSummeBetrag = source.ReisebestandteilSummeBetrag;
            ReisebestandteilKennzeichen = source.ReisebestandteilKennzeichen;
            ReisebestandteilEntfernungManuell = source.ReisebestandteilEntfernungManuell;
        }

        /// <summary>
        /// Copies from the first entry of a list only. A null or empty list clears the row, and a
        /// list whose first entry is null also clears it through the typed overload. For example,
        /// with a list of three rows only liste[0] is copied and the other two are ignored.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungFelderReisekosten?>? liste)
        {
            // The Count check guards the liste[0] access below, which would throw
            // ArgumentOutOfRangeException on an empty list.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // The element type is nullable, so liste[0] may be null. The typed overload turns that
            // case into Clear.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// This integer key and the other LfdNr keys carry no
        /// DataLohnAuswertungAttributeAuswertung, unlike most properties here. They are only
        /// carried along with the row by Clear and CopyFrom.
        /// </summary>
        private int _reiseReisekostenReiseStammLfdNr;
        /// <summary>
        /// Every setter in this class goes through SetProperty with the backing field passed by
        /// reference, instead of assigning the field directly.
        /// </summary>
        public int ReiseReisekostenReiseStammLfdNr { get => _reiseReisekostenReiseStammLfdNr; set => SetProperty(ref _reiseReisekostenReiseStammLfdNr, value); }

        private int _reiseReisekostenrichtlinieMainLfdNr;
        public int ReiseReisekostenrichtlinieMainLfdNr { get => _reiseReisekostenrichtlinieMainLfdNr; set => SetProperty(ref _reiseReisekostenrichtlinieMainLfdNr, value); }

        /// <summary>
        /// The empty initializer keeps the field non-null, matching the DefaultValue declared on
        /// the property.
        /// </summary>
        private string _reiseReisekostenrichtlinieBezeichnung = "";
        /// <summary>
        /// The first attribute argument uses nameof, so it follows a rename of the property. The
        /// header and tooltip keys are plain strings built from the property name and do not change
        /// with a rename.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseReisekostenrichtlinieBezeichnung), "GlobalHeader-ReiseReisekostenrichtlinieBezeichnung", "Tooltip-ReiseReisekostenrichtlinieBezeichnung", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReiseReisekostenrichtlinieBezeichnung { get => _reiseReisekostenrichtlinieBezeichnung; set => SetProperty(ref _reiseReisekostenrichtlinieBezeichnung, value); }

        /// <summary>
        /// Integer key without attribute, like the other LfdNr fields. The readable text for the
        /// same item is kept in ReiseReiseartBezeichnung below.
        /// </summary>
        private int _reiseReiseartLfdNr;
        public int ReiseReiseartLfdNr { get => _reiseReiseartLfdNr; set => SetProperty(ref _reiseReiseartLfdNr, value); }

        /// <summary>
        /// JsonProperty with DefaultValueHandling.Include makes Newtonsoft.Json write this property
        /// even when it holds the empty default declared by DefaultValue. The property-level
        /// setting takes precedence over a serializer-wide DefaultValueHandling. The same pair of
        /// attributes is repeated on the string properties of this class.
        /// </summary>
        private string _reiseReiseartBezeichnung = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseReiseartBezeichnung), "GlobalHeader-ReiseReiseartBezeichnung", "Tooltip-ReiseReiseartBezeichnung", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReiseReiseartBezeichnung { get => _reiseReiseartBezeichnung; set => SetProperty(ref _reiseReiseartBezeichnung, value); }

        /// <summary>
        /// Trip start and end use the DatumZeit format, while the three status dates of the trip
        /// and the trip-component dates further down use Datum.
        /// </summary>
        private System.DateTime _reiseDatumVon;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseDatumVon), "GlobalHeader-ReiseDatumVon", "Tooltip-ReiseDatumVon", 140, 5000, MyGlobalEnums.eSpalteFormatierung.DatumZeit, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public System.DateTime ReiseDatumVon { get => _reiseDatumVon; set => SetProperty(ref _reiseDatumVon, value); }

        /// <summary>
        /// After Clear this holds DateTime.MinValue, the same as ReiseDatumVon, so an uncleared
        /// trip can be told apart by either date differing from MinValue.
        /// </summary>
        private System.DateTime _reiseDatumBis;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseDatumBis), "GlobalHeader-ReiseDatumBis", "Tooltip-ReiseDatumBis", 140, 5000, MyGlobalEnums.eSpalteFormatierung.DatumZeit, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public System.DateTime ReiseDatumBis { get => _reiseDatumBis; set => SetProperty(ref _reiseDatumBis, value); }

        /// <summary>
        /// Free-text fields such as this one and ReisebestandteilBemerkung use the largest numeric
        /// arguments in the attributes of this class.
        /// </summary>
        private string _reiseReisezweck = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseReisezweck), "GlobalHeader-ReiseReisezweck", "Tooltip-ReiseReisezweck", 350, 20000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReiseReisezweck { get => _reiseReisezweck; set => SetProperty(ref _reiseReisezweck, value); }

        /// <summary>
        /// Declared as a string, not a number, so any text can be stored as the trip number and an
        /// unset value is the empty string.
        /// </summary>
        private string _reiseReisenummer = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseReisenummer), "GlobalHeader-ReiseReisenummer", "Tooltip-ReiseReisenummer", 150, 4000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReiseReisenummer { get => _reiseReisenummer; set => SetProperty(ref _reiseReisenummer, value); }

        private string _reiseStartort = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseStartort), "GlobalHeader-ReiseStartort", "Tooltip-ReiseStartort", 300, 10000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReiseStartort { get => _reiseStartort; set => SetProperty(ref _reiseStartort, value); }

        private string _reiseZielort = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseZielort), "GlobalHeader-ReiseZielort", "Tooltip-ReiseZielort", 300, 10000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReiseZielort { get => _reiseZielort; set => SetProperty(ref _reiseZielort, value); }

        private string _reiseNotiz = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseNotiz), "GlobalHeader-ReiseNotiz", "Tooltip-ReiseNotiz", 300, 10000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReiseNotiz { get => _reiseNotiz; set => SetProperty(ref _reiseNotiz, value); }

        /// <summary>
        /// The header and tooltip keys here are ReiseKostenstelle2 without Bezeichnung, unlike the
        /// property name and nameof argument.
        /// </summary>
        private string _reiseKostenstelle2Bezeichnung = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseKostenstelle2Bezeichnung), "GlobalHeader-ReiseKostenstelle2", "Tooltip-ReiseKostenstelle2", 100, 3000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReiseKostenstelle2Bezeichnung { get => _reiseKostenstelle2Bezeichnung; set => SetProperty(ref _reiseKostenstelle2Bezeichnung, value); }

        /// <summary>
        /// The paid-out amount and the two trip counters below use the Gruppierung setting, while
        /// the other trip fields use Keine.
        /// </summary>
        private decimal _reiseBetragAuszahlen;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseBetragAuszahlen), "GlobalHeader-ReiseBetragAuszahlen", "Tooltip-ReiseBetragAuszahlen", 150, 4500, MyGlobalEnums.eSpalteFormatierung.Betrag, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        public decimal ReiseBetragAuszahlen { get => _reiseBetragAuszahlen; set => SetProperty(ref _reiseBetragAuszahlen, value); }

        /// <summary>
        /// Each of the three trip status dates uses the Datum format. They read as
        /// DateTime.MinValue after Clear.
        /// </summary>
        private System.DateTime _reiseDatumFestgeschrieben;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseDatumFestgeschrieben), "GlobalHeader-ReiseDatumFestgeschrieben", "Tooltip-ReiseDatumFestgeschrieben", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Datum, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public System.DateTime ReiseDatumFestgeschrieben { get => _reiseDatumFestgeschrieben; set => SetProperty(ref _reiseDatumFestgeschrieben, value); }

        private System.DateTime _reiseDatumEingabeAbgeschlossen;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseDatumEingabeAbgeschlossen), "GlobalHeader-ReiseDatumEingabeAbgeschlossen", "Tooltip-ReiseDatumEingabeAbgeschlossen", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Datum, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public System.DateTime ReiseDatumEingabeAbgeschlossen { get => _reiseDatumEingabeAbgeschlossen; set => SetProperty(ref _reiseDatumEingabeAbgeschlossen, value); }

        private System.DateTime _reiseDatumVerbucht;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseDatumVerbucht), "GlobalHeader-ReiseDatumVerbucht", "Tooltip-ReiseDatumVerbucht", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Datum, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public System.DateTime ReiseDatumVerbucht { get => _reiseDatumVerbucht; set => SetProperty(ref _reiseDatumVerbucht, value); }

        /// <summary>
        /// Integer key without attribute. ReiseKostenstelleDefaultBezeichnung below holds the
        /// readable text for the same item.
        /// </summary>
        private int _reiseKostenstelleDefaultLfdNr;
        public int ReiseKostenstelleDefaultLfdNr { get => _reiseKostenstelleDefaultLfdNr; set => SetProperty(ref _reiseKostenstelleDefaultLfdNr, value); }

        /// <summary>
        /// Unlike the LfdNr key above it, this text carries the evaluation attribute and the JSON
        /// default settings.
        /// </summary>
        private string _reiseKostenstelleDefaultBezeichnung = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseKostenstelleDefaultBezeichnung), "GlobalHeader-ReiseKostenstelleDefaultBezeichnung", "Tooltip-ReiseKostenstelleDefaultBezeichnung", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReiseKostenstelleDefaultBezeichnung { get => _reiseKostenstelleDefaultBezeichnung; set => SetProperty(ref _reiseKostenstelleDefaultBezeichnung, value); }

        /// <summary>
        /// Counters are int fields with the Anzahl format and are cleared to 0.
        /// </summary>
        private int _reiseAnzahlReiseart;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseAnzahlReiseart), "GlobalHeader-ReiseAnzahlReiseart", "Tooltip-ReiseAnzahlReiseart", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Anzahl, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        public int ReiseAnzahlReiseart { get => _reiseAnzahlReiseart; set => SetProperty(ref _reiseAnzahlReiseart, value); }

        /// <summary>
        /// Same attribute setup as ReiseAnzahlReiseart, including the Gruppierung setting.
        /// </summary>
        private int _reiseAnzahlZielort;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReiseAnzahlZielort), "GlobalHeader-ReiseAnzahlZielort", "Tooltip-ReiseAnzahlZielort", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Anzahl, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        public int ReiseAnzahlZielort { get => _reiseAnzahlZielort; set => SetProperty(ref _reiseAnzahlZielort, value); }




        // Reisebestandteil

        private string _reisebestandteilBezeichnung = "";
        /// <summary>
        /// The trip-component fields start here. They use the same eKategorie.ReisekostenStamm
        /// category as the trip fields above.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilBezeichnung), "GlobalHeader-ReisebestandteilBezeichnung", "Tooltip-ReisebestandteilBezeichnung", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReisebestandteilBezeichnung { get => _reisebestandteilBezeichnung; set => SetProperty(ref _reisebestandteilBezeichnung, value); }

        /// <summary>
        /// The two category fields use the Gruppierung setting, unlike the component's Bezeichnung.
        /// </summary>
        private string _reisebestandteilHauptkategorie = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilHauptkategorie), "GlobalHeader-ReisebestandteilHauptkategorie", "Tooltip-ReisebestandteilHauptkategorie", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReisebestandteilHauptkategorie { get => _reisebestandteilHauptkategorie; set => SetProperty(ref _reisebestandteilHauptkategorie, value); }

        private string _reisebestandteilUnterkategorie = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilUnterkategorie), "GlobalHeader-ReisebestandteilUnterkategorie", "Tooltip-ReisebestandteilUnterkategorie", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReisebestandteilUnterkategorie { get => _reisebestandteilUnterkategorie; set => SetProperty(ref _reisebestandteilUnterkategorie, value); }

        /// <summary>
        /// Integer key without attribute. ReisebestandteilLandMitternachtBezeichnung below carries
        /// the text and the attribute.
        /// </summary>
        private int _reisebestandteilFkLandMitternachtLfdNr;
        public int ReisebestandteilFkLandMitternachtLfdNr { get => _reisebestandteilFkLandMitternachtLfdNr; set => SetProperty(ref _reisebestandteilFkLandMitternachtLfdNr, value); }

        private string _reisebestandteilLandMitternachtBezeichnung = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilLandMitternachtBezeichnung), "GlobalHeader-ReisebestandteilLandMitternachtBezeichnung", "Tooltip-ReisebestandteilLandMitternachtBezeichnung", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReisebestandteilLandMitternachtBezeichnung { get => _reisebestandteilLandMitternachtBezeichnung; set => SetProperty(ref _reisebestandteilLandMitternachtBezeichnung, value); }

        /// <summary>
        /// The document date of the component is cleared to DateTime.MinValue like every other date
        /// here.
        /// </summary>
        private DateTime _reisebestandteilBelegDatum;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilBelegDatum), "GlobalHeader-ReisebestandteilBelegDatum", "Tooltip-ReisebestandteilBelegDatum", 110, 3000, MyGlobalEnums.eSpalteFormatierung.Datum, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public DateTime ReisebestandteilBelegDatum { get => _reisebestandteilBelegDatum; set => SetProperty(ref _reisebestandteilBelegDatum, value); }

        /// <summary>
        /// Component start and end use the Datum format, not DatumZeit as the trip's own start and
        /// end do.
        /// </summary>
        private DateTime _reisebestandteilDatumVon;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilDatumVon), "GlobalHeader-ReisebestandteilDatumVon", "Tooltip-ReisebestandteilDatumVon", 140, 4000, MyGlobalEnums.eSpalteFormatierung.Datum, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public DateTime ReisebestandteilDatumVon { get => _reisebestandteilDatumVon; set => SetProperty(ref _reisebestandteilDatumVon, value); }

        private DateTime _reisebestandteilDatumBis;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilDatumBis), "GlobalHeader-ReisebestandteilDatumBis", "Tooltip-ReisebestandteilDatumBis", 140, 4000, MyGlobalEnums.eSpalteFormatierung.Datum, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public DateTime ReisebestandteilDatumBis { get => _reisebestandteilDatumBis; set => SetProperty(ref _reisebestandteilDatumBis, value); }

        /// <summary>
        /// The single component amount uses Gruppierung, while ReisebestandteilSummeBetrag below
        /// uses Keine.
        /// </summary>
        private decimal _reisebestandteilBetrag;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilBetrag), "GlobalHeader-ReisebestandteilBetrag", "Tooltip-ReisebestandteilBetrag", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Betrag, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        public decimal ReisebestandteilBetrag { get => _reisebestandteilBetrag; set => SetProperty(ref _reisebestandteilBetrag, value); }

        /// <summary>
        /// The remark field shares the largest numeric attribute argument with ReiseReisezweck.
        /// </summary>
        private string _reisebestandteilBemerkung = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilBemerkung), "GlobalHeader-ReisebestandteilBemerkung", "Tooltip-ReisebestandteilBemerkung", 300, 20000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReisebestandteilBemerkung { get => _reisebestandteilBemerkung; set => SetProperty(ref _reisebestandteilBemerkung, value); }

        /// <summary>
        /// Cost-centre and cost-unit texts of the component use Gruppierung.
        /// ReisebestandteilProjekt uses Keine.
        /// </summary>
        private string _reisebestandteilKostenstelle = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilKostenstelle), "GlobalHeader-ReisebestandteilKostenstelle", "Tooltip-ReisebestandteilKostenstelle", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReisebestandteilKostenstelle { get => _reisebestandteilKostenstelle; set => SetProperty(ref _reisebestandteilKostenstelle, value); }

        private string _reisebestandteilKostentraeger = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilKostentraeger), "GlobalHeader-ReisebestandteilKostentraeger", "Tooltip-ReisebestandteilKostentraeger", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReisebestandteilKostentraeger { get => _reisebestandteilKostentraeger; set => SetProperty(ref _reisebestandteilKostentraeger, value); }

        /// <summary>
        /// Stored as text, unlike the trip's LfdNr keys, and cleared to the empty string.
        /// </summary>
        private string _reisebestandteilProjekt = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilProjekt), "GlobalHeader-ReisebestandteilProjekt", "Tooltip-ReisebestandteilProjekt", 200, 6000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReisebestandteilProjekt { get => _reisebestandteilProjekt; set => SetProperty(ref _reisebestandteilProjekt, value); }

        /// <summary>
        /// The three component counters use the Anzahl format with the Keine setting, unlike the
        /// trip counters, which use Gruppierung.
        /// </summary>
        private int _reisebestandteilAnzahlLand;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilAnzahlLand), "GlobalHeader-ReisebestandteilAnzahlLand", "Tooltip-ReisebestandteilAnzahlLand", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Anzahl, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public int ReisebestandteilAnzahlLand { get => _reisebestandteilAnzahlLand; set => SetProperty(ref _reisebestandteilAnzahlLand, value); }

        private int _reisebestandteilAnzahlHauptkategorie;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilAnzahlHauptkategorie), "GlobalHeader-ReisebestandteilAnzahlHauptkategorie", "Tooltip-ReisebestandteilAnzahlHauptkategorie", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Anzahl, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public int ReisebestandteilAnzahlHauptkategorie { get => _reisebestandteilAnzahlHauptkategorie; set => SetProperty(ref _reisebestandteilAnzahlHauptkategorie, value); }

        private int _reisebestandteilAnzahlUnterkategorie;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilAnzahlUnterkategorie), "GlobalHeader-ReisebestandteilAnzahlUnterkategorie", "Tooltip-ReisebestandteilAnzahlUnterkategorie", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Anzahl, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public int ReisebestandteilAnzahlUnterkategorie { get => _reisebestandteilAnzahlUnterkategorie; set => SetProperty(ref _reisebestandteilAnzahlUnterkategorie, value); }

        /// <summary>
        /// Declared as a decimal and formatted as Betrag like ReisebestandteilBetrag. Clear sets it
        /// with an int literal that converts to decimal zero.
        /// </summary>
        private decimal _reisebestandteilSummeBetrag;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilSummeBetrag), "GlobalHeader-ReisebestandteilSummeBetrag", "Tooltip-ReisebestandteilSummeBetrag", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Betrag, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public decimal ReisebestandteilSummeBetrag { get => _reisebestandteilSummeBetrag; set => SetProperty(ref _reisebestandteilSummeBetrag, value); }

        /// <summary>
        /// A text field that uses Gruppierung, as the category, cost-centre and cost-unit texts of
        /// the component do.
        /// </summary>
        private string _reisebestandteilKennzeichen = "";
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilKennzeichen), "GlobalHeader-ReisebestandteilKennzeichen", "Tooltip-ReisebestandteilKennzeichen", 150, 4000, MyGlobalEnums.eSpalteFormatierung.Text, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ReisebestandteilKennzeichen { get => _reisebestandteilKennzeichen; set => SetProperty(ref _reisebestandteilKennzeichen, value); }

        /// <summary>
        /// The only field with the Kilometer format. It is a decimal cleared to 0m and copied like
        /// the amounts.
        /// </summary>
        private decimal _reisebestandteilEntfernungManuell;
        [DataLohnAuswertungAttributeAuswertung(nameof(ReisebestandteilEntfernungManuell), "GlobalHeader-ReisebestandteilEntfernungManuell", "Tooltip-ReisebestandteilEntfernungManuell", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Kilometer, eKategorie.ReisekostenStamm, eEinstellungenAnzeigen.Keine)]
        public decimal ReisebestandteilEntfernungManuell { get => _reisebestandteilEntfernungManuell; set => SetProperty(ref _reisebestandteilEntfernungManuell, value); }
    }
}
