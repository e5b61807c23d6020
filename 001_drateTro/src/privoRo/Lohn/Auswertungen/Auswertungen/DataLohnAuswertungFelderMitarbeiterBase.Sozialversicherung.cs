/*
 * Holds per-employee social-insurance, accident-insurance, disability and care-insurance values as
 * bindable properties on one part of the partial class DataLohnAuswertungFelderMitarbeiterBase.
 * Every getter returns its private backing field unchanged. Every setter passes that field by
 * reference, the new value and the property name as a string literal to SetProperty, which is
 * inherited from BindableBase. Most properties carry a DataLohnAuswertungAttributeAuswertung
 * giving a field name, resource keys, two numbers, a column format and a category. Nothing in
 * these properties reads that attribute, and no property computes, converts or validates a value.
 * Every string property also carries Newtonsoft.Json and DefaultValue attributes.
 */
namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    using privoRo.Global;
    using Newtonsoft.Json;
    using System;
    using System.ComponentModel;

    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        /// <summary>
        /// This property has no DataLohnAuswertungAttributeAuswertung, unlike
        /// VmsAusgeuebteTaetigkeitLfdNrBezeichnung below. Any code that collects fields by that
        /// attribute therefore finds only the text and not this number. Change notification still
        /// runs through SetProperty as it does for the other properties.
        /// </summary>
        public int VmsAusgeuebteTaetigkeitLfdNr
        {
            get
            {
                return this._vmsAusgeuebteTaetigkeitLfdNr;
            }
            set
            {
                // The name is a plain literal rather than nameof, so the compiler does not tie it
                // to the property. After a rename, SetProperty would still receive the old name
                // until this string is edited by hand.
                SetProperty(ref this._vmsAusgeuebteTaetigkeitLfdNr, value, "VmsAusgeuebteTaetigkeitLfdNr");
            }
        }

        /// <summary>
        /// The first attribute argument repeats the property name as a literal too. The header and
        /// tooltip keys are "GlobalHeader-" and "Tooltip-" plus the name without its Vms prefix, so
        /// a rename needs the literal, both keys and the resource entries changed together. The
        /// tail of the argument list recurs in nearly every attribute here: Keine, Unbekannt, Keine
        /// and two empty strings.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsAusgeuebteTaetigkeitLfdNrBezeichnung", "GlobalHeader-AusgeuebteTaetigkeitLfdNrBezeichnung", "Tooltip-AusgeuebteTaetigkeitLfdNrBezeichnung", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsAusgeuebteTaetigkeitLfdNrBezeichnung
        {
            get
            {
                // The field is returned as stored. DefaultValue("") is only metadata, so it does
                // not replace a null backing field with an empty string.
                return this._vmsAusgeuebteTaetigkeitLfdNrBezeichnung;
            }
            set
            {
                SetProperty(ref this._vmsAusgeuebteTaetigkeitLfdNrBezeichnung, value, "VmsAusgeuebteTaetigkeitLfdNrBezeichnung");
            }
        }

        /// <summary>
        /// The four Beitragsgruppenschluessel properties (Av, Kv, Pv and Rv) differ only in name
        /// and keys. They share the numbers 60 and 1500, Text format and the Sozialversicherung
        /// category. Include tells Newtonsoft.Json to write the member even when it equals its
        /// declared default, and this holds even if the serializer settings ignore defaults.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsBeitragsgruppenschluesselAv", "GlobalHeader-BeitragsgruppenschluesselAv", "Tooltip-BeitragsgruppenschluesselAv", 60, 1500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsBeitragsgruppenschluesselAv
        {
            get
            {
                return this._vmsBeitragsgruppenschluesselAv;
            }
            set
            {
                SetProperty(ref this._vmsBeitragsgruppenschluesselAv, value, "VmsBeitragsgruppenschluesselAv");
            }
        }

        /// <summary>
        /// This property and the ones at 68 and 83 repeat the Av pattern exactly. A change to the
        /// attribute arguments of one of the four would usually need the same change in the other
        /// three for their columns to stay alike.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsBeitragsgruppenschluesselKv", "GlobalHeader-BeitragsgruppenschluesselKv", "Tooltip-BeitragsgruppenschluesselKv", 60, 1500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsBeitragsgruppenschluesselKv
        {
            get
            {
                return this._vmsBeitragsgruppenschluesselKv;
            }
            set
            {
                SetProperty(ref this._vmsBeitragsgruppenschluesselKv, value, "VmsBeitragsgruppenschluesselKv");
            }
        }

        [DataLohnAuswertungAttributeAuswertung("VmsBeitragsgruppenschluesselPv", "GlobalHeader-BeitragsgruppenschluesselPv", "Tooltip-BeitragsgruppenschluesselPv", 60, 1500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsBeitragsgruppenschluesselPv
        {
            get
            {
                return this._vmsBeitragsgruppenschluesselPv;
            }
            set
            {
                SetProperty(ref this._vmsBeitragsgruppenschluesselPv, value, "VmsBeitragsgruppenschluesselPv");
            }
        }

        [DataLohnAuswertungAttributeAuswertung("VmsBeitragsgruppenschluesselRv", "GlobalHeader-BeitragsgruppenschluesselRv", "Tooltip-BeitragsgruppenschluesselRv", 60, 1500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsBeitragsgruppenschluesselRv
        {
            get
            {
                return this._vmsBeitragsgruppenschluesselRv;
            }
            set
            {
                SetProperty(ref this._vmsBeitragsgruppenschluesselRv, value, "VmsBeitragsgruppenschluesselRv");
            }
        }

        /// <summary>
        /// The text for Tarifstelle1 and its decimal percentage at 113 are two separate properties.
        /// No code links them, so setting one never changes the other.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsBerufsgenossenschaftGefahrenTarifstelle1", "GlobalHeader-BerufsgenossenschaftGefahrenTarifstelle1", "Tooltip-BerufsgenossenschaftGefahrenTarifstelle1", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsBerufsgenossenschaftGefahrenTarifstelle1
        {
            get
            {
                return this._vmsBerufsgenossenschaftGefahrenTarifstelle1;
            }
            set
            {
                SetProperty(ref this._vmsBerufsgenossenschaftGefahrenTarifstelle1, value, "VmsBerufsgenossenschaftGefahrenTarifstelle1");
            }
        }

        /// <summary>
        /// This decimal uses the Wert2 format, whereas VmsGradSchwerbehinderung uses Prozent. It
        /// has no JsonProperty attribute, so whether a zero value is written depends on the
        /// serializer's own DefaultValueHandling setting.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsBerufsgenossenschaftGefahrenTarifstelle1Prozent", "GlobalHeader-BerufsgenossenschaftGefahrenTarifstelle1Prozent", "Tooltip-BerufsgenossenschaftGefahrenTarifstelle1Prozent", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public decimal VmsBerufsgenossenschaftGefahrenTarifstelle1Prozent
        {
            get
            {
                return this._vmsBerufsgenossenschaftGefahrenTarifstelle1Prozent;
            }
            set
            {
                SetProperty(ref this._vmsBerufsgenossenschaftGefahrenTarifstelle1Prozent, value, "VmsBerufsgenossenschaftGefahrenTarifstelle1Prozent");
            }
        }

        /// <summary>
        /// This property mirrors Tarifstelle1 at 98, using the same numbers 250 and 7500 and the
        /// Text format. Its percentage is the decimal property at 141.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsBerufsgenossenschaftGefahrenTarifstelle2", "GlobalHeader-BerufsgenossenschaftGefahrenTarifstelle2", "Tooltip-BerufsgenossenschaftGefahrenTarifstelle2", 250, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsBerufsgenossenschaftGefahrenTarifstelle2
        {
            get
            {
                return this._vmsBerufsgenossenschaftGefahrenTarifstelle2;
            }
            set
            {
                SetProperty(ref this._vmsBerufsgenossenschaftGefahrenTarifstelle2, value, "VmsBerufsgenossenschaftGefahrenTarifstelle2");
            }
        }

        /// <summary>
        /// Like 113, this uses the Wert2 format and the numbers 100 and 2500, and it has no Json
        /// attributes. The two percentage properties differ only in the trailing 1 or 2 of their
        /// names and keys.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsBerufsgenossenschaftGefahrenTarifstelle2Prozent", "GlobalHeader-BerufsgenossenschaftGefahrenTarifstelle2Prozent", "Tooltip-BerufsgenossenschaftGefahrenTarifstelle2Prozent", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public decimal VmsBerufsgenossenschaftGefahrenTarifstelle2Prozent
        {
            get
            {
                return this._vmsBerufsgenossenschaftGefahrenTarifstelle2Prozent;
            }
            set
            {
                SetProperty(ref this._vmsBerufsgenossenschaftGefahrenTarifstelle2Prozent, value, "VmsBerufsgenossenschaftGefahrenTarifstelle2Prozent");
            }
        }

        /// <summary>
        /// The two Strukturschluessel strings share the numbers 80 and 2000 and the Text format.
        /// They are independent of the Tarifstelle properties above, and no code pairs key 1 with
        /// Tarifstelle 1.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsBerufsgenossenschaftStrukturschluessel1", "GlobalHeader-BerufsgenossenschaftStrukturschluessel1", "Tooltip-BerufsgenossenschaftStrukturschluessel1", 80, 2000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsBerufsgenossenschaftStrukturschluessel1
        {
            get
            {
                return this._vmsBerufsgenossenschaftStrukturschluessel1;
            }
            set
            {
                SetProperty(ref this._vmsBerufsgenossenschaftStrukturschluessel1, value, "VmsBerufsgenossenschaftStrukturschluessel1");
            }
        }

        [DataLohnAuswertungAttributeAuswertung("VmsBerufsgenossenschaftStrukturschluessel2", "GlobalHeader-BerufsgenossenschaftStrukturschluessel2", "Tooltip-BerufsgenossenschaftStrukturschluessel2", 80, 2000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsBerufsgenossenschaftStrukturschluessel2
        {
            get
            {
                return this._vmsBerufsgenossenschaftStrukturschluessel2;
            }
            set
            {
                SetProperty(ref this._vmsBerufsgenossenschaftStrukturschluessel2, value, "VmsBerufsgenossenschaftStrukturschluessel2");
            }
        }

        /// <summary>
        /// As a non-nullable DateTime, this property cannot hold "no date". An absent value must be
        /// expressed by some sentinel such as DateTime.MinValue, and every reader has to recognise
        /// that sentinel. The Datum format is used here, as for the two Gueltig dates further down.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsDatumA1BescheinigungBis", "GlobalHeader-DatumA1BescheinigungBis", "Tooltip-DatumA1BescheinigungBis", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime VmsDatumA1BescheinigungBis
        {
            get
            {
                return this._vmsDatumA1BescheinigungBis;
            }
            set
            {
                SetProperty(ref this._vmsDatumA1BescheinigungBis, value, "VmsDatumA1BescheinigungBis");
            }
        }

        /// <summary>
        /// The value is held as an int with the Integer format, in the Sozialversicherung category.
        /// Its text companion is the string property at 210.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsHoechsteBerufsausbildung", "GlobalHeader-HoechsteBerufsausbildung", "Tooltip-HoechsteBerufsausbildung", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Integer, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public int VmsHoechsteBerufsausbildung
        {
            get
            {
                return this._vmsHoechsteBerufsausbildung;
            }
            set
            {
                SetProperty(ref this._vmsHoechsteBerufsausbildung, value, "VmsHoechsteBerufsausbildung");
            }
        }

        /// <summary>
        /// This uses the shorter attribute overload, which has no tooltip key, no parameter and no
        /// trailing strings. Its category is StammdatenMitarbeiter, not Sozialversicherung. Its
        /// header key is the same GlobalHeader-HoechsteBerufsausbildung used by the int property
        /// above, so both entries look up one header key.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsHoechsteBerufsausbildungBezeichnung", "GlobalHeader-HoechsteBerufsausbildung", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsHoechsteBerufsausbildungBezeichnung
        {
            get
            {
                return this._vmsHoechsteBerufsausbildungBezeichnung;
            }
            set
            {
                SetProperty(ref this._vmsHoechsteBerufsausbildungBezeichnung, value, "VmsHoechsteBerufsausbildungBezeichnung");
            }
        }

        /// <summary>
        /// This is one of three Familie-category booleans, together with 238 and 384. It and
        /// VmsIsZusatzbeitragPflegeversicherung at 384 are separate fields, and nothing keeps them
        /// opposite, so both may be true or both false at once.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsIsKeinZusatzbeitragPflegeversicherung", "GlobalHeader-IsKeinZusatzbeitragPflegeversicherung", "Tooltip-IsKeinZusatzbeitragPflegeversicherung", 120, 3000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool VmsIsKeinZusatzbeitragPflegeversicherung
        {
            get
            {
                return this._vmsIsKeinZusatzbeitragPflegeversicherung;
            }
            set
            {
                SetProperty(ref this._vmsIsKeinZusatzbeitragPflegeversicherung, value, "VmsIsKeinZusatzbeitragPflegeversicherung");
            }
        }

        /// <summary>
        /// Unlike most entries, these header and tooltip keys keep the Vms prefix. The resource
        /// entries must therefore be named GlobalHeader-VmsIsKinderAbweichendVerwenden and
        /// Tooltip-VmsIsKinderAbweichendVerwenden.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsIsKinderAbweichendVerwenden", "GlobalHeader-VmsIsKinderAbweichendVerwenden", "Tooltip-VmsIsKinderAbweichendVerwenden", 120, 3000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool VmsIsKinderAbweichendVerwenden
        {
            get
            {
                return this._vmsIsKinderAbweichendVerwenden;
            }
            set
            {
                SetProperty(ref this._vmsIsKinderAbweichendVerwenden, value, "VmsIsKinderAbweichendVerwenden");
            }
        }

        /// <summary>
        /// This boolean and the string VmsArtKrankenversicherung at 264 are stored independently.
        /// No code derives one from the other or checks that they agree.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsIsPrivatversichert", "GlobalHeader-IsPrivatversichert", "Tooltip-IsPrivatversichert", 120, 3000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool VmsIsPrivatversichert
        {
            get
            {
                return this._vmsIsPrivatversichert;
            }
            set
            {
                SetProperty(ref this._vmsIsPrivatversichert, value, "VmsIsPrivatversichert");
            }
        }

        /// <summary>
        /// This is the only property here with the numbers 200 and 5000. Like every string
        /// property, it is written to JSON even when empty because of the Include setting.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsArtKrankenversicherung", "GlobalHeader-ArtKrankenversicherung", "Tooltip-ArtKrankenversicherung", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsArtKrankenversicherung
        {
            get
            {
                return this._vmsArtKrankenversicherung;
            }
            set
            {
                SetProperty(ref this._vmsArtKrankenversicherung, value, "VmsArtKrankenversicherung");
            }
        }

        /// <summary>
        /// This is a plain JaNein boolean in the Sozialversicherung category. Its setter stores
        /// whatever value it is given.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsIsVersorgungsbezugsempfaenger", "GlobalHeader-IsVersorgungsbezugsempfaenger", "Tooltip-IsVersorgungsbezugsempfaenger", 120, 3000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool VmsIsVersorgungsbezugsempfaenger
        {
            get
            {
                return this._vmsIsVersorgungsbezugsempfaenger;
            }
            set
            {
                SetProperty(ref this._vmsIsVersorgungsbezugsempfaenger, value, "VmsIsVersorgungsbezugsempfaenger");
            }
        }

        /// <summary>
        /// The disability values are spread over separate properties: this flag, the grade at 305,
        /// the validity dates at 330 and 343, and the number and text at 318 and 356. None of them
        /// enforces consistency with the others, so the grade can be set while this flag is false.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsIsSchwerbehindert", "GlobalHeader-IsSchwerbehindert", "Tooltip-IsSchwerbehindert", 120, 3000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool VmsIsSchwerbehindert
        {
            get
            {
                return this._vmsIsSchwerbehindert;
            }
            set
            {
                SetProperty(ref this._vmsIsSchwerbehindert, value, "VmsIsSchwerbehindert");
            }
        }

        /// <summary>
        /// This decimal uses the Prozent format. The setter does no range check, so any decimal,
        /// including a negative value or one above 100, is stored as given.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsGradSchwerbehinderung", "GlobalHeader-GradSchwerbehinderung", "Tooltip-GradSchwerbehinderung", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Prozent, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public decimal VmsGradSchwerbehinderung
        {
            get
            {
                return this._vmsGradSchwerbehinderung;
            }
            set
            {
                SetProperty(ref this._vmsGradSchwerbehinderung, value, "VmsGradSchwerbehinderung");
            }
        }

        /// <summary>
        /// Like VmsAusgeuebteTaetigkeitLfdNr, this number has no evaluation attribute. Only its
        /// text counterpart, VmsPgsSchwerbehinderung at 356, carries one.
        /// </summary>
        public int VmsPgsSchwerbehinderungNummer
        {
            get
            {
                return this._vmsPgsSchwerbehinderungNummer;
            }
            set
            {
                SetProperty(ref this._vmsPgsSchwerbehinderungNummer, value, "VmsPgsSchwerbehinderungNummer");
            }
        }

        /// <summary>
        /// These header and tooltip keys keep the Vms prefix, as do those of the Bis date at 343.
        /// Nothing orders the two dates, so GueltigAb may be later than GueltigBis.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsSchwerbehinderungGueltigAb", "GlobalHeader-VmsSchwerbehinderungGueltigAb", "Tooltip-VmsSchwerbehinderungGueltigAb", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime VmsSchwerbehinderungGueltigAb
        {
            get
            {
                return this._vmsSchwerbehinderungGueltigAb;
            }
            set
            {
                SetProperty(ref this._vmsSchwerbehinderungGueltigAb, value, "VmsSchwerbehinderungGueltigAb");
            }
        }

        /// <summary>
        /// This matches 330 in its numbers, format and category. The same non-nullable DateTime
        /// rule applies: an open end date needs a sentinel value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsSchwerbehinderungGueltigBis", "GlobalHeader-VmsSchwerbehinderungGueltigBis", "Tooltip-VmsSchwerbehinderungGueltigBis", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DateTime VmsSchwerbehinderungGueltigBis
        {
            get
            {
                return this._vmsSchwerbehinderungGueltigBis;
            }
            set
            {
                SetProperty(ref this._vmsSchwerbehinderungGueltigBis, value, "VmsSchwerbehinderungGueltigBis");
            }
        }

        /// <summary>
        /// This text pairs the numbers 200 and 7500. The other text columns use 250 with 7500 or
        /// 200 with 5000.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsPgsSchwerbehinderung", "GlobalHeader-PgsSchwerbehinderung", "Tooltip-PgsSchwerbehinderung", 200, 7500, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsPgsSchwerbehinderung
        {
            get
            {
                return this._vmsPgsSchwerbehinderung;
            }
            set
            {
                SetProperty(ref this._vmsPgsSchwerbehinderung, value, "VmsPgsSchwerbehinderung");
            }
        }

        /// <summary>
        /// The resource keys use IsUnstaendigBeschaeftigt, which differs from the property name
        /// VmsIsUnstaendigeBeschaeftigung. Searching the resources by the property name therefore
        /// does not find them.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsIsUnstaendigeBeschaeftigung", "GlobalHeader-IsUnstaendigBeschaeftigt", "Tooltip-IsUnstaendigBeschaeftigt", 120, 3000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool VmsIsUnstaendigeBeschaeftigung
        {
            get
            {
                return this._vmsIsUnstaendigeBeschaeftigung;
            }
            set
            {
                SetProperty(ref this._vmsIsUnstaendigeBeschaeftigung, value, "VmsIsUnstaendigeBeschaeftigung");
            }
        }

        /// <summary>
        /// This boolean is independent of VmsIsKeinZusatzbeitragPflegeversicherung at 225 and
        /// shares its Familie category. Its setter stores the value without looking at the other
        /// flag.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsIsZusatzbeitragPflegeversicherung", "GlobalHeader-IsZusatzbeitragPflegeversicherung", "Tooltip-IsZusatzbeitragPflegeversicherung", 120, 3000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Familie, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public bool VmsIsZusatzbeitragPflegeversicherung
        {
            get
            {
                return this._vmsIsZusatzbeitragPflegeversicherung;
            }
            set
            {
                SetProperty(ref this._vmsIsZusatzbeitragPflegeversicherung, value, "VmsIsZusatzbeitragPflegeversicherung");
            }
        }

        /// <summary>
        /// The account number is held as a string with the Text format. The Betriebsnummer at 412,
        /// by contrast, is an int with the Integer format, so only this one can keep leading zeros
        /// or non-digit characters.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsKrankenkasseBeitragskontonummer", "GlobalHeader-KrankenkasseBeitragskontonummer", "Tooltip-KrankenkasseBeitragskontonummer", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsKrankenkasseBeitragskontonummer
        {
            get
            {
                return this._vmsKrankenkasseBeitragskontonummer;
            }
            set
            {
                SetProperty(ref this._vmsKrankenkasseBeitragskontonummer, value, "VmsKrankenkasseBeitragskontonummer");
            }
        }

        /// <summary>
        /// As an int, this value is limited to int.MaxValue and keeps no leading zeros. It has no
        /// Json attributes, so a zero value follows the serializer's default handling.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsKrankenkasseBetriebsnummer", "GlobalHeader-KrankenkasseBetriebsnummer", "Tooltip-KrankenkasseBetriebsnummer", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Integer, DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public int VmsKrankenkasseBetriebsnummer
        {
            get
            {
                return this._vmsKrankenkasseBetriebsnummer;
            }
            set
            {
                // This setter works like every other one here: field, value and a literal name go
                // to SetProperty. The literal must be renamed together with the property.
                SetProperty(ref this._vmsKrankenkasseBetriebsnummer, value, "VmsKrankenkasseBetriebsnummer");
            }
        }
    }
}
