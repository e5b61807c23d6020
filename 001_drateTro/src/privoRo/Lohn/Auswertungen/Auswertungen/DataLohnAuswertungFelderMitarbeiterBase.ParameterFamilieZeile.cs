/*
 * Holds the values of one evaluation row as bindable properties, and describes most of them as
 * report columns through DataLohnAuswertungAttributeAuswertung. That attribute carries each
 * column's header and tooltip resource keys, two width values, display format, category, settings
 * mode and, for calculated columns, the parameter kind and its label keys. Most setters pass the
 * new value to the inherited SetProperty, so bound views can follow changes. A few auto-properties
 * and getter-only members do not use it. The Newtonsoft.Json attributes decide which strings are
 * still written when empty and which hash stays out of serialized rows.
 */
using System;
using static privoRo.Lohn.Auswertungen.DataLohnAuswertungAttributeAuswertung;
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Auswertungen.Auswertungen;
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        /// <summary>
        /// First of six decimal columns that share the same attribute shape. Each slot takes two
        /// integer parameters (Integer2Werte), labelled with the AlterVon and AlterBis resource
        /// keys. A report can therefore show up to six such columns with different bounds side by
        /// side. All six use Wert2OhneNull formatting and the ListeMitZeitraumGruppierung settings
        /// mode. Editing one slot's attribute without the others makes the slots differ in the
        /// column picker.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcAnzahlAlterIntervallJahr1), "GlobalHeader-CalcAnzahlAlterIntervallJahr1", "Tooltip-CalcAnzahlAlterIntervallJahr1", breite: 150, spaltenbreite: 2500, eSpalteFormatierung.Wert2OhneNull, eKategorie.Kennzahlen,
       einstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung,
       parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Integer2Werte, parameterLabel01: "GlobalLabel-AlterVon", parameterLabel02: "GlobalLabel-AlterBis")]
        public decimal CalcAnzahlAlterIntervallJahr1
        {
            // The getter only returns the stored field. No calculation happens here, so the value
            // is whatever was last assigned through the setter.
            get { return _calcAnzahlAlterIntervallJahr1; }
            // The field is passed by ref so SetProperty can overwrite it itself rather than return
            // a value to assign.
            set { this.SetProperty(ref _calcAnzahlAlterIntervallJahr1, value); }
        }

        /// <summary>
        /// Second age-interval slot. It has the same parameter pair and formatting as slot 1 but
        /// stores its own value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcAnzahlAlterIntervallJahr2), "GlobalHeader-CalcAnzahlAlterIntervallJahr2", "Tooltip-CalcAnzahlAlterIntervallJahr2", breite: 150, spaltenbreite: 2500, eSpalteFormatierung.Wert2OhneNull, eKategorie.Kennzahlen,
       einstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung,
       parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Integer2Werte, parameterLabel01: "GlobalLabel-AlterVon", parameterLabel02: "GlobalLabel-AlterBis")]
        public decimal CalcAnzahlAlterIntervallJahr2
        {
            get { return _calcAnzahlAlterIntervallJahr2; }
            set { this.SetProperty(ref _calcAnzahlAlterIntervallJahr2, value); }
        }

        /// <summary>
        /// Third slot of the six, independent of the other five.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcAnzahlAlterIntervallJahr3), "GlobalHeader-CalcAnzahlAlterIntervallJahr3", "Tooltip-CalcAnzahlAlterIntervallJahr3", breite: 150, spaltenbreite: 2500, eSpalteFormatierung.Wert2OhneNull, eKategorie.Kennzahlen,
       einstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung,
       parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Integer2Werte, parameterLabel01: "GlobalLabel-AlterVon", parameterLabel02: "GlobalLabel-AlterBis")]
        public decimal CalcAnzahlAlterIntervallJahr3
        {
            get { return _calcAnzahlAlterIntervallJahr3; }
            set { this.SetProperty(ref _calcAnzahlAlterIntervallJahr3, value); }
        }

        /// <summary>
        /// Fourth slot of the six, independent of the other five.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcAnzahlAlterIntervallJahr4), "GlobalHeader-CalcAnzahlAlterIntervallJahr4", "Tooltip-CalcAnzahlAlterIntervallJahr4", breite: 150, spaltenbreite: 2500, eSpalteFormatierung.Wert2OhneNull, eKategorie.Kennzahlen,
       einstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung,
       parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Integer2Werte, parameterLabel01: "GlobalLabel-AlterVon", parameterLabel02: "GlobalLabel-AlterBis")]
        public decimal CalcAnzahlAlterIntervallJahr4
        {
            get { return _calcAnzahlAlterIntervallJahr4; }
            set { this.SetProperty(ref _calcAnzahlAlterIntervallJahr4, value); }
        }

        /// <summary>
        /// Fifth slot of the six, independent of the other five.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcAnzahlAlterIntervallJahr5), "GlobalHeader-CalcAnzahlAlterIntervallJahr5", "Tooltip-CalcAnzahlAlterIntervallJahr5", breite: 150, spaltenbreite: 2500, eSpalteFormatierung.Wert2OhneNull, eKategorie.Kennzahlen,
       einstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung,
       parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Integer2Werte, parameterLabel01: "GlobalLabel-AlterVon", parameterLabel02: "GlobalLabel-AlterBis")]
        public decimal CalcAnzahlAlterIntervallJahr5
        {
            get { return _calcAnzahlAlterIntervallJahr5; }
            set { this.SetProperty(ref _calcAnzahlAlterIntervallJahr5, value); }
        }

        /// <summary>
        /// Sixth and last age-interval slot. A seventh would need a new property and a matching
        /// attribute.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcAnzahlAlterIntervallJahr6), "GlobalHeader-CalcAnzahlAlterIntervallJahr6", "Tooltip-CalcAnzahlAlterIntervallJahr6", breite: 150, spaltenbreite: 2500, eSpalteFormatierung.Wert2OhneNull, eKategorie.Kennzahlen,
       einstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.ListeMitZeitraumGruppierung,
       parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Integer2Werte, parameterLabel01: "GlobalLabel-AlterVon", parameterLabel02: "GlobalLabel-AlterBis")]
        public decimal CalcAnzahlAlterIntervallJahr6
        {
            get { return _calcAnzahlAlterIntervallJahr6; }
            set { this.SetProperty(ref _calcAnzahlAlterIntervallJahr6, value); }
        }

        /// <summary>
        /// Bool column with a single date parameter (Datum1Wert) labelled with the Stichtag key.
        /// parameterLabel02 is given as an empty string because only one value is asked for. JaNein
        /// formatting presents the bool as yes/no text, and the Keine settings mode is used here
        /// instead of a grouping mode.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcIsMitarbeiterAktivStichtag), "GlobalHeader-CalcIsMitarbeiterAktivStichtag", "Tooltip-CalcIsMitarbeiterAktivStichtag", breite: 120, spaltenbreite: 2500, eSpalteFormatierung.JaNein, eKategorie.Kennzahlen,
       DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
       parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Datum1Wert, parameterLabel01: "GlobalLabel-Stichtag", parameterLabel02: "")]
        public bool CalcIsMitarbeiterAktivStichtag
        {
            get { return _calcIsMitarbeiterAktivStichtag; }
            set { this.SetProperty(ref _calcIsMitarbeiterAktivStichtag, value); }
        }

        /// <summary>
        /// Text column with one date parameter labelled Stichtag. JsonProperty with
        /// DefaultValueHandling.Include makes Newtonsoft write the value even when it equals the
        /// declared default "". Serialized rows therefore keep this key whether or not a value was
        /// found.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcFehlzeitStichtag1), "GlobalHeader-CalcFehlzeitStichtag1", "Tooltip-CalcFehlzeitStichtag1", breite: 150, spaltenbreite: 3000, eSpalteFormatierung.Text, eKategorie.Kennzahlen,
       DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
       parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Datum1Wert, parameterLabel01: "GlobalLabel-Stichtag", parameterLabel02: "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string CalcFehlzeitStichtag1
        {
            get { return _calcFehlzeitStichtag1; }
            set { this.SetProperty(ref _calcFehlzeitStichtag1, value); }
        }

        /// <summary>
        /// Second date-parameter text slot, configured exactly like slot 1 but stored separately.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(CalcFehlzeitStichtag2), "GlobalHeader-CalcFehlzeitStichtag2", "Tooltip-CalcFehlzeitStichtag2", breite: 150, spaltenbreite: 3000, eSpalteFormatierung.Text, eKategorie.Kennzahlen,
       DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
       parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Datum1Wert, parameterLabel01: "GlobalLabel-Stichtag", parameterLabel02: "")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string CalcFehlzeitStichtag2
        {
            get { return _calcFehlzeitStichtag2; }
            set { this.SetProperty(ref _calcFehlzeitStichtag2, value); }
        }

        /// <summary>
        /// First of five DateTime columns in the Sonderfunktionen category, all using the
        /// PostartAuswaehlen settings mode. No parameter arguments are passed, so the attribute's
        /// defaults for parameter kind and labels apply. These columns use the wider spaltenbreite
        /// of 4000.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(LbDatumLohnPersonalakteStichwortPostart1LfdNr), "GlobalHeader-LbDatumLohnPersonalakteStichwortPostart1LfdNr", "Tooltip-LbDatumLohnPersonalakteStichwortPostart1LfdNr", breite: 150, spaltenbreite: 4000, eSpalteFormatierung.Datum, eKategorie.Sonderfunktionen,
       DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.PostartAuswaehlen)]
        public DateTime LbDatumLohnPersonalakteStichwortPostart1LfdNr
        {
            get { return _lbDatumLohnPersonalakteStichwortPostart1LfdNr; }
            set { SetProperty(ref _lbDatumLohnPersonalakteStichwortPostart1LfdNr, value); }
        }

        /// <summary>
        /// Second of the five slots; only the property name and resource keys differ from slot 1.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(LbDatumLohnPersonalakteStichwortPostart2LfdNr), "GlobalHeader-LbDatumLohnPersonalakteStichwortPostart2LfdNr", "Tooltip-LbDatumLohnPersonalakteStichwortPostart2LfdNr", breite: 150, spaltenbreite: 4000, eSpalteFormatierung.Datum, eKategorie.Sonderfunktionen,
       DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.PostartAuswaehlen)]
        public DateTime LbDatumLohnPersonalakteStichwortPostart2LfdNr
        {
            get { return _lbDatumLohnPersonalakteStichwortPostart2LfdNr; }
            set { SetProperty(ref _lbDatumLohnPersonalakteStichwortPostart2LfdNr, value); }
        }

        /// <summary>
        /// Third of the five slots, with the same attribute values apart from its own keys.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(LbDatumLohnPersonalakteStichwortPostart3LfdNr), "GlobalHeader-LbDatumLohnPersonalakteStichwortPostart3LfdNr", "Tooltip-LbDatumLohnPersonalakteStichwortPostart3LfdNr", breite: 150, spaltenbreite: 4000, eSpalteFormatierung.Datum, eKategorie.Sonderfunktionen,
       DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.PostartAuswaehlen)]
        public DateTime LbDatumLohnPersonalakteStichwortPostart3LfdNr
        {
            get { return _lbDatumLohnPersonalakteStichwortPostart3LfdNr; }
            set { SetProperty(ref _lbDatumLohnPersonalakteStichwortPostart3LfdNr, value); }
        }

        /// <summary>
        /// Fourth of the five slots, with the same attribute values apart from its own keys.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(LbDatumLohnPersonalakteStichwortPostart4LfdNr), "GlobalHeader-LbDatumLohnPersonalakteStichwortPostart4LfdNr", "Tooltip-LbDatumLohnPersonalakteStichwortPostart4LfdNr", breite: 150, spaltenbreite: 4000, eSpalteFormatierung.Datum, eKategorie.Sonderfunktionen,
       DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.PostartAuswaehlen)]
        public DateTime LbDatumLohnPersonalakteStichwortPostart4LfdNr
        {
            get { return _lbDatumLohnPersonalakteStichwortPostart4LfdNr; }
            set { SetProperty(ref _lbDatumLohnPersonalakteStichwortPostart4LfdNr, value); }
        }

        /// <summary>
        /// Fifth and last slot of this series.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(LbDatumLohnPersonalakteStichwortPostart5LfdNr), "GlobalHeader-LbDatumLohnPersonalakteStichwortPostart5LfdNr", "Tooltip-LbDatumLohnPersonalakteStichwortPostart5LfdNr", breite: 150, spaltenbreite: 4000, eSpalteFormatierung.Datum, eKategorie.Sonderfunktionen,
       DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.PostartAuswaehlen)]
        public DateTime LbDatumLohnPersonalakteStichwortPostart5LfdNr
        {
            get { return _lbDatumLohnPersonalakteStichwortPostart5LfdNr; }
            set { SetProperty(ref _lbDatumLohnPersonalakteStichwortPostart5LfdNr, value); }
        }

        /// <summary>
        /// DateTime is a value type and cannot hold null. A missing date has to be represented by
        /// some DateTime value, which the Datum formatting then receives like any other date.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsFamilieGeschiedenSeit), "GlobalHeader-FamilieGeschiedenSeit", "Tooltip-FamilieGeschiedenSeit", breite: 120, spaltenbreite: 3000, eSpalteFormatierung.Datum, eKategorie.Familie,
   DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public DateTime MsFamilieGeschiedenSeit
        {
            get { return _msFamilieGeschiedenSeit; }
            set { SetProperty(ref _msFamilieGeschiedenSeit, value); }
        }

        /// <summary>
        /// Date column in the Familie category. Unlike its neighbours it uses breite 150 and
        /// spaltenbreite 3500.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsFamiliePartnerGeburtstag), "GlobalHeader-FamiliePartnerGeburtstag", "Tooltip-FamiliePartnerGeburtstag", breite: 150, spaltenbreite: 3500, eSpalteFormatierung.Datum, eKategorie.Familie,
    DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public DateTime MsFamiliePartnerGeburtstag
        {
            get { return _msFamiliePartnerGeburtstag; }
            set { SetProperty(ref _msFamiliePartnerGeburtstag, value); }
        }

        /// <summary>
        /// Numeric value with no column attribute. The column shown for it is the text property
        /// MsFamiliePartnerGeschlechtLfdNrBezeichnung that follows.
        /// </summary>
        public int MsFamiliePartnerGeschlechtLfdNr
        {
            get { return _msFamiliePartnerGeschlechtLfdNr; }
            set { this.SetProperty(ref _msFamiliePartnerGeschlechtLfdNr, value); }
        }
        /// <summary>
        /// Text counterpart of the number above, offered as the Familie column. Include handling
        /// keeps "" in the JSON output.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsFamiliePartnerGeschlechtLfdNrBezeichnung), "GlobalHeader-FamiliePartnerGeschlechtLfdNrBezeichnung", "Tooltip-FamiliePartnerGeschlechtLfdNrBezeichnung", breite: 120, spaltenbreite: 3000, eSpalteFormatierung.Text, eKategorie.Familie,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsFamiliePartnerGeschlechtLfdNrBezeichnung
        {
            get { return _msFamiliePartnerGeschlechtLfdNrBezeichnung; }
            set { this.SetProperty(ref _msFamiliePartnerGeschlechtLfdNrBezeichnung, value); }
        }

        /// <summary>
        /// Plain text column; an empty name is still serialized because of
        /// DefaultValueHandling.Include.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsFamiliePartnerName), "GlobalHeader-FamiliePartnerName", "Tooltip-FamiliePartnerName", breite: 120, spaltenbreite: 3000, eSpalteFormatierung.Text, eKategorie.Familie,
    DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsFamiliePartnerName
        {
            get { return _msFamiliePartnerName; }
            set { this.SetProperty(ref _msFamiliePartnerName, value); }
        }

        /// <summary>
        /// Same attribute layout as the name column above, with its own header and tooltip keys.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsFamiliePartnerVorname), "GlobalHeader-FamiliePartnerVorname", "Tooltip-FamiliePartnerVorname", breite: 120, spaltenbreite: 3000, eSpalteFormatierung.Text, eKategorie.Familie,
    DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsFamiliePartnerVorname
        {
            get { return _msFamiliePartnerVorname; }
            set { this.SetProperty(ref _msFamiliePartnerVorname, value); }
        }

        /// <summary>
        /// Another Familie date column; the value-type rule noted for MsFamilieGeschiedenSeit holds
        /// here too.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsFamilieVerheiratetSeit), "GlobalHeader-FamilieVerheiratetSeit", "Tooltip-FamilieVerheiratetSeit", breite: 120, spaltenbreite: 3000, eSpalteFormatierung.Datum, eKategorie.Familie,
 DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public DateTime MsFamilieVerheiratetSeit
        {
            get { return _msFamilieVerheiratetSeit; }
            set { SetProperty(ref _msFamilieVerheiratetSeit, value); }
        }

        /// <summary>
        /// Narrowest column in this part of the class, with breite 50 and spaltenbreite 1250.
        /// JaNein formatting presents the bool as yes/no text.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsIsAlleinerziehend), "GlobalHeader-IsAlleinerziehend", "Tooltip-IsAlleinerziehend", breite: 50, spaltenbreite: 1250, eSpalteFormatierung.JaNein, eKategorie.Familie,
   DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public bool MsIsAlleinerziehend
        {
            get { return _msIsAlleinerziehend; }
            set { this.SetProperty(ref _msIsAlleinerziehend, value); }
        }

        /// <summary>
        /// Number without an attribute, paired with the VmsFamilienstandNummerBezeichnung text
        /// column below it.
        /// </summary>
        public int VmsFamilienstandNummer
        {
            get { return _vmsFamilienstandNummer; }
            set { this.SetProperty(ref _vmsFamilienstandNummer, value); }
        }

        /// <summary>
        /// Text column for the number above, with spaltenbreite 4000 like the Postart dates.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsFamilienstandNummerBezeichnung), "GlobalHeader-FamilienstandNummerBezeichnung", "Tooltip-FamilienstandNummerBezeichnung", breite: 150, spaltenbreite: 4000, eSpalteFormatierung.Text, eKategorie.Familie,
    DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsFamilienstandNummerBezeichnung
        {
            get { return _vmsFamilienstandNummerBezeichnung; }
            set { this.SetProperty(ref _vmsFamilienstandNummerBezeichnung, value); }
        }

        /// <summary>
        /// Number without an attribute; its displayed counterpart is
        /// VmsKonfessionNummerEhegatteBezeichnung.
        /// </summary>
        public int VmsKonfessionNummerEhegatte
        {
            get { return _vmsKonfessionNummerEhegatte; }
            set { this.SetProperty(ref _vmsKonfessionNummerEhegatte, value); }
        }

        /// <summary>
        /// Text column paired with the number above, with Include handling so "" is written.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsKonfessionNummerEhegatteBezeichnung), "GlobalHeader-KonfessionNummerEhegatteBezeichnung", "Tooltip-KonfessionNummerEhegatteBezeichnung", breite: 120, spaltenbreite: 3000, eSpalteFormatierung.Text, eKategorie.Familie,
     DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsKonfessionNummerEhegatteBezeichnung
        {
            get { return _vmsKonfessionNummerEhegatteBezeichnung; }
            set { this.SetProperty(ref _vmsKonfessionNummerEhegatteBezeichnung, value); }
        }

        /// <summary>
        /// Enum values from MyGlobalEnums with no column attribute, stored with change notification
        /// like the other fields.
        /// </summary>
        public MyGlobalEnums.eAuswertungsintervallListen AuswertungsintervallListen
        {
            get { return _auswertungsintervallListen; }
            set { this.SetProperty(ref _auswertungsintervallListen, value); }
        }

        /// <summary>
        /// Second enum value without a column attribute.
        /// </summary>
        public MyGlobalEnums.eAuswertungZeilenart AuswertungZeilenart
        {
            get { return _auswertungZeilenart; }
            set { this.SetProperty(ref _auswertungZeilenart, value); }
        }

    /// <summary>
    /// Auto-property holding Guid values, the same type as Id. It bypasses SetProperty, so
    /// replacing the list raises nothing through this code. Adding to or removing from the list
    /// never passes through a setter at all.
    /// </summary>
    public List<Guid> Children { get; set; }


    /// <summary>
    /// Uses a shorter attribute overload: the header key is Pkey, there is no tooltip or
    /// spaltenbreite argument, formatting is Integer, the category is StammdatenMitarbeiter, and
    /// eIndividuellesFeld.Unbekannt is passed positionally.
    /// </summary>
    [DataLohnAuswertungAttributeAuswertung(nameof(FkInternetMandantMitarbeiterLfdNr), "GlobalHeader-Pkey", breite: 120, eSpalteFormatierung.Integer, eKategorie.StammdatenMitarbeiter, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
    public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { this.SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// Integer key without a column attribute, stored through SetProperty.
        /// </summary>
        public int FkInternetMandantMitarbeiterStammLfdNr
        {
            get { return _fkInternetMandantMitarbeiterStammLfdNr; }
            set { this.SetProperty(ref _fkInternetMandantMitarbeiterStammLfdNr, value); }
        }

        /// <summary>
        /// Integer key without a column attribute, stored through SetProperty.
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { this.SetProperty(ref _fkMandantLfdNr, value); }
        }

        /// <summary>
        /// Plain auto-property without change notification. Include handling writes it even when it
        /// is "", unlike SortierungHash below.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Gruppierung01Hash { get; set; }

        /// <summary>
        /// Same handling as Gruppierung01Hash: no notification, always serialized.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Gruppierung02Hash { get; set; }

        /// <summary>
        /// JsonIgnore keeps Newtonsoft from writing or reading this value. After a JSON round trip
        /// it is empty and has to be set again before it is relied on.
        /// </summary>
        [JsonIgnore]
        public string SortierungHash { get; set; }

        /// <summary>
        /// Guid identity of the row, stored through SetProperty like the other fields.
        /// </summary>
        public Guid Id
        {
            get { return _id; }
            set { this.SetProperty(ref _id, value); }
        }

        /// <summary>
        /// Bool without a column attribute, stored through SetProperty.
        /// </summary>
        public bool IsMitarbeiterBeschaeftigt
        {
            get { return _isMitarbeiterBeschaeftigt; }
            set { this.SetProperty(ref _isMitarbeiterBeschaeftigt, value); }
        }




        /// <summary>
        /// Getter-only column in the LeeresFeld category with eSpalteFormatierung.Keine. Having no
        /// setter, it is never populated by deserialization and binds read-only.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(LeeresFeld), "GlobalHeader-LeeresFeld", "Tooltip-LeeresFeld", breite: 80, spaltenbreite: 2000, eSpalteFormatierung.Keine, eKategorie.LeeresFeld)]
        public string LeeresFeld
        {
            // Always returns "", whatever else the row holds.
            get { return ""; }
        }


        /// <summary>
        /// Getter-only column using the Textfeld category and settings mode. The row itself never
        /// stores text for it.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(Textfeld), "GlobalHeader-Textfeld", "Tooltip-Textfeld", breite: 150, spaltenbreite: 3000, eSpalteFormatierung.Text, eKategorie.Textfeld,
     DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Textfeld)]
        public string Textfeld
        {
            // Always "", so any text shown in this column cannot come from this property.
            get { return ""; }
        }



    /// <summary>
    /// Both widths are 0. IndividuellesFeld and EinstellungenAnzeigen are set through named
    /// attribute property assignments rather than constructor arguments. The settings mode here is
    /// Formel.
    /// </summary>
    [DataLohnAuswertungAttributeAuswertung(nameof(IsZeileAnzeigen), "GlobalHeader-IsZeileAnzeigen", "Tooltip-IsZeileAnzeigen", breite: 0, spaltenbreite: 0, eSpalteFormatierung.Keine, eKategorie.Sonderfunktionen, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Unbekannt, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Formel)]
    public bool IsZeileAnzeigen
    {
        // Returns the stored flag; nothing here derives it from other properties.
        get { return _isZeileAnzeigen; }
        // Stored through SetProperty like the other row values.
        set { this.SetProperty(ref _isZeileAnzeigen, value); }
    }

}
