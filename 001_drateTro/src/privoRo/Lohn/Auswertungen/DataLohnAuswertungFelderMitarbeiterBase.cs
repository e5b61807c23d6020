/*
 * Holds employee master data, travel-expense settings and seven computed date slots as bindable
 * properties for payroll evaluations; every setter passes its backing field by reference to
 * SetProperty from BindableBase. A DataLohnAuswertungAttributeAuswertung attribute on a property
 * supplies its name, header and tooltip keys, formatting kind and category, and optionally marks
 * it for grouping; properties without that attribute are plain numeric values. String properties
 * also carry Newtonsoft and DefaultValue attributes so that empty strings are still written to
 * JSON. The computed dates share a single array, and no call order between properties is required.
 */
using System;
using privoRo.Global;
using static privoRo.Lohn.Auswertungen.DataLohnAuswertungAttributeAuswertung;
using static privoRo.Global.MyGlobalEnums;
using Newtonsoft.Json;
using System.ComponentModel;

#nullable enable

namespace privoRo.Lohn.Auswertungen
{

    namespace Auswertungen
    {


        public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
        {
            /// <summary>
            /// The first attribute argument repeats the property name exactly, as it does on every
            /// attributed property here, so a rename must update both. The header and tooltip keys
            /// use the "GlobalHeader-" and "Tooltip-" prefixes, and the trailing
            /// eEinstellungenAnzeigen.Gruppierung marks this column for grouping.
            /// DefaultValueHandling.Include makes Newtonsoft write the value even when it equals
            /// the declared default "".
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsGeburtslandLfdNrBezeichnung", "GlobalHeader-GeburtslandLfdNrBezeichnung", "Tooltip-GeburtslandLfdNrBezeichnung", 200, 7000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter, eEinstellungenAnzeigen.Gruppierung)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsGeburtslandLfdNrBezeichnung { get => _vmsGeburtslandLfdNrBezeichnung; set => SetProperty(ref _vmsGeburtslandLfdNrBezeichnung, value); }


            /// <summary>
            /// This has the same pattern as the previous string property but omits the Gruppierung
            /// flag, so the attribute is built without a display setting.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsGeburtsname", "GlobalHeader-Geburtsname", "Tooltip-Geburtsname", 200, 5000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsGeburtsname { get => _vmsGeburtsname; set => SetProperty(ref _vmsGeburtsname, value); }


            /// <summary>
            /// This is a text column in the StammdatenMitarbeiter category with no grouping flag,
            /// and an empty string is still serialized because of Include.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsGeburtsort", "GlobalHeader-Geburtsort", "Tooltip-Geburtsort", 200, 5000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsGeburtsort { get => _vmsGeburtsort; set => SetProperty(ref _vmsGeburtsort, value); }


            /// <summary>
            /// This has no evaluation attribute, so it is not described as a column; the text
            /// column for the same subject is VmsGeschlechtBezeichnung below. Because it also has
            /// no JsonProperty, serializer-wide settings alone decide whether a zero is written.
            /// </summary>
            public Int32 VmsGeschlecht { get => _vmsGeschlecht; set => SetProperty(ref _vmsGeschlecht, value); }


            /// <summary>
            /// This text column is flagged for grouping, unlike the numeric VmsGeschlecht above it,
            /// which carries no attribute.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsGeschlechtBezeichnung", "GlobalHeader-GeschlechtBezeichnung", "Tooltip-GeschlechtBezeichnung", 120, 3000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter, eEinstellungenAnzeigen.Gruppierung)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsGeschlechtBezeichnung { get => _vmsGeschlechtBezeichnung; set => SetProperty(ref _vmsGeschlechtBezeichnung, value); }


            /// <summary>
            /// The house number is held as a String and formatted as Text, so leading zeros and
            /// suffixes survive unchanged.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsHausnummer", "GlobalHeader-Hausnummer", "Tooltip-Hausnummer", 100, 2500, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsHausnummer { get => _vmsHausnummer; set => SetProperty(ref _vmsHausnummer, value); }


            /// <summary>
            /// This Int32 column uses IntegerOhneNull formatting and is flagged for grouping. It
            /// has no JsonProperty or DefaultValue, so serializer settings alone decide whether a
            /// zero is emitted.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsMitarbeiternummer", "GlobalHeader-Mitarbeiternummer", "Tooltip-Mitarbeiternummer", 100, 2500, eSpalteFormatierung.IntegerOhneNull, eKategorie.StammdatenMitarbeiter, eEinstellungenAnzeigen.Gruppierung)]
            public Int32 VmsMitarbeiternummer { get => _vmsMitarbeiternummer; set => SetProperty(ref _vmsMitarbeiternummer, value); }


            /// <summary>
            /// Unlike most properties here, the header and tooltip keys keep the "Vms" prefix
            /// ("GlobalHeader-VmsNamenszusatzBezeichnung"), so resource lookups must use that exact
            /// spelling.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsNamenszusatzBezeichnung", "GlobalHeader-VmsNamenszusatzBezeichnung", "Tooltip-VmsNamenszusatzBezeichnung", 150, 3000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsNamenszusatzBezeichnung { get => _vmsNamenszusatzBezeichnung; set => SetProperty(ref _vmsNamenszusatzBezeichnung, value); }


            /// <summary>
            /// This follows the same key convention as VmsNamenszusatzBezeichnung, with the "Vms"
            /// prefix kept in both resource keys.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsNamenszusatzGeburtsnameBezeichnung", "GlobalHeader-VmsNamenszusatzGeburtsnameBezeichnung", "Tooltip-VmsNamenszusatzGeburtsnameBezeichnung", 150, 3000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsNamenszusatzGeburtsnameBezeichnung { get => _vmsNamenszusatzGeburtsnameBezeichnung; set => SetProperty(ref _vmsNamenszusatzGeburtsnameBezeichnung, value); }


            /// <summary>
            /// This is a numeric counterpart with no evaluation attribute; only the Bezeichnung
            /// text properties above appear as columns.
            /// </summary>
            public Int32 VmsNamenszusatzNummer { get => _vmsNamenszusatzNummer; set => SetProperty(ref _vmsNamenszusatzNummer, value); }


            /// <summary>
            /// This text column is flagged for grouping. Its resource keys drop the "Vms" prefix,
            /// so they read "GlobalHeader-NationNummerStaatsangehoerigkeitBezeichnung".
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsNationNummerStaatsangehoerigkeitBezeichnung", "GlobalHeader-NationNummerStaatsangehoerigkeitBezeichnung", "Tooltip-NationNummerStaatsangehoerigkeitBezeichnung", 150, 3750, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter, eEinstellungenAnzeigen.Gruppierung)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsNationNummerStaatsangehoerigkeitBezeichnung { get => _vmsNationNummerStaatsangehoerigkeitBezeichnung; set => SetProperty(ref _vmsNationNummerStaatsangehoerigkeitBezeichnung, value); }


            /// <summary>
            /// The backing field is _vmsNationNummerStaatsangehoerigkeit, which lacks the "LfdNr"
            /// suffix of the property name, so search for that field name when tracing writes. No
            /// evaluation attribute is attached.
            /// </summary>
            public Int32 VmsNationNummerStaatsangehoerigkeitLfdNr { get => _vmsNationNummerStaatsangehoerigkeit; set => SetProperty(ref _vmsNationNummerStaatsangehoerigkeit, value); }

            /// <summary>
            /// Although the name ends in Nummer, this is a String formatted as Text, so its values
            /// sort and compare as text rather than as numbers.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsNationNummerStaatsangehoerigkeitNummer", "GlobalHeader-NationNummerStaatsangehoerigkeitNummer", "Tooltip-NationNummerStaatsangehoerigkeitNummer", 100, 2500, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsNationNummerStaatsangehoerigkeitNummer { get => _vmsNationNummerStaatsangehoerigkeitNummer; set => SetProperty(ref _vmsNationNummerStaatsangehoerigkeitNummer, value); }


            /// <summary>
            /// This holds a number without an evaluation attribute; the columns for the place of
            /// residence are the Bezeichnung and ISO code properties that follow.
            /// </summary>
            public Int32 VmsNationNummerWohnort { get => _vmsNationNummerWohnort; set => SetProperty(ref _vmsNationNummerWohnort, value); }


            /// <summary>
            /// This text column has no grouping flag, unlike the Staatsangehoerigkeit Bezeichnung
            /// column.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsNationNummerWohnortBezeichnung", "GlobalHeader-NationNummerWohnortBezeichnung", "Tooltip-NationNummerWohnortBezeichnung", 120, 3000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsNationNummerWohnortBezeichnung { get => _vmsNationNummerWohnortBezeichnung; set => SetProperty(ref _vmsNationNummerWohnortBezeichnung, value); }


            /// <summary>
            /// This holds a three-character ISO 3166 country code as plain text, and an empty
            /// string is still serialized.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsNationWohnortIso3166Kz3stellig", "GlobalHeader-NationWohnortIso3166Kz3stellig", "Tooltip-NationWohnortIso3166Kz3stellig", 120, 3000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsNationWohnortIso3166Kz3stellig { get => _vmsNationWohnortIso3166Kz3stellig; set => SetProperty(ref _vmsNationWohnortIso3166Kz3stellig, value); }


            /// <summary>
            /// This text column is flagged for grouping, as are the other grouping columns in this
            /// class: birth-country and gender labels, employee number, nationality label and first
            /// name.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsOrt", "GlobalHeader-Ort", "Tooltip-Ort", 200, 5000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter, eEinstellungenAnzeigen.Gruppierung)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsOrt { get => _vmsOrt; set => SetProperty(ref _vmsOrt, value); }


            /// <summary>
            /// The postcode is kept as a String and formatted as Text, so a leading zero is not
            /// lost the way it would be in an Int32.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsPostleitzahl", "GlobalHeader-Postleitzahl", "Tooltip-Postleitzahl", 120, 3000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsPostleitzahl { get => _vmsPostleitzahl; set => SetProperty(ref _vmsPostleitzahl, value); }


            /// <summary>
            /// This is a text column in the StammdatenMitarbeiter category with the same Json and
            /// DefaultValue pattern as the other strings.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsStrassePostfach", "GlobalHeader-StrassePostfach", "Tooltip-StrassePostfach", 275, 7000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsStrassePostfach { get => _vmsStrassePostfach; set => SetProperty(ref _vmsStrassePostfach, value); }


            /// <summary>
            /// This DateTime column uses Datum formatting and has no DefaultValue. An unset value
            /// is default(DateTime), which is DateTime.MinValue, not null.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsTodestag", "GlobalHeader-Todestag", "Tooltip-Todestag", 125, 3500, eSpalteFormatierung.Datum, eKategorie.StammdatenMitarbeiter)]
            public DateTime VmsTodestag { get => _vmsTodestag; set => SetProperty(ref _vmsTodestag, value); }


            /// <summary>
            /// This text column is flagged for grouping, and an empty first name is still written
            /// to JSON because of Include.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsVorname", "GlobalHeader-Vorname", "Tooltip-Vorname", 250, 5000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter, eEinstellungenAnzeigen.Gruppierung)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsVorname { get => _vmsVorname; set => SetProperty(ref _vmsVorname, value); }


            /// <summary>
            /// This uses the same "Vms"-prefixed header and tooltip keys as the Namenszusatz
            /// properties.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsVorsatzwortBezeichnung", "GlobalHeader-VmsVorsatzwortBezeichnung", "Tooltip-VmsVorsatzwortBezeichnung", 150, 3000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsVorsatzwortBezeichnung { get => _vmsVorsatzwortBezeichnung; set => SetProperty(ref _vmsVorsatzwortBezeichnung, value); }


            /// <summary>
            /// This uses "Vms"-prefixed resource keys, matching VmsVorsatzwortBezeichnung.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("VmsVorsatzwortGeburtsnameBezeichnung", "GlobalHeader-VmsVorsatzwortGeburtsnameBezeichnung", "Tooltip-VmsVorsatzwortGeburtsnameBezeichnung", 150, 3000, eSpalteFormatierung.Text, eKategorie.StammdatenMitarbeiter)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String VmsVorsatzwortGeburtsnameBezeichnung { get => _vmsVorsatzwortGeburtsnameBezeichnung; set => SetProperty(ref _vmsVorsatzwortGeburtsnameBezeichnung, value); }


            /// <summary>
            /// This holds a number with no evaluation attribute; only the Bezeichnung text
            /// properties of Vorsatzwort appear as columns.
            /// </summary>
            public Int32 VmsVorsatzwortNummer { get => _vmsVorsatzwortNummer; set => SetProperty(ref _vmsVorsatzwortNummer, value); }


            /// <summary>
            /// This is a Boolean column in the ReisekostenStamm category, formatted through JaNein
            /// rather than as raw true or false.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("MsIsReisekostenAbrechnen", "GlobalHeader-MsIsReisekostenAbrechnen", "Tooltip-MsIsReisekostenAbrechnen", 150, 3000, eSpalteFormatierung.JaNein, eKategorie.ReisekostenStamm)]
            public Boolean MsIsReisekostenAbrechnen { get => _msIsReisekostenAbrechnen; set => SetProperty(ref _msIsReisekostenAbrechnen, value); }


            /// <summary>
            /// This Int32 column in ReisekostenStamm uses AnzahlOhneNull formatting and has no
            /// JsonProperty, so serializer settings decide whether a zero is written.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("MsVorgabeKreditorReisekosten", "GlobalHeader-MsVorgabeKreditorReisekosten", "Tooltip-MsVorgabeKreditorReisekosten", 150, 3000, eSpalteFormatierung.AnzahlOhneNull, eKategorie.ReisekostenStamm)]
            public Int32 MsVorgabeKreditorReisekosten { get => _msVorgabeKreditorReisekosten; set => SetProperty(ref _msVorgabeKreditorReisekosten, value); }


            /// <summary>
            /// This is held as a String with Text formatting in ReisekostenStamm, and an empty
            /// string is still serialized because of Include.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("MsVorgabeKostenstelleReisekosten", "GlobalHeader-MsVorgabeKostenstelleReisekosten", "Tooltip-MsVorgabeKostenstelleReisekosten", 200, 4500, eSpalteFormatierung.Text, eKategorie.ReisekostenStamm)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String MsVorgabeKostenstelleReisekosten { get => _msVorgabeKostenstelleReisekosten; set => SetProperty(ref _msVorgabeKostenstelleReisekosten, value); }


            /// <summary>
            /// This is a text column in ReisekostenStamm with the same Include and DefaultValue("")
            /// handling as the other strings.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("MsReisekostenrichtlinieStammBezeichnung", "GlobalHeader-MsReisekostenrichtlinieStammBezeichnung", "Tooltip-MsReisekostenrichtlinieStammBezeichnung", 200, 4500, eSpalteFormatierung.Text, eKategorie.ReisekostenStamm)]
            [JsonProperty(DefaultValueHandling=DefaultValueHandling.Include)]
#nullable disable
            [DefaultValue("")]
#nullable enable
            public String MsReisekostenrichtlinieStammBezeichnung { get => _msReisekostenrichtlinieStammBezeichnung; set => SetProperty(ref _msReisekostenrichtlinieStammBezeichnung, value); }


            /// <summary>
            /// This uses a different attribute constructor: the name, an empty second string, a
            /// single number, then eIndividuellesFeld.Unbekannt as a positional argument. Named
            /// arguments are applied after the constructor runs, so IndividuellesFeld ends up as
            /// CalcWertDateTime01 whatever the constructor did with Unbekannt. The value lives in
            /// _calcWertDateTime[0]; slot NN maps to index NN−1, so the array needs at least seven
            /// elements or access throws IndexOutOfRangeException.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime01", "", 120, eSpalteFormatierung.Datum, eKategorie.ErrechneteWerte, eIndividuellesFeld.Unbekannt, IndividuellesFeld = privoRo.Global.MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime01)]
            public DateTime CalcWertDateTime01 { get => _calcWertDateTime[0]; set => SetProperty(ref _calcWertDateTime[0], value); }


            /// <summary>
            /// Slot 02 maps to index 1, and the named IndividuellesFeld value must match the
            /// property's number for the slot to be identified correctly.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime02", "", 120, eSpalteFormatierung.Datum, eKategorie.ErrechneteWerte, eIndividuellesFeld.Unbekannt, IndividuellesFeld = privoRo.Global.MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime02)]
            public DateTime CalcWertDateTime02 { get => _calcWertDateTime[1]; set => SetProperty(ref _calcWertDateTime[1], value); }


            /// <summary>
            /// Slot 03 maps to index 2. SetProperty receives a ref to the array element, so the
            /// element is updated in place.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime03", "", 120, eSpalteFormatierung.Datum, eKategorie.ErrechneteWerte, eIndividuellesFeld.Unbekannt, IndividuellesFeld = privoRo.Global.MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime03)]
            public DateTime CalcWertDateTime03 { get => _calcWertDateTime[2]; set => SetProperty(ref _calcWertDateTime[2], value); }


            /// <summary>
            /// Slot 04 maps to index 3, and it is in the ErrechneteWerte category like the other
            /// CalcWertDateTime slots.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime04", "", 120, eSpalteFormatierung.Datum, eKategorie.ErrechneteWerte, eIndividuellesFeld.Unbekannt, IndividuellesFeld = privoRo.Global.MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime04)]
            public DateTime CalcWertDateTime04 { get => _calcWertDateTime[3]; set => SetProperty(ref _calcWertDateTime[3], value); }


            /// <summary>
            /// Slot 05 maps to index 4 (5 − 1), and it uses the same Datum formatting as the other
            /// slots.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime05", "", 120, eSpalteFormatierung.Datum, eKategorie.ErrechneteWerte, eIndividuellesFeld.Unbekannt, IndividuellesFeld = privoRo.Global.MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime05)]
            public DateTime CalcWertDateTime05 { get => _calcWertDateTime[4]; set => SetProperty(ref _calcWertDateTime[4], value); }


            /// <summary>
            /// Slot 06 maps to index 5, and its IndividuellesFeld named argument is
            /// CalcWertDateTime06.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime06", "", 120, eSpalteFormatierung.Datum, eKategorie.ErrechneteWerte, eIndividuellesFeld.Unbekannt, IndividuellesFeld = privoRo.Global.MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime06)]
            public DateTime CalcWertDateTime06 { get => _calcWertDateTime[5]; set => SetProperty(ref _calcWertDateTime[5], value); }


            /// <summary>
            /// Slot 07 maps to index 6, the highest index used, so adding slot 08 requires the
            /// array to have at least eight elements.
            /// </summary>
            [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime07", "", 120, eSpalteFormatierung.Datum, eKategorie.ErrechneteWerte, eIndividuellesFeld.Unbekannt, IndividuellesFeld = privoRo.Global.MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime07)]
            public DateTime CalcWertDateTime07 { get => _calcWertDateTime[6]; set => SetProperty(ref _calcWertDateTime[6], value); }

          }

    }
}
