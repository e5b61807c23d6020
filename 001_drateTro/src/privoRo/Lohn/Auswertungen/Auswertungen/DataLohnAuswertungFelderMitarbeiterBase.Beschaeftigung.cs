/*
 * Defines part of a flat employee row for payroll evaluations: employment, pay, employee master,
 * pre-entry and calculated values, each a property over a backing field. A property becomes an
 * evaluation column only through DataLohnAuswertungAttributeAuswertung. That attribute's arguments
 * are, in order, the column key, a header key, a tooltip key, two numeric values, a display
 * format, a category and the settings the column offers. The string columns add JsonProperty with
 * DefaultValueHandling.Include, so Newtonsoft.Json writes them even at their default. No setter
 * here checks or derives a value or touches another property.
 */
using System;
using Newtonsoft.Json;

using privoRo.Global;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    /// <summary>
    /// Holds one employee row for payroll evaluations. Every property writes through SetProperty or
    /// SetPropertyEx, so bound views are notified of changes. The evaluation attribute names each
    /// column by nameof, which keeps the column key in step with the property name when a property
    /// is renamed.
    /// </summary>
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        #region Mitarbeiter_Beschaeftigung

        #region Variablen

        #endregion

        #region Properties

        /// <summary>
        /// The category StammdatenMitarbeiter places this column with the employee master data,
        /// even though the field sits in the employment region.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsWeiteresArbeitsverhaeltnisBezeichnung),
            "GlobalHeader-WeiteresArbeitsverhaeltnisBezeichnung", /* "Bezeichnung" */
            "Tooltip-WeiteresArbeitsverhaeltnisBezeichnung", /* "Bezeichnung" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include
        )]
        [DefaultValue("")]
        public string VmsWeiteresArbeitsverhaeltnisBezeichnung
        {
            // The getter returns the backing field as it is. The empty-string DefaultValue only
            // tells Newtonsoft.Json what counts as default and never replaces a null, and the
            // property-level Include still writes an empty name when the serializer is set to drop
            // defaults.
            get { return this._vmsWeiteresArbeitsverhaeltnisBezeichnung; }
            set { this.SetProperty(ref this._vmsWeiteresArbeitsverhaeltnisBezeichnung, value); }
        }
        #endregion

        #endregion

        #region Lohndaten

        #region Variablen


        #endregion

        #region Properties
        /// <summary>
        /// This property carries no evaluation-column attribute, so it has no header, tooltip or
        /// category metadata here.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eZahlungsart VmsZahlungsart
        {
            // Without JsonProperty, this enum falls under the serializer's own default handling.
            // Unlike the string columns here, it can be left out at its default value when the
            // serializer is configured that way.
            get { return this._vmsZahlungsart; }
            set { this.SetProperty(ref this._vmsZahlungsart, value); }
        }

        /// <summary>
        /// This column is categorized as DatevLohndaten, which sets it apart from the other Vms
        /// fields, all of which use Beschaeftigung.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsEntgeltgruppe),
            "GlobalHeader-VmsEntgeltgruppe", /* "VmsEntgeltgruppe" */
            "Tooltip-VmsEntgeltgruppe", /* "Entgeltgruppe" */
            200,
            5000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include
        )]
        [DefaultValue("")]
        public string VmsEntgeltgruppe
        {
            // Its numeric arguments, 200 and 5000, match VmsBetriebsstaetteBezeichnung and are
            // larger than the 120 and 3000 most columns here use. Its header and tooltip keys keep
            // the Vms prefix of the property name, which most keys in this file drop.
            get { return this._vmsEntgeltgruppe; }
            set { this.SetProperty(ref this._vmsEntgeltgruppe, value); }
        }
        #endregion

        #endregion

        #region Mitarbeiter Stamm

        #region Variablen

        #endregion

        #region Properties
        /// <summary>
        /// This property carries no evaluation-column attribute, unlike the date and number fields
        /// beside it.
        /// </summary>
        public DataLohnMandantMitarbeiterStamm.eAustrittsgrund MsAustrittsgrund
        {
            // The leaving reason is typed by the enum nested in DataLohnMandantMitarbeiterStamm,
            // so only that enum's values can be assigned without a cast.
            get { return this._msAustrittsgrund; }
            // This setter goes through SetPropertyEx with three null arguments rather than through
            // SetProperty like the other setters. Keep that call as it is when editing this
            // property.
            set { this.SetPropertyEx(ref this._msAustrittsgrund, value, null, null, null); }
        }

        /// <summary>
        /// This date and MsEintrittAbweichendUrlaub offer grouping. MsEndeProbezeit, which has the
        /// same width values, does not.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(MsEintrittAbweichend),
            "GlobalHeader-EintrittAbweichend", /* "EintrittAbweichend" */
            "Tooltip-EintrittAbweichend", /* "Abweichende Beschäftigung: Eintritt bei Kurzarbeit" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
        )]
        public DateTime MsEintrittAbweichend
        {
            // DateTime columns have no JsonProperty override. An unset date is DateTime.MinValue,
            // the type's default, so a serializer set to ignore defaults would leave it out while
            // the string columns are still written.
            get { return this._msEintrittAbweichend; }
            set
            {
                this.SetProperty(ref this._msEintrittAbweichend, value);
            }
        }

        /// <summary>
        /// Renaming this property updates the column key through nameof, but the header and tooltip
        /// keys are plain strings and stay as they are, so they have to be changed separately to
        /// keep matching.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(MsEintrittAbweichendUrlaub),
            "GlobalHeader-EintrittAbweichendUrlaub", /* "EintrittAbweichendUrlaub" */
            "Tooltip-EintrittAbweichendUrlaub", /* "Abweichender Urlaubsanspruch ab Eintritt (nur bei unterjährigem Eintritt)" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
        )]
        public DateTime MsEintrittAbweichendUrlaub
        {
            get { return this._msEintrittAbweichendUrlaub; }
            set
            {
                this.SetProperty(ref this._msEintrittAbweichendUrlaub, value);
            }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(MsEndeProbezeit),
            "GlobalHeader-EndeProbezeit", /* "EndeProbezeit" */
            "Tooltip-EndeProbezeit", /* "Ende der Rechtswartezeit." */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public DateTime MsEndeProbezeit
        {
            get { return this._msEndeProbezeit; }
            set { this.SetProperty(ref this._msEndeProbezeit, value); }
        }

        /// <summary>
        /// The value is a decimal shown with two places. A half-time share, for example, appears as
        /// 0.50.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(MsVollzeitaequivalent),
            "GlobalHeader-Vollzeitaequivalent", /* "Vollzeitaequivalent" */
            "Tooltip-Vollzeitaequivalent", /* "Stellenanteil (für BAF und FELYA)" */
            80,
            2000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include
        )]
        [DefaultValue(typeof(decimal), "1")]
        public decimal MsVollzeitaequivalent
        {
            // The DefaultValue of 1 does not set the field, so a new instance starts at the
            // backing field's own value. With Include, even a stored 1 is still written to JSON;
            // the attribute only marks 1 as the default Newtonsoft.Json compares against.
            get { return this._msVollzeitaequivalent; }
            set { this.SetProperty(ref this._msVollzeitaequivalent, value); }
        }

        #endregion

        #endregion

        #region Mitarbeiter Vorerfassung

        #region Variablen

        #endregion

        #region Properties
        /// <summary>
        /// The seven weekday columns share every argument except their keys. They are declared in
        /// alphabetical order of the German day names, so Mittwoch comes before Montag, not in
        /// weekday order.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitszeitDienstag),
            "GlobalHeader-ArbeitszeitDienstag", /* "ArbeitszeitDienstag" */
            "Tooltip-ArbeitszeitDienstag", /* "Vereinbarte Arbeitszeit Dienstag" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public decimal VmsArbeitszeitDienstag
        {
            // The property itself adds no range check before SetProperty, so each daily value is
            // passed on as assigned, whether negative or very large.
            get { return this._vmsArbeitszeitDienstag; }
            set { this.SetProperty(ref this._vmsArbeitszeitDienstag, value); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitszeitDonnerstag),
            "GlobalHeader-ArbeitszeitDonnerstag", /* "ArbeitszeitDonnerstag" */
            "Tooltip-ArbeitszeitDonnerstag", /* "Vereinbarte Arbeitszeit Donnerstag" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public decimal VmsArbeitszeitDonnerstag
        {
            get { return this._vmsArbeitszeitDonnerstag; }
            set { this.SetProperty(ref this._vmsArbeitszeitDonnerstag, value); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitszeitFreitag),
            "GlobalHeader-ArbeitszeitFreitag", /* "ArbeitszeitFreitag" */
            "Tooltip-ArbeitszeitFreitag", /* "Vereinbarte Arbeitszeit Freitag" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public decimal VmsArbeitszeitFreitag
        {
            get { return this._vmsArbeitszeitFreitag; }
            set { this.SetProperty(ref this._vmsArbeitszeitFreitag, value); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitszeitMittwoch),
            "GlobalHeader-ArbeitszeitMittwoch", /* "ArbeitszeitMittwoch" */
            "Tooltip-ArbeitszeitMittwoch", /* "Vereinbarte Arbeitszeit Mittwoch" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public decimal VmsArbeitszeitMittwoch
        {
            get { return this._vmsArbeitszeitMittwoch; }
            set { this.SetProperty(ref this._vmsArbeitszeitMittwoch, value); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitszeitMontag),
            "GlobalHeader-ArbeitszeitMontag", /* "ArbeitszeitMontag" */
            "Tooltip-ArbeitszeitMontag", /* "Vereinbarte Arbeitszeit Montag" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public decimal VmsArbeitszeitMontag
        {
            get { return this._vmsArbeitszeitMontag; }
            set { this.SetProperty(ref this._vmsArbeitszeitMontag, value); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitszeitSamstag),
            "GlobalHeader-ArbeitszeitSamstag", /* "ArbeitszeitSamstag" */
            "Tooltip-ArbeitszeitSamstag", /* "Vereinbarte Arbeitszeit Samstag" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public decimal VmsArbeitszeitSamstag
        {
            get { return this._vmsArbeitszeitSamstag; }
            set { this.SetProperty(ref this._vmsArbeitszeitSamstag, value); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitszeitSonntag),
            "GlobalHeader-ArbeitszeitSonntag", /* "ArbeitszeitSonntag" */
            "Tooltip-ArbeitszeitSonntag", /* "Vereinbarte Arbeitszeit Sonntag" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public decimal VmsArbeitszeitSonntag
        {
            get { return this._vmsArbeitszeitSonntag; }
            set { this.SetProperty(ref this._vmsArbeitszeitSonntag, value); }
        }

        /// <summary>
        /// This full-time value uses the same arguments as the weekday columns. It is a separate
        /// column from MsVollzeitaequivalent, which uses 80 and 2000 as its numeric arguments.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitszeitVollzeit),
            "GlobalHeader-ArbeitszeitVollzeit", /* "ArbeitszeitVollzeit" */
            "Tooltip-ArbeitszeitVollzeit", /* "Vereinbarte tägliche Arbeitszeit bei Vollzeit" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public decimal VmsArbeitszeitVollzeit
        {
            get { return this._vmsArbeitszeitVollzeit; }
            set { this.SetProperty(ref this._vmsArbeitszeitVollzeit, value); }
        }

        /// <summary>
        /// Among the working-time fields, only the weekly total offers aggregation settings. The
        /// daily values offer none.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitszeitWoche),
            "GlobalHeader-ArbeitszeitWoche", /* "ArbeitszeitWoche" */
            "Tooltip-ArbeitszeitWoche", /* "Vereinbarte Arbeitszeit (Woche)" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Aggregationen
        )]
        public decimal VmsArbeitszeitWoche
        {
            // Nothing here computes this total from the seven daily columns, and each setter
            // stands alone. The weekly total can therefore differ from the sum of the days; for
            // example, five days of 8 can sit beside a stored total of 38.
            get { return this._vmsArbeitszeitWoche; }
            set { this.SetProperty(ref this._vmsArbeitszeitWoche, value); }
        }

        /// <summary>
        /// Austritt and Eintritt both use 125 and 3500, the same numeric arguments as
        /// CalcAuswertungVon, and both offer grouping, so rows can be grouped by either date.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsAustritt),
            "GlobalHeader-Austritt", /* "Austritt" */
            "Tooltip-Austritt", /* "Austrittsdatum" */
            125,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
        )]
        public DateTime VmsAustritt
        {
            get { return this._vmsAustritt; }
            set
            {
                this.SetProperty(ref this._vmsAustritt, value);
            }
        }

        /// <summary>
        /// This int carries no evaluation-column attribute, unlike the Vms dates around it.
        /// </summary>
        public int VmsBefristung
        {
            get { return this._vmsBefristung; }
            set { this.SetProperty(ref this._vmsBefristung, value); }
        }

        /// <summary>
        /// The training start uses 80 and 2000 as numeric arguments, while VmsEndeAusbildung below
        /// uses 120 and 3000, so the two training dates are not set up alike.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsBeginnAusbildung),
            "GlobalHeader-BeginnAusbildung", /* "BeginnAusbildung" */
            "Tooltip-BeginnAusbildung", /* "Beginn der Ausbildung" */
            80,
            2000,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public DateTime VmsBeginnAusbildung
        {
            get { return this._vmsBeginnAusbildung; }
            set { this.SetProperty(ref this._vmsBeginnAusbildung, value); }
        }

        /// <summary>
        /// With 300 and 10000, this column has the largest numeric arguments in the file. It also
        /// offers grouping, so rows can be grouped by job title.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsBerufsbezeichnung),
            "GlobalHeader-Berufsbezeichnung", /* "Berufsbezeichnung" */
            "Tooltip-Berufsbezeichnung", /* "Berufsbezeichnung" */
            300,
            10000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
        )]
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include
        )]
        [DefaultValue("")]
        public string VmsBerufsbezeichnung
        {
            // As with the other string columns, Include keeps an empty job title in the JSON
            // output.
            get { return this._vmsBerufsbezeichnung; }
            set { this.SetProperty(ref this._vmsBerufsbezeichnung, value); }
        }

        /// <summary>
        /// The site running number is an int, but its column is formatted as Text.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsBetriebsstaetteLfdNr),
            "GlobalHeader-BetriebsstaetteLfdNr", /* "BetriebsstaetteLfdNr" */
            "Tooltip-BetriebsstaetteLfdNr", /* "Betriebsstätte Laufende Nr." */
            100,
            2500,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public int VmsBetriebsstaetteLfdNr
        {
            get { return this._vmsBetriebsstaetteLfdNr; }
            set { this.SetProperty(ref this._vmsBetriebsstaetteLfdNr, value); }
        }

        /// <summary>
        /// The site Betriebsnummer is held as an int, so its value carries no leading zeros.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsBetriebsstaetteBetriebsnummer),
            "GlobalHeader-BetriebsstaetteBetriebsnummer", /* "Betriebsnummer" */
            "Tooltip-BetriebsstaetteBetriebsnummer", /* "Betriebsnummer" */
            100,
            2500,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public int VmsBetriebsstaetteBetriebsnummer
        {
            // An unset int holds 0, so a Betriebsnummer of 0 cannot be told apart from a missing
            // one.
            get { return this._vmsBetriebsstaetteBetriebsnummer; }
            set { this.SetProperty(ref this._vmsBetriebsstaetteBetriebsnummer, value); }
        }

        /// <summary>
        /// VmsBetriebsstaetteLfdNr, VmsBetriebsstaetteBetriebsnummer and this name describe one
        /// site, but each is set on its own, and no code here keeps the three consistent.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsBetriebsstaetteBezeichnung),
            "GlobalHeader-BetriebsstaetteBezeichnung", /* Bezeichnung */
            "Tooltip-BetriebsstaetteBezeichnung", /* Bezeichnung der Betriebsstätte */
            200, 
            5000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include
        )]
        [DefaultValue("")]
        public string VmsBetriebsstaetteBezeichnung
        {
            get { return this._vmsBetriebsstaetteBezeichnung; }
            set { this.SetProperty(ref this._vmsBetriebsstaetteBezeichnung, value); }
        }

        /// <summary>
        /// An unset expiry date holds DateTime.MinValue, which sorts before every real date, so in
        /// an ascending sort the rows without a date come first.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsArbeitserlaubnisBis),
            "GlobalHeader-ArbeitserlaubnisBis", /* "ArbeitserlaubnisBis" */
            "Tooltip-ArbeitserlaubnisBis", /* "Gültigkeit Arbeitserlaubnis bis" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public DateTime VmsArbeitserlaubnisBis
        {
            get { return this._vmsArbeitserlaubnisBis; }
            set { this.SetProperty(ref this._vmsArbeitserlaubnisBis, value); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsAufenthaltserlaubnisBis),
            "GlobalHeader-AufenthaltserlaubnisBis", /* "AufenthaltserlaubnisBis" */
            "Tooltip-AufenthaltserlaubnisBis", /* "Gültigkeit Aufenthaltsrlaubnis bis" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public DateTime VmsAufenthaltserlaubnisBis
        {
            // All arguments except the keys match VmsArbeitserlaubnisBis, so both permit dates are
            // formatted and offered alike in the evaluation.
            get { return this._vmsAufenthaltserlaubnisBis; }
            set { this.SetProperty(ref this._vmsAufenthaltserlaubnisBis, value); }
        }

        /// <summary>
        /// VmsEintritt and VmsErsteintrittsdatum are separate columns that are set separately and
        /// may differ. The first-entry column uses the smaller 80 and 2000 as numeric arguments.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsEintritt),
            "GlobalHeader-Eintritt", /* "Eintritt" */
            "Tooltip-Eintritt", /* "Eintrittsdatum bzw. Beginn Beschäftigung" */
            125,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
        )]
        public DateTime VmsEintritt
        {
            get { return this._vmsEintritt; }
            set
            {
                this.SetProperty(ref this._vmsEintritt, value);
            }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsEndeAusbildung),
            "GlobalHeader-EndeAusbildung", /* "EndeAusbildung" */
            "Tooltip-EndeAusbildung", /* "Ende der Ausbildung" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public DateTime VmsEndeAusbildung
        {
            // The training end uses Keine like the training start, so neither training date offers
            // grouping.
            get { return this._vmsEndeAusbildung; }
            set { this.SetProperty(ref this._vmsEndeAusbildung, value); }
        }

        /// <summary>
        /// This column shares 80 and 2000 with VmsBeginnAusbildung and VmsErsteintrittsdatum; those
        /// are the smallest numeric arguments among the date columns here.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsStudienbescheinigungBis),
            "GlobalHeader-StudienbescheinigungBis", /* "StudienbescheinigungBis" */
            "Tooltip-StudienbescheinigungBis", /* "Gültigkeit der Studienbescheinigung endet am" */
            80,
            2000,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public DateTime VmsStudienbescheinigungBis
        {
            get { return this._vmsStudienbescheinigungBis; }
            set { this.SetProperty(ref this._vmsStudienbescheinigungBis, value); }
        }

        /// <summary>
        /// The first entry date can be grouped, which allows rows to be bucketed by first entry.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsErsteintrittsdatum),
            "GlobalHeader-ErstEintrittsdatum", /* "ErstEintrittsdatum" */
            "Tooltip-ErstEintrittsdatum", /* "EintrittsdatumGlobal" */
            80,
            2000,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
        )]
        public DateTime VmsErsteintrittsdatum
        {
            get { return this._vmsErsteintrittsdatum; }
            set { this.SetProperty(ref this._vmsErsteintrittsdatum, value); }
        }

        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsVoraussichtlichesEndeAusbildung),
            "GlobalHeader-VoraussichtlichesEndeAusbildung", /* "VoraussichtlichesEndeAusbildung" */
            "Tooltip-VoraussichtlichesEndeAusbildung", /* "Voraussichtliches Ende der Ausbildung" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public DateTime VmsVoraussichtlichesEndeAusbildung
        {
            get { return this._vmsVoraussichtlichesEndeAusbildung; }
            set { this.SetProperty(ref this._vmsVoraussichtlichesEndeAusbildung, value); }
        }


        /// <summary>
        /// This field is formatted as Integer, while the Betriebsnummer of the site further down
        /// uses Text formatting. Keep each format as it is when editing either field.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(VmsHauptbetriebBetriebsnummer),
            "GlobalHeader-VmsHauptbetriebBetriebsnummer", /* "VmsHauptbetriebBetriebsnummer" */
            "Tooltip-VmsHauptbetriebBetriebsnummer", /* "Betriebsnummer des Hautbetriebs" */
            120,
            3000,
            MyGlobalEnums.eSpalteFormatierung.Integer,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung
        )]
        public int VmsHauptbetriebBetriebsnummer
        {
            get { return this._vmsHauptbetriebBetriebsnummer; }
            set { this.SetProperty(ref this._vmsHauptbetriebBetriebsnummer, value); }
        }

        /// <summary>
        /// The running number of the main establishment has no evaluation-column attribute, while
        /// the matching Betriebsnummer below it does.
        /// </summary>
        public int VmsHauptbetriebLfdNr
        {
            get { return this._vmsHauptbetriebLfdNr; }
            set { this.SetProperty(ref this._vmsHauptbetriebLfdNr, value); }
        }
        #endregion
        #endregion
        #region Calc
        #region Variablen

        #endregion

        #region Properties
        /// <summary>
        /// The age sits in the StammdatenMitarbeiter category even though it is declared in the
        /// Calc region. As a decimal with Wert2 formatting, an assigned 34.5 shows as 34.50.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(CalcAlter),
            "GlobalHeader-Alter", /* "Alter" */
            "Tooltip-Alter", /* "Alter in Jahren" */
            120,
            2500,
            MyGlobalEnums.eSpalteFormatierung.Wert2,
            DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public decimal CalcAlter
        {
            get { return this._calcAlter; }
            set { this.SetProperty(ref this._calcAlter, value); }
        }

        /// <summary>
        /// The birth year is an int with Integer formatting. An unset instance shows 0.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(CalcGeburtsjahr),
            "GlobalHeader-CalcGeburtsjahr", /* "CalcGeburtsjahr" */
            "Tooltip-CalcGeburtsjahr", /* "Geburtsjahr des Mitarbeiters" */
            120,
            2500,
            MyGlobalEnums.eSpalteFormatierung.Integer,
            DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine
        )]
        public int CalcGeburtsjahr
        {
            get { return this._calcGeburtsjahr; }
            set { this.SetProperty(ref this._calcGeburtsjahr, value); }
        }

        #endregion

        #region Auswertungszeitraum

        /// <summary>
        /// This is the only column here in the ErrechneteWerte category and the only one that
        /// offers EinheitAuswaehlen.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            nameof(CalcAuswertungVon),
            "GlobalHeader-CalcAuswertungVon", /* "Von" */
            "Tooltip-CalcAuswertungVon", /* "Auswertungszeitraum: von" */
            125,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.EinheitAuswaehlen
        )]
        public DateTime CalcAuswertungVon
        {
            get { return this._calcAuswertungVon; }
            set { this.SetProperty(ref this._calcAuswertungVon, value); }
        }
        #endregion
        #endregion
    }
}
