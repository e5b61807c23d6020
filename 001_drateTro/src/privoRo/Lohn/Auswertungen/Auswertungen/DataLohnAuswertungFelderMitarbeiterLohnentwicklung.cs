/*
 * Holds one employee record for this evaluation as a flat set of settable properties, extending
 * the base field set with the Mandantenzusatzwerte, Arbeitszeitkonto and Datev regions. Every
 * property stores into a private backing field through SetProperty, and Clear and the CopyFrom
 * overloads assign through the properties rather than the fields, so every reset and copy goes
 * through that same setter path. Many properties carry DataLohnAuswertungAttributeAuswertung
 * metadata: a name, header and tooltip keys, a format, a category and display settings. String
 * properties also carry Newtonsoft.Json attributes that keep them in JSON output even when empty.
 * The constructor calls Clear, so a new instance starts at the reset values, for example
 * MwFamilienstandNummer at -1, and a new property must be added to both Clear and the typed
 * CopyFrom.
 */
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;
using System.ComponentModel;
using static privoRo.Global.MyGlobalEnums;
using static privoRo.Lohn.Auswertungen.DataLohnAuswertungAttributeAuswertung;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public class DataLohnAuswertungFelderMitarbeiterLohnentwicklung : DataLohnAuswertungFelderMitarbeiterBase
    {
        #region member

        #region Mandantenzusatzwerte

        /// <summary>
        /// DefaultValue(-1) matches the value Clear assigns, and the property-level Include keeps
        /// the value in JSON even when it equals that default. Under a serializer set to ignore
        /// defaults, a cleared record still writes -1 instead of dropping the key. The backing
        /// field itself starts at 0, so -1 holds only once Clear has run, which the constructor
        /// makes sure of.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(-1)]
        public int MwFamilienstandNummer
        {
            get { return _mwFamilienstandNummer; }
            set { SetProperty(ref _mwFamilienstandNummer, value, nameof(MwFamilienstandNummer)); }
        }


        /// <summary>
        /// Unlike the string properties around it, this int has no JsonProperty attribute, so
        /// whether a 0 is written follows the serializer's own DefaultValueHandling. Clear resets
        /// it to 0, and it is set and copied independently of MwWohnortLand.
        /// </summary>
        public int MwWohnortLandLfdNr
        {
            get { return _mwWohnortLandLfdNr; }
            set { SetProperty(ref _mwWohnortLandLfdNr, value, nameof(MwWohnortLandLfdNr)); }
        }


        /// <summary>
        /// The Include plus DefaultValue("") pair on a string means an empty value is still
        /// written, as "MwStrassePostfach": "", even under a serializer that ignores defaults.
        /// Because both the field initializer and Clear give "", a fresh record always serializes
        /// this key with an empty value rather than omitting it.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwStrassePostfach
        {
            get { return _mwStrassePostfach; }
            set { SetProperty(ref _mwStrassePostfach, value, nameof(MwStrassePostfach)); }
        }


        /// <summary>
        /// Kept as a string, so whatever text is assigned is stored as given, with no numeric
        /// parsing or validation in this class.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwHausnummer
        {
            get { return _mwHausnummer; }
            set { SetProperty(ref _mwHausnummer, value, nameof(MwHausnummer)); }
        }


        /// <summary>
        /// As a string, a value with leading zeros keeps them both in storage and in the JSON
        /// output, which an int property would lose.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwPostleitzahl
        {
            get { return _mwPostleitzahl; }
            set { SetProperty(ref _mwPostleitzahl, value, nameof(MwPostleitzahl)); }
        }


        /// <summary>
        /// Clear sets "", but CopyFrom copies the source reference as it is, so a null in the
        /// source arrives here as null despite the "" initializer.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwOrt
        {
            get { return _mwOrt; }
            set { SetProperty(ref _mwOrt, value, nameof(MwOrt)); }
        }


        /// <summary>
        /// Paired in meaning with MwWohnortLandLfdNr, yet Clear and CopyFrom set the two separately
        /// and nothing here keeps them consistent with each other.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWohnortLand
        {
            get { return _mwWohnortLand; }
            set { SetProperty(ref _mwWohnortLand, value, nameof(MwWohnortLand)); }
        }


        /// <summary>
        /// Same JSON rule as the other string properties: the key is written even when the value is
        /// "".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwKostentraeger
        {
            get { return _mwKostentraeger; }
            set { SetProperty(ref _mwKostentraeger, value, nameof(MwKostentraeger)); }
        }


        /// <summary>
        /// Plain int with no range check in this class; Clear sets 0, and CopyFrom copies whatever
        /// the source holds, including values outside any expected range.
        /// </summary>
        public int MwSteuerklasse
        {
            get { return _mwSteuerklasse; }
            set { SetProperty(ref _mwSteuerklasse, value, nameof(MwSteuerklasse)); }
        }


        /// <summary>
        /// Decimal, so fractional values such as 0.5 are held exactly without binary rounding;
        /// reset to decimal.Zero by Clear.
        /// </summary>
        public decimal MwVollzeitaequivalent
        {
            get { return _mwVollzeitaequivalent; }
            set { SetProperty(ref _mwVollzeitaequivalent, value, nameof(MwVollzeitaequivalent)); }
        }


        /// <summary>
        /// Held as text rather than a number alongside MwAbteilung; each of the two is cleared and
        /// copied on its own.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwAbteilungsnummer
        {
            get { return _mwAbteilungsnummer; }
            set { SetProperty(ref _mwAbteilungsnummer, value, nameof(MwAbteilungsnummer)); }
        }


        /// <summary>
        /// Written to JSON even when empty, like the other string members of this region.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwAbteilung
        {
            get { return _mwAbteilung; }
            set { SetProperty(ref _mwAbteilung, value, nameof(MwAbteilung)); }
        }


        /// <summary>
        /// Separate from the Datev-side DatevKostenstelleZeile; Clear and CopyFrom handle the two
        /// independently and never copy one into the other.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwKostenstelle
        {
            get { return _mwKostenstelle; }
            set { SetProperty(ref _mwKostenstelle, value, nameof(MwKostenstelle)); }
        }


        /// <summary>
        /// String slot reset to "" by Clear; no format is imposed on its content here.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwStandardentlohnung
        {
            get { return _mwStandardentlohnung; }
            set { SetProperty(ref _mwStandardentlohnung, value, nameof(MwStandardentlohnung)); }
        }


        /// <summary>
        /// Its backing field _mwFibuGruppe is declared without an access modifier; Clear resets it
        /// to 0 like the other ints except MwFamilienstandNummer.
        /// </summary>
        public int MwFibuGruppe
        {
            get { return _mwFibuGruppe; }
            set { SetProperty(ref _mwFibuGruppe, value, nameof(MwFibuGruppe)); }
        }


        /// <summary>
        /// MwGruppe01 to MwGruppe05 are a fixed set of five string slots. Nothing iterates over
        /// them, so a sixth would need its own field, property, Clear line and CopyFrom line.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwGruppe01
        {
            get { return _mwGruppe01; }
            set { SetProperty(ref _mwGruppe01, value, nameof(MwGruppe01)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwGruppe02
        {
            get { return _mwGruppe02; }
            set { SetProperty(ref _mwGruppe02, value, nameof(MwGruppe02)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwGruppe03
        {
            get { return _mwGruppe03; }
            set { SetProperty(ref _mwGruppe03, value, nameof(MwGruppe03)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwGruppe04
        {
            get { return _mwGruppe04; }
            set { SetProperty(ref _mwGruppe04, value, nameof(MwGruppe04)); }
        }


        /// <summary>
        /// Last of the five Gruppe slots; there is no MwGruppe06.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwGruppe05
        {
            get { return _mwGruppe05; }
            set { SetProperty(ref _mwGruppe05, value, nameof(MwGruppe05)); }
        }


        /// <summary>
        /// Stands apart from the numbered MwHeadcount01 to MwHeadcount10. Clear zeroes all eleven
        /// and CopyFrom copies all eleven, with no sum or link between them computed in this class.
        /// </summary>
        public decimal MwHeadcount
        {
            get { return _mwHeadcount; }
            set { SetProperty(ref _mwHeadcount, value, nameof(MwHeadcount)); }
        }


        /// <summary>
        /// The numbered Headcount slots are ten independent decimals with no JsonProperty
        /// attribute, so a zero value follows the serializer's default handling rather than always
        /// being written.
        /// </summary>
        public decimal MwHeadcount01
        {
            get { return _mwHeadcount01; }
            set { SetProperty(ref _mwHeadcount01, value, nameof(MwHeadcount01)); }
        }


        public decimal MwHeadcount02
        {
            get { return _mwHeadcount02; }
            set { SetProperty(ref _mwHeadcount02, value, nameof(MwHeadcount02)); }
        }


        public decimal MwHeadcount03
        {
            get { return _mwHeadcount03; }
            set { SetProperty(ref _mwHeadcount03, value, nameof(MwHeadcount03)); }
        }


        public decimal MwHeadcount04
        {
            get { return _mwHeadcount04; }
            set { SetProperty(ref _mwHeadcount04, value, nameof(MwHeadcount04)); }
        }


        public decimal MwHeadcount05
        {
            get { return _mwHeadcount05; }
            set { SetProperty(ref _mwHeadcount05, value, nameof(MwHeadcount05)); }
        }


        public decimal MwHeadcount06
        {
            get { return _mwHeadcount06; }
            set { SetProperty(ref _mwHeadcount06, value, nameof(MwHeadcount06)); }
        }


        public decimal MwHeadcount07
        {
            get { return _mwHeadcount07; }
            set { SetProperty(ref _mwHeadcount07, value, nameof(MwHeadcount07)); }
        }


        public decimal MwHeadcount08
        {
            get { return _mwHeadcount08; }
            set { SetProperty(ref _mwHeadcount08, value, nameof(MwHeadcount08)); }
        }


        public decimal MwHeadcount09
        {
            get { return _mwHeadcount09; }
            set { SetProperty(ref _mwHeadcount09, value, nameof(MwHeadcount09)); }
        }


        /// <summary>
        /// Last numbered Headcount slot; there is no MwHeadcount11.
        /// </summary>
        public decimal MwHeadcount10
        {
            get { return _mwHeadcount10; }
            set { SetProperty(ref _mwHeadcount10, value, nameof(MwHeadcount10)); }
        }

        /// <summary>
        /// Written to JSON even when empty; reset to "" by Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwBerufsbezeichnung
        {
            get { return _mwBerufsbezeichnung; }
            set { SetProperty(ref _mwBerufsbezeichnung, value, nameof(MwBerufsbezeichnung)); }
        }

        /// <summary>
        /// The MwUrlaubJahr values Beginn, Zugang, Abgang and Ende are stored as separate decimals;
        /// this class derives none of them from the others, so each is set, cleared and copied on
        /// its own.
        /// </summary>
        public decimal MwUrlaubJahrBeginn
        {
            get { return _mwUrlaubJahrBeginn; }
            set { SetProperty(ref _mwUrlaubJahrBeginn, value, nameof(MwUrlaubJahrBeginn)); }
        }


        public decimal MwUrlaubJahrZugang
        {
            get { return _mwUrlaubJahrZugang; }
            set { SetProperty(ref _mwUrlaubJahrZugang, value, nameof(MwUrlaubJahrZugang)); }
        }


        public decimal MwUrlaubJahrAbgang
        {
            get { return _mwUrlaubJahrAbgang; }
            set { SetProperty(ref _mwUrlaubJahrAbgang, value, nameof(MwUrlaubJahrAbgang)); }
        }


        /// <summary>
        /// Not computed from the three values above; whatever the caller assigns is kept as is.
        /// </summary>
        public decimal MwUrlaubJahrEnde
        {
            get { return _mwUrlaubJahrEnde; }
            set { SetProperty(ref _mwUrlaubJahrEnde, value, nameof(MwUrlaubJahrEnde)); }
        }


        /// <summary>
        /// Independent decimal reset to zero by Clear; no relation to the MwUrlaubJahr values is
        /// enforced here.
        /// </summary>
        public decimal MwUrlaubsanspruchTageVollesJahr
        {
            get { return _mwUrlaubsanspruchTageVollesJahr; }
            set { SetProperty(ref _mwUrlaubsanspruchTageVollesJahr, value, nameof(MwUrlaubsanspruchTageVollesJahr)); }
        }


        /// <summary>
        /// The Vorjahr group has Beginn, Abgang and Ende but no Zugang property, unlike the
        /// current-year group.
        /// </summary>
        public decimal MwUrlaubVorjahrBeginn
        {
            get { return _mwUrlaubVorjahrBeginn; }
            set { SetProperty(ref _mwUrlaubVorjahrBeginn, value, nameof(MwUrlaubVorjahrBeginn)); }
        }


        public decimal MwUrlaubVorjahrAbgang
        {
            get { return _mwUrlaubVorjahrAbgang; }
            set { SetProperty(ref _mwUrlaubVorjahrAbgang, value, nameof(MwUrlaubVorjahrAbgang)); }
        }


        public decimal MwUrlaubVorjahrEnde
        {
            get { return _mwUrlaubVorjahrEnde; }
            set { SetProperty(ref _mwUrlaubVorjahrEnde, value, nameof(MwUrlaubVorjahrEnde)); }
        }


        /// <summary>
        /// Decimal with no JSON attribute; reset to zero and copied like its neighbours.
        /// </summary>
        public decimal MwUrlaubBemessungsgrundlageBruttoMonat
        {
            get { return _mwUrlaubBemessungsgrundlageBruttoMonat; }
            set { SetProperty(ref _mwUrlaubBemessungsgrundlageBruttoMonat, value, nameof(MwUrlaubBemessungsgrundlageBruttoMonat)); }
        }


        public decimal MwUrlaubBewertungEinheit
        {
            get { return _mwUrlaubBewertungEinheit; }
            set { SetProperty(ref _mwUrlaubBewertungEinheit, value, nameof(MwUrlaubBewertungEinheit)); }
        }


        /// <summary>
        /// Separate from the MwUrlaubVorjahr Beginn, Abgang and Ende values; no link between them
        /// is kept in this class.
        /// </summary>
        public decimal MwUrlaubVorjahr
        {
            get { return _mwUrlaubVorjahr; }
            set { SetProperty(ref _mwUrlaubVorjahr, value, nameof(MwUrlaubVorjahr)); }
        }


        /// <summary>
        /// The Urlaubsrueckstellung values come as Euro, TagBewertung, Jahr and Vorjahr Tage, and
        /// Jahr and Vorjahr Stunden variants. None is calculated here from another; each is a
        /// stored value.
        /// </summary>
        public decimal MwUrlaubsrueckstellungJahrEuro
        {
            get { return _mwUrlaubsrueckstellungJahrEuro; }
            set { SetProperty(ref _mwUrlaubsrueckstellungJahrEuro, value, nameof(MwUrlaubsrueckstellungJahrEuro)); }
        }


        public decimal MwUrlaubsrueckstellungTagBewertung
        {
            get { return _mwUrlaubsrueckstellungTagBewertung; }
            set { SetProperty(ref _mwUrlaubsrueckstellungTagBewertung, value, nameof(MwUrlaubsrueckstellungTagBewertung)); }
        }


        public decimal MwUrlaubsrueckstellungJahrTage
        {
            get { return _mwUrlaubsrueckstellungJahrTage; }
            set { SetProperty(ref _mwUrlaubsrueckstellungJahrTage, value, nameof(MwUrlaubsrueckstellungJahrTage)); }
        }


        public decimal MwUrlaubsrueckstellungVorjahrTage
        {
            get { return _mwUrlaubsrueckstellungVorjahrTage; }
            set { SetProperty(ref _mwUrlaubsrueckstellungVorjahrTage, value, nameof(MwUrlaubsrueckstellungVorjahrTage)); }
        }


        /// <summary>
        /// The Stunden variants sit beside the Tage variants as independent values; changing one
        /// does not update the other.
        /// </summary>
        public decimal MwUrlaubsrueckstellungJahrStunden
        {
            get { return _mwUrlaubsrueckstellungJahrStunden; }
            set { SetProperty(ref _mwUrlaubsrueckstellungJahrStunden, value, nameof(MwUrlaubsrueckstellungJahrStunden)); }
        }


        public decimal MwUrlaubsrueckstellungVorjahrStunden
        {
            get { return _mwUrlaubsrueckstellungVorjahrStunden; }
            set { SetProperty(ref _mwUrlaubsrueckstellungVorjahrStunden, value, nameof(MwUrlaubsrueckstellungVorjahrStunden)); }
        }


        /// <summary>
        /// Plain decimal slot; Clear resets it to zero and CopyFrom copies it.
        /// </summary>
        public decimal MwUeberstundenEnde
        {
            get { return _mwUeberstundenEnde; }
            set { SetProperty(ref _mwUeberstundenEnde, value, nameof(MwUeberstundenEnde)); }
        }


        /// <summary>
        /// Named in the singular, unlike MwUeberstundenEnde; both spellings are used as is by Clear
        /// and CopyFrom.
        /// </summary>
        public decimal MwUeberstundeBewertung
        {
            get { return _mwUeberstundeBewertung; }
            set { SetProperty(ref _mwUeberstundeBewertung, value, nameof(MwUeberstundeBewertung)); }
        }

        /// <summary>
        /// Named arguments in an attribute are assigned after its constructor runs, so
        /// IndividuellesFeld = Monatswert01 is set after the constructor has received
        /// eIndividuellesFeld.Unbekannt positionally. EinstellungenAnzeigen is set the same way.
        /// The empty second argument, the Betrag format and the ErrechneteWerte category are shared
        /// by all ten attributed Monatswert properties.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert01),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert01
            )]
        public decimal MwMonatswert01
        {
            get { return _mwMonatswert01; }
            set { SetProperty(ref _mwMonatswert01, value, nameof(MwMonatswert01)); }
        }

        /// <summary>
        /// Same attribute shape as MwMonatswert01; only the nameof target and the IndividuellesFeld
        /// value change. Copying the block without changing both would give two properties the same
        /// IndividuellesFeld value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert02),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert02
            )]
        public decimal MwMonatswert02
        {
            get { return _mwMonatswert02; }
            set { SetProperty(ref _mwMonatswert02, value, nameof(MwMonatswert02)); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert03),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert03
            )]
        public decimal MwMonatswert03
        {
            get { return _mwMonatswert03; }
            set { SetProperty(ref _mwMonatswert03, value, nameof(MwMonatswert03)); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert04),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert04
            )]
        public decimal MwMonatswert04
        {
            get { return _mwMonatswert04; }
            set { SetProperty(ref _mwMonatswert04, value, nameof(MwMonatswert04)); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert05),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert05
            )]
        public decimal MwMonatswert05
        {
            get { return _mwMonatswert05; }
            set { SetProperty(ref _mwMonatswert05, value, nameof(MwMonatswert05)); }
        }

        /// <summary>
        /// Same pattern again with Monatswert06 as the IndividuellesFeld value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert06),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert06 
            )]
        public decimal MwMonatswert06
        {
            get { return _mwMonatswert06; }
            set { SetProperty(ref _mwMonatswert06, value, nameof(MwMonatswert06)); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert07),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert07
            )]
        public decimal MwMonatswert07
        {
            get { return _mwMonatswert07; }
            set { SetProperty(ref _mwMonatswert07, value, nameof(MwMonatswert07)); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert08),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert08
            )]
        public decimal MwMonatswert08
        {
            get { return _mwMonatswert08; }
            set { SetProperty(ref _mwMonatswert08, value, nameof(MwMonatswert08)); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert09),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert09
            )]
        public decimal MwMonatswert09
        {
            get { return _mwMonatswert09; }
            set { SetProperty(ref _mwMonatswert09, value, nameof(MwMonatswert09)); }
        }

        /// <summary>
        /// Last attributed Monatswert slot; MwMonatswert11 and above carry no
        /// DataLohnAuswertungAttributeAuswertung.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(MwMonatswert10),
            "",
            120,
            eSpalteFormatierung.Betrag,
            eKategorie.ErrechneteWerte,
            eIndividuellesFeld.Unbekannt,
            EinstellungenAnzeigen = eEinstellungenAnzeigen.Monatswert,
            IndividuellesFeld = eIndividuellesFeld.Monatswert10
            )]
        public decimal MwMonatswert10
        {
            get { return _mwMonatswert10; }
            set { SetProperty(ref _mwMonatswert10, value, nameof(MwMonatswert10)); }
        }

        /// <summary>
        /// MwMonatswert11 to MwMonatswert20 have no DataLohnAuswertungAttributeAuswertung and no
        /// JsonProperty, so code that reads column metadata from that attribute finds none for
        /// them. They are still reset by Clear and copied by CopyFrom.
        /// </summary>
        public decimal MwMonatswert11
        {
            get { return _mwMonatswert11; }
            set { SetProperty(ref _mwMonatswert11, value, nameof(MwMonatswert11)); }
        }
        public decimal MwMonatswert12
        {
            get { return _mwMonatswert12; }
            set { SetProperty(ref _mwMonatswert12, value, nameof(MwMonatswert12)); }
        }
        public decimal MwMonatswert13
        {
            get { return _mwMonatswert13; }
            set { SetProperty(ref _mwMonatswert13, value, nameof(MwMonatswert13)); }
        }
        public decimal MwMonatswert14
        {
            get { return _mwMonatswert14; }
            set { SetProperty(ref _mwMonatswert14, value, nameof(MwMonatswert14)); }
        }
        public decimal MwMonatswert15
        {
            get { return _mwMonatswert15; }
            set { SetProperty(ref _mwMonatswert15, value, nameof(MwMonatswert15)); }
        }
        public decimal MwMonatswert16
        {
            get { return _mwMonatswert16; }
            set { SetProperty(ref _mwMonatswert16, value, nameof(MwMonatswert16)); }
        }
        public decimal MwMonatswert17
        {
            get { return _mwMonatswert17; }
            set { SetProperty(ref _mwMonatswert17, value, nameof(MwMonatswert17)); }
        }
        public decimal MwMonatswert18
        {
            get { return _mwMonatswert18; }
            set { SetProperty(ref _mwMonatswert18, value, nameof(MwMonatswert18)); }
        }
        public decimal MwMonatswert19
        {
            get { return _mwMonatswert19; }
            set { SetProperty(ref _mwMonatswert19, value, nameof(MwMonatswert19)); }
        }
        /// <summary>
        /// Last of the twenty Monatswert slots; adding MwMonatswert21 would need its own field,
        /// Clear line and CopyFrom line.
        /// </summary>
        public decimal MwMonatswert20
        {
            get { return _mwMonatswert20; }
            set { SetProperty(ref _mwMonatswert20, value, nameof(MwMonatswert20)); }
        }

        /// <summary>
        /// MwWertString01 to MwWertString10 are ten generic string slots, each with the Include
        /// rule, so all ten keys appear in JSON even when empty.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString01
        {
            get { return _mwWertString01; }
            set { SetProperty(ref _mwWertString01, value, nameof(MwWertString01)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString02
        {
            get { return _mwWertString02; }
            set { SetProperty(ref _mwWertString02, value, nameof(MwWertString02)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString03
        {
            get { return _mwWertString03; }
            set { SetProperty(ref _mwWertString03, value, nameof(MwWertString03)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString04
        {
            get { return _mwWertString04; }
            set { SetProperty(ref _mwWertString04, value, nameof(MwWertString04)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString05
        {
            get { return _mwWertString05; }
            set { SetProperty(ref _mwWertString05, value, nameof(MwWertString05)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString06
        {
            get { return _mwWertString06; }
            set { SetProperty(ref _mwWertString06, value, nameof(MwWertString06)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString07
        {
            get { return _mwWertString07; }
            set { SetProperty(ref _mwWertString07, value, nameof(MwWertString07)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString08
        {
            get { return _mwWertString08; }
            set { SetProperty(ref _mwWertString08, value, nameof(MwWertString08)); }
        }


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString09
        {
            get { return _mwWertString09; }
            set { SetProperty(ref _mwWertString09, value, nameof(MwWertString09)); }
        }


        /// <summary>
        /// Last string slot; Clear and CopyFrom list all ten explicitly.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MwWertString10
        {
            get { return _mwWertString10; }
            set { SetProperty(ref _mwWertString10, value, nameof(MwWertString10)); }
        }


        /// <summary>
        /// Twenty generic decimal slots with no JSON attributes; Clear zeroes all twenty and
        /// CopyFrom copies all twenty by value.
        /// </summary>
        public decimal MwWertDecimal01
        {
            get { return _mwWertDecimal01; }
            set { SetProperty(ref _mwWertDecimal01, value, nameof(MwWertDecimal01)); }
        }


        public decimal MwWertDecimal02
        {
            get { return _mwWertDecimal02; }
            set { SetProperty(ref _mwWertDecimal02, value, nameof(MwWertDecimal02)); }
        }


        public decimal MwWertDecimal03
        {
            get { return _mwWertDecimal03; }
            set { SetProperty(ref _mwWertDecimal03, value, nameof(MwWertDecimal03)); }
        }


        public decimal MwWertDecimal04
        {
            get { return _mwWertDecimal04; }
            set { SetProperty(ref _mwWertDecimal04, value, nameof(MwWertDecimal04)); }
        }


        public decimal MwWertDecimal05
        {
            get { return _mwWertDecimal05; }
            set { SetProperty(ref _mwWertDecimal05, value, nameof(MwWertDecimal05)); }
        }


        public decimal MwWertDecimal06
        {
            get { return _mwWertDecimal06; }
            set { SetProperty(ref _mwWertDecimal06, value, nameof(MwWertDecimal06)); }
        }


        public decimal MwWertDecimal07
        {
            get { return _mwWertDecimal07; }
            set { SetProperty(ref _mwWertDecimal07, value, nameof(MwWertDecimal07)); }
        }


        public decimal MwWertDecimal08
        {
            get { return _mwWertDecimal08; }
            set { SetProperty(ref _mwWertDecimal08, value, nameof(MwWertDecimal08)); }
        }


        public decimal MwWertDecimal09
        {
            get { return _mwWertDecimal09; }
            set { SetProperty(ref _mwWertDecimal09, value, nameof(MwWertDecimal09)); }
        }


        public decimal MwWertDecimal10
        {
            get { return _mwWertDecimal10; }
            set { SetProperty(ref _mwWertDecimal10, value, nameof(MwWertDecimal10)); }
        }


        public decimal MwWertDecimal11
        {
            get { return _mwWertDecimal11; }
            set { SetProperty(ref _mwWertDecimal11, value, nameof(MwWertDecimal11)); }
        }


        public decimal MwWertDecimal12
        {
            get { return _mwWertDecimal12; }
            set { SetProperty(ref _mwWertDecimal12, value, nameof(MwWertDecimal12)); }
        }


        public decimal MwWertDecimal13
        {
            get { return _mwWertDecimal13; }
            set { SetProperty(ref _mwWertDecimal13, value, nameof(MwWertDecimal13)); }
        }


        public decimal MwWertDecimal14
        {
            get { return _mwWertDecimal14; }
            set { SetProperty(ref _mwWertDecimal14, value, nameof(MwWertDecimal14)); }
        }


        public decimal MwWertDecimal15
        {
            get { return _mwWertDecimal15; }
            set { SetProperty(ref _mwWertDecimal15, value, nameof(MwWertDecimal15)); }
        }


        public decimal MwWertDecimal16
        {
            get { return _mwWertDecimal16; }
            set { SetProperty(ref _mwWertDecimal16, value, nameof(MwWertDecimal16)); }
        }


        public decimal MwWertDecimal17
        {
            get { return _mwWertDecimal17; }
            set { SetProperty(ref _mwWertDecimal17, value, nameof(MwWertDecimal17)); }
        }


        public decimal MwWertDecimal18
        {
            get { return _mwWertDecimal18; }
            set { SetProperty(ref _mwWertDecimal18, value, nameof(MwWertDecimal18)); }
        }


        public decimal MwWertDecimal19
        {
            get { return _mwWertDecimal19; }
            set { SetProperty(ref _mwWertDecimal19, value, nameof(MwWertDecimal19)); }
        }


        /// <summary>
        /// Last of the twenty decimal slots.
        /// </summary>
        public decimal MwWertDecimal20
        {
            get { return _mwWertDecimal20; }
            set { SetProperty(ref _mwWertDecimal20, value, nameof(MwWertDecimal20)); }
        }


        /// <summary>
        /// DateTime slots are reset to DateTime.MinValue by Clear, which is also the value of an
        /// unset DateTime field. A MinValue here therefore reads the same whether the slot was
        /// never set or was cleared.
        /// </summary>
        public System.DateTime MwWertDateTime01
        {
            get { return _mwWertDateTime01; }
            set { SetProperty(ref _mwWertDateTime01, value, nameof(MwWertDateTime01)); }
        }


        public System.DateTime MwWertDateTime02
        {
            get { return _mwWertDateTime02; }
            set { SetProperty(ref _mwWertDateTime02, value, nameof(MwWertDateTime02)); }
        }


        public System.DateTime MwWertDateTime03
        {
            get { return _mwWertDateTime03; }
            set { SetProperty(ref _mwWertDateTime03, value, nameof(MwWertDateTime03)); }
        }


        public System.DateTime MwWertDateTime04
        {
            get { return _mwWertDateTime04; }
            set { SetProperty(ref _mwWertDateTime04, value, nameof(MwWertDateTime04)); }
        }


        /// <summary>
        /// Last of the five DateTime slots.
        /// </summary>
        public System.DateTime MwWertDateTime05
        {
            get { return _mwWertDateTime05; }
            set { SetProperty(ref _mwWertDateTime05, value, nameof(MwWertDateTime05)); }
        }


        /// <summary>
        /// Ten generic bool slots reset to false; with no JsonProperty, whether false is written
        /// depends on the serializer settings.
        /// </summary>
        public bool MwWertBool01
        {
            get { return _mwWertBool01; }
            set { SetProperty(ref _mwWertBool01, value, nameof(MwWertBool01)); }
        }


        public bool MwWertBool02
        {
            get { return _mwWertBool02; }
            set { SetProperty(ref _mwWertBool02, value, nameof(MwWertBool02)); }
        }


        public bool MwWertBool03
        {
            get { return _mwWertBool03; }
            set { SetProperty(ref _mwWertBool03, value, nameof(MwWertBool03)); }
        }


        public bool MwWertBool04
        {
            get { return _mwWertBool04; }
            set { SetProperty(ref _mwWertBool04, value, nameof(MwWertBool04)); }
        }


        public bool MwWertBool05
        {
            get { return _mwWertBool05; }
            set { SetProperty(ref _mwWertBool05, value, nameof(MwWertBool05)); }
        }


        public bool MwWertBool06
        {
            get { return _mwWertBool06; }
            set { SetProperty(ref _mwWertBool06, value, nameof(MwWertBool06)); }
        }


        public bool MwWertBool07
        {
            get { return _mwWertBool07; }
            set { SetProperty(ref _mwWertBool07, value, nameof(MwWertBool07)); }
        }


        public bool MwWertBool08
        {
            get { return _mwWertBool08; }
            set { SetProperty(ref _mwWertBool08, value, nameof(MwWertBool08)); }
        }


        public bool MwWertBool09
        {
            get { return _mwWertBool09; }
            set { SetProperty(ref _mwWertBool09, value, nameof(MwWertBool09)); }
        }


        /// <summary>
        /// Last bool slot; Clear sets all ten to false explicitly.
        /// </summary>
        public bool MwWertBool10
        {
            get { return _mwWertBool10; }
            set { SetProperty(ref _mwWertBool10, value, nameof(MwWertBool10)); }
        }




        #endregion Mandantenzusatzwerte  

        #region Arbeitszeitkonto

        /// <summary>
        /// The leave and absence day columns all share the days format, the BridalorFehlzeiten
        /// category and BetragAggregationGruppierung. A new column of this kind should copy that
        /// attribute shape.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(LbResturlaubTageJahr), "GlobalHeader-LbResturlaubTageJahr", "Tooltip-LbResturlaubTageJahr", 150, 4000, eSpalteFormatierung.Tage, eKategorie.BridalorFehlzeiten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal LbResturlaubTageJahr
        {
            get { return _lbResturlaubTageJahr; }
            set { SetProperty(ref _lbResturlaubTageJahr, value, nameof(LbResturlaubTageJahr)); }
        }

        /// <summary>
        /// Follows the attribute shape from the summary above: header and tooltip keys are literal
        /// strings built as GlobalHeader- and Tooltip- plus the property name. Renaming the
        /// property updates nameof but not those keys.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(LbResturlaubTageVorjahr), "GlobalHeader-LbResturlaubTageVorjahr", "Tooltip-LbResturlaubTageVorjahr", 150, 4000, eSpalteFormatierung.Tage, eKategorie.BridalorFehlzeiten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal LbResturlaubTageVorjahr
        {
            get { return _lbResturlaubTageVorjahr; }
            set { SetProperty(ref _lbResturlaubTageVorjahr, value, nameof(LbResturlaubTageVorjahr)); }
        }

        /// <summary>
        /// The property name, the nameof argument and both key strings share the spelling
        /// Gesundheitsmangement. Changing it in only one place would separate the column name from
        /// its header and tooltip keys.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(LbTageBetrieblichesGesundheitsmangement), "GlobalHeader-LbTageBetrieblichesGesundheitsmangement", "Tooltip-LbTageBetrieblichesGesundheitsmangement", 150, 4000, eSpalteFormatierung.Tage, eKategorie.BridalorFehlzeiten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal LbTageBetrieblichesGesundheitsmangement
        {
            get { return _lbTageBetrieblichesGesundheitsmangement; }
            set { SetProperty(ref _lbTageBetrieblichesGesundheitsmangement, value, nameof(LbTageBetrieblichesGesundheitsmangement)); }
        }

        /// <summary>
        /// The TageKrank and TageKindKrank properties have no Lb prefix, unlike the three above,
        /// but use the same attribute shape and are reset and copied in the same way.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(TageKrankOhneAttest), "GlobalHeader-TageKrankOhneAttest", "Tooltip-TageKrankOhneAttest", 150, 4000, eSpalteFormatierung.Tage, eKategorie.BridalorFehlzeiten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal TageKrankOhneAttest
        {
            get { return _tageKrankOhneAttest; }
            set { SetProperty(ref _tageKrankOhneAttest, value, nameof(TageKrankOhneAttest)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(TageKrankMitAu), "GlobalHeader-TageKrankMitAu", "Tooltip-TageKrankMitAu", 150, 4000, eSpalteFormatierung.Tage, eKategorie.BridalorFehlzeiten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal TageKrankMitAu
        {
            get { return _tageKrankMitAu; }
            set { SetProperty(ref _tageKrankMitAu, value, nameof(TageKrankMitAu)); }
        }

        /// <summary>
        /// Mit and Ohne Lohnfortzahlung are two independent values; nothing here sums them or
        /// checks them against each other or against TageKrankMitAu.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(TageKrankMitLohnfortzahlung), "GlobalHeader-TageKrankMitLohnfortzahlung", "Tooltip-TageKrankMitLohnfortzahlung", 150, 4000, eSpalteFormatierung.Tage, eKategorie.BridalorFehlzeiten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal TageKrankMitLohnfortzahlung
        {
            get { return _tageKrankMitLohnfortzahlung; }
            set { SetProperty(ref _tageKrankMitLohnfortzahlung, value, nameof(TageKrankMitLohnfortzahlung)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(TageKrankOhneLohnfortzahlung), "GlobalHeader-TageKrankOhneLohnfortzahlung", "Tooltip-TageKrankOhneLohnfortzahlung", 150, 4000, eSpalteFormatierung.Tage, eKategorie.BridalorFehlzeiten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal TageKrankOhneLohnfortzahlung
        {
            get { return _tageKrankOhneLohnfortzahlung; }
            set { SetProperty(ref _tageKrankOhneLohnfortzahlung, value, nameof(TageKrankOhneLohnfortzahlung)); }
        }

        /// <summary>
        /// Same pair structure as the TageKrank values, kept as separate decimals.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(TageKindKrankMitLohnfortzahlung), "GlobalHeader-TageKindKrankMitLohnfortzahlung", "Tooltip-TageKindKrankMitLohnfortzahlung", 150, 4000, eSpalteFormatierung.Tage, eKategorie.BridalorFehlzeiten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal TageKindKrankMitLohnfortzahlung
        {
            get { return _tageKindKrankMitLohnfortzahlung; }
            set { SetProperty(ref _tageKindKrankMitLohnfortzahlung, value, nameof(TageKindKrankMitLohnfortzahlung)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(TageKindKrankOhneLohnfortzahlung), "GlobalHeader-TageKindKrankOhneLohnfortzahlung", "Tooltip-TageKindKrankOhneLohnfortzahlung", 150, 4000, eSpalteFormatierung.Tage, eKategorie.BridalorFehlzeiten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal TageKindKrankOhneLohnfortzahlung
        {
            get { return _tageKindKrankOhneLohnfortzahlung; }
            set { SetProperty(ref _tageKindKrankOhneLohnfortzahlung, value, nameof(TageKindKrankOhneLohnfortzahlung)); }
        }




        #endregion Arbeitszeitkonto

        #region Datev  

        /// <summary>
        /// Betrag-formatted Datev values use the display setting DatevStunden, the same one as hour
        /// values such as DatevKrankheitsstunden, while day values use DatevTage. A new amount
        /// column that follows its neighbours gets DatevStunden too.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevAuszahlungsbetrag), "GlobalHeader-DatevAuszahlungsbetrag", "Tooltip-DatevAuszahlungsbetrag", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevAuszahlungsbetrag
        {
            get { return _datevAuszahlungsbetrag; }
            set { SetProperty(ref _datevAuszahlungsbetrag, value, nameof(DatevAuszahlungsbetrag)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevBruttoLaufend), "GlobalHeader-DatevBruttoLaufend", "Tooltip-DatevBruttoLaufend", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevBruttoLaufend
        {
            get { return _datevBruttoLaufend; }
            set { SetProperty(ref _datevBruttoLaufend, value, nameof(DatevBruttoLaufend)); }
        }

        /// <summary>
        /// DatevEffektivkosten and DatevEffektivkostenMitNettoabzug are stored separately; this
        /// class derives neither from the other.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevEffektivkosten), "GlobalHeader-DatevEffektivkosten", "Tooltip-DatevEffektivkosten", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevEffektivkosten
        {
            get { return _datevEffektivkosten; }
            set { SetProperty(ref _datevEffektivkosten, value, nameof(DatevEffektivkosten)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevEffektivkostenMitNettoabzug), "GlobalHeader-DatevEffektivkostenMitNettoabzug", "Tooltip-DatevEffektivkostenMitNettoabzug", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevEffektivkostenMitNettoabzug
        {
            get { return _datevEffektivkostenMitNettoabzug; }
            set { SetProperty(ref _datevEffektivkostenMitNettoabzug, value, nameof(DatevEffektivkostenMitNettoabzug)); }
        }

        /// <summary>
        /// Independent of DatevBruttoLaufend; no total is built from the two here.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevGesamtbrutto), "GlobalHeader-DatevGesamtbrutto", "Tooltip-DatevGesamtbrutto", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevGesamtbrutto
        {
            get { return _datevGesamtbrutto; }
            set { SetProperty(ref _datevGesamtbrutto, value, nameof(DatevGesamtbrutto)); }
        }

        /// <summary>
        /// Hours-formatted counterpart of DatevKrankheitstage; the two are independent values with
        /// different display settings.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevKrankheitsstunden), "GlobalHeader-DatevKrankheitsstunden", "Tooltip-DatevKrankheitsstunden", 150, 4000, eSpalteFormatierung.Stunden, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevKrankheitsstunden
        {
            get { return _datevKrankheitsstunden; }
            set { SetProperty(ref _datevKrankheitsstunden, value, nameof(DatevKrankheitsstunden)); }
        }

        /// <summary>
        /// Day-formatted, so it takes DatevTage instead of the DatevStunden used by the amount and
        /// hour columns.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevKrankheitstage), "GlobalHeader-DatevKrankheitstage", "Tooltip-DatevKrankheitstage", 150, 4000, eSpalteFormatierung.Tage, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevTage)]
        public decimal DatevKrankheitstage
        {
            get { return _datevKrankheitstage; }
            set { SetProperty(ref _datevKrankheitstage, value, nameof(DatevKrankheitstage)); }
        }

        /// <summary>
        /// In the DatevLohndaten category but formatted as Wert2 with BetragAggregationGruppierung,
        /// like the absence-day columns, rather than a Datev display setting. Its name carries no
        /// Datev prefix, and Clear and CopyFrom handle it next to DatevSollTage.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcBeschaefitungsmonatAnteilig), "GlobalHeader-CalcBeschaefitungsmonatAnteilig", "Tooltip-CalcBeschaefitungsmonatAnteilig", 150, 4000, eSpalteFormatierung.Wert2, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal CalcBeschaefitungsmonatAnteilig
        {
            get { return _calcBeschaefitungsmonatAnteilig; }
            set { SetProperty(ref _calcBeschaefitungsmonatAnteilig, value, nameof(CalcBeschaefitungsmonatAnteilig)); }
        }

        /// <summary>
        /// DatevSollStunden and DatevSollTage follow the same hours and days split as the Krankheit
        /// values.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevSollStunden), "GlobalHeader-DatevSollStunden", "Tooltip-DatevSollStunden", 150, 4000, eSpalteFormatierung.Stunden, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevSollStunden
        {
            get { return _datevSollStunden; }
            set { SetProperty(ref _datevSollStunden, value, nameof(DatevSollStunden)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevSollTage), "GlobalHeader-DatevSollTage", "Tooltip-DatevSollTage", 150, 4000, eSpalteFormatierung.Tage, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevTage)]
        public decimal DatevSollTage
        {
            get { return _datevSollTage; }
            set { SetProperty(ref _datevSollTage, value, nameof(DatevSollTage)); }
        }

        /// <summary>
        /// Day column with DatevTage; reset to zero by Clear.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevSozialversicherungstage), "GlobalHeader-DatevSozialversicherungstage", "Tooltip-DatevSozialversicherungstage", 150, 4000, eSpalteFormatierung.Tage, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevTage)]
        public decimal DatevSozialversicherungstage
        {
            get { return _datevSozialversicherungstage; }
            set { SetProperty(ref _datevSozialversicherungstage, value, nameof(DatevSozialversicherungstage)); }
        }

        /// <summary>
        /// DatevStundenlohn1 to DatevStundenlohn4 are the only properties using the display setting
        /// DatevStundenlohn; each is an independent decimal.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevStundenlohn1), "GlobalHeader-DatevStundenlohn1", "Tooltip-DatevStundenlohn1", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStundenlohn)]
        public decimal DatevStundenlohn1
        {
            get { return _datevStundenlohn1; }
            set { SetProperty(ref _datevStundenlohn1, value, nameof(DatevStundenlohn1)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevStundenlohn2), "GlobalHeader-DatevStundenlohn2", "Tooltip-DatevStundenlohn2", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStundenlohn)]
        public decimal DatevStundenlohn2
        {
            get { return _datevStundenlohn2; }
            set { SetProperty(ref _datevStundenlohn2, value, nameof(DatevStundenlohn2)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevStundenlohn3), "GlobalHeader-DatevStundenlohn3", "Tooltip-DatevStundenlohn3", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStundenlohn)]
        public decimal DatevStundenlohn3
        {
            get { return _datevStundenlohn3; }
            set { SetProperty(ref _datevStundenlohn3, value, nameof(DatevStundenlohn3)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevStundenlohn4), "GlobalHeader-DatevStundenlohn4", "Tooltip-DatevStundenlohn4", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStundenlohn)]
        public decimal DatevStundenlohn4
        {
            get { return _datevStundenlohn4; }
            set { SetProperty(ref _datevStundenlohn4, value, nameof(DatevStundenlohn4)); }
        }

        /// <summary>
        /// This attribute and the one on DatevUrlaubRest pass no display setting, unlike
        /// DatevUrlaubGenommen between them, so they rely on the attribute's constructor form
        /// without that argument.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUrlaubAnspruch), "GlobalHeader-DatevUrlaubAnspruch", "Tooltip-DatevUrlaubAnspruch", 150, 4000, eSpalteFormatierung.Tage, eKategorie.DatevLohndaten)]
        public decimal DatevUrlaubAnspruch
        {
            get { return _datevUrlaubAnspruch; }
            set { SetProperty(ref _datevUrlaubAnspruch, value, nameof(DatevUrlaubAnspruch)); }
        }

        /// <summary>
        /// Day column with DatevTage, unlike the two Urlaub columns around it.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUrlaubGenommen), "GlobalHeader-DatevUrlaubGenommen", "Tooltip-DatevUrlaubGenommen", 150, 4000, eSpalteFormatierung.Tage, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevTage)]
        public decimal DatevUrlaubGenommen
        {
            get { return _datevUrlaubGenommen; }
            set { SetProperty(ref _datevUrlaubGenommen, value, nameof(DatevUrlaubGenommen)); }
        }

        /// <summary>
        /// Not computed as DatevUrlaubAnspruch minus DatevUrlaubGenommen here; it is a stored value
        /// set by the caller.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUrlaubRest), "GlobalHeader-DatevUrlaubRest", "Tooltip-DatevUrlaubRest", 150, 4000, eSpalteFormatierung.Tage, eKategorie.DatevLohndaten)]
        public decimal DatevUrlaubRest
        {
            get { return _datevUrlaubRest; }
            set { SetProperty(ref _datevUrlaubRest, value, nameof(DatevUrlaubRest)); }
        }

        /// <summary>
        /// Text column with larger values than most (200 and 5000 instead of 150 and 4000) and no
        /// display setting. As a string it also carries the JSON Include rule.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevKostenstelleZeile), "GlobalHeader-DatevKostenstelleZeile", "Tooltip-DatevKostenstelleZeile", 200, 5000, eSpalteFormatierung.Text, eKategorie.DatevLohndaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DatevKostenstelleZeile
        {
            get { return _datevKostenstelleZeile; }
            set { SetProperty(ref _datevKostenstelleZeile, value, nameof(DatevKostenstelleZeile)); }
        }

        /// <summary>
        /// The DatevArbeitgeber and DatevArbeitnehmer amounts are separate stored figures; this
        /// class adds none of them up.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevArbeitgeberBavFoerderbetrag), "GlobalHeader-DatevArbeitgeberBavFoerderbetrag", "Tooltip-DatevArbeitgeberBavFoerderbetrag", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevArbeitgeberBavFoerderbetrag
        {
            get { return _datevArbeitgeberBavFoerderbetrag; }
            set { SetProperty(ref _datevArbeitgeberBavFoerderbetrag, value, nameof(DatevArbeitgeberBavFoerderbetrag)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevArbeitgeberInsolvenzgeld), "GlobalHeader-DatevArbeitgeberInsolvenzgeld", "Tooltip-DatevArbeitgeberInsolvenzgeld", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevArbeitgeberInsolvenzgeld
        {
            get { return _datevArbeitgeberInsolvenzgeld; }
            set { SetProperty(ref _datevArbeitgeberInsolvenzgeld, value, nameof(DatevArbeitgeberInsolvenzgeld)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevArbeitgeberPauschaleSteuern), "GlobalHeader-DatevArbeitgeberPauschaleSteuern", "Tooltip-DatevArbeitgeberPauschaleSteuern", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevArbeitgeberPauschaleSteuern
        {
            get { return _datevArbeitgeberPauschaleSteuern; }
            set { SetProperty(ref _datevArbeitgeberPauschaleSteuern, value, nameof(DatevArbeitgeberPauschaleSteuern)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevArbeitgeberSozialversicherung), "GlobalHeader-DatevArbeitgeberSozialversicherung", "Tooltip-DatevArbeitgeberSozialversicherung", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevArbeitgeberSozialversicherung
        {
            get { return _datevArbeitgeberSozialversicherung; }
            set { SetProperty(ref _datevArbeitgeberSozialversicherung, value, nameof(DatevArbeitgeberSozialversicherung)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevArbeitgeberUmlagen), "GlobalHeader-DatevArbeitgeberUmlagen", "Tooltip-DatevArbeitgeberUmlagen", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevArbeitgeberUmlagen
        {
            get { return _datevArbeitgeberUmlagen; }
            set { SetProperty(ref _datevArbeitgeberUmlagen, value, nameof(DatevArbeitgeberUmlagen)); }
        }

        /// <summary>
        /// Employee-side amounts use the same attribute shape as the employer-side ones above.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevArbeitnehmerLohnsteuer), "GlobalHeader-DatevArbeitnehmerLohnsteuer", "Tooltip-DatevArbeitnehmerLohnsteuer", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevArbeitnehmerLohnsteuer
        {
            get { return _datevArbeitnehmerLohnsteuer; }
            set { SetProperty(ref _datevArbeitnehmerLohnsteuer, value, nameof(DatevArbeitnehmerLohnsteuer)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevArbeitnehmerSozialversicherung), "GlobalHeader-DatevArbeitnehmerSozialversicherung", "Tooltip-DatevArbeitnehmerSozialversicherung", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevArbeitnehmerSozialversicherung
        {
            get { return _datevArbeitnehmerSozialversicherung; }
            set { SetProperty(ref _datevArbeitnehmerSozialversicherung, value, nameof(DatevArbeitnehmerSozialversicherung)); }
        }

        /// <summary>
        /// Einmalbezug and Laufend are held apart for both Krankenversicherung and
        /// Rentenversicherung, four values in total, each copied individually.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevBmgKrankenversicherungEinmalbezug), "GlobalHeader-DatevBmgKrankenversicherungEinmalbezug", "Tooltip-DatevBmgKrankenversicherungEinmalbezug", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevBmgKrankenversicherungEinmalbezug
        {
            get { return _datevBmgKrankenversicherungEinmalbezug; }
            set { SetProperty(ref _datevBmgKrankenversicherungEinmalbezug, value, nameof(DatevBmgKrankenversicherungEinmalbezug)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevBmgKrankenversicherungLaufend), "GlobalHeader-DatevBmgKrankenversicherungLaufend", "Tooltip-DatevBmgKrankenversicherungLaufend", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevBmgKrankenversicherungLaufend
        {
            get { return _datevBmgKrankenversicherungLaufend; }
            set { SetProperty(ref _datevBmgKrankenversicherungLaufend, value, nameof(DatevBmgKrankenversicherungLaufend)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevBmgRentenversicherungEinmalbezug), "GlobalHeader-DatevBmgRentenversicherungEinmalbezug", "Tooltip-DatevBmgRentenversicherungEinmalbezug", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevBmgRentenversicherungEinmalbezug
        {
            get { return _datevBmgRentenversicherungEinmalbezug; }
            set { SetProperty(ref _datevBmgRentenversicherungEinmalbezug, value, nameof(DatevBmgRentenversicherungEinmalbezug)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevBmgRentenversicherungLaufend), "GlobalHeader-DatevBmgRentenversicherungLaufend", "Tooltip-DatevBmgRentenversicherungLaufend", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevBmgRentenversicherungLaufend
        {
            get { return _datevBmgRentenversicherungLaufend; }
            set { SetProperty(ref _datevBmgRentenversicherungLaufend, value, nameof(DatevBmgRentenversicherungLaufend)); }
        }

        /// <summary>
        /// DatevSteuerbrutto Laufend, Gesamt and Jaehrlich are three independent values; no
        /// relation between them is enforced here.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevSteuerbruttoLaufend), "GlobalHeader-DatevSteuerbruttoLaufend", "Tooltip-DatevSteuerbruttoLaufend", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevSteuerbruttoLaufend
        {
            get { return _datevSteuerbruttoLaufend; }
            set { SetProperty(ref _datevSteuerbruttoLaufend, value, nameof(DatevSteuerbruttoLaufend)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevSteuerbruttoGesamt), "GlobalHeader-DatevSteuerbruttoGesamt", "Tooltip-DatevSteuerbruttoGesamt", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevSteuerbruttoGesamt
        {
            get { return _datevSteuerbruttoGesamt; }
            set { SetProperty(ref _datevSteuerbruttoGesamt, value, nameof(DatevSteuerbruttoGesamt)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevSteuerbruttoJaehrlich), "GlobalHeader-DatevSteuerbruttoJaehrlich", "Tooltip-DatevSteuerbruttoJaehrlich", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevSteuerbruttoJaehrlich
        {
            get { return _datevSteuerbruttoJaehrlich; }
            set { SetProperty(ref _datevSteuerbruttoJaehrlich, value, nameof(DatevSteuerbruttoJaehrlich)); }
        }

        /// <summary>
        /// The only int among the Datev columns, formatted as Integer with smaller values (100 and
        /// 2500) than its neighbours. Clear sets 0 and CopyFrom copies it last.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevPersonengruppenschluessel), "GlobalHeader-DatevPersonengruppenschluessel", "Tooltip-DatevPersonengruppenschluessel", 100, 2500, eSpalteFormatierung.Integer, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public int DatevPersonengruppenschluessel
        {
            get { return _datevPersonengruppenschluessel; }
            set { SetProperty(ref _datevPersonengruppenschluessel, value, nameof(DatevPersonengruppenschluessel)); }
        }

        /// <summary>
        /// Unfallversicherung values come in Stunden, Tage, Brutto and BruttoJaehrlich forms, each
        /// stored separately with the display setting that matches its format.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUnfallversicherungStunden), "GlobalHeader-DatevUnfallversicherungStunden", "Tooltip-DatevUnfallversicherungStunden", 150, 4000, eSpalteFormatierung.Stunden, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevUnfallversicherungStunden
        {
            get { return _datevUnfallversicherungStunden; }
            set { SetProperty(ref _datevUnfallversicherungStunden, value, nameof(DatevUnfallversicherungStunden)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUnfallversicherungTage), "GlobalHeader-DatevUnfallversicherungTage", "Tooltip-DatevUnfallversicherungTage", 150, 4000, eSpalteFormatierung.Tage, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevTage)]
        public decimal DatevUnfallversicherungTage
        {
            get { return _datevUnfallversicherungTage; }
            set { SetProperty(ref _datevUnfallversicherungTage, value, nameof(DatevUnfallversicherungTage)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUnfallversicherungBrutto), "GlobalHeader-DatevUnfallversicherungBrutto", "Tooltip-DatevUnfallversicherungBrutto", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevUnfallversicherungBrutto
        {
            get { return _datevUnfallversicherungBrutto; }
            set { SetProperty(ref _datevUnfallversicherungBrutto, value, nameof(DatevUnfallversicherungBrutto)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUnfallversicherungBruttoJaehrlich), "GlobalHeader-DatevUnfallversicherungBruttoJaehrlich", "Tooltip-DatevUnfallversicherungBruttoJaehrlich", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevUnfallversicherungBruttoJaehrlich
        {
            get { return _datevUnfallversicherungBruttoJaehrlich; }
            set { SetProperty(ref _datevUnfallversicherungBruttoJaehrlich, value, nameof(DatevUnfallversicherungBruttoJaehrlich)); }
        }

        /// <summary>
        /// Three text slots using AggregationHerkunftAuswaehlen, the setting also used by the two
        /// Darlehen1 date columns, rather than a summing setting. As strings they carry the JSON
        /// Include rule as well.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUnfallversicherungGefahrentarifstelle1), "GlobalHeader-DatevUnfallversicherungGefahrentarifstelle1", "Tooltip-DatevUnfallversicherungGefahrentarifstelle1", 150, 4000, eSpalteFormatierung.Text, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.AggregationHerkunftAuswaehlen)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DatevUnfallversicherungGefahrentarifstelle1
        {
            get { return _datevUnfallversicherungGefahrentarifstelle1; }
            set { SetProperty(ref _datevUnfallversicherungGefahrentarifstelle1, value, nameof(DatevUnfallversicherungGefahrentarifstelle1)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUnfallversicherungGefahrentarifstelle2), "GlobalHeader-DatevUnfallversicherungGefahrentarifstelle2", "Tooltip-DatevUnfallversicherungGefahrentarifstelle2", 150, 4000, eSpalteFormatierung.Text, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.AggregationHerkunftAuswaehlen)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DatevUnfallversicherungGefahrentarifstelle2
        {
            get { return _datevUnfallversicherungGefahrentarifstelle2; }
            set { SetProperty(ref _datevUnfallversicherungGefahrentarifstelle2, value, nameof(DatevUnfallversicherungGefahrentarifstelle2)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevUnfallversicherungGefahrentarifstelle3), "GlobalHeader-DatevUnfallversicherungGefahrentarifstelle3", "Tooltip-DatevUnfallversicherungGefahrentarifstelle3", 150, 4000, eSpalteFormatierung.Text, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.AggregationHerkunftAuswaehlen)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DatevUnfallversicherungGefahrentarifstelle3
        {
            get { return _datevUnfallversicherungGefahrentarifstelle3; }
            set { SetProperty(ref _datevUnfallversicherungGefahrentarifstelle3, value, nameof(DatevUnfallversicherungGefahrentarifstelle3)); }
        }

        /// <summary>
        /// DatevDarlehenNennbetrag and DatevDarlehenRestbetrag have no number in their names, while
        /// the Zinssatz, Annuitaet, Tilgung and date values carry Darlehen1. The two groups are
        /// stored, cleared and copied independently.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevDarlehenNennbetrag), "GlobalHeader-DatevDarlehenNennbetrag", "Tooltip-DatevDarlehenNennbetrag", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal DatevDarlehenNennbetrag
        {
            get { return _datevDarlehenNennbetrag; }
            set { SetProperty(ref _datevDarlehenNennbetrag, value, nameof(DatevDarlehenNennbetrag)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevDarlehenRestbetrag), "GlobalHeader-DatevDarlehenRestbetrag", "Tooltip-DatevDarlehenRestbetrag", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal DatevDarlehenRestbetrag
        {
            get { return _datevDarlehenRestbetrag; }
            set { SetProperty(ref _datevDarlehenRestbetrag, value, nameof(DatevDarlehenRestbetrag)); }
        }

        /// <summary>
        /// The Probeabrechnung values sit in the DatevLohndaten category but use
        /// BetragAggregationGruppierung instead of DatevStunden.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(ProbeabrechnungGesamtbrutto), "GlobalHeader-ProbeabrechnungGesamtbrutto", "Tooltip-ProbeabrechnungGesamtbrutto", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal ProbeabrechnungGesamtbrutto
        {
            get { return _probeabrechnungGesamtbrutto; }
            set { SetProperty(ref _probeabrechnungGesamtbrutto, value, nameof(ProbeabrechnungGesamtbrutto)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(ProbeabrechnungNettoverdienst), "GlobalHeader-ProbeabrechnungNettoverdienst", "Tooltip-ProbeabrechnungNettoverdienst", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal ProbeabrechnungNettoverdienst
        {
            get { return _probeabrechnungNettoverdienst; }
            set { SetProperty(ref _probeabrechnungNettoverdienst, value, nameof(ProbeabrechnungNettoverdienst)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(ProbeabrechnungAuszahlungsbetrag), "GlobalHeader-ProbeabrechnungAuszahlungsbetrag", "Tooltip-ProbeabrechnungAuszahlungsbetrag", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal ProbeabrechnungAuszahlungsbetrag
        {
            get { return _probeabrechnungAuszahlungsbetrag; }
            set { SetProperty(ref _probeabrechnungAuszahlungsbetrag, value, nameof(ProbeabrechnungAuszahlungsbetrag)); }
        }

        /// <summary>
        /// Formatted as Prozent; the stored decimal is kept as assigned, with no scaling in this
        /// class.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevDarlehen1Zinssatz), "GlobalHeader-DatevDarlehen1Zinssatz", "Tooltip-DatevDarlehen1Zinssatz", 150, 4000, eSpalteFormatierung.Prozent, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal DatevDarlehen1Zinssatz
        {
            get { return _datevDarlehen1Zinssatz; }
            set { SetProperty(ref _datevDarlehen1Zinssatz, value, nameof(DatevDarlehen1Zinssatz)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevDarlehen1Annuitaet), "GlobalHeader-DatevDarlehen1Annuitaet", "Tooltip-DatevDarlehen1Annuitaet", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal DatevDarlehen1Annuitaet
        {
            get { return _datevDarlehen1Annuitaet; }
            set { SetProperty(ref _datevDarlehen1Annuitaet, value, nameof(DatevDarlehen1Annuitaet)); }
        }

        [DataLohnAuswertungAttributeAuswertung(nameof(DatevDarlehen1Tilgung), "GlobalHeader-DatevDarlehen1Tilgung", "Tooltip-DatevDarlehen1Tilgung", 150, 4000, eSpalteFormatierung.Betrag, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.BetragAggregationGruppierung)]
        public decimal DatevDarlehen1Tilgung
        {
            get { return _datevDarlehen1Tilgung; }
            set { SetProperty(ref _datevDarlehen1Tilgung, value, nameof(DatevDarlehen1Tilgung)); }
        }

        /// <summary>
        /// The header and tooltip keys use DatevDarlehen1Beginn, not the property name, so these
        /// keys do not follow a rename of the property.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevDarlehen1GueltigAb), "GlobalHeader-DatevDarlehen1Beginn", "Tooltip-DatevDarlehen1Beginn", 150, 4000, eSpalteFormatierung.Datum, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.AggregationHerkunftAuswaehlen)]
        public System.DateTime DatevDarlehen1GueltigAb
        {
            get { return _datevDarlehen1GueltigAb; }
            set { SetProperty(ref _datevDarlehen1GueltigAb, value, nameof(DatevDarlehen1GueltigAb)); }
        }

        /// <summary>
        /// Likewise keyed as DatevDarlehen1Ende rather than by the property name.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(DatevDarlehen1Vertragsende), "GlobalHeader-DatevDarlehen1Ende", "Tooltip-DatevDarlehen1Ende", 150, 4000, eSpalteFormatierung.Datum, eKategorie.DatevLohndaten, eEinstellungenAnzeigen.AggregationHerkunftAuswaehlen)]
        public System.DateTime DatevDarlehen1Vertragsende
        {
            get { return _datevDarlehen1Vertragsende; }
            set { SetProperty(ref _datevDarlehen1Vertragsende, value, nameof(DatevDarlehen1Vertragsende)); }
        }





        #endregion Datev




        #region Interne Membervariablen

        /// <summary>
        /// Backing fields for the properties above. String fields start as "" so getters return
        /// non-null even before Clear, and numeric and bool fields rely on their type defaults.
        /// </summary>
        private string _mwAbteilung = "";
        private string _mwAbteilungsnummer = "";
        private string _mwBerufsbezeichnung = "";
        private decimal _mwHeadcount;
        private decimal _mwHeadcount01;
        private decimal _mwHeadcount02;
        private decimal _mwHeadcount03;
        private decimal _mwHeadcount04;
        private decimal _mwHeadcount05;
        private decimal _mwHeadcount06;
        private decimal _mwHeadcount07;
        private decimal _mwHeadcount08;
        private decimal _mwHeadcount09;
        private decimal _mwHeadcount10;
        private string _mwGruppe01 = "";
        private string _mwGruppe02 = "";
        private string _mwGruppe03 = "";
        private string _mwGruppe04 = "";
        private string _mwGruppe05 = "";
        private string _mwHausnummer = "";
        /// <summary>
        /// Starts at 0, not -1; only the constructor's call to Clear brings it to the -1 that
        /// DefaultValue declares.
        /// </summary>
        private int _mwFamilienstandNummer;
        private string _mwKostenstelle = "";
        private string _mwKostentraeger = "";
        private decimal _mwMonatswert01;
        private decimal _mwMonatswert02;
        private decimal _mwMonatswert03;
        private decimal _mwMonatswert04;
        private decimal _mwMonatswert05;
        private decimal _mwMonatswert06;
        private decimal _mwMonatswert07;
        private decimal _mwMonatswert08;
        private decimal _mwMonatswert09;
        private decimal _mwMonatswert10;
        private decimal _mwMonatswert11;
        private decimal _mwMonatswert12;
        private decimal _mwMonatswert13;
        private decimal _mwMonatswert14;
        private decimal _mwMonatswert15;
        private decimal _mwMonatswert16;
        private decimal _mwMonatswert17;
        private decimal _mwMonatswert18;
        private decimal _mwMonatswert19;
        private decimal _mwMonatswert20;
        private string _mwOrt = "";
        private string _mwPostleitzahl = "";
        private string _mwStandardentlohnung = "";
        private int _mwSteuerklasse;
        private string _mwStrassePostfach = "";
        private decimal _mwUeberstundeBewertung;
        private decimal _mwUeberstundenEnde;
        private decimal _mwUrlaubBemessungsgrundlageBruttoMonat;
        private decimal _mwUrlaubBewertungEinheit;
        private decimal _mwUrlaubJahrAbgang;
        private decimal _mwUrlaubJahrBeginn;
        private decimal _mwUrlaubJahrEnde;
        private decimal _mwUrlaubJahrZugang;
        private decimal _mwUrlaubsrueckstellungJahrEuro;
        private decimal _mwUrlaubsrueckstellungJahrStunden;
        private decimal _mwUrlaubsrueckstellungJahrTage;
        private decimal _mwUrlaubsrueckstellungTagBewertung;
        private decimal _mwUrlaubsrueckstellungVorjahrStunden;
        private decimal _mwUrlaubsrueckstellungVorjahrTage;
        private decimal _mwUrlaubVorjahr;
        private decimal _mwUrlaubVorjahrAbgang;
        private decimal _mwUrlaubVorjahrBeginn;
        private decimal _mwUrlaubVorjahrEnde;
        private decimal _mwVollzeitaequivalent;
        private decimal _mwWertDecimal01;
        private decimal _mwWertDecimal02;
        private decimal _mwWertDecimal03;
        private decimal _mwWertDecimal04;
        private decimal _mwWertDecimal05;
        private decimal _mwWertDecimal06;
        private decimal _mwWertDecimal07;
        private decimal _mwWertDecimal08;
        private decimal _mwWertDecimal09;
        private decimal _mwWertDecimal10;
        private decimal _mwWertDecimal11;
        private decimal _mwWertDecimal12;
        private decimal _mwWertDecimal13;
        private decimal _mwWertDecimal14;
        private decimal _mwWertDecimal15;
        private decimal _mwWertDecimal16;
        private decimal _mwWertDecimal17;
        private decimal _mwWertDecimal18;
        private decimal _mwWertDecimal19;
        private decimal _mwWertDecimal20;
        private decimal _mwUrlaubsanspruchTageVollesJahr;
        private string _mwWertString01 = "";
        private string _mwWertString02 = "";
        private string _mwWertString03 = "";
        private string _mwWertString04 = "";
        private string _mwWertString05 = "";
        private string _mwWertString06 = "";
        private string _mwWertString07 = "";
        private string _mwWertString08 = "";
        private string _mwWertString09 = "";
        private string _mwWertString10 = "";
        /// <summary>
        /// An unset DateTime field holds DateTime.MinValue, the same value Clear assigns to these
        /// slots.
        /// </summary>
        private System.DateTime _mwWertDateTime01;
        private System.DateTime _mwWertDateTime02;
        private System.DateTime _mwWertDateTime03;
        private System.DateTime _mwWertDateTime04;
        private System.DateTime _mwWertDateTime05;
        private bool _mwWertBool01;
        private bool _mwWertBool02;
        private bool _mwWertBool03;
        private bool _mwWertBool04;
        private bool _mwWertBool05;
        private bool _mwWertBool06;
        private bool _mwWertBool07;
        private bool _mwWertBool08;
        private bool _mwWertBool09;
        private bool _mwWertBool10;
        /// <summary>
        /// Declared without private, which for a class member still gives private access.
        /// </summary>
        int _mwFibuGruppe;
        private string _mwWohnortLand = "";
        private int _mwWohnortLandLfdNr;
        /// <summary>
        /// Fields from here on back the Arbeitszeitkonto and Datev regions; their order follows
        /// neither region exactly, so look a field up by name.
        /// </summary>
        private decimal _lbResturlaubTageJahr;
        private decimal _lbResturlaubTageVorjahr;
        private decimal _lbTageBetrieblichesGesundheitsmangement;
        private decimal _tageKrankOhneAttest;
        private decimal _tageKrankMitAu;
        private decimal _tageKrankMitLohnfortzahlung;
        private decimal _tageKrankOhneLohnfortzahlung;
        private decimal _tageKindKrankMitLohnfortzahlung;
        private decimal _tageKindKrankOhneLohnfortzahlung;
        private decimal _datevAuszahlungsbetrag;
        private decimal _datevBruttoLaufend;
        private decimal _datevEffektivkosten;
        private decimal _datevEffektivkostenMitNettoabzug;
        private decimal _datevGesamtbrutto;
        private decimal _datevKrankheitsstunden;
        private decimal _datevKrankheitstage;
        private decimal _datevSollStunden;
        private decimal _calcBeschaefitungsmonatAnteilig;
        private decimal _datevSollTage;
        private decimal _datevStundenlohn1;
        private decimal _datevStundenlohn2;
        private decimal _datevStundenlohn3;
        private decimal _datevStundenlohn4;
        private decimal _datevUrlaubAnspruch;
        private decimal _datevUrlaubGenommen;
        private decimal _datevUrlaubRest;
        private string _datevKostenstelleZeile = "";
        private decimal _datevArbeitgeberBavFoerderbetrag;
        private decimal _datevArbeitgeberInsolvenzgeld;
        private decimal _datevArbeitgeberPauschaleSteuern;
        private decimal _datevArbeitgeberSozialversicherung;
        private decimal _datevArbeitgeberUmlagen;
        private decimal _datevArbeitnehmerLohnsteuer;
        private decimal _datevArbeitnehmerSozialversicherung;
        private decimal _datevBmgKrankenversicherungEinmalbezug;
        private decimal _datevBmgKrankenversicherungLaufend;
        private decimal _datevBmgRentenversicherungEinmalbezug;
        private decimal _datevBmgRentenversicherungLaufend;
        private decimal _datevSteuerbruttoLaufend;
        private decimal _datevSteuerbruttoGesamt;
        private decimal _datevSteuerbruttoJaehrlich;
        private decimal _datevUnfallversicherungBrutto;
        private decimal _datevUnfallversicherungBruttoJaehrlich;
        private decimal _datevUnfallversicherungStunden;
        private decimal _datevSozialversicherungstage;
        private decimal _datevDarlehenNennbetrag;
        private decimal _datevDarlehenRestbetrag;
        private decimal _probeabrechnungGesamtbrutto;
        private decimal _probeabrechnungNettoverdienst;
        private decimal _probeabrechnungAuszahlungsbetrag;
        private decimal _datevDarlehen1Zinssatz;
        private decimal _datevDarlehen1Annuitaet;
        private decimal _datevDarlehen1Tilgung;
        private decimal _datevUnfallversicherungTage;
        private string _datevUnfallversicherungGefahrentarifstelle1 = "";
        private string _datevUnfallversicherungGefahrentarifstelle2 = "";
        private string _datevUnfallversicherungGefahrentarifstelle3 = "";
        /// <summary>
        /// Loan date fields default to DateTime.MinValue, the value Clear also assigns.
        /// </summary>
        private System.DateTime _datevDarlehen1GueltigAb;
        private System.DateTime _datevDarlehen1Vertragsende;
        /// <summary>
        /// The only int backing field among the Datev values.
        /// </summary>
        private int _datevPersonengruppenschluessel;






        #endregion Interne Membervariablen

        #endregion member

        #region constructor

        /// <summary>
        /// Calls Clear so every property, base ones included, starts at the values a later reset
        /// would give; without it MwFamilienstandNummer would start at 0 instead of -1. Because
        /// Clear is virtual, a subclass override would run here before that subclass's own
        /// constructor body.
        /// </summary>
        public DataLohnAuswertungFelderMitarbeiterLohnentwicklung()
        {
            Clear();
        }

        #endregion constructor

        /// <summary>
        /// Resets base values first, then assigns every property of this class through its setter
        /// rather than its backing field. Strings go to "", numbers to zero, bools to false, dates
        /// to DateTime.MinValue, and MwFamilienstandNummer alone to -1. A property left out of this
        /// list keeps its old value after a reset.
        /// </summary>
        public override void Clear()
        {
            // Without this call, inherited values would survive a reset while the values of this
            // class are cleared.
            base.Clear();
            // Assignment order here differs from declaration order and from CopyFrom; when adding
            // a property, check the whole list rather than just neighbouring lines.
            DatevSollStunden = decimal.Zero;
            DatevSollTage = decimal.Zero;
            CalcBeschaefitungsmonatAnteilig = decimal.Zero;
            DatevKrankheitsstunden = decimal.Zero;
            DatevKrankheitstage = decimal.Zero;
            DatevSozialversicherungstage = decimal.Zero;
            DatevEffektivkosten = decimal.Zero;
            DatevEffektivkostenMitNettoabzug = decimal.Zero;
            DatevGesamtbrutto = decimal.Zero;
            DatevAuszahlungsbetrag = decimal.Zero;
            DatevBruttoLaufend = decimal.Zero;
            DatevSteuerbruttoLaufend = decimal.Zero;
            DatevSteuerbruttoGesamt = decimal.Zero;
            DatevSteuerbruttoJaehrlich = decimal.Zero;
            // Strings reset to "" rather than null, matching the field initializers and the
            // DefaultValue("") attributes.
            DatevKostenstelleZeile = "";
            DatevUrlaubGenommen = decimal.Zero;
            DatevUrlaubAnspruch = decimal.Zero;
            DatevUrlaubRest = decimal.Zero;
            DatevStundenlohn1 = decimal.Zero;
            DatevStundenlohn2 = decimal.Zero;
            DatevStundenlohn3 = decimal.Zero;
            DatevStundenlohn4 = decimal.Zero;
            DatevArbeitgeberBavFoerderbetrag = decimal.Zero;
            DatevArbeitgeberInsolvenzgeld = decimal.Zero;
            DatevArbeitgeberPauschaleSteuern = decimal.Zero;
            DatevArbeitgeberSozialversicherung = decimal.Zero;
            DatevArbeitgeberUmlagen = decimal.Zero;
            DatevArbeitnehmerLohnsteuer = decimal.Zero;
            DatevArbeitnehmerSozialversicherung = decimal.Zero;
            DatevBmgKrankenversicherungEinmalbezug = decimal.Zero;
            DatevBmgKrankenversicherungLaufend = decimal.Zero;
            DatevBmgRentenversicherungEinmalbezug = decimal.Zero;
            DatevBmgRentenversicherungLaufend = decimal.Zero;
            DatevUnfallversicherungBrutto = decimal.Zero;
            DatevUnfallversicherungBruttoJaehrlich = decimal.Zero;
            DatevUnfallversicherungStunden = decimal.Zero;
            DatevUnfallversicherungTage = decimal.Zero;
            DatevDarlehenNennbetrag = decimal.Zero;
            DatevDarlehenRestbetrag = decimal.Zero;
            ProbeabrechnungGesamtbrutto = decimal.Zero;
            ProbeabrechnungNettoverdienst = decimal.Zero;
            ProbeabrechnungAuszahlungsbetrag = decimal.Zero;
            DatevUnfallversicherungGefahrentarifstelle1 = "";
            DatevUnfallversicherungGefahrentarifstelle2 = "";
            DatevUnfallversicherungGefahrentarifstelle3 = "";
            MwAbteilung = "";
            MwAbteilungsnummer = "";
            MwBerufsbezeichnung = "";
            // The one reset value that differs from its type's default; -1 equals the
            // DefaultValue(-1) on the property.
            MwFamilienstandNummer = -1;
            // The int columns MwFibuGruppe, MwSteuerklasse, MwWohnortLandLfdNr and
            // DatevPersonengruppenschluessel all reset to 0.
            MwFibuGruppe = 0;
            MwGruppe01 = "";
            MwGruppe02 = "";
            MwGruppe03 = "";
            MwGruppe04 = "";
            MwGruppe05 = "";
            MwHausnummer = "";
            MwHeadcount = decimal.Zero;
            MwHeadcount01 = decimal.Zero;
            MwHeadcount02 = decimal.Zero;
            MwHeadcount03 = decimal.Zero;
            MwHeadcount04 = decimal.Zero;
            MwHeadcount05 = decimal.Zero;
            MwHeadcount06 = decimal.Zero;
            MwHeadcount07 = decimal.Zero;
            MwHeadcount08 = decimal.Zero;
            MwHeadcount09 = decimal.Zero;
            MwHeadcount10 = decimal.Zero;
            MwKostenstelle = "";
            MwKostentraeger = "";
            MwMonatswert01 = decimal.Zero;
            MwMonatswert02 = decimal.Zero;
            MwMonatswert03 = decimal.Zero;
            MwMonatswert04 = decimal.Zero;
            MwMonatswert05 = decimal.Zero;
            MwMonatswert06 = decimal.Zero;
            MwMonatswert07 = decimal.Zero;
            MwMonatswert08 = decimal.Zero;
            MwMonatswert09 = decimal.Zero;
            MwMonatswert10 = decimal.Zero;
            MwMonatswert11 = decimal.Zero;
            MwMonatswert12 = decimal.Zero;
            MwMonatswert13 = decimal.Zero;
            MwMonatswert14 = decimal.Zero;
            MwMonatswert15 = decimal.Zero;
            MwMonatswert16 = decimal.Zero;
            MwMonatswert17 = decimal.Zero;
            MwMonatswert18 = decimal.Zero;
            MwMonatswert19 = decimal.Zero;
            MwMonatswert20 = decimal.Zero;
            MwOrt = "";
            MwPostleitzahl = "";
            MwStandardentlohnung = "";
            MwSteuerklasse = 0;
            MwStrassePostfach = "";
            MwUeberstundeBewertung = decimal.Zero;
            MwUeberstundenEnde = decimal.Zero;
            MwUrlaubBemessungsgrundlageBruttoMonat = decimal.Zero;
            MwUrlaubBewertungEinheit = decimal.Zero;
            MwUrlaubJahrAbgang = decimal.Zero;
            MwUrlaubJahrBeginn = decimal.Zero;
            MwUrlaubJahrEnde = decimal.Zero;
            MwUrlaubJahrZugang = decimal.Zero;
            MwUrlaubsanspruchTageVollesJahr = decimal.Zero;
            MwUrlaubsrueckstellungJahrEuro = decimal.Zero;
            MwUrlaubsrueckstellungJahrStunden = decimal.Zero;
            MwUrlaubsrueckstellungJahrTage = decimal.Zero;
            MwUrlaubsrueckstellungTagBewertung = decimal.Zero;
            MwUrlaubsrueckstellungVorjahrStunden = decimal.Zero;
            MwUrlaubsrueckstellungVorjahrTage = decimal.Zero;
            MwUrlaubVorjahr = decimal.Zero;
            MwUrlaubVorjahrAbgang = decimal.Zero;
            MwUrlaubVorjahrBeginn = decimal.Zero;
            MwUrlaubVorjahrEnde = decimal.Zero;
            MwVollzeitaequivalent = decimal.Zero;
            MwWertBool01 = false;
            MwWertBool02 = false;
            MwWertBool03 = false;
            MwWertBool04 = false;
            MwWertBool05 = false;
            MwWertBool06 = false;
            MwWertBool07 = false;
            MwWertBool08 = false;
            MwWertBool09 = false;
            MwWertBool10 = false;
            // DateTime.MinValue equals default(DateTime), so a cleared slot and a never-set field
            // hold the same value.
            MwWertDateTime01 = System.DateTime.MinValue;
            MwWertDateTime02 = System.DateTime.MinValue;
            MwWertDateTime03 = System.DateTime.MinValue;
            MwWertDateTime04 = System.DateTime.MinValue;
            MwWertDateTime05 = System.DateTime.MinValue;
            MwWertDecimal01 = decimal.Zero;
            MwWertDecimal02 = decimal.Zero;
            MwWertDecimal03 = decimal.Zero;
            MwWertDecimal04 = decimal.Zero;
            MwWertDecimal05 = decimal.Zero;
            MwWertDecimal06 = decimal.Zero;
            MwWertDecimal07 = decimal.Zero;
            MwWertDecimal08 = decimal.Zero;
            MwWertDecimal09 = decimal.Zero;
            MwWertDecimal10 = decimal.Zero;
            MwWertDecimal11 = decimal.Zero;
            MwWertDecimal12 = decimal.Zero;
            MwWertDecimal13 = decimal.Zero;
            MwWertDecimal14 = decimal.Zero;
            MwWertDecimal15 = decimal.Zero;
            MwWertDecimal16 = decimal.Zero;
            MwWertDecimal17 = decimal.Zero;
            MwWertDecimal18 = decimal.Zero;
            MwWertDecimal19 = decimal.Zero;
            MwWertDecimal20 = decimal.Zero;
            MwWertString01 = "";
            MwWertString02 = "";
            MwWertString03 = "";
            MwWertString04 = "";
            MwWertString05 = "";
            MwWertString06 = "";
            MwWertString07 = "";
            MwWertString08 = "";
            MwWertString09 = "";
            MwWertString10 = "";
            MwWohnortLand = "";
            MwWohnortLandLfdNr = 0;
            // The Darlehen1 values are reset here, after the Mw block, though they are declared in
            // the Datev region.
            DatevDarlehen1Annuitaet = decimal.Zero;
            DatevDarlehen1GueltigAb = System.DateTime.MinValue;
            DatevDarlehen1Tilgung = decimal.Zero;
            DatevDarlehen1Vertragsende = System.DateTime.MinValue;
            DatevDarlehen1Zinssatz = decimal.Zero;
            // The absence-day values of the Arbeitszeitkonto region are reset near the end of the
            // list.
            TageKrankOhneAttest = decimal.Zero;
            TageKrankMitAu = decimal.Zero;
            TageKrankMitLohnfortzahlung = decimal.Zero;
            TageKrankOhneLohnfortzahlung = decimal.Zero;
            TageKindKrankMitLohnfortzahlung = decimal.Zero;
            TageKindKrankOhneLohnfortzahlung = decimal.Zero;
            LbResturlaubTageJahr = decimal.Zero;
            LbResturlaubTageVorjahr = decimal.Zero;
            LbTageBetrieblichesGesundheitsmangement = decimal.Zero;
            // Last reset line; a property added to the class needs a line in this method as well.
            DatevPersonengruppenschluessel = 0;
        }

        /// <summary>
        /// Routes a base-typed source to the typed overload when it is really this class, so a
        /// caller holding only a base reference still copies every field here. Any other type, and
        /// null, goes to base.CopyFrom, and this method itself does not reset this class's own
        /// values in that case.
        /// </summary>
        public override void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source)
        {

            // A null source fails this type test, so null never reaches the typed overload from
            // here.
            if (source is DataLohnAuswertungFelderMitarbeiterLohnentwicklung lohnentwicklung)
            {
                // lohnentwicklung has the derived static type, so the typed overload is chosen.
                // The return stops base.CopyFrom from running a second time, since the typed
                // overload already calls it.
                CopyFrom(lohnentwicklung);
                return;
            }

            // Reached for other derived types and for null; only the base part is copied.
            base.CopyFrom(source);
        }

        /// <summary>
        /// Copies base values via base.CopyFrom, then every property declared here, one assignment
        /// each through the setters. Value types are copied by value and strings by reference, and
        /// a null source clears this instance instead of throwing.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungFelderMitarbeiterLohnentwicklung source)
        {
            // Null is treated as an empty source: the full Clear, base included, runs and nothing
            // is copied.
            if (source == null)
            {
                Clear();
                return;
            }

            // base.CopyFrom is a non-virtual call to the base implementation, so it does not come
            // back to the override above. Passing the derived object to the base-typed parameter
            // is an implicit upcast.
            base.CopyFrom(source);

            // From here each property is copied through its setter. A property declared above but
            // missing from this list would keep its prior value after a copy.
            DatevSollStunden = source.DatevSollStunden;
            DatevSollTage = source.DatevSollTage;
            CalcBeschaefitungsmonatAnteilig = source.CalcBeschaefitungsmonatAnteilig;
            DatevKrankheitsstunden = source.DatevKrankheitsstunden;
            DatevKrankheitstage = source.DatevKrankheitstage;
            DatevEffektivkosten = source.DatevEffektivkosten;
            DatevEffektivkostenMitNettoabzug = source.DatevEffektivkostenMitNettoabzug;
            DatevGesamtbrutto = source.DatevGesamtbrutto;
            DatevAuszahlungsbetrag = source.DatevAuszahlungsbetrag;
            // Strings are copied as references; a null in the source arrives as null here, not as
            // "".
            DatevKostenstelleZeile = source.DatevKostenstelleZeile;
            DatevBruttoLaufend = source.DatevBruttoLaufend;
            DatevSozialversicherungstage = source.DatevSozialversicherungstage;
            DatevSteuerbruttoLaufend = source.DatevSteuerbruttoLaufend;
            DatevSteuerbruttoGesamt = source.DatevSteuerbruttoGesamt;
            DatevSteuerbruttoJaehrlich = source.DatevSteuerbruttoJaehrlich;
            DatevUrlaubGenommen = source.DatevUrlaubGenommen;
            DatevUrlaubAnspruch = source.DatevUrlaubAnspruch;
            DatevUrlaubRest = source.DatevUrlaubRest;
            DatevStundenlohn1 = source.DatevStundenlohn1;
            DatevStundenlohn2 = source.DatevStundenlohn2;
            DatevStundenlohn3 = source.DatevStundenlohn3;
            DatevStundenlohn4 = source.DatevStundenlohn4;
            DatevArbeitgeberBavFoerderbetrag = source.DatevArbeitgeberBavFoerderbetrag;
            DatevArbeitgeberInsolvenzgeld = source.DatevArbeitgeberInsolvenzgeld;
            DatevArbeitgeberPauschaleSteuern = source.DatevArbeitgeberPauschaleSteuern;
            DatevArbeitgeberSozialversicherung = source.DatevArbeitgeberSozialversicherung;
            DatevArbeitgeberUmlagen = source.DatevArbeitgeberUmlagen;
            DatevArbeitnehmerLohnsteuer = source.DatevArbeitnehmerLohnsteuer;
            DatevArbeitnehmerSozialversicherung = source.DatevArbeitnehmerSozialversicherung;
            DatevBmgKrankenversicherungEinmalbezug = source.DatevBmgKrankenversicherungEinmalbezug;
            DatevBmgKrankenversicherungLaufend = source.DatevBmgKrankenversicherungLaufend;
            DatevBmgRentenversicherungEinmalbezug = source.DatevBmgRentenversicherungEinmalbezug;
            DatevBmgRentenversicherungLaufend = source.DatevBmgRentenversicherungLaufend;
            DatevDarlehenNennbetrag = source.DatevDarlehenNennbetrag;
            DatevDarlehenRestbetrag = source.DatevDarlehenRestbetrag;
            ProbeabrechnungGesamtbrutto = source.ProbeabrechnungGesamtbrutto;
            ProbeabrechnungNettoverdienst = source.ProbeabrechnungNettoverdienst;
            ProbeabrechnungAuszahlungsbetrag = source.ProbeabrechnungAuszahlungsbetrag;
            DatevUnfallversicherungBrutto = source.DatevUnfallversicherungBrutto;
            DatevUnfallversicherungBruttoJaehrlich = source.DatevUnfallversicherungBruttoJaehrlich;
            DatevUnfallversicherungStunden = source.DatevUnfallversicherungStunden;
            DatevUnfallversicherungTage = source.DatevUnfallversicherungTage;
            DatevUnfallversicherungGefahrentarifstelle1 = source.DatevUnfallversicherungGefahrentarifstelle1;
            DatevUnfallversicherungGefahrentarifstelle2 = source.DatevUnfallversicherungGefahrentarifstelle2;
            DatevUnfallversicherungGefahrentarifstelle3 = source.DatevUnfallversicherungGefahrentarifstelle3;
            MwAbteilung = source.MwAbteilung;
            MwAbteilungsnummer = source.MwAbteilungsnummer;
            MwBerufsbezeichnung = source.MwBerufsbezeichnung;
            // Copied as is, so a source holding -1 keeps -1 here, and a source with the field
            // still at 0 passes 0 on.
            MwFamilienstandNummer = source.MwFamilienstandNummer;
            MwFibuGruppe = source.MwFibuGruppe;
            MwGruppe01 = source.MwGruppe01;
            MwGruppe02 = source.MwGruppe02;
            MwGruppe03 = source.MwGruppe03;
            MwGruppe04 = source.MwGruppe04;
            MwGruppe05 = source.MwGruppe05;
            MwHausnummer = source.MwHausnummer;
            MwHeadcount = source.MwHeadcount;
            MwHeadcount01 = source.MwHeadcount01;
            MwHeadcount02 = source.MwHeadcount02;
            MwHeadcount03 = source.MwHeadcount03;
            MwHeadcount04 = source.MwHeadcount04;
            MwHeadcount05 = source.MwHeadcount05;
            MwHeadcount06 = source.MwHeadcount06;
            MwHeadcount07 = source.MwHeadcount07;
            MwHeadcount08 = source.MwHeadcount08;
            MwHeadcount09 = source.MwHeadcount09;
            MwHeadcount10 = source.MwHeadcount10;
            MwKostenstelle = source.MwKostenstelle;
            MwKostentraeger = source.MwKostentraeger;
            MwMonatswert01 = source.MwMonatswert01;
            MwMonatswert02 = source.MwMonatswert02;
            MwMonatswert03 = source.MwMonatswert03;
            MwMonatswert04 = source.MwMonatswert04;
            MwMonatswert05 = source.MwMonatswert05;
            MwMonatswert06 = source.MwMonatswert06;
            MwMonatswert07 = source.MwMonatswert07;
            MwMonatswert08 = source.MwMonatswert08;
            MwMonatswert09 = source.MwMonatswert09;
            MwMonatswert10 = source.MwMonatswert10;
            MwMonatswert11 = source.MwMonatswert11;
            MwMonatswert12 = source.MwMonatswert12;
            MwMonatswert13 = source.MwMonatswert13;
            MwMonatswert14 = source.MwMonatswert14;
            MwMonatswert15 = source.MwMonatswert15;
            MwMonatswert16 = source.MwMonatswert16;
            MwMonatswert17 = source.MwMonatswert17;
            MwMonatswert18 = source.MwMonatswert18;
            MwMonatswert19 = source.MwMonatswert19;
            MwMonatswert20 = source.MwMonatswert20;
            MwOrt = source.MwOrt;
            MwPostleitzahl = source.MwPostleitzahl;
            MwStandardentlohnung = source.MwStandardentlohnung;
            MwSteuerklasse = source.MwSteuerklasse;
            MwStrassePostfach = source.MwStrassePostfach;
            MwUeberstundeBewertung = source.MwUeberstundeBewertung;
            MwUeberstundenEnde = source.MwUeberstundenEnde;
            MwUrlaubBemessungsgrundlageBruttoMonat = source.MwUrlaubBemessungsgrundlageBruttoMonat;
            MwUrlaubBewertungEinheit = source.MwUrlaubBewertungEinheit;
            MwUrlaubJahrAbgang = source.MwUrlaubJahrAbgang;
            MwUrlaubJahrBeginn = source.MwUrlaubJahrBeginn;
            MwUrlaubJahrEnde = source.MwUrlaubJahrEnde;
            MwUrlaubJahrZugang = source.MwUrlaubJahrZugang;
            MwUrlaubsanspruchTageVollesJahr = source.MwUrlaubsanspruchTageVollesJahr;
            MwUrlaubsrueckstellungJahrEuro = source.MwUrlaubsrueckstellungJahrEuro;
            MwUrlaubsrueckstellungJahrStunden = source.MwUrlaubsrueckstellungJahrStunden;
            MwUrlaubsrueckstellungJahrTage = source.MwUrlaubsrueckstellungJahrTage;
            MwUrlaubsrueckstellungTagBewertung = source.MwUrlaubsrueckstellungTagBewertung;
            MwUrlaubsrueckstellungVorjahrStunden = source.MwUrlaubsrueckstellungVorjahrStunden;
            MwUrlaubsrueckstellungVorjahrTage = source.MwUrlaubsrueckstellungVorjahrTage;
            MwUrlaubVorjahr = source.MwUrlaubVorjahr;
            MwUrlaubVorjahrAbgang = source.MwUrlaubVorjahrAbgang;
            MwUrlaubVorjahrBeginn = source.MwUrlaubVorjahrBeginn;
            MwUrlaubVorjahrEnde = source.MwUrlaubVorjahrEnde;
            MwVollzeitaequivalent = source.MwVollzeitaequivalent;
            MwWertBool01 = source.MwWertBool01;
            MwWertBool02 = source.MwWertBool02;
            MwWertBool03 = source.MwWertBool03;
            MwWertBool04 = source.MwWertBool04;
            MwWertBool05 = source.MwWertBool05;
            MwWertBool06 = source.MwWertBool06;
            MwWertBool07 = source.MwWertBool07;
            MwWertBool08 = source.MwWertBool08;
            MwWertBool09 = source.MwWertBool09;
            MwWertBool10 = source.MwWertBool10;
            // DateTime values are copied by value, including DateTime.MinValue for slots the
            // source never set.
            MwWertDateTime01 = source.MwWertDateTime01;
            MwWertDateTime02 = source.MwWertDateTime02;
            MwWertDateTime03 = source.MwWertDateTime03;
            MwWertDateTime04 = source.MwWertDateTime04;
            MwWertDateTime05 = source.MwWertDateTime05;
            MwWertDecimal01 = source.MwWertDecimal01;
            MwWertDecimal02 = source.MwWertDecimal02;
            MwWertDecimal03 = source.MwWertDecimal03;
            MwWertDecimal04 = source.MwWertDecimal04;
            MwWertDecimal05 = source.MwWertDecimal05;
            MwWertDecimal06 = source.MwWertDecimal06;
            MwWertDecimal07 = source.MwWertDecimal07;
            MwWertDecimal08 = source.MwWertDecimal08;
            MwWertDecimal09 = source.MwWertDecimal09;
            MwWertDecimal10 = source.MwWertDecimal10;
            MwWertDecimal11 = source.MwWertDecimal11;
            MwWertDecimal12 = source.MwWertDecimal12;
            MwWertDecimal13 = source.MwWertDecimal13;
            MwWertDecimal14 = source.MwWertDecimal14;
            MwWertDecimal15 = source.MwWertDecimal15;
            MwWertDecimal16 = source.MwWertDecimal16;
            MwWertDecimal17 = source.MwWertDecimal17;
            MwWertDecimal18 = source.MwWertDecimal18;
            MwWertDecimal19 = source.MwWertDecimal19;
            MwWertDecimal20 = source.MwWertDecimal20;
            MwWertString01 = source.MwWertString01;
            MwWertString02 = source.MwWertString02;
            MwWertString03 = source.MwWertString03;
            MwWertString04 = source.MwWertString04;
            MwWertString05 = source.MwWertString05;
            MwWertString06 = source.MwWertString06;
            MwWertString07 = source.MwWertString07;
            MwWertString08 = source.MwWertString08;
            MwWertString09 = source.MwWertString09;
            MwWertString10 = source.MwWertString10;
            MwWohnortLand = source.MwWohnortLand;
            MwWohnortLandLfdNr = source.MwWohnortLandLfdNr;
            DatevDarlehen1Annuitaet = source.DatevDarlehen1Annuitaet;
            // The loan dates are copied with the other Darlehen1 values near the end of the list.
            DatevDarlehen1GueltigAb = source.DatevDarlehen1GueltigAb;
            DatevDarlehen1Tilgung = source.DatevDarlehen1Tilgung;
            DatevDarlehen1Vertragsende = source.DatevDarlehen1Vertragsende;
            DatevDarlehen1Zinssatz = source.DatevDarlehen1Zinssatz;
            TageKrankOhneAttest = source.TageKrankOhneAttest;
            TageKrankMitAu = source.TageKrankMitAu;
            TageKrankMitLohnfortzahlung = source.TageKrankMitLohnfortzahlung;
            TageKrankOhneLohnfortzahlung = source.TageKrankOhneLohnfortzahlung;
            TageKindKrankMitLohnfortzahlung = source.TageKindKrankMitLohnfortzahlung;
            TageKindKrankOhneLohnfortzahlung = source.TageKindKrankOhneLohnfortzahlung;
            LbResturlaubTageJahr = source.LbResturlaubTageJahr;
            LbResturlaubTageVorjahr = source.LbResturlaubTageVorjahr;
            LbTageBetrieblichesGesundheitsmangement = source.LbTageBetrieblichesGesundheitsmangement;
            // Last copy line, matching the last line of Clear.
            DatevPersonengruppenschluessel = source.DatevPersonengruppenschluessel;
        }

        /// <summary>
        /// Copies only the first element of the list and ignores the rest; a null or empty list
        /// clears this instance. For example, a list of three records copies index 0 and leaves
        /// indexes 1 and 2 unused.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungFelderMitarbeiterLohnentwicklung> liste)
        {
            // The null test comes first and || short-circuits, so Count is never read on a null
            // list; Count < 1 covers the empty list.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // liste[0] has the derived static type, so the typed overload runs; if that element is
            // null, that overload clears this instance.
            CopyFrom(liste[0]);
        }

    }
}
