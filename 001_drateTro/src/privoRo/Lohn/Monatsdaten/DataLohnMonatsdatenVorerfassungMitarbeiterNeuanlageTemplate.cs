/*
 * Holds one template that decides, for each field of a new employee record, whether the value is
 * preset, asked for in a workflow, both, or neither, and stores the preset values plus a set of
 * show, required and ask flags. Every property writes its private field through the inherited
 * SetProperty; two flags use SetPropertyEx so that the derived IsGeburtsdatumAnzeigen is named as
 * well. The constructor runs Clear, which leaves the instance in the same state as the field
 * initializers. CopyFrom overwrites the instance from another template or from the first item of a
 * list, and falls back to Clear on null or empty input. Two static tables expose the enum members
 * with key strings for combo boxes.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Monatsdaten
{
    /// <summary>
    /// The base class supplies the description part, reached through ClearBezeichnung and
    /// base.CopyFrom; everything else is kept in the private fields below. No member here reads
    /// another member's field except IsGeburtsdatumAnzeigen, Clear and the two CopyFrom overloads.
    /// </summary>
    public class DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate : privoRo.Global.BindableBaseBezeichnung
    {
        #region ENUM

        /// <summary>
        /// Members get the implicit values 0, 1 and 2 in declaration order. Unbekannt is 0, so an
        /// untouched _artBankverbindung already reads Unbekannt, and Clear assigns it explicitly as
        /// well. TableArtBankverbindung lists the three members in this same order.
        /// </summary>
        public enum eArtBankverbindung
        {
            Unbekannt,
            NurDeutschland,
            International
        }

        /// <summary>
        /// Mode chosen per template field. Each Vorbelegung* property below is paired with one or
        /// more Default* values that hold the preset for that mode. Members are numbered 0 to 3 in
        /// declaration order, so inserting or reordering members shifts the numbers that any
        /// numeric storage of these values holds.
        /// </summary>
        public enum eArtVorbelegung
        {
            /// <summary>
            /// Zero member: a fresh eArtVorbelegung field reads Keine, and Clear assigns Keine to
            /// each of the 24 Vorbelegung* properties.
            /// </summary>
            Keine,
            Vorbelegung,
            AbfrageImWorkflow,
            /// <summary>
            /// Combines the two members before it and has the highest value, 3.
            /// </summary>
            VorbelegungUndAbfrageImWorkflow
        }

        #endregion

        #region PROPERTY

        /// <summary>
        /// Key of this template record. Clear sets it to 0, and CopyFrom copies it from the source,
        /// so a copied template carries the source's key rather than a new one.
        /// </summary>
        private int _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        /// <summary>
        /// Pattern used from here on: a Vorbelegung* field selects the mode, and the Default* field
        /// or fields after it hold the value. Nothing in this class couples the two, so a Default*
        /// value is kept unchanged even while its mode is Keine.
        /// </summary>
        private eArtVorbelegung _vorbelegungPersonengruppenschluessel;
        /// <summary>
        /// Plain int preset, 0 both before and after Clear.
        /// </summary>
        private int _defaultPersonengruppenschluessel;
        private eArtVorbelegung _vorbelegungBeitragsgruppenschluessel;
        /// <summary>
        /// String fields start as "" rather than null, matching the DefaultValue("") attributes on
        /// their properties and the values Clear assigns. These four Kv, Rv, Pv and Av variants
        /// share the single mode field _vorbelegungBeitragsgruppenschluessel.
        /// </summary>
        private string _defaultBeitragsgruppenschluesselKv = "";
        private string _defaultBeitragsgruppenschluesselRv = "";
        private string _defaultBeitragsgruppenschluesselPv = "";
        private string _defaultBeitragsgruppenschluesselAv = "";
        private eArtVorbelegung _vorbelegungKrankenkasse;
        /// <summary>
        /// Preset for the Krankenkasse mode, kept as an int; 0 after Clear.
        /// </summary>
        private int _defaultKrankenkasseBetriebsnummer;
        private eArtVorbelegung _vorbelegungArbeitnehmertyp;
        private int _defaultArbeitnehmertyp;
        private eArtVorbelegung _vorbelegungVertragsform;
        private int _defaultVertragsform;
        private eArtVorbelegung _vorbelegungArbeitnehmerueberlassung;
        private int _defaultArbeitnehmerueberlassung;
        private eArtVorbelegung _vorbelegungKostenstelle;
        /// <summary>
        /// Kostenstelle and Abteilungsnummer presets are strings, not ints, and each has its own
        /// mode field just above it.
        /// </summary>
        private string _defaultKostenstelle = "";
        private eArtVorbelegung _vorbelegungAbteilungsnummer;
        private string _defaultAbteilungsnummer = "";
        private eArtVorbelegung _vorbelegungMitarbeitergruppennummer;
        private int _defaultMitarbeitergruppennummer;
        private eArtVorbelegung _vorbelegungZugriffsrechteRolle;
        /// <summary>
        /// Three numbered role slots share the single mode _vorbelegungZugriffsrechteRolle; each
        /// slot is an int link and is 0 after Clear.
        /// </summary>
        private int _defaultFkLohnBridalorZugriffRolle1LfdNr;
        private int _defaultFkLohnBridalorZugriffRolle2LfdNr;
        private int _defaultFkLohnBridalorZugriffRolle3LfdNr;
        private eArtVorbelegung _vorbelegungBerufsgenossenschaft;
        /// <summary>
        /// A string and a decimal percentage are both governed by _vorbelegungBerufsgenossenschaft.
        /// The explicit = 0 on the decimal equals the value the field would have anyway.
        /// </summary>
        private string _defaultBerufsgenossenschaftGefahrenTarifstelle = "";
        private decimal _defaultBerufsgenossenschaftGefahrenTarifstelleProzent = 0;
        private eArtVorbelegung _vorbelegungBerufsbezeichnung;
        private string _defaultBerufsbezeichnung = "";
        private eArtVorbelegung _vorbelegungStandardentlohnung;
        private int _defaultStandardentlohnung;
        private eArtVorbelegung _vorbelegungAusgeuebteTaetigkeitLfdNr;
        private int _defaultAusgeuebteTaetigkeitLfdNr;
        private eArtVorbelegung _vorbelegungIsGeringfuegigEntlohntPauschalversteuerung;
        /// <summary>
        /// Bool preset under its own mode; false both before and after Clear.
        /// </summary>
        private bool _defaultIsGeringfuegigEntlohntPauschalversteuerung;
        private eArtVorbelegung _vorbelegungArbeitszeit;
        /// <summary>
        /// Eight decimal presets, one per weekday from Mo to So plus one for Wo, all governed by
        /// _vorbelegungArbeitszeit. Wo is a separate field: no code here sums the daily values into
        /// it, so a template can hold 8 on each of Mo to Fr while Wo stays 0.
        /// </summary>
        private decimal _defaultArbeitszeitMo;
        private decimal _defaultArbeitszeitDi;
        private decimal _defaultArbeitszeitMi;
        private decimal _defaultArbeitszeitDo;
        private decimal _defaultArbeitszeitFr;
        private decimal _defaultArbeitszeitSa;
        private decimal _defaultArbeitszeitSo;
        private decimal _defaultArbeitszeitWo;
        /// <summary>
        /// Three mode fields are declared together, but their presets sit apart. Probezeit uses the
        /// month and day ints just below, and the two Hoechster* modes use int fields further down.
        /// </summary>
        private eArtVorbelegung _vorbelegungProbezeit;
        private eArtVorbelegung _vorbelegungHoechsterAusbildungsabschluss;
        private eArtVorbelegung _vorbelegungHoechsterSchulabschluss;
        /// <summary>
        /// Months and days are separate ints, both 0 after Clear; nothing in this class combines
        /// them into one period.
        /// </summary>
        private int _defaultProbezeitMonate;
        private int _defaultProbezeitTage;
        /// <summary>
        /// Three numbered pairs, each made of a show flag and its text; false and "" after Clear.
        /// </summary>
        private bool _isBearbeitungshinweis1Anzeigen;
        private string _bezeichnungBearbeitungshinweis1 = "";
        private bool _isBearbeitungshinweis2Anzeigen;
        private string _bezeichnungBearbeitungshinweis2 = "";
        private bool _isBearbeitungshinweis3Anzeigen;
        private string _bezeichnungBearbeitungshinweis3 = "";
        /// <summary>
        /// Int link that is cleared to 0 and copied unchanged, like the other Fk* values.
        /// </summary>
        private int _fkBridalorProfilOnboardingLfdNr;
        /// <summary>
        /// The flags from here down to _isPersonalfragebogenNotfallkontaktAbfragen are plain bools
        /// without a mode field. The Sms flag and the Recruiting flag also feed the computed
        /// IsGeburtsdatumAnzeigen.
        /// </summary>
        private bool _isRegistrierungBarcodeAnzeigen;
        private bool _isRegistrierungSmsAnzeigen;
        private bool _isRegistrierungEmailPflichtfeld;
        private bool _isFelderRecruitingAnzeigen;
        private bool _isEingabeAdresseAnzeigen;
        private bool _isFunktionsmatrixzuordnungAnzeigen;
        private bool _isFunktionsmatrixzuordnungPflichtfeld;
        private bool _isMitarbeitergruppenzuordnungAnzeigen;
        private bool _isAusbildungszeitraumAbfragen;
        private bool _isPersonalfragebogenNotfallkontaktAbfragen;
        /// <summary>
        /// Numbered ask flags: 20 decimal, 10 string, 5 date and 10 bool slots, all false by
        /// default. The numbers only tell the slots apart, and each slot is set, cleared and copied
        /// on its own.
        /// </summary>
        private bool _isWertDecimal01Abfragen;
        private bool _isWertDecimal02Abfragen;
        private bool _isWertDecimal03Abfragen;
        private bool _isWertDecimal04Abfragen;
        private bool _isWertDecimal05Abfragen;
        private bool _isWertDecimal06Abfragen;
        private bool _isWertDecimal07Abfragen;
        private bool _isWertDecimal08Abfragen;
        private bool _isWertDecimal09Abfragen;
        private bool _isWertDecimal10Abfragen;
        private bool _isWertDecimal11Abfragen;
        private bool _isWertDecimal12Abfragen;
        private bool _isWertDecimal13Abfragen;
        private bool _isWertDecimal14Abfragen;
        private bool _isWertDecimal15Abfragen;
        private bool _isWertDecimal16Abfragen;
        private bool _isWertDecimal17Abfragen;
        private bool _isWertDecimal18Abfragen;
        private bool _isWertDecimal19Abfragen;
        private bool _isWertDecimal20Abfragen;
        private bool _isWertString01Abfragen;
        private bool _isWertString02Abfragen;
        private bool _isWertString03Abfragen;
        private bool _isWertString04Abfragen;
        private bool _isWertString05Abfragen;
        private bool _isWertString06Abfragen;
        private bool _isWertString07Abfragen;
        private bool _isWertString08Abfragen;
        private bool _isWertString09Abfragen;
        private bool _isWertString10Abfragen;
        private bool _isWertDate01Abfragen;
        private bool _isWertDate02Abfragen;
        private bool _isWertDate03Abfragen;
        private bool _isWertDate04Abfragen;
        private bool _isWertDate05Abfragen;
        private bool _isBool01Abfragen;
        private bool _isBool02Abfragen;
        private bool _isBool03Abfragen;
        private bool _isBool04Abfragen;
        private bool _isBool05Abfragen;
        private bool _isBool06Abfragen;
        private bool _isBool07Abfragen;
        private bool _isBool08Abfragen;
        private bool _isBool09Abfragen;
        private bool _isBool10Abfragen;
        /// <summary>
        /// The Eintritt and Austritt presets are DateTime values that Clear sets to
        /// DateTime.MinValue, which equals default(DateTime). An unset date and a cleared one
        /// therefore look the same.
        /// </summary>
        private eArtVorbelegung _vorbelegungEintritt;
        private System.DateTime _defaultEintritt;
        private eArtVorbelegung _vorbelegungAustritt;
        private System.DateTime _defaultAustritt;
        private eArtVorbelegung _vorbelegungZahlungsform;
        /// <summary>
        /// Enum type borrowed from DataLohnMandantMitarbeiterStamm. The field has no initializer,
        /// so it starts at that enum's zero member until the constructor's Clear call sets
        /// Ueberweisung.
        /// </summary>
        private DataLohnMandantMitarbeiterStamm.eZahlungsform _defaultZahlungsform;
        private eArtVorbelegung _vorbelegungPauschalversteuerungMinijob;
        /// <summary>
        /// The only bool field here that starts true. Clear and the DefaultValue(true) attribute on
        /// its property repeat the same value.
        /// </summary>
        private bool _defaultPauschalversteuerungMinijob = true;
        /// <summary>
        /// Show and required flags for the tax identification number are two independent bools;
        /// setting one does not change the other.
        /// </summary>
        private bool _isSteuerlicheIdentifikationsnummerPflichtfeld;
        private bool _isSteuerlicheIdentifikationsnummerAnzeigen;
        private int _defaultHoechsterSchulabschluss;
        private int _defaultHoechsterAusbildungsabschluss;
        private eArtVorbelegung _vorbelegungBetriebsstaette;
        private int _defaultBetriebsstaette;
        /// <summary>
        /// Starts as Unbekannt, the zero member of eArtBankverbindung.
        /// </summary>
        private eArtBankverbindung _artBankverbindung;
        /// <summary>
        /// Pair made of a switch and an int day count, both false and 0 after Clear; the setters do
        /// not link them.
        /// </summary>
        private bool _isPersonalfragebogenZeitgesteuertAbschliessen;
        private int _personalfragebogenZeitgesteuertTageVorEintrittAbschliessen;
        /// <summary>
        /// Starts as "" and is serialized even when empty, because of the attributes on
        /// WorkflowOnboardingCode.
        /// </summary>
        private string _workflowOnboardingCode = "";
        /// <summary>
        /// The range bounds 1 and 99999 appear here, in Clear and in the DefaultValue attributes of
        /// PersonalnummerVon and PersonalnummerBis. If the range changes, all three places have to
        /// change together, or a fresh, a cleared and a deserialized template will disagree.
        /// </summary>
        private int _personalnummerVon = 1;
        private int _personalnummerBis = 99999;

        #endregion

        #region KONSTRUKTOR

        /// <summary>
        /// Runs Clear instead of relying on the field initializers alone, so a new instance and a
        /// cleared one end in the same state, including the base description reset by
        /// ClearBezeichnung.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate()
        {
            Clear();
        }

        /// <summary>
        /// Resets the base description first. It then writes Keine to every Vorbelegung* property,
        /// 0 to numbers, "" to strings, false to flags and DateTime.MinValue to dates, with four
        /// exceptions: DefaultZahlungsform becomes Ueberweisung, DefaultPauschalversteuerungMinijob
        /// true, PersonalnummerVon 1 and PersonalnummerBis 99999. Each write goes through a
        /// property setter, so the base class sees it like any other change. Both CopyFrom
        /// overloads call this method for null or empty input.
        /// </summary>
        public void Clear()
        {
            // The base part goes first; the writes below touch only this class's own properties.
            ClearBezeichnung();
            // The key goes back to 0, so a cleared instance no longer carries the key of a
            // previous record.
            LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorProfilOnboardingLfdNr = 0;
            WorkflowOnboardingCode = "";
            // Unbekannt is the zero member, so this matches an untouched field.
            ArtBankverbindung = eArtBankverbindung.Unbekannt;
            VorbelegungPersonengruppenschluessel = eArtVorbelegung.Keine;
            DefaultPersonengruppenschluessel = 0;
            VorbelegungBeitragsgruppenschluessel = eArtVorbelegung.Keine;
            DefaultBeitragsgruppenschluesselKv = "";
            DefaultBeitragsgruppenschluesselRv = "";
            DefaultBeitragsgruppenschluesselPv = "";
            DefaultBeitragsgruppenschluesselAv = "";
            VorbelegungKrankenkasse = eArtVorbelegung.Keine;
            DefaultKrankenkasseBetriebsnummer = 0;
            VorbelegungArbeitnehmertyp = eArtVorbelegung.Keine;
            DefaultArbeitnehmertyp = 0;
            VorbelegungVertragsform = eArtVorbelegung.Keine;
            DefaultVertragsform = 0;
            VorbelegungArbeitnehmerueberlassung = eArtVorbelegung.Keine;
            DefaultArbeitnehmerueberlassung = 0;
            VorbelegungKostenstelle = eArtVorbelegung.Keine;
            DefaultKostenstelle = "";
            VorbelegungAbteilungsnummer = eArtVorbelegung.Keine;
            DefaultAbteilungsnummer = "";
            VorbelegungMitarbeitergruppennummer = eArtVorbelegung.Keine;
            DefaultMitarbeitergruppennummer = 0;
            VorbelegungZugriffsrechteRolle = eArtVorbelegung.Keine;
            DefaultFkLohnBridalorZugriffRolle1LfdNr = 0;
            DefaultFkLohnBridalorZugriffRolle2LfdNr = 0;
            DefaultFkLohnBridalorZugriffRolle3LfdNr = 0;
            VorbelegungBerufsgenossenschaft = eArtVorbelegung.Keine;
            DefaultBerufsgenossenschaftGefahrenTarifstelle = "";
            DefaultBerufsgenossenschaftGefahrenTarifstelleProzent = 0;
            VorbelegungBerufsbezeichnung = eArtVorbelegung.Keine;
            DefaultBerufsbezeichnung = "";
            VorbelegungStandardentlohnung = eArtVorbelegung.Keine;
            DefaultStandardentlohnung = 0;
            VorbelegungAusgeuebteTaetigkeitLfdNr = eArtVorbelegung.Keine;
            DefaultAusgeuebteTaetigkeitLfdNr = 0;
            VorbelegungIsGeringfuegigEntlohntPauschalversteuerung = eArtVorbelegung.Keine;
            DefaultIsGeringfuegigEntlohntPauschalversteuerung = false;
            VorbelegungArbeitszeit = eArtVorbelegung.Keine;
            // All eight working-time presets, including Wo, are reset to 0 one by one, because
            // none of them is derived from the others.
            DefaultArbeitszeitMo = 0;
            DefaultArbeitszeitDi = 0;
            DefaultArbeitszeitMi = 0;
            DefaultArbeitszeitDo = 0;
            DefaultArbeitszeitFr = 0;
            DefaultArbeitszeitSa = 0;
            DefaultArbeitszeitSo = 0;
            DefaultArbeitszeitWo = 0;
            VorbelegungProbezeit = eArtVorbelegung.Keine;
            DefaultProbezeitMonate = 0;
            DefaultProbezeitTage = 0;
            IsBearbeitungshinweis1Anzeigen = false;
            BezeichnungBearbeitungshinweis1 = "";
            IsBearbeitungshinweis2Anzeigen = false;
            BezeichnungBearbeitungshinweis2 = "";
            IsBearbeitungshinweis3Anzeigen = false;
            BezeichnungBearbeitungshinweis3 = "";
            IsRegistrierungBarcodeAnzeigen = false;
            IsRegistrierungSmsAnzeigen = false;
            IsRegistrierungEmailPflichtfeld = false;
            IsFelderRecruitingAnzeigen = false;
            IsEingabeAdresseAnzeigen = false;
            IsFunktionsmatrixzuordnungAnzeigen = false;
            IsFunktionsmatrixzuordnungPflichtfeld = false;
            IsMitarbeitergruppenzuordnungAnzeigen = false;
            IsAusbildungszeitraumAbfragen = false;
            IsPersonalfragebogenNotfallkontaktAbfragen = false;
            IsWertDate01Abfragen = false;
            IsWertDate02Abfragen = false;
            IsWertDate03Abfragen = false;
            IsWertDate04Abfragen = false;
            IsWertDate05Abfragen = false;
            IsBool01Abfragen = false;
            IsBool02Abfragen = false;
            IsBool03Abfragen = false;
            IsBool04Abfragen = false;
            IsBool05Abfragen = false;
            IsBool06Abfragen = false;
            IsBool07Abfragen = false;
            IsBool08Abfragen = false;
            IsBool09Abfragen = false;
            IsBool10Abfragen = false;
            IsWertDecimal01Abfragen = false;
            IsWertDecimal02Abfragen = false;
            IsWertDecimal03Abfragen = false;
            IsWertDecimal04Abfragen = false;
            IsWertDecimal05Abfragen = false;
            IsWertDecimal06Abfragen = false;
            IsWertDecimal07Abfragen = false;
            IsWertDecimal08Abfragen = false;
            IsWertDecimal09Abfragen = false;
            IsWertDecimal10Abfragen = false;
            IsWertDecimal11Abfragen = false;
            IsWertDecimal12Abfragen = false;
            IsWertDecimal13Abfragen = false;
            IsWertDecimal14Abfragen = false;
            IsWertDecimal15Abfragen = false;
            IsWertDecimal16Abfragen = false;
            IsWertDecimal17Abfragen = false;
            IsWertDecimal18Abfragen = false;
            IsWertDecimal19Abfragen = false;
            IsWertDecimal20Abfragen = false;
            IsWertString01Abfragen = false;
            IsWertString02Abfragen = false;
            IsWertString03Abfragen = false;
            IsWertString04Abfragen = false;
            IsWertString05Abfragen = false;
            IsWertString06Abfragen = false;
            IsWertString07Abfragen = false;
            IsWertString08Abfragen = false;
            IsWertString09Abfragen = false;
            IsWertString10Abfragen = false;
            VorbelegungEintritt = eArtVorbelegung.Keine;
            // MinValue equals default(DateTime), so after this the field reads the same as before
            // construction.
            DefaultEintritt = System.DateTime.MinValue;
            VorbelegungAustritt = eArtVorbelegung.Keine;
            DefaultAustritt = System.DateTime.MinValue;
            VorbelegungZahlungsform = eArtVorbelegung.Keine;
            // Set explicitly because the field has no initializer; the value matches the
            // DefaultValue attribute on DefaultZahlungsform.
            DefaultZahlungsform = DataLohnMandantMitarbeiterStamm.eZahlungsform.Ueberweisung;
            VorbelegungPauschalVersteuerungMinijob = eArtVorbelegung.Keine;
            // Reset to true rather than false, matching the field initializer and the
            // DefaultValue(true) attribute.
            DefaultPauschalversteuerungMinijob = true;
            IsSteuerlicheIdentifikationsnummerPflichtfeld = false;
            IsSteuerlicheIdentifikationsnummerAnzeigen = false;
            VorbelegungHoechsterSchulabschluss = eArtVorbelegung.Keine;
            VorbelegungHoechsterAusbildungsabschluss = eArtVorbelegung.Keine;
            DefaultHoechsterSchulabschluss = 0;
            DefaultHoechsterAusbildungsabschluss = 0;
            VorbelegungBetriebsstaette = eArtVorbelegung.Keine;
            DefaultBetriebsstaette = 0;
            IsPersonalfragebogenNotfallkontaktAbfragen = false;
            PersonalfragebogenZeitgesteuertTageVorEintrittAbschliessen = 0;
            IsPersonalfragebogenZeitgesteuertAbschliessen = false;
            // The bounds return to 1 and 99999, the same values as the field initializers and the
            // attributes.
            PersonalnummerVon = 1;
            PersonalnummerBis = 99999;
        }

        /// <summary>
        /// Overwrites this instance from source property by property, starting with base.CopyFrom
        /// for the description. Values go through the setters, so the base class sees each change.
        /// Enums, ints, decimals, bools and DateTime are value types and are copied; strings are
        /// immutable in .NET, so sharing their references does not tie the two objects together.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate source)
        {
            // A null source resets the instance rather than throwing or leaving the previous
            // values in place.
            if (source == null)
            {
                Clear();
                return;
            }

            // Base part first, then the own properties in roughly the order Clear uses. A property
            // added to the class has to be added here and to Clear as well, or a copy keeps the
            // target's old value for it.
            base.CopyFrom(source);
            // The key is copied as well, so after the call both objects carry the same
            // LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr.
            LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = source.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorProfilOnboardingLfdNr = source.FkBridalorProfilOnboardingLfdNr;
            WorkflowOnboardingCode = source.WorkflowOnboardingCode;
            ArtBankverbindung = source.ArtBankverbindung;
            VorbelegungPersonengruppenschluessel = source.VorbelegungPersonengruppenschluessel;
            DefaultPersonengruppenschluessel = source.DefaultPersonengruppenschluessel;
            VorbelegungBeitragsgruppenschluessel = source.VorbelegungBeitragsgruppenschluessel;
            // The four Beitragsgruppenschluessel strings are copied next to their shared mode, so
            // a copy never mixes the source's mode with the target's old strings.
            DefaultBeitragsgruppenschluesselKv = source.DefaultBeitragsgruppenschluesselKv;
            DefaultBeitragsgruppenschluesselRv = source.DefaultBeitragsgruppenschluesselRv;
            DefaultBeitragsgruppenschluesselPv = source.DefaultBeitragsgruppenschluesselPv;
            DefaultBeitragsgruppenschluesselAv = source.DefaultBeitragsgruppenschluesselAv;
            VorbelegungKrankenkasse = source.VorbelegungKrankenkasse;
            DefaultKrankenkasseBetriebsnummer = source.DefaultKrankenkasseBetriebsnummer;
            VorbelegungArbeitnehmertyp = source.VorbelegungArbeitnehmertyp;
            DefaultArbeitnehmertyp = source.DefaultArbeitnehmertyp;
            VorbelegungVertragsform = source.VorbelegungVertragsform;
            DefaultVertragsform = source.DefaultVertragsform;
            VorbelegungArbeitnehmerueberlassung = source.VorbelegungArbeitnehmerueberlassung;
            DefaultArbeitnehmerueberlassung = source.DefaultArbeitnehmerueberlassung;
            VorbelegungKostenstelle = source.VorbelegungKostenstelle;
            DefaultKostenstelle = source.DefaultKostenstelle;
            VorbelegungAbteilungsnummer = source.VorbelegungAbteilungsnummer;
            DefaultAbteilungsnummer = source.DefaultAbteilungsnummer;
            VorbelegungMitarbeitergruppennummer = source.VorbelegungMitarbeitergruppennummer;
            DefaultMitarbeitergruppennummer = source.DefaultMitarbeitergruppennummer;
            VorbelegungZugriffsrechteRolle = source.VorbelegungZugriffsrechteRolle;
            DefaultFkLohnBridalorZugriffRolle1LfdNr = source.DefaultFkLohnBridalorZugriffRolle1LfdNr;
            DefaultFkLohnBridalorZugriffRolle2LfdNr = source.DefaultFkLohnBridalorZugriffRolle2LfdNr;
            DefaultFkLohnBridalorZugriffRolle3LfdNr = source.DefaultFkLohnBridalorZugriffRolle3LfdNr;
            VorbelegungBerufsgenossenschaft = source.VorbelegungBerufsgenossenschaft;
            DefaultBerufsgenossenschaftGefahrenTarifstelle = source.DefaultBerufsgenossenschaftGefahrenTarifstelle;
            DefaultBerufsgenossenschaftGefahrenTarifstelleProzent = source.DefaultBerufsgenossenschaftGefahrenTarifstelleProzent;
            VorbelegungBerufsbezeichnung = source.VorbelegungBerufsbezeichnung;
            DefaultBerufsbezeichnung = source.DefaultBerufsbezeichnung;
            VorbelegungStandardentlohnung = source.VorbelegungStandardentlohnung;
            DefaultStandardentlohnung = source.DefaultStandardentlohnung;
            VorbelegungAusgeuebteTaetigkeitLfdNr = source.VorbelegungAusgeuebteTaetigkeitLfdNr;
            DefaultAusgeuebteTaetigkeitLfdNr = source.DefaultAusgeuebteTaetigkeitLfdNr;
            VorbelegungIsGeringfuegigEntlohntPauschalversteuerung = source.VorbelegungIsGeringfuegigEntlohntPauschalversteuerung;
            DefaultIsGeringfuegigEntlohntPauschalversteuerung = source.DefaultIsGeringfuegigEntlohntPauschalversteuerung;
            VorbelegungArbeitszeit = source.VorbelegungArbeitszeit;
            // Each daily value and Wo are copied separately, so the copy keeps exactly the
            // source's numbers even where Wo does not equal the sum of the days.
            DefaultArbeitszeitMo = source.DefaultArbeitszeitMo;
            DefaultArbeitszeitDi = source.DefaultArbeitszeitDi;
            DefaultArbeitszeitMi = source.DefaultArbeitszeitMi;
            DefaultArbeitszeitDo = source.DefaultArbeitszeitDo;
            DefaultArbeitszeitFr = source.DefaultArbeitszeitFr;
            DefaultArbeitszeitSa = source.DefaultArbeitszeitSa;
            DefaultArbeitszeitSo = source.DefaultArbeitszeitSo;
            DefaultArbeitszeitWo = source.DefaultArbeitszeitWo;
            VorbelegungProbezeit = source.VorbelegungProbezeit;
            DefaultProbezeitMonate = source.DefaultProbezeitMonate;
            DefaultProbezeitTage = source.DefaultProbezeitTage;
            IsBearbeitungshinweis1Anzeigen = source.IsBearbeitungshinweis1Anzeigen;
            BezeichnungBearbeitungshinweis1 = source.BezeichnungBearbeitungshinweis1;
            IsBearbeitungshinweis2Anzeigen = source.IsBearbeitungshinweis2Anzeigen;
            BezeichnungBearbeitungshinweis2 = source.BezeichnungBearbeitungshinweis2;
            IsBearbeitungshinweis3Anzeigen = source.IsBearbeitungshinweis3Anzeigen;
            BezeichnungBearbeitungshinweis3 = source.BezeichnungBearbeitungshinweis3;
            IsRegistrierungBarcodeAnzeigen = source.IsRegistrierungBarcodeAnzeigen;
            IsRegistrierungSmsAnzeigen = source.IsRegistrierungSmsAnzeigen;
            IsRegistrierungEmailPflichtfeld = source.IsRegistrierungEmailPflichtfeld;
            IsFelderRecruitingAnzeigen = source.IsFelderRecruitingAnzeigen;
            IsEingabeAdresseAnzeigen = source.IsEingabeAdresseAnzeigen;
            IsFunktionsmatrixzuordnungAnzeigen = source.IsFunktionsmatrixzuordnungAnzeigen;
            IsFunktionsmatrixzuordnungPflichtfeld = source.IsFunktionsmatrixzuordnungPflichtfeld;
            IsMitarbeitergruppenzuordnungAnzeigen = source.IsMitarbeitergruppenzuordnungAnzeigen;
            IsAusbildungszeitraumAbfragen = source.IsAusbildungszeitraumAbfragen;
            IsPersonalfragebogenNotfallkontaktAbfragen = source.IsPersonalfragebogenNotfallkontaktAbfragen;
            IsWertDate01Abfragen = source.IsWertDate01Abfragen;
            IsWertDate02Abfragen = source.IsWertDate02Abfragen;
            IsWertDate03Abfragen = source.IsWertDate03Abfragen;
            IsWertDate04Abfragen = source.IsWertDate04Abfragen;
            IsWertDate05Abfragen = source.IsWertDate05Abfragen;
            IsBool01Abfragen = source.IsBool01Abfragen;
            IsBool02Abfragen = source.IsBool02Abfragen;
            IsBool03Abfragen = source.IsBool03Abfragen;
            IsBool04Abfragen = source.IsBool04Abfragen;
            IsBool05Abfragen = source.IsBool05Abfragen;
            IsBool06Abfragen = source.IsBool06Abfragen;
            IsBool07Abfragen = source.IsBool07Abfragen;
            IsBool08Abfragen = source.IsBool08Abfragen;
            IsBool09Abfragen = source.IsBool09Abfragen;
            IsBool10Abfragen = source.IsBool10Abfragen;
            IsWertDecimal01Abfragen = source.IsWertDecimal01Abfragen;
            IsWertDecimal02Abfragen = source.IsWertDecimal02Abfragen;
            IsWertDecimal03Abfragen = source.IsWertDecimal03Abfragen;
            IsWertDecimal04Abfragen = source.IsWertDecimal04Abfragen;
            IsWertDecimal05Abfragen = source.IsWertDecimal05Abfragen;
            IsWertDecimal06Abfragen = source.IsWertDecimal06Abfragen;
            IsWertDecimal07Abfragen = source.IsWertDecimal07Abfragen;
            IsWertDecimal08Abfragen = source.IsWertDecimal08Abfragen;
            IsWertDecimal09Abfragen = source.IsWertDecimal09Abfragen;
            IsWertDecimal10Abfragen = source.IsWertDecimal10Abfragen;
            IsWertDecimal11Abfragen = source.IsWertDecimal11Abfragen;
            IsWertDecimal12Abfragen = source.IsWertDecimal12Abfragen;
            IsWertDecimal13Abfragen = source.IsWertDecimal13Abfragen;
            IsWertDecimal14Abfragen = source.IsWertDecimal14Abfragen;
            IsWertDecimal15Abfragen = source.IsWertDecimal15Abfragen;
            IsWertDecimal16Abfragen = source.IsWertDecimal16Abfragen;
            IsWertDecimal17Abfragen = source.IsWertDecimal17Abfragen;
            IsWertDecimal18Abfragen = source.IsWertDecimal18Abfragen;
            IsWertDecimal19Abfragen = source.IsWertDecimal19Abfragen;
            IsWertDecimal20Abfragen = source.IsWertDecimal20Abfragen;
            IsWertString01Abfragen = source.IsWertString01Abfragen;
            IsWertString02Abfragen = source.IsWertString02Abfragen;
            IsWertString03Abfragen = source.IsWertString03Abfragen;
            IsWertString04Abfragen = source.IsWertString04Abfragen;
            IsWertString05Abfragen = source.IsWertString05Abfragen;
            IsWertString06Abfragen = source.IsWertString06Abfragen;
            IsWertString07Abfragen = source.IsWertString07Abfragen;
            IsWertString08Abfragen = source.IsWertString08Abfragen;
            IsWertString09Abfragen = source.IsWertString09Abfragen;
            IsWertString10Abfragen = source.IsWertString10Abfragen;
            VorbelegungEintritt = source.VorbelegungEintritt;
            // DateTime is a value type, so later changes to the source's dates do not reach this
            // copy.
            DefaultEintritt = source.DefaultEintritt;
            VorbelegungAustritt = source.VorbelegungAustritt;
            DefaultAustritt = source.DefaultAustritt;
            VorbelegungZahlungsform = source.VorbelegungZahlungsform;
            DefaultZahlungsform = source.DefaultZahlungsform;
            VorbelegungPauschalVersteuerungMinijob = source.VorbelegungPauschalVersteuerungMinijob;
            DefaultPauschalversteuerungMinijob = source.DefaultPauschalversteuerungMinijob;
            IsSteuerlicheIdentifikationsnummerPflichtfeld = source.IsSteuerlicheIdentifikationsnummerPflichtfeld;
            IsSteuerlicheIdentifikationsnummerAnzeigen = source.IsSteuerlicheIdentifikationsnummerAnzeigen;
            VorbelegungHoechsterSchulabschluss = source.VorbelegungHoechsterSchulabschluss;
            VorbelegungHoechsterAusbildungsabschluss = source.VorbelegungHoechsterAusbildungsabschluss;
            DefaultHoechsterSchulabschluss = source.DefaultHoechsterSchulabschluss;
            DefaultHoechsterAusbildungsabschluss = source.DefaultHoechsterAusbildungsabschluss;
            VorbelegungBetriebsstaette = source.VorbelegungBetriebsstaette;
            DefaultBetriebsstaette = source.DefaultBetriebsstaette;
            IsPersonalfragebogenNotfallkontaktAbfragen = source.IsPersonalfragebogenNotfallkontaktAbfragen;
            PersonalfragebogenZeitgesteuertTageVorEintrittAbschliessen = source.PersonalfragebogenZeitgesteuertTageVorEintrittAbschliessen;
            IsPersonalfragebogenZeitgesteuertAbschliessen = source.IsPersonalfragebogenZeitgesteuertAbschliessen;
            // The bounds are copied as they are; this method does not compare them or adjust them.
            PersonalnummerVon = source.PersonalnummerVon;
            PersonalnummerBis = source.PersonalnummerBis;
        }

        /// <summary>
        /// Uses only the first template of the list: for a list of three templates, items 1 and 2
        /// are ignored. A null list or an empty one (Count &lt; 1) resets the instance through
        /// Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // liste[0] may itself be null, in which case the single-template overload clears the
            // instance.
            CopyFrom(liste[0]);
        }

        #endregion

        #region GETTER/SETTER

        /// <summary>
        /// Key property. It is cleared to 0 and copied by CopyFrom like any other value.
        /// </summary>
        public int LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr
        {
            get { return _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr; }
            set { SetProperty(ref _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr, value); }
        }

        // Verknüpfung, die besagt, für welchen Mandanten diese Vorlage gelten soll.
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        /// <summary>
        /// Int link that is 0 after Clear and copied unchanged by CopyFrom.
        /// </summary>
        public int FkBridalorProfilOnboardingLfdNr
        {
            get { return _fkBridalorProfilOnboardingLfdNr; }
            set { SetProperty(ref _fkBridalorProfilOnboardingLfdNr, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write the property even when it
        /// equals its DefaultValue, here "", and also fill it when reading. The same attribute pair
        /// recurs on the other string properties and on a few non-string ones below.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string WorkflowOnboardingCode
        {
            get { return _workflowOnboardingCode; }
            set { SetProperty(ref _workflowOnboardingCode, value); }
        }

        /// <summary>
        /// Expression-bodied accessors; they make the same SetProperty call as the block-bodied
        /// ones.
        /// </summary>
        public eArtBankverbindung ArtBankverbindung
        {
            get => _artBankverbindung;
            set => SetProperty(ref _artBankverbindung, value);
        }

        /// <summary>
        /// Mode for DefaultPersonengruppenschluessel; Keine after Clear.
        /// </summary>
        public eArtVorbelegung VorbelegungPersonengruppenschluessel
        {
            get { return _vorbelegungPersonengruppenschluessel; }
            set { SetProperty(ref _vorbelegungPersonengruppenschluessel, value); }
        }

        /// <summary>
        /// Int preset read together with VorbelegungPersonengruppenschluessel; 0 after Clear.
        /// </summary>
        public int DefaultPersonengruppenschluessel
        {
            get { return _defaultPersonengruppenschluessel; }
            set { SetProperty(ref _defaultPersonengruppenschluessel, value); }
        }

        /// <summary>
        /// One mode governs all four Beitragsgruppenschluessel strings below, so they cannot be
        /// switched on or off one by one.
        /// </summary>
        public eArtVorbelegung VorbelegungBeitragsgruppenschluessel
        {
            get { return _vorbelegungBeitragsgruppenschluessel; }
            set { SetProperty(ref _vorbelegungBeitragsgruppenschluessel, value); }
        }

        /// <summary>
        /// Kv variant. The attribute pair keeps the key in serialized output even when the string
        /// is empty.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string DefaultBeitragsgruppenschluesselKv
        {
            get { return _defaultBeitragsgruppenschluesselKv; }
            set { SetProperty(ref _defaultBeitragsgruppenschluesselKv, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string DefaultBeitragsgruppenschluesselRv
        {
            get { return _defaultBeitragsgruppenschluesselRv; }
            set { SetProperty(ref _defaultBeitragsgruppenschluesselRv, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string DefaultBeitragsgruppenschluesselPv
        {
            get { return _defaultBeitragsgruppenschluesselPv; }
            set { SetProperty(ref _defaultBeitragsgruppenschluesselPv, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string DefaultBeitragsgruppenschluesselAv
        {
            get { return _defaultBeitragsgruppenschluesselAv; }
            set { SetProperty(ref _defaultBeitragsgruppenschluesselAv, value); }
        }

        /// <summary>
        /// Mode for the int DefaultKrankenkasseBetriebsnummer below.
        /// </summary>
        public eArtVorbelegung VorbelegungKrankenkasse
        {
            get { return _vorbelegungKrankenkasse; }
            set { SetProperty(ref _vorbelegungKrankenkasse, value); }
        }

        public int DefaultKrankenkasseBetriebsnummer
        {
            get { return _defaultKrankenkasseBetriebsnummer; }
            set { SetProperty(ref _defaultKrankenkasseBetriebsnummer, value); }
        }

        /// <summary>
        /// Mode and int preset pairs follow for Arbeitnehmertyp, Vertragsform and
        /// Arbeitnehmerueberlassung, each 0 or Keine after Clear.
        /// </summary>
        public eArtVorbelegung VorbelegungArbeitnehmertyp
        {
            get { return _vorbelegungArbeitnehmertyp; }
            set { SetProperty(ref _vorbelegungArbeitnehmertyp, value); }
        }

        public int DefaultArbeitnehmertyp
        {
            get { return _defaultArbeitnehmertyp; }
            set { SetProperty(ref _defaultArbeitnehmertyp, value); }
        }

        public eArtVorbelegung VorbelegungVertragsform
        {
            get { return _vorbelegungVertragsform; }
            set { SetProperty(ref _vorbelegungVertragsform, value); }
        }

        public int DefaultVertragsform
        {
            get { return _defaultVertragsform; }
            set { SetProperty(ref _defaultVertragsform, value); }
        }

        public eArtVorbelegung VorbelegungArbeitnehmerueberlassung
        {
            get { return _vorbelegungArbeitnehmerueberlassung; }
            set { SetProperty(ref _vorbelegungArbeitnehmerueberlassung, value); }
        }

        public int DefaultArbeitnehmerueberlassung
        {
            get { return _defaultArbeitnehmerueberlassung; }
            set { SetProperty(ref _defaultArbeitnehmerueberlassung, value); }
        }

        /// <summary>
        /// Mode for the string preset DefaultKostenstelle.
        /// </summary>
        public eArtVorbelegung VorbelegungKostenstelle
        {
            get { return _vorbelegungKostenstelle; }
            set { SetProperty(ref _vorbelegungKostenstelle, value); }
        }

        /// <summary>
        /// String preset with the Include and "" attribute pair, so an empty value is still
        /// written.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string DefaultKostenstelle
        {
            get { return _defaultKostenstelle; }
            set { SetProperty(ref _defaultKostenstelle, value); }
        }

        public eArtVorbelegung VorbelegungAbteilungsnummer
        {
            get { return _vorbelegungAbteilungsnummer; }
            set { SetProperty(ref _vorbelegungAbteilungsnummer, value); }
        }

        /// <summary>
        /// String preset with the same attribute pair as DefaultKostenstelle.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string DefaultAbteilungsnummer
        {
            get { return _defaultAbteilungsnummer; }
            set { SetProperty(ref _defaultAbteilungsnummer, value); }
        }

        public eArtVorbelegung VorbelegungMitarbeitergruppennummer
        {
            get { return _vorbelegungMitarbeitergruppennummer; }
            set { SetProperty(ref _vorbelegungMitarbeitergruppennummer, value); }
        }

        public int DefaultMitarbeitergruppennummer
        {
            get { return _defaultMitarbeitergruppennummer; }
            set { SetProperty(ref _defaultMitarbeitergruppennummer, value); }
        }

        /// <summary>
        /// Single mode shared by the three role presets below.
        /// </summary>
        public eArtVorbelegung VorbelegungZugriffsrechteRolle
        {
            get { return _vorbelegungZugriffsrechteRolle; }
            set { SetProperty(ref _vorbelegungZugriffsrechteRolle, value); }
        }

        /// <summary>
        /// First of three role links. The slots are independent ints, and a slot holding 0 is still
        /// stored and copied.
        /// </summary>
        public int DefaultFkLohnBridalorZugriffRolle1LfdNr
        {
            get { return _defaultFkLohnBridalorZugriffRolle1LfdNr; }
            set { SetProperty(ref _defaultFkLohnBridalorZugriffRolle1LfdNr, value); }
        }

        public int DefaultFkLohnBridalorZugriffRolle2LfdNr
        {
            get { return _defaultFkLohnBridalorZugriffRolle2LfdNr; }
            set { SetProperty(ref _defaultFkLohnBridalorZugriffRolle2LfdNr, value); }
        }

        public int DefaultFkLohnBridalorZugriffRolle3LfdNr
        {
            get { return _defaultFkLohnBridalorZugriffRolle3LfdNr; }
            set { SetProperty(ref _defaultFkLohnBridalorZugriffRolle3LfdNr, value); }
        }

        /// <summary>
        /// Mode shared by the string Gefahrentarifstelle and its decimal percentage.
        /// </summary>
        public eArtVorbelegung VorbelegungBerufsgenossenschaft
        {
            get { return _vorbelegungBerufsgenossenschaft; }
            set { SetProperty(ref _vorbelegungBerufsgenossenschaft, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string DefaultBerufsgenossenschaftGefahrenTarifstelle
        {
            get { return _defaultBerufsgenossenschaftGefahrenTarifstelle; }
            set { SetProperty(ref _defaultBerufsgenossenschaftGefahrenTarifstelle, value); }
        }

        /// <summary>
        /// Decimal with no attributes; 0 after Clear.
        /// </summary>
        public decimal DefaultBerufsgenossenschaftGefahrenTarifstelleProzent
        {
            get { return _defaultBerufsgenossenschaftGefahrenTarifstelleProzent; }
            set { SetProperty(ref _defaultBerufsgenossenschaftGefahrenTarifstelleProzent, value); }
        }

        public eArtVorbelegung VorbelegungBerufsbezeichnung
        {
            get { return _vorbelegungBerufsbezeichnung; }
            set { SetProperty(ref _vorbelegungBerufsbezeichnung, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string DefaultBerufsbezeichnung
        {
            get { return _defaultBerufsbezeichnung; }
            set { SetProperty(ref _defaultBerufsbezeichnung, value); }
        }

        public eArtVorbelegung VorbelegungStandardentlohnung
        {
            get { return _vorbelegungStandardentlohnung; }
            set { SetProperty(ref _vorbelegungStandardentlohnung, value); }
        }

        public int DefaultStandardentlohnung
        {
            get { return _defaultStandardentlohnung; }
            set { SetProperty(ref _defaultStandardentlohnung, value); }
        }

        public eArtVorbelegung VorbelegungAusgeuebteTaetigkeitLfdNr
        {
            get { return _vorbelegungAusgeuebteTaetigkeitLfdNr; }
            set { SetProperty(ref _vorbelegungAusgeuebteTaetigkeitLfdNr, value); }
        }

        public int DefaultAusgeuebteTaetigkeitLfdNr
        {
            get { return _defaultAusgeuebteTaetigkeitLfdNr; }
            set { SetProperty(ref _defaultAusgeuebteTaetigkeitLfdNr, value); }
        }

        /// <summary>
        /// Mode for the bool preset below, which Clear sets to false.
        /// </summary>
        public eArtVorbelegung VorbelegungIsGeringfuegigEntlohntPauschalversteuerung
        {
            get { return _vorbelegungIsGeringfuegigEntlohntPauschalversteuerung; }
            set { SetProperty(ref _vorbelegungIsGeringfuegigEntlohntPauschalversteuerung, value); }
        }

        public bool DefaultIsGeringfuegigEntlohntPauschalversteuerung
        {
            get { return _defaultIsGeringfuegigEntlohntPauschalversteuerung; }
            set { SetProperty(ref _defaultIsGeringfuegigEntlohntPauschalversteuerung, value); }
        }

        /// <summary>
        /// Mode shared by all eight DefaultArbeitszeit* values.
        /// </summary>
        public eArtVorbelegung VorbelegungArbeitszeit
        {
            get { return _vorbelegungArbeitszeit; }
            set { SetProperty(ref _vorbelegungArbeitszeit, value); }
        }

        /// <summary>
        /// Mode for DefaultBetriebsstaette. It is declared here, between the Arbeitszeit mode and
        /// its values, but it is independent of them.
        /// </summary>
        public eArtVorbelegung VorbelegungBetriebsstaette
        {
            get { return _vorbelegungBetriebsstaette; }
            set { SetProperty(ref _vorbelegungBetriebsstaette, value); }
        }

        /// <summary>
        /// Expression-bodied accessors; the int preset is 0 after Clear.
        /// </summary>
        public int DefaultBetriebsstaette
        {
            get => _defaultBetriebsstaette;
            set => SetProperty(ref _defaultBetriebsstaette, value);
        }

        /// <summary>
        /// Monday's value; the following properties repeat the pattern for Di to So.
        /// </summary>
        public decimal DefaultArbeitszeitMo
        {
            get { return _defaultArbeitszeitMo; }
            set { SetProperty(ref _defaultArbeitszeitMo, value); }
        }

        public decimal DefaultArbeitszeitDi
        {
            get { return _defaultArbeitszeitDi; }
            set { SetProperty(ref _defaultArbeitszeitDi, value); }
        }

        public decimal DefaultArbeitszeitMi
        {
            get { return _defaultArbeitszeitMi; }
            set { SetProperty(ref _defaultArbeitszeitMi, value); }
        }

        public decimal DefaultArbeitszeitDo
        {
            get { return _defaultArbeitszeitDo; }
            set { SetProperty(ref _defaultArbeitszeitDo, value); }
        }

        public decimal DefaultArbeitszeitFr
        {
            get { return _defaultArbeitszeitFr; }
            set { SetProperty(ref _defaultArbeitszeitFr, value); }
        }

        public decimal DefaultArbeitszeitSa
        {
            get { return _defaultArbeitszeitSa; }
            set { SetProperty(ref _defaultArbeitszeitSa, value); }
        }

        public decimal DefaultArbeitszeitSo
        {
            get { return _defaultArbeitszeitSo; }
            set { SetProperty(ref _defaultArbeitszeitSo, value); }
        }

        /// <summary>
        /// Stored on its own, not computed from Mo to So.
        /// </summary>
        public decimal DefaultArbeitszeitWo
        {
            get { return _defaultArbeitszeitWo; }
            set { SetProperty(ref _defaultArbeitszeitWo, value); }
        }

        /// <summary>
        /// Mode for the Probezeit month and day ints.
        /// </summary>
        public eArtVorbelegung VorbelegungProbezeit
        {
            get { return _vorbelegungProbezeit; }
            set { SetProperty(ref _vorbelegungProbezeit, value); }
        }

        /// <summary>
        /// The two Hoechster* modes each have their own int preset, DefaultHoechsterSchulabschluss
        /// and DefaultHoechsterAusbildungsabschluss.
        /// </summary>
        public eArtVorbelegung VorbelegungHoechsterSchulabschluss
        {
            get { return _vorbelegungHoechsterSchulabschluss; }
            set { SetProperty(ref _vorbelegungHoechsterSchulabschluss, value); }
        }

        public eArtVorbelegung VorbelegungHoechsterAusbildungsabschluss
        {
            get { return _vorbelegungHoechsterAusbildungsabschluss; }
            set { SetProperty(ref _vorbelegungHoechsterAusbildungsabschluss, value); }
        }

        public int DefaultHoechsterSchulabschluss
        {
            get { return _defaultHoechsterSchulabschluss; }
            set { SetProperty(ref _defaultHoechsterSchulabschluss, value); }
        }

        public int DefaultHoechsterAusbildungsabschluss
        {
            get { return _defaultHoechsterAusbildungsabschluss; }
            set { SetProperty(ref _defaultHoechsterAusbildungsabschluss, value); }
        }

        /// <summary>
        /// Months and the days below are stored separately; for example 6 and 0, or 0 and 14, are
        /// both kept exactly as given.
        /// </summary>
        public int DefaultProbezeitMonate
        {
            get { return _defaultProbezeitMonate; }
            set { SetProperty(ref _defaultProbezeitMonate, value); }
        }

        public int DefaultProbezeitTage
        {
            get { return _defaultProbezeitTage; }
            set { SetProperty(ref _defaultProbezeitTage, value); }
        }

        /// <summary>
        /// Show flag paired with BezeichnungBearbeitungshinweis1; the setters do not require a text
        /// when the flag is true.
        /// </summary>
        public bool IsBearbeitungshinweis1Anzeigen
        {
            get { return _isBearbeitungshinweis1Anzeigen; }
            set { SetProperty(ref _isBearbeitungshinweis1Anzeigen, value); }
        }

        /// <summary>
        /// Text for note 1; serialized even when empty.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string BezeichnungBearbeitungshinweis1
        {
            get { return _bezeichnungBearbeitungshinweis1; }
            set { SetProperty(ref _bezeichnungBearbeitungshinweis1, value); }
        }

        public bool IsBearbeitungshinweis2Anzeigen
        {
            get { return _isBearbeitungshinweis2Anzeigen; }
            set { SetProperty(ref _isBearbeitungshinweis2Anzeigen, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string BezeichnungBearbeitungshinweis2
        {
            get { return _bezeichnungBearbeitungshinweis2; }
            set { SetProperty(ref _bezeichnungBearbeitungshinweis2, value); }
        }

        public bool IsBearbeitungshinweis3Anzeigen
        {
            get { return _isBearbeitungshinweis3Anzeigen; }
            set { SetProperty(ref _isBearbeitungshinweis3Anzeigen, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string BezeichnungBearbeitungshinweis3
        {
            get { return _bezeichnungBearbeitungshinweis3; }
            set { SetProperty(ref _bezeichnungBearbeitungshinweis3, value); }
        }

        /// <summary>
        /// Plain bool flag; false after Clear.
        /// </summary>
        public bool IsRegistrierungBarcodeAnzeigen
        {
            get { return _isRegistrierungBarcodeAnzeigen; }
            set { SetProperty(ref _isRegistrierungBarcodeAnzeigen, value); }
        }

        /// <summary>
        /// Uses SetPropertyEx with the extra name "IsGeburtsdatumAnzeigen", which is the computed
        /// property below that reads this flag. Keep the string in step with that property's name.
        /// </summary>
        public bool IsRegistrierungSmsAnzeigen
        {
            get { return _isRegistrierungSmsAnzeigen; }
            set { SetPropertyEx(ref _isRegistrierungSmsAnzeigen, value, "IsGeburtsdatumAnzeigen"); }
        }

        /// <summary>
        /// Same SetPropertyEx call as the Sms flag, because IsGeburtsdatumAnzeigen also depends on
        /// this flag.
        /// </summary>
        public bool IsFelderRecruitingAnzeigen
        {
            get { return _isFelderRecruitingAnzeigen; }
            set { SetPropertyEx(ref _isFelderRecruitingAnzeigen, value, "IsGeburtsdatumAnzeigen"); }
        }

        /// <summary>
        /// Computed, not stored: true when either the Sms flag or the Recruiting flag is set, so
        /// Sms false with Recruiting true gives true. JsonIgnore keeps it out of serialized data,
        /// and Clear and CopyFrom have no field to handle for it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsGeburtsdatumAnzeigen => IsRegistrierungSmsAnzeigen || IsFelderRecruitingAnzeigen; 

        /// <summary>
        /// Plain bool with no mode field, like the flags that follow.
        /// </summary>
        public bool IsRegistrierungEmailPflichtfeld
        {
            get { return _isRegistrierungEmailPflichtfeld; }
            set { SetProperty(ref _isRegistrierungEmailPflichtfeld, value); }
        }

        public bool IsEingabeAdresseAnzeigen
        {
            get { return _isEingabeAdresseAnzeigen; }
            set { SetProperty(ref _isEingabeAdresseAnzeigen, value); }
        }

        /// <summary>
        /// Show flag and required flag for the Funktionsmatrix assignment are independent; neither
        /// setter changes the other.
        /// </summary>
        public bool IsFunktionsmatrixzuordnungAnzeigen
        {
            get { return _isFunktionsmatrixzuordnungAnzeigen; }
            set { SetProperty(ref _isFunktionsmatrixzuordnungAnzeigen, value); }
        }

        public bool IsFunktionsmatrixzuordnungPflichtfeld
        {
            get { return _isFunktionsmatrixzuordnungPflichtfeld; }
            set { SetProperty(ref _isFunktionsmatrixzuordnungPflichtfeld, value); }
        }
        public bool IsMitarbeitergruppenzuordnungAnzeigen
        {
            get { return _isMitarbeitergruppenzuordnungAnzeigen; }
            set { SetProperty(ref _isMitarbeitergruppenzuordnungAnzeigen, value); }
        }

        public bool IsAusbildungszeitraumAbfragen
        {
            get { return _isAusbildungszeitraumAbfragen; }
            set { SetProperty(ref _isAusbildungszeitraumAbfragen, value); }
        }

        /// <summary>
        /// Plain bool; Clear sets it to false and CopyFrom copies it.
        /// </summary>
        public bool IsPersonalfragebogenNotfallkontaktAbfragen
        {
            get { return _isPersonalfragebogenNotfallkontaktAbfragen; }
            set { SetProperty(ref _isPersonalfragebogenNotfallkontaktAbfragen, value); }
        }
        /// <summary>
        /// First of ten numbered bool ask slots; every slot is false after Clear.
        /// </summary>
        public bool IsBool01Abfragen
        {
            get { return _isBool01Abfragen; }
            set { SetProperty(ref _isBool01Abfragen, value); }
        }

        public bool IsBool02Abfragen
        {
            get { return _isBool02Abfragen; }
            set { SetProperty(ref _isBool02Abfragen, value); }
        }

        public bool IsBool03Abfragen
        {
            get { return _isBool03Abfragen; }
            set { SetProperty(ref _isBool03Abfragen, value); }
        }

        public bool IsBool04Abfragen
        {
            get { return _isBool04Abfragen; }
            set { SetProperty(ref _isBool04Abfragen, value); }
        }

        public bool IsBool05Abfragen
        {
            get { return _isBool05Abfragen; }
            set { SetProperty(ref _isBool05Abfragen, value); }
        }

        public bool IsBool06Abfragen
        {
            get { return _isBool06Abfragen; }
            set { SetProperty(ref _isBool06Abfragen, value); }
        }

        public bool IsBool07Abfragen
        {
            get { return _isBool07Abfragen; }
            set { SetProperty(ref _isBool07Abfragen, value); }
        }

        public bool IsBool08Abfragen
        {
            get { return _isBool08Abfragen; }
            set { SetProperty(ref _isBool08Abfragen, value); }
        }

        public bool IsBool09Abfragen
        {
            get { return _isBool09Abfragen; }
            set { SetProperty(ref _isBool09Abfragen, value); }
        }

        public bool IsBool10Abfragen
        {
            get { return _isBool10Abfragen; }
            set { SetProperty(ref _isBool10Abfragen, value); }
        }

        /// <summary>
        /// First of five numbered date ask slots.
        /// </summary>
        public bool IsWertDate01Abfragen
        {
            get { return _isWertDate01Abfragen; }
            set { SetProperty(ref _isWertDate01Abfragen, value); }
        }

        public bool IsWertDate02Abfragen
        {
            get { return _isWertDate02Abfragen; }
            set { SetProperty(ref _isWertDate02Abfragen, value); }
        }

        public bool IsWertDate03Abfragen
        {
            get { return _isWertDate03Abfragen; }
            set { SetProperty(ref _isWertDate03Abfragen, value); }
        }

        public bool IsWertDate04Abfragen
        {
            get { return _isWertDate04Abfragen; }
            set { SetProperty(ref _isWertDate04Abfragen, value); }
        }

        public bool IsWertDate05Abfragen
        {
            get { return _isWertDate05Abfragen; }
            set { SetProperty(ref _isWertDate05Abfragen, value); }
        }

        /// <summary>
        /// First of twenty numbered decimal ask slots.
        /// </summary>
        public bool IsWertDecimal01Abfragen
        {
            get { return _isWertDecimal01Abfragen; }
            set { SetProperty(ref _isWertDecimal01Abfragen, value); }
        }

        public bool IsWertDecimal02Abfragen
        {
            get { return _isWertDecimal02Abfragen; }
            set { SetProperty(ref _isWertDecimal02Abfragen, value); }
        }

        public bool IsWertDecimal03Abfragen
        {
            get { return _isWertDecimal03Abfragen; }
            set { SetProperty(ref _isWertDecimal03Abfragen, value); }
        }

        public bool IsWertDecimal04Abfragen
        {
            get { return _isWertDecimal04Abfragen; }
            set { SetProperty(ref _isWertDecimal04Abfragen, value); }
        }

        public bool IsWertDecimal05Abfragen
        {
            get { return _isWertDecimal05Abfragen; }
            set { SetProperty(ref _isWertDecimal05Abfragen, value); }
        }

        public bool IsWertDecimal06Abfragen
        {
            get { return _isWertDecimal06Abfragen; }
            set { SetProperty(ref _isWertDecimal06Abfragen, value); }
        }

        public bool IsWertDecimal07Abfragen
        {
            get { return _isWertDecimal07Abfragen; }
            set { SetProperty(ref _isWertDecimal07Abfragen, value); }
        }

        public bool IsWertDecimal08Abfragen
        {
            get { return _isWertDecimal08Abfragen; }
            set { SetProperty(ref _isWertDecimal08Abfragen, value); }
        }

        public bool IsWertDecimal09Abfragen
        {
            get { return _isWertDecimal09Abfragen; }
            set { SetProperty(ref _isWertDecimal09Abfragen, value); }
        }

        public bool IsWertDecimal10Abfragen
        {
            get { return _isWertDecimal10Abfragen; }
            set { SetProperty(ref _isWertDecimal10Abfragen, value); }
        }

        public bool IsWertDecimal11Abfragen
        {
            get { return _isWertDecimal11Abfragen; }
            set { SetProperty(ref _isWertDecimal11Abfragen, value); }
        }

        public bool IsWertDecimal12Abfragen
        {
            get { return _isWertDecimal12Abfragen; }
            set { SetProperty(ref _isWertDecimal12Abfragen, value); }
        }

        public bool IsWertDecimal13Abfragen
        {
            get { return _isWertDecimal13Abfragen; }
            set { SetProperty(ref _isWertDecimal13Abfragen, value); }
        }

        public bool IsWertDecimal14Abfragen
        {
            get { return _isWertDecimal14Abfragen; }
            set { SetProperty(ref _isWertDecimal14Abfragen, value); }
        }

        public bool IsWertDecimal15Abfragen
        {
            get { return _isWertDecimal15Abfragen; }
            set { SetProperty(ref _isWertDecimal15Abfragen, value); }
        }

        public bool IsWertDecimal16Abfragen
        {
            get { return _isWertDecimal16Abfragen; }
            set { SetProperty(ref _isWertDecimal16Abfragen, value); }
        }

        public bool IsWertDecimal17Abfragen
        {
            get { return _isWertDecimal17Abfragen; }
            set { SetProperty(ref _isWertDecimal17Abfragen, value); }
        }

        public bool IsWertDecimal18Abfragen
        {
            get { return _isWertDecimal18Abfragen; }
            set { SetProperty(ref _isWertDecimal18Abfragen, value); }
        }

        public bool IsWertDecimal19Abfragen
        {
            get { return _isWertDecimal19Abfragen; }
            set { SetProperty(ref _isWertDecimal19Abfragen, value); }
        }

        public bool IsWertDecimal20Abfragen
        {
            get { return _isWertDecimal20Abfragen; }
            set { SetProperty(ref _isWertDecimal20Abfragen, value); }
        }

        /// <summary>
        /// First of ten numbered string ask slots.
        /// </summary>
        public bool IsWertString01Abfragen
        {
            get { return _isWertString01Abfragen; }
            set { SetProperty(ref _isWertString01Abfragen, value); }
        }

        public bool IsWertString02Abfragen
        {
            get { return _isWertString02Abfragen; }
            set { SetProperty(ref _isWertString02Abfragen, value); }
        }

        public bool IsWertString03Abfragen
        {
            get { return _isWertString03Abfragen; }
            set { SetProperty(ref _isWertString03Abfragen, value); }
        }

        public bool IsWertString04Abfragen
        {
            get { return _isWertString04Abfragen; }
            set { SetProperty(ref _isWertString04Abfragen, value); }
        }

        public bool IsWertString05Abfragen
        {
            get { return _isWertString05Abfragen; }
            set { SetProperty(ref _isWertString05Abfragen, value); }
        }

        public bool IsWertString06Abfragen
        {
            get { return _isWertString06Abfragen; }
            set { SetProperty(ref _isWertString06Abfragen, value); }
        }

        public bool IsWertString07Abfragen
        {
            get { return _isWertString07Abfragen; }
            set { SetProperty(ref _isWertString07Abfragen, value); }
        }

        public bool IsWertString08Abfragen
        {
            get { return _isWertString08Abfragen; }
            set { SetProperty(ref _isWertString08Abfragen, value); }
        }

        public bool IsWertString09Abfragen
        {
            get { return _isWertString09Abfragen; }
            set { SetProperty(ref _isWertString09Abfragen, value); }
        }

        public bool IsWertString10Abfragen
        {
            get { return _isWertString10Abfragen; }
            set { SetProperty(ref _isWertString10Abfragen, value); }
        }

        /// <summary>
        /// DefaultValue(true) here, unlike the flags without attributes, mirrors the true field
        /// initializer and Clear, and Include keeps the value in serialized output.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue(true)]
        public bool DefaultPauschalversteuerungMinijob
        {
            get { return _defaultPauschalversteuerungMinijob; }
            set { SetProperty(ref _defaultPauschalversteuerungMinijob, value); }
        }

        /// <summary>
        /// DateTime without attributes; it holds DateTime.MinValue after Clear.
        /// </summary>
        public System.DateTime DefaultEintritt
        {
            get { return _defaultEintritt; }
            set { SetProperty(ref _defaultEintritt, value); }
        }

        public System.DateTime DefaultAustritt
        {
            get { return _defaultAustritt; }
            set { SetProperty(ref _defaultAustritt, value); }
        }

        /// <summary>
        /// The DefaultValue attribute names Ueberweisung, the same member Clear assigns.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue(DataLohnMandantMitarbeiterStamm.eZahlungsform.Ueberweisung)]
        public DataLohnMandantMitarbeiterStamm.eZahlungsform DefaultZahlungsform
        {
            get { return _defaultZahlungsform; }
            set { SetProperty(ref _defaultZahlungsform, value); }
        }

        /// <summary>
        /// Mode for DefaultEintritt.
        /// </summary>
        public eArtVorbelegung VorbelegungEintritt
        {
            get { return _vorbelegungEintritt; }
            set { SetProperty(ref _vorbelegungEintritt, value); }
        }

        /// <summary>
        /// Mode for DefaultAustritt.
        /// </summary>
        public eArtVorbelegung VorbelegungAustritt
        {
            get { return _vorbelegungAustritt; }
            set { SetProperty(ref _vorbelegungAustritt, value); }
        }

        /// <summary>
        /// Mode for DefaultZahlungsform.
        /// </summary>
        public eArtVorbelegung VorbelegungZahlungsform
        {
            get { return _vorbelegungZahlungsform; }
            set { SetProperty(ref _vorbelegungZahlungsform, value); }
        }

        /// <summary>
        /// Mode for DefaultPauschalversteuerungMinijob. The property name is spelled differently
        /// from its field _vorbelegungPauschalversteuerungMinijob, and callers use the property
        /// name.
        /// </summary>
        public eArtVorbelegung VorbelegungPauschalVersteuerungMinijob
        {
            get { return _vorbelegungPauschalversteuerungMinijob; }
            set { SetProperty(ref _vorbelegungPauschalversteuerungMinijob, value); }
        }

        /// <summary>
        /// Required flag; nothing here sets IsSteuerlicheIdentifikationsnummerAnzeigen when this
        /// flag becomes true.
        /// </summary>
        public bool IsSteuerlicheIdentifikationsnummerPflichtfeld
        {
            get { return _isSteuerlicheIdentifikationsnummerPflichtfeld; }
            set { SetProperty(ref _isSteuerlicheIdentifikationsnummerPflichtfeld, value); }
        }

        public bool IsSteuerlicheIdentifikationsnummerAnzeigen
        {
            get { return _isSteuerlicheIdentifikationsnummerAnzeigen; }
            set { SetProperty(ref _isSteuerlicheIdentifikationsnummerAnzeigen, value); }
        }

        /// <summary>
        /// Accepts any int, including 0 and negative values; 0 after Clear. It pairs with
        /// IsPersonalfragebogenZeitgesteuertAbschliessen below.
        /// </summary>
        public int PersonalfragebogenZeitgesteuertTageVorEintrittAbschliessen
        {
            get
            {
                return _personalfragebogenZeitgesteuertTageVorEintrittAbschliessen;
            }

            set
            {
                SetProperty(ref _personalfragebogenZeitgesteuertTageVorEintrittAbschliessen, value);
            }
        }

        /// <summary>
        /// Switch for the day count above; false after Clear.
        /// </summary>
        public bool IsPersonalfragebogenZeitgesteuertAbschliessen
        {
            get
            {
                return _isPersonalfragebogenZeitgesteuertAbschliessen;
            }

            set
            {
                SetProperty(ref _isPersonalfragebogenZeitgesteuertAbschliessen, value);
            }
        }

        /// <summary>
        /// Lower bound, with DefaultValue(1) and Include so that a value of 1 is still written.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue(1)]
        public int PersonalnummerVon
        {
            get { return _personalnummerVon; }
            set { SetProperty(ref _personalnummerVon, value); }
        }

        /// <summary>
        /// Upper bound with DefaultValue(99999). The setter does not compare it with
        /// PersonalnummerVon.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), System.ComponentModel.DefaultValue(99999)]
        public int PersonalnummerBis
        {
            get { return _personalnummerBis; }
            set { SetProperty(ref _personalnummerBis, value); }
        }

        #endregion

        /// <summary>
        /// Builds a new list on every read, so a caller can sort or change it without affecting
        /// other callers. The entries follow the enum's declaration order, 0 to 3, and pair each
        /// value with a key string.
        /// </summary>
        public static List<privoRo.Global.DataCombobox<eArtVorbelegung>> TableArtVorbelegung
        {
            get => new List<privoRo.Global.DataCombobox<eArtVorbelegung>>()
            {
                new privoRo.Global.DataCombobox<eArtVorbelegung>() { Wert = eArtVorbelegung.Keine, BezeichnungKey = "Combobox-Keine" },
                new privoRo.Global.DataCombobox<eArtVorbelegung>() { Wert = eArtVorbelegung.Vorbelegung, BezeichnungKey = "Combobox-Vorbelegung" },
                new privoRo.Global.DataCombobox<eArtVorbelegung>() { Wert = eArtVorbelegung.AbfrageImWorkflow, BezeichnungKey = "Combobox-AbfrageImWorkflow" },
                new privoRo.Global.DataCombobox<eArtVorbelegung>() { Wert = eArtVorbelegung.VorbelegungUndAbfrageImWorkflow, BezeichnungKey = "Combobox-VorbelegungUndAbfrageImWorkflow" }
            };
        }

        /// <summary>
        /// Same pattern for eArtBankverbindung, with three entries in declaration order, starting
        /// with the zero member Unbekannt.
        /// </summary>
        public static List<privoRo.Global.DataCombobox<eArtBankverbindung>> TableArtBankverbindung
        {
            get => new List<privoRo.Global.DataCombobox<eArtBankverbindung>>()
            {
                new privoRo.Global.DataCombobox<eArtBankverbindung>() { Wert = eArtBankverbindung.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                new privoRo.Global.DataCombobox<eArtBankverbindung>() { Wert = eArtBankverbindung.NurDeutschland, BezeichnungKey = "Combobox-NurDeutschland" },
                new privoRo.Global.DataCombobox<eArtBankverbindung>() { Wert = eArtBankverbindung.International, BezeichnungKey = "Combobox-International" },
            };
        }
    }
}
