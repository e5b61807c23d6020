/*
 * Holds part of an employee-related set of reporting fields as bindable properties. Each property
 * is backed by a private field, and its setter writes through the base class's SetProperty;
 * MsAusweisArt is the one exception and uses SetPropertyEx. Most properties carry
 * DataLohnAuswertungAttributeAuswertung, which ties the property name to header and tooltip key
 * strings, numeric arguments, a formatting kind, a category and two further enum settings.
 * Properties without that attribute sit alongside as plain values, several of them numeric
 * counterparts of a described Bezeichnung text. String properties and one bool also carry
 * Newtonsoft JsonProperty with DefaultValueHandling.Include, so they stay in JSON output even when
 * they equal their declared default.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Text.Json.Serialization;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        #region AusweisArt

        /// <summary>
        /// This is the only setter in this part that calls SetPropertyEx instead of SetProperty,
        /// and the two are distinct base methods. Keep the call as it is when editing, because
        /// switching it changes which base logic runs on assignment. The enum is declared with Text
        /// formatting, whereas VmsWeiteresArbeitsverhaeltnis uses Auswahl.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsAusweisArt), "GlobalHeader-AusweisArt", "Tooltip-AusweisArt", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public DataLohnMandantMitarbeiterStamm.eAusweisArt MsAusweisArt
        {
            get { return _msAusweisArt; }
            // The backing field goes by ref, so the base method itself writes the new value into
            // this instance's field.
            set { SetPropertyEx(ref _msAusweisArt, value); }
        }

        #endregion AusweisArt

        #region AusweisNummer

        /// <summary>
        /// JsonProperty with DefaultValueHandling.Include overrides any serializer-wide Ignore
        /// setting for this member, so an empty number is still written as a key. DefaultValue("")
        /// only declares which value counts as the default. It does not initialize the backing
        /// field; the field's starting value comes from its own declaration.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsAusweisNummer), "GlobalHeader-AusweisNummer", "Tooltip-AusweisNummer", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsAusweisNummer
        {
            get { return _msAusweisNummer; }
            // Assigning _msAusweisNummer directly instead of going through SetProperty would skip
            // whatever the base class does on a change, so new setters in this part follow the
            // same call.
            set { SetProperty(ref _msAusweisNummer, value); }
        }

        #endregion AusweisNummer

        #region BeschaeftigungsstatusMitarbeiterAbweichend

        /// <summary>
        /// This attribute uses the overload without a tooltip key, so the header key is followed
        /// directly by the numeric arguments. VmsStandardentlohnungNummer and
        /// VmsWeiteresArbeitsverhaeltnis use the same shape. Adding a tooltip means switching to
        /// the longer argument list used by the other attributes here. The enum value is formatted
        /// as Text.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsBeschaeftigungsstatusMitarbeiterAbweichend), "GlobalHeader-BeschaeftigungsstatusMitarbeiterAbweichend", 80, 2000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public DataLohnMandantMitarbeiterStamm.eBeschaeftigungsstatusMitarbeiter MsBeschaeftigungsstatusMitarbeiterAbweichend
        {
            get { return _msBeschaeftigungsstatusMitarbeiterAbweichend; }
            set { SetProperty(ref _msBeschaeftigungsstatusMitarbeiterAbweichend, value); }
        }

        #endregion BeschaeftigungsstatusMitarbeiterAbweichend

        #region IsAenderungenGesellschafterbeschluss

        /// <summary>
        /// Every bool that carries the report attribute in this part is declared with JaNein
        /// formatting. This one has no DefaultValue attribute, unlike VmsIsHauptbeschaeftigung, so
        /// it also has no JsonProperty override.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsIsAenderungenGesellschafterbeschluss), "GlobalHeader-IsAenderungenGesellschafterbeschluss", "Tooltip-IsAenderungenGesellschafterbeschluss", 80, 2000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public bool MsIsAenderungenGesellschafterbeschluss
        {
            get { return _msIsAenderungenGesellschafterbeschluss; }
            set { SetProperty(ref _msIsAenderungenGesellschafterbeschluss, value); }
        }

        #endregion IsAenderungenGesellschafterbeschluss

        #region IsKeineFehlzeitenverwaltung

        /// <summary>
        /// This follows the same pattern as MsIsAenderungenGesellschafterbeschluss. Its header and
        /// tooltip keys repeat the property name without the Ms prefix.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsIsKeineFehlzeitenverwaltung), "GlobalHeader-IsKeineFehlzeitenverwaltung", "Tooltip-IsKeineFehlzeitenverwaltung", 80, 2000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public bool MsIsKeineFehlzeitenverwaltung
        {
            get { return _msIsKeineFehlzeitenverwaltung; }
            set { SetProperty(ref _msIsKeineFehlzeitenverwaltung, value); }
        }

        #endregion IsKeineFehlzeitenverwaltung

        #region MsGfosOrganisationseinheitAbweichend

        /// <summary>
        /// These header and tooltip keys keep the Ms prefix, unlike most keys in this part. Key
        /// strings therefore cannot be rebuilt from the property name by one rule and must be kept
        /// exactly as typed wherever they are matched.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsGfosOrganisationseinheitAbweichend), "GlobalHeader-MsGfosOrganisationseinheitAbweichend", "Tooltip-MsGfosOrganisationseinheitAbweichend", 150, 4000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsGfosOrganisationseinheitAbweichend
        {
            get { return _msGfosOrganisationseinheitAbweichend; }
            set { SetProperty(ref _msGfosOrganisationseinheitAbweichend, value); }
        }

        #endregion MsGfosOrganisationseinheitAbweichend

        #region IsKeineZeiterfassung

        /// <summary>
        /// As with MsGfosOrganisationseinheitAbweichend, the key strings include the Ms prefix.
        /// Renaming the property would not change them, because only the first argument is produced
        /// by nameof.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsIsKeineZeiterfassung), "GlobalHeader-MsIsKeineZeiterfassung", "Tooltip-MsIsKeineZeiterfassung", 80, 2000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public bool MsIsKeineZeiterfassung
        {
            get { return _msIsKeineZeiterfassung; }
            set { SetProperty(ref _msIsKeineZeiterfassung, value); }
        }

        #endregion IsKeineZeiterfassung

        #region MsMitarbeiterfoto

        /// <summary>
        /// The photo carries neither the report attribute nor any JSON attribute, so it is not
        /// declared as a report column by this class. It is held as a byte array.
        /// </summary>
        public byte[] MsMitarbeiterfoto
        {
            get { return _msMitarbeiterfoto; }
            set { SetProperty(ref _msMitarbeiterfoto, value); }
        }

        #endregion MsMitarbeiterfoto

        #region MsMitarbeiternummerZeiterfassungAbweichend

        /// <summary>
        /// The first attribute argument uses nameof, so renaming the property updates the bound
        /// name at compile time. The GlobalHeader and Tooltip keys are literal strings and stay
        /// unchanged on a rename. The value is a string with Text formatting, so its characters
        /// pass through as stored.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(MsMitarbeiternummerZeiterfassungAbweichend), "GlobalHeader-MitarbeiternummerZeiterfassungAbweichend", "Tooltip-MitarbeiternummerZeiterfassungAbweichend", 150, 3750, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsMitarbeiternummerZeiterfassungAbweichend
        {
            get { return _msMitarbeiternummerZeiterfassungAbweichend; }
            set { SetProperty(ref _msMitarbeiternummerZeiterfassungAbweichend, value); }
        }

        #endregion MsMitarbeiternummerZeiterfassungAbweichend

        #region VmsArbeitnehmertyp

        /// <summary>
        /// This numeric identifier has no report attribute. The attribute sits on
        /// VmsArbeitnehmertypBezeichnung instead, so the number remains available as data next to
        /// the described text column.
        /// </summary>
        public int VmsArbeitnehmertyp
        {
            get { return _vmsArbeitnehmertyp; }
            set { SetProperty(ref _vmsArbeitnehmertyp, value); }
        }

        #endregion VmsArbeitnehmertyp

        #region VmsArbeitgeberkennzeichenLfdNr

        /// <summary>
        /// The running number carries no attribute. Its described counterpart in this part is
        /// VmsArbeitgeberkennzeichenBezeichnung.
        /// </summary>
        public int VmsArbeitgeberkennzeichenLfdNr
        {
            get { return _vmsArbeitgeberkennzeichenLfdNr; }
            set { SetProperty(ref _vmsArbeitgeberkennzeichenLfdNr, value); }
        }

        #endregion VmsArbeitgeberkennzeichenLfdNr

        #region VmsArbeitgeberkennzeichenBezeichnung

        /// <summary>
        /// This is the text counterpart of VmsArbeitgeberkennzeichenLfdNr. It is a report column
        /// with Text formatting, and it is kept in JSON even when empty through
        /// DefaultValueHandling.Include.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsArbeitgeberkennzeichenBezeichnung), "GlobalHeader-ArbeitgeberkennzeichenBezeichnung", "Tooltip-ArbeitgeberkennzeichenBezeichnung", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsArbeitgeberkennzeichenBezeichnung
        {
            get { return _vmsArbeitgeberkennzeichenBezeichnung; }
            set { SetProperty(ref _vmsArbeitgeberkennzeichenBezeichnung, value); }
        }

        #endregion VmsArbeitgeberkennzeichenBezeichnung

        #region VmsArbeitnehmertypBezeichnung

        /// <summary>
        /// This is the described counterpart of VmsArbeitnehmertyp. The two values are set
        /// independently through their own setters, and nothing in this class keeps them in step.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsArbeitnehmertypBezeichnung), "GlobalHeader-ArbeitnehmertypBezeichnung", "Tooltip-ArbeitnehmertypBezeichnung", 200, 5000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsArbeitnehmertypBezeichnung
        {
            get { return _vmsArbeitnehmertypBezeichnung; }
            set { SetProperty(ref _vmsArbeitnehmertypBezeichnung, value); }
        }

        #endregion VmsArbeitnehmertypBezeichnung

        #region VmsArbeitszeitkontoStammNummer

        /// <summary>
        /// This is an int without the report attribute, and no Bezeichnung property sits beside it
        /// in this part.
        /// </summary>
        public int VmsArbeitszeitkontoStammNummer
        {
            get { return _vmsArbeitszeitkontoStammNummer; }
            set { SetProperty(ref _vmsArbeitszeitkontoStammNummer, value); }
        }

        #endregion VmsArbeitszeitkontoStammNummer

        #region VmsBankverbindungBankname

        /// <summary>
        /// The four bank fields (Bankname, Bic, Iban, Inhaber) all use Text formatting, the
        /// StammdatenMitarbeiter category and JsonProperty Include. An empty bank detail is
        /// therefore still written to JSON rather than dropped.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsBankverbindungBankname), "GlobalHeader-BankverbindungBankname", "Tooltip-BankverbindungBankname", 150, 4000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsBankverbindungBankname
        {
            get { return _vmsBankverbindungBankname; }
            set { SetProperty(ref _vmsBankverbindungBankname, value); }
        }

        #endregion VmsBankverbindungBankname

        #region VmsBankverbindungBic

        /// <summary>
        /// The BIC is held as a plain string. This class checks neither its length nor its format,
        /// so whatever the setter receives is stored.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsBankverbindungBic), "GlobalHeader-BankverbindungBic", "Tooltip-BankverbindungBic", 150, 4000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsBankverbindungBic
        {
            get { return _vmsBankverbindungBic; }
            set { SetProperty(ref _vmsBankverbindungBic, value); }
        }

        #endregion VmsBankverbindungBic

        #region VmsBankverbindungIban

        /// <summary>
        /// The IBAN is held as a plain string and is not validated here. Its attribute passes the
        /// same numeric arguments as VmsBankverbindungInhaber.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsBankverbindungIban), "GlobalHeader-BankverbindungIban", "Tooltip-BankverbindungIban", 250, 6000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsBankverbindungIban
        {
            get { return _vmsBankverbindungIban; }
            set { SetProperty(ref _vmsBankverbindungIban, value); }
        }

        #endregion VmsBankverbindungIban

        #region VmsBankverbindungInhaber

        /// <summary>
        /// Like the other bank fields, the account holder is stored unchanged as received. Its
        /// DefaultValue of "" does not replace a null assigned through the setter.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsBankverbindungInhaber), "GlobalHeader-BankverbindungInhaber", "Tooltip-BankverbindungInhaber", 250, 6000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsBankverbindungInhaber
        {
            get { return _vmsBankverbindungInhaber; }
            set { SetProperty(ref _vmsBankverbindungInhaber, value); }
        }

        #endregion VmsBankverbindungInhaber

        #region VmsBundeslandnummer

        /// <summary>
        /// This numeric identifier has no report attribute. Its described counterpart
        /// VmsBundeslandnummerBezeichnung carries one.
        /// </summary>
        public int VmsBundeslandnummer
        {
            get { return _vmsBundeslandnummer; }
            set { SetProperty(ref _vmsBundeslandnummer, value); }
        }

        #endregion VmsBundeslandnummer

        #region VmsBundeslandnummerBezeichnung

        /// <summary>
        /// This is the text counterpart of VmsBundeslandnummer. Its attribute passes the largest
        /// numeric arguments in this part.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsBundeslandnummerBezeichnung), "GlobalHeader-BundeslandnummerBezeichnung", "Tooltip-BundeslandnummerBezeichnung", 300, 10000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsBundeslandnummerBezeichnung
        {
            get { return _vmsBundeslandnummerBezeichnung; }
            set { SetProperty(ref _vmsBundeslandnummerBezeichnung, value); }
        }

        #endregion VmsBundeslandnummerBezeichnung

        #region VmsFinanzamtnummer

        /// <summary>
        /// Although named a number, it is stored as a string with Text formatting. Leading zeros or
        /// separators in the value survive, unlike in the int properties formatted as Integer.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsFinanzamtnummer), "GlobalHeader-Finanzamtnummer", "Tooltip-Finanzamtnummer", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsFinanzamtnummer
        {
            get { return _vmsFinanzamtnummer; }
            set { SetProperty(ref _vmsFinanzamtnummer, value); }
        }

        #endregion VmsFinanzamtnummer

        #region VmsIdentifikationsnummer

        /// <summary>
        /// Like VmsFinanzamtnummer, this is a string rather than a numeric type, so the identifier
        /// keeps its exact characters. It is written to JSON even when empty.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsIdentifikationsnummer), "GlobalHeader-Identifikationsnummer", "Tooltip-Identifikationsnummer", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsIdentifikationsnummer
        {
            get { return _vmsIdentifikationsnummer; }
            set { SetProperty(ref _vmsIdentifikationsnummer, value); }
        }

        #endregion VmsIdentifikationsnummer

        #region VmsIsAktiv

        /// <summary>
        /// This flag carries no report attribute and no JSON attributes. It is a plain bool beside
        /// the described columns.
        /// </summary>
        public bool VmsIsAktiv
        {
            get { return _vmsIsAktiv; }
            set { SetProperty(ref _vmsIsAktiv, value); }
        }

        #endregion VmsIsAktiv

        #region VmsIsGeringfuegigEntlohntPauschalversteuerung

        /// <summary>
        /// This bool column uses JaNein formatting like the other flags. It has no DefaultValue
        /// attribute.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsIsGeringfuegigEntlohntPauschalversteuerung), "GlobalHeader-IsGeringfuegigEntlohntPauschalversteuerung", "Tooltip-IsGeringfuegigEntlohntPauschalversteuerung", 80, 2000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public bool VmsIsGeringfuegigEntlohntPauschalversteuerung
        {
            get { return _vmsIsGeringfuegigEntlohntPauschalversteuerung; }
            set { SetProperty(ref _vmsIsGeringfuegigEntlohntPauschalversteuerung, value); }
        }

        #endregion VmsIsGeringfuegigEntlohntPauschalversteuerung

        #region VmsIsHauptbeschaeftigung

        /// <summary>
        /// DefaultValue(true) only declares true as this member's default for JSON purposes. The
        /// attribute does not set the backing field, so the field still starts at its own
        /// initializer, or at false if it has none. With DefaultValueHandling.Include, both true
        /// and false are written.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsIsHauptbeschaeftigung), "GlobalHeader-IsHauptbeschaeftigung", "Tooltip-IsHauptbeschaeftigung", 80, 2000, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(true)]
        public bool VmsIsHauptbeschaeftigung
        {
            get { return _vmsIsHauptbeschaeftigung; }
            set { SetProperty(ref _vmsIsHauptbeschaeftigung, value); }
        }

        #endregion VmsIsHauptbeschaeftigung

        #region VmsKinderfreibetrag

        /// <summary>
        /// This is the only attribute in this part with the Beschaeftigung category rather than
        /// StammdatenMitarbeiter, so it is grouped apart from the other fields here. The decimal is
        /// declared with Wert2 formatting.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsKinderfreibetrag), "GlobalHeader-Kinderfreibetrag", "Tooltip-Kinderfreibetrag", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Beschaeftigung, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public decimal VmsKinderfreibetrag
        {
            get { return _vmsKinderfreibetrag; }
            set { SetProperty(ref _vmsKinderfreibetrag, value); }
        }

        #endregion VmsKinderfreibetrag

        #region VmsKonfessionNummerMitarbeiter

        /// <summary>
        /// This numeric identifier has no report attribute.
        /// VmsKonfessionNummerMitarbeiterBezeichnung carries the column for it.
        /// </summary>
        public int VmsKonfessionNummerMitarbeiter
        {
            get { return _vmsKonfessionNummerMitarbeiter; }
            set { SetProperty(ref _vmsKonfessionNummerMitarbeiter, value); }
        }

        #endregion VmsKonfessionNummerMitarbeiter

        #region VmsKonfessionNummerMitarbeiterBezeichnung

        /// <summary>
        /// This is the described counterpart of VmsKonfessionNummerMitarbeiter. It is a string
        /// column with Text formatting and is always included in JSON output.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsKonfessionNummerMitarbeiterBezeichnung), "GlobalHeader-KonfessionNummerMitarbeiterBezeichnung", "Tooltip-KonfessionNummerMitarbeiterBezeichnung", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsKonfessionNummerMitarbeiterBezeichnung
        {
            get { return _vmsKonfessionNummerMitarbeiterBezeichnung; }
            set { SetProperty(ref _vmsKonfessionNummerMitarbeiterBezeichnung, value); }
        }

        #endregion VmsKonfessionNummerMitarbeiterBezeichnung

        #region VmsLohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr

        /// <summary>
        /// This running number carries no attribute. It is a plain int beside the described
        /// columns.
        /// </summary>
        public int VmsLohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr
        {
            get { return _vmsLohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr; }
            set { SetProperty(ref _vmsLohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr, value); }
        }

        #endregion VmsLohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr

        #region VmsStandardentlohnungNummer

        /// <summary>
        /// Unlike the other numeric identifiers here, this number is itself a report column, with
        /// Integer formatting and the overload without a tooltip key.
        /// VmsStandardentlohnungBezeichnung is a column as well, so both the number and the text
        /// are declared.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsStandardentlohnungNummer), "GlobalHeader-StandardentlohnungNummer", 100, 2500, MyGlobalEnums.eSpalteFormatierung.Integer, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public int VmsStandardentlohnungNummer
        {
            get { return _vmsStandardentlohnungNummer; }
            set { SetProperty(ref _vmsStandardentlohnungNummer, value); }
        }

        #endregion VmsStandardentlohnungNummer

        #region VmsStandardentlohnungBezeichnung

        /// <summary>
        /// This is the text counterpart of VmsStandardentlohnungNummer, and it carries its own
        /// tooltip key. Its attribute's numeric arguments differ from those of the Bezeichnung
        /// columns for the Arbeitgeberkennzeichen and the Arbeitnehmertyp.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsStandardentlohnungBezeichnung), "GlobalHeader-StandardentlohnungBezeichnung", "Tooltip-StandardentlohnungBezeichnung", 200, 4000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string VmsStandardentlohnungBezeichnung
        {
            get { return _vmsStandardentlohnungBezeichnung; }
            set { SetProperty(ref _vmsStandardentlohnungBezeichnung, value); }
        }

        #endregion VmsStandardentlohnungBezeichnung

        #region VmsSteuerklasse

        /// <summary>
        /// The int is declared with Integer formatting, and no range check applies in the setter.
        /// Any int value is stored unchanged.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsSteuerklasse), "GlobalHeader-Steuerklasse", "Tooltip-Steuerklasse", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Integer, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public int VmsSteuerklasse
        {
            get { return _vmsSteuerklasse; }
            set { SetProperty(ref _vmsSteuerklasse, value); }
        }

        #endregion VmsSteuerklasse

        #region VmsSteuerklasseFaktor

        /// <summary>
        /// The decimal is declared with Wert2 formatting, as VmsKinderfreibetrag is, but it falls
        /// in the StammdatenMitarbeiter category.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsSteuerklasseFaktor), "GlobalHeader-SteuerklasseFaktor", "Tooltip-SteuerklasseFaktor", 80, 2000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public decimal VmsSteuerklasseFaktor
        {
            get { return _vmsSteuerklasseFaktor; }
            set { SetProperty(ref _vmsSteuerklasseFaktor, value); }
        }

        #endregion VmsSteuerklasseFaktor

        #region VmsUrlaubsanspruchTageVollesJahr

        [DataLohnAuswertungAttributeAuswertung(nameof(VmsUrlaubsanspruchTageVollesJahr), "GlobalHeader-UrlaubsanspruchTageVollesJahr", "Tooltip-UrlaubsanspruchTageVollesJahr", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public decimal VmsUrlaubsanspruchTageVollesJahr
        {
            get { return _vmsUrlaubsanspruchTageVollesJahr; }
            set { SetProperty(ref _vmsUrlaubsanspruchTageVollesJahr, value); }
        }

        #endregion VmsUrlaubsanspruchTageVollesJahr

        #region VmsWeiteresArbeitsverhaeltnis

        /// <summary>
        /// The enum comes from DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten, not from
        /// DataLohnMandantMitarbeiterStamm like the Ms enums. It is the only property here declared
        /// with Auswahl formatting. It uses the attribute overload without a tooltip key.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(nameof(VmsWeiteresArbeitsverhaeltnis), "GlobalHeader-WeiteresArbeitsverhaeltnis", 120, 3000, MyGlobalEnums.eSpalteFormatierung.Auswahl, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, MyGlobalEnums.eIndividuellesFeld.Unbekannt)]
        public DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis VmsWeiteresArbeitsverhaeltnis
        {
            get { return _vmsWeiteresArbeitsverhaeltnis; }
            set { SetProperty(ref _vmsWeiteresArbeitsverhaeltnis, value); }
        }

        #endregion VmsWeiteresArbeitsverhaeltnis
    }
}
