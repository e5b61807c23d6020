/*
 * Keeps one record's values in private fields: numbers, dates, flags, text, enum codes, numbered
 * generic value slots and three fixed-size calculation arrays, in a class that derives from
 * BindableBase. The fields are grouped by prefix (_ms, _vms, _calc, _lb and a few with no prefix),
 * and many integer or enum keys sit next to a string field whose name ends in Bezeichnung. The
 * constructor is the only logic shown. It fixes the lengths of the calculation arrays, creates one
 * list and six string-keyed dictionaries, and then calls Clear(). Field initializers run before
 * the constructor body, so every string field already holds an empty string when Clear() is
 * reached.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        /// <summary>
        /// Enum-typed fields like this one have no initializer, so each starts at the enum's zero
        /// value, which is whichever member the enum defines as 0, if any. Nothing here chooses a
        /// named default.
        /// </summary>
        private DataLohnMandantMitarbeiterStamm.eAnstellungsartMitarbeiter _msAnstellungsartAbweichend;
        private DataLohnMandantMitarbeiterStamm.eAusweisArt _msAusweisArt;
        /// <summary>
        /// String fields get an empty string at declaration, so code that reads them right after
        /// construction sees an empty string rather than null. The elements of the string array
        /// declared further down do not get this treatment.
        /// </summary>
        private string _msAusweisNummer = "";
        private DataLohnMandantMitarbeiterStamm.eBeschaeftigungsstatusMitarbeiter _msBeschaeftigungsstatusMitarbeiterAbweichend;
        private bool _msIsAenderungenGesellschafterbeschluss;
        private bool _msIsKeineFehlzeitenverwaltung;
        /// <summary>
        /// Unlike the string fields, the byte array has no initializer and stays null until
        /// something assigns it. Readers must handle null here rather than expect an empty array.
        /// </summary>
        private byte[] _msMitarbeiterfoto;
        private string _msMitarbeiternummerZeiterfassungAbweichend = "";
        /// <summary>
        /// Many integer keys, like this one, are followed by a string field whose name ends in
        /// Bezeichnung. They are two separate fields with separate defaults, 0 and an empty string.
        /// </summary>
        private int _vmsArbeitnehmertyp;
        private string _vmsArbeitnehmertypBezeichnung = "";
        private int _vmsArbeitgeberkennzeichenLfdNr;
        private string _vmsArbeitgeberkennzeichenBezeichnung = "";
        private int _vmsArbeitszeitkontoStammNummer;
        private string _vmsBankverbindungBankname = "";
        private string _vmsBankverbindungBic = "";
        private string _vmsBankverbindungIban = "";
        private string _vmsBankverbindungInhaber = "";
        private int _vmsBundeslandnummer;
        private string _vmsBundeslandnummerBezeichnung = "";
        private string _vmsFinanzamtnummer = "";
        private string _vmsIdentifikationsnummer = "";
        /// <summary>
        /// Boolean fields start false, so every flag reads as not set until it is assigned.
        /// </summary>
        private bool _vmsIsAktiv;
        private bool _vmsIsGeringfuegigEntlohntPauschalversteuerung;
        private bool _vmsIsHauptbeschaeftigung;
        /// <summary>
        /// Decimal fields like this one start at 0m. The decimal type keeps base-ten fractions such
        /// as 0.5 or 0.1 exact, which double would not.
        /// </summary>
        private decimal _vmsKinderfreibetrag;
        private int _vmsKonfessionNummerMitarbeiter;
        private string _vmsKonfessionNummerMitarbeiterBezeichnung = "";
        private int _vmsLohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr;
        private int _vmsStandardentlohnungNummer;
        private string _vmsStandardentlohnungBezeichnung = "";
        private int _vmsSteuerklasse;
        private decimal _vmsSteuerklasseFaktor;
        private decimal _vmsUrlaubsanspruchTageVollesJahr;
        private DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis _vmsWeiteresArbeitsverhaeltnis;
        private string _vmsWeiteresArbeitsverhaeltnisBezeichnung = "";
        private DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eZahlungsart _vmsZahlungsart;
        private bool _msIsKeineZeiterfassung;
        private DataLohnMandantMitarbeiterStamm.eAustrittsgrund _msAustrittsgrund;
        /// <summary>
        /// DateTime fields have no initializer and start at DateTime.MinValue. A DateTime cannot be
        /// null, so a check for an unset date has to compare against that value.
        /// </summary>
        private DateTime _msEintrittAbweichend;
        private DateTime _msEintrittAbweichendUrlaub;
        private DateTime _msEndeProbezeit;
        private decimal _msVollzeitaequivalent;
        private string _vmsEntgeltgruppe = "";
        private string _msGfosOrganisationseinheitAbweichend = "";
        /// <summary>
        /// Seven per-weekday decimals plus _vmsArbeitszeitVollzeit and _vmsArbeitszeitWoche make up
        /// the _vmsArbeitszeit group. All nine are independent fields that start at 0.
        /// </summary>
        private decimal _vmsArbeitszeitDienstag;
        private decimal _vmsArbeitszeitDonnerstag;
        private decimal _vmsArbeitszeitFreitag;
        private decimal _vmsArbeitszeitMittwoch;
        private decimal _vmsArbeitszeitMontag;
        private decimal _vmsArbeitszeitSamstag;
        private decimal _vmsArbeitszeitSonntag;
        private decimal _vmsArbeitszeitVollzeit;
        private decimal _vmsArbeitszeitWoche;
        private DateTime _vmsAustritt;
        private int _vmsBefristung;
        private DateTime _vmsBeginnAusbildung;
        private string _vmsBerufsbezeichnung = "";
        private int _vmsBetriebsstaetteLfdNr;
        private string _vmsBetriebsstaetteBezeichnung = "";
        private int _vmsBetriebsstaetteBetriebsnummer;
        private DateTime _vmsArbeitserlaubnisBis;
        private DateTime _vmsAufenthaltserlaubnisBis;
        private DateTime _vmsEintritt;
        private DateTime _vmsEndeAusbildung;
        private DateTime _vmsStudienbescheinigungBis;
        private DateTime _vmsErsteintrittsdatum;
        private DateTime _vmsVoraussichtlichesEndeAusbildung;
        private int _vmsHauptbetriebBetriebsnummer;
        private int _vmsHauptbetriebLfdNr;
        /// <summary>
        /// The _calc fields start at their type defaults like all the others: 0 for numbers, false
        /// for flags, DateTime.MinValue for dates and an empty string for text.
        /// </summary>
        private decimal _calcAlter;
        private int _calcGeburtsjahr;
        private DateTime _calcAuswertungVon;
        private DateTime _calcAuswertungBis;
        private string _calcFehlzeitStichtag1 = "";
        private string _calcFehlzeitStichtag2 = "";
        /// <summary>
        /// These two fields use the same enum types as _msAnstellungsartAbweichend and
        /// _msBeschaeftigungsstatusMitarbeiterAbweichend near the top. Values can therefore be
        /// compared or copied between them without any conversion.
        /// </summary>
        private DataLohnMandantMitarbeiterStamm.eAnstellungsartMitarbeiter _calcAnstellungsartMitarbeiter;
        private DataLohnMandantMitarbeiterStamm.eBeschaeftigungsstatusMitarbeiter _calcBeschaeftigungsstatusMitarbeiter;
        private decimal _calcBetriebszugehoerigkeit;
        private decimal _calcFte;
        private decimal _calcFteAktiv;
        private bool _calcIsKinderVorhanden;
        private bool _calcIsMitarbeiterAktivStichtag;
        /// <summary>
        /// The child counts are int, so they hold whole numbers only. The quarter and interval
        /// counts below are decimal.
        /// </summary>
        private int _calcAnzahlKinder;
        private int _calcAnzahlKinderUnter12;
        private int _calcAnzahlKinderUnter18;
        private int _calcAnzahlKinderUnter25;
        private int _calcAnzahlKinderRueckmeldung;
        private decimal _calcFluktuationEintritt;
        private decimal _calcFluktuationAustritt;
        private decimal _calcFluktuationBeschaeftigung;
        private string _calcAnzahlKinderAbweichung = "";
        /// <summary>
        /// The quarter fields come in two sets of four, numbered 1 to 4: one plain set and one with
        /// the suffix Alle. Because they are decimal, they can hold fractional amounts and are not
        /// limited to whole counts.
        /// </summary>
        private decimal _calcAnzahlAnhangHgbQuartal1;
        private decimal _calcAnzahlAnhangHgbQuartal2;
        private decimal _calcAnzahlAnhangHgbQuartal3;
        private decimal _calcAnzahlAnhangHgbQuartal4;
        private decimal _calcAnzahlAnhangHgbQuartal1Alle;
        private decimal _calcAnzahlAnhangHgbQuartal2Alle;
        private decimal _calcAnzahlAnhangHgbQuartal3Alle;
        private decimal _calcAnzahlAnhangHgbQuartal4Alle;
        /// <summary>
        /// Six decimal fields, numbered Jahr1 to Jahr6, make up the _calcAnzahlAlterIntervall set,
        /// each starting at 0.
        /// </summary>
        private decimal _calcAnzahlAlterIntervallJahr1;
        private decimal _calcAnzahlAlterIntervallJahr2;
        private decimal _calcAnzahlAlterIntervallJahr3;
        private decimal _calcAnzahlAlterIntervallJahr4;
        private decimal _calcAnzahlAlterIntervallJahr5;
        private decimal _calcAnzahlAlterIntervallJahr6;
        private DateTime _calcEintritt;
        /// <summary>
        /// Five DateTime fields with the _lb prefix are numbered 1 to 5, and each starts at
        /// DateTime.MinValue.
        /// </summary>
        private DateTime _lbDatumLohnPersonalakteStichwortPostart1LfdNr;
        private DateTime _lbDatumLohnPersonalakteStichwortPostart2LfdNr;
        private DateTime _lbDatumLohnPersonalakteStichwortPostart3LfdNr;
        private DateTime _lbDatumLohnPersonalakteStichwortPostart4LfdNr;
        private DateTime _lbDatumLohnPersonalakteStichwortPostart5LfdNr;
        /// <summary>
        /// The eight _msEtrl fields form two mirrored groups of four, one ending in Weiblich and
        /// one in Maennlich. Each group has a median, an average and an Fte value as decimals, plus
        /// a count as int. A group whose count is 0 therefore still reads 0 in the other three by
        /// default.
        /// </summary>
        private decimal _msEtrlMedianWeiblich;
        private decimal _msEtrlDurchschnittWeiblich;
        private decimal _msEtrlFteWeiblich;
        private int _msEtrlAnzahlWeiblich;
        private decimal _msEtrlMedianMaennlich;
        private decimal _msEtrlDurchschnittMaennlich;
        private decimal _msEtrlFteMaennlich;
        private int _msEtrlAnzahlMaennlich;
        private DateTime _msFamilieGeschiedenSeit;
        private DateTime _msFamiliePartnerGeburtstag;
        private int _msFamiliePartnerGeschlechtLfdNr;
        private string _msFamiliePartnerGeschlechtLfdNrBezeichnung = "";
        private string _msFamiliePartnerName = "";
        private string _msFamiliePartnerVorname = "";
        private DateTime _msFamilieVerheiratetSeit;
        private bool _msIsAlleinerziehend;
        private int _vmsFamilienstandNummer;
        private string _vmsFamilienstandNummerBezeichnung = "";
        private int _vmsKonfessionNummerEhegatte;
        private string _vmsKonfessionNummerEhegatteBezeichnung = "";
        /// <summary>
        /// The fields from here through _stichtagDaten carry none of the _ms, _vms, _calc or _lb
        /// prefixes.
        /// </summary>
        private MyGlobalEnums.eAuswertungsintervallListen _auswertungsintervallListen;
        private MyGlobalEnums.eAuswertungZeilenart _auswertungZeilenart;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkInternetMandantMitarbeiterStammLfdNr;
        private int _fkMandantLfdNr;
        private Guid _id;
        private bool _isMitarbeiterBeschaeftigt;
        private bool _isZeileAnzeigen;
        private string _mandantenname = "";
        private int _mandantennummer;
        private int _personioId;
        private DateTime _stichtagDaten;
        private string _msGemeindeGewSt = "";
        /// <summary>
        /// Ten text slots, numbered 01 to 10, share the _msGruppe name. They are separate fields,
        /// not an array, so code that walks through them must name each one explicitly.
        /// </summary>
        private string _msGruppe01 = "";
        private string _msGruppe02 = "";
        private string _msGruppe03 = "";
        private string _msGruppe04 = "";
        private string _msGruppe05 = "";
        private string _msGruppe06 = "";
        private string _msGruppe07 = "";
        private string _msGruppe08 = "";
        private string _msGruppe09 = "";
        private string _msGruppe10 = "";
        private DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb _msMitarbeitergruppeJahresabschlussAnhang;
        private string _vmsAbteilungBezeichnung = "";
        private string _vmsAbteilungsnummer = "";
        private string _vmsFibugruppeBezeichnung = "";
        private int _vmsGruppennummerFibu;
        private int _vmsLeistungsgruppeStatistischeAemter;
        private string _vmsKostenstelleBezeichnung = "";
        private string _vmsKostenstelleNummer = "";
        private string _vmsKostentraegerBezeichnung = "";
        private string _vmsKostentraegerNummer = "";
        private int _vmsMitarbeitergruppennnummer;
        private string _vmsMitarbeitergruppeBezeichnung = "";
        private int _vmsOrganisationseinheitNummer;
        private string _vmsKostenstellenverteilungsbezeichnung = "";
        private string _vmsKostenstellenverteilungsdetails = "";
        /// <summary>
        /// The unnumbered _msHeadcount comes before ten numbered ones, 01 to 10, for eleven
        /// decimals in all.
        /// </summary>
        private decimal _msHeadcount;
        private decimal _msHeadcount01;
        private decimal _msHeadcount02;
        private decimal _msHeadcount03;
        private decimal _msHeadcount04;
        private decimal _msHeadcount05;
        private decimal _msHeadcount06;
        private decimal _msHeadcount07;
        private decimal _msHeadcount08;
        private decimal _msHeadcount09;
        private decimal _msHeadcount10;
        /// <summary>
        /// The generic _msWert slots come in fixed counts by type: ten bools, five DateTimes,
        /// twenty decimals and twenty strings. Storing more values of a type means declaring new
        /// fields; a higher number cannot simply be indexed.
        /// </summary>
        private bool _msWertBool01;
        private bool _msWertBool02;
        private bool _msWertBool03;
        private bool _msWertBool04;
        private bool _msWertBool05;
        private bool _msWertBool06;
        private bool _msWertBool07;
        private bool _msWertBool08;
        private bool _msWertBool09;
        private bool _msWertBool10;
        private DateTime _msWertDateTime01;
        private DateTime _msWertDateTime02;
        private DateTime _msWertDateTime03;
        private DateTime _msWertDateTime04;
        private DateTime _msWertDateTime05;
        private decimal _msWertDecimal01;
        private decimal _msWertDecimal02;
        private decimal _msWertDecimal03;
        private decimal _msWertDecimal04;
        private decimal _msWertDecimal05;
        private decimal _msWertDecimal06;
        private decimal _msWertDecimal07;
        private decimal _msWertDecimal08;
        private decimal _msWertDecimal09;
        private decimal _msWertDecimal10;
        private decimal _msWertDecimal11;
        private decimal _msWertDecimal12;
        private decimal _msWertDecimal13;
        private decimal _msWertDecimal14;
        private decimal _msWertDecimal15;
        private decimal _msWertDecimal16;
        private decimal _msWertDecimal17;
        private decimal _msWertDecimal18;
        private decimal _msWertDecimal19;
        private decimal _msWertDecimal20;
        private string _msWertString01 = "";
        private string _msWertString02 = "";
        private string _msWertString03 = "";
        private string _msWertString04 = "";
        private string _msWertString05 = "";
        private string _msWertString06 = "";
        private string _msWertString07 = "";
        private string _msWertString08 = "";
        private string _msWertString09 = "";
        private string _msWertString10 = "";
        private string _msWertString11 = "";
        private string _msWertString12 = "";
        private string _msWertString13 = "";
        private string _msWertString14 = "";
        private string _msWertString15 = "";
        private string _msWertString16 = "";
        private string _msWertString17 = "";
        private string _msWertString18 = "";
        private string _msWertString19 = "";
        private string _msWertString20 = "";
        /// <summary>
        /// The _msDokumentWert slots are a separate, smaller set: five decimals, ten bools and five
        /// strings.
        /// </summary>
        private decimal _msDokumentWertDecimal01;
        private decimal _msDokumentWertDecimal02;
        private decimal _msDokumentWertDecimal03;
        private decimal _msDokumentWertDecimal04;
        private decimal _msDokumentWertDecimal05;
        private bool _msDokumentWertBool01;
        private bool _msDokumentWertBool02;
        private bool _msDokumentWertBool03;
        private bool _msDokumentWertBool04;
        private bool _msDokumentWertBool05;
        private bool _msDokumentWertBool06;
        private bool _msDokumentWertBool07;
        private bool _msDokumentWertBool08;
        private bool _msDokumentWertBool09;
        private bool _msDokumentWertBool10;
        private string _msDokumentWertString01 = "";
        private string _msDokumentWertString02 = "";
        private string _msDokumentWertString03 = "";
        private string _msDokumentWertString04 = "";
        private string _msDokumentWertString05 = "";
        /// <summary>
        /// All contact fields, phone numbers included, are strings that start empty. Any digits,
        /// spaces or signs in them stay text and are not checked as numbers here.
        /// </summary>
        private string _msDurchwahlBetrieb = "";
        private string _msEMailAdresse = "";
        private string _msEmailAdressePrivat = "";
        private string _msHandynummer = "";
        private string _msHandynummerPrivat = "";
        private string _msNotfallkontakt1Bemerkung = "";
        private string _msNotfallkontakt1Erreichbarkeit1 = "";
        private string _msNotfallkontakt1Erreichbarkeit2 = "";
        private string _msNotfallkontakt1Name = "";
        private string _msNotfallkontakt2Bemerkung = "";
        private string _msNotfallkontakt2Erreichbarkeit1 = "";
        private string _msNotfallkontakt2Erreichbarkeit2 = "";
        private string _msNotfallkontakt2Name = "";
        private string _msTelefonPrivat = "";
        private string _msWhatsappNummer = "";
        private string _msGfosPersonalnummerKopiervorlage = "";
        private int _msBetriebsnummerKrankenkasseA1Abweichend;
        private string _msBetriebsnummerKrankenkasseA1AbweichendBezeichnung = "";
        private string _vmsArbeitnehmerueberlassungBezeichnung = "";
        private int _vmsArbeitnehmerueberlassung;
        private int _vmsAusgeuebteTaetigkeitLfdNr;
        private string _vmsAusgeuebteTaetigkeitLfdNrBezeichnung = "";
        private string _vmsBeitragsgruppenschluesselAv = "";
        private string _vmsBeitragsgruppenschluesselKv = "";
        private string _vmsBeitragsgruppenschluesselPv = "";
        private string _vmsBeitragsgruppenschluesselRv = "";
        private string _vmsBerufsgenossenschaftGefahrenTarifstelle1 = "";
        /// <summary>
        /// Each of the two tariff text fields has a decimal companion ending in Prozent, giving two
        /// text-and-percentage pairs numbered 1 and 2.
        /// </summary>
        private decimal _vmsBerufsgenossenschaftGefahrenTarifstelle1Prozent;
        private string _vmsBerufsgenossenschaftGefahrenTarifstelle2 = "";
        private decimal _vmsBerufsgenossenschaftGefahrenTarifstelle2Prozent;
        private string _vmsBerufsgenossenschaftStrukturschluessel1 = "";
        private string _vmsBerufsgenossenschaftStrukturschluessel2 = "";
        private DateTime _vmsDatumA1BescheinigungBis;
        private int _vmsHoechsteBerufsausbildung;
        private string _vmsHoechsteBerufsausbildungBezeichnung = "";
        private bool _msIsKeinKrankengeldInDenErstenVierWochen;
        private bool _msIsKeineAbrechnungsdatenAusZeiterfassungUebernehmen;
        private bool _msIsKeineSynchronisationFehlzeitenMitZeiterfassung;
        private bool _vmsIsKeinZusatzbeitragPflegeversicherung;
        private bool _vmsIsPrivatversichert;
        private bool _vmsIsSchwerbehindert;
        private bool _vmsIsUnstaendigeBeschaeftigung;
        private bool _vmsIsZusatzbeitragPflegeversicherung;
        private string _vmsArtKrankenversicherung = "";
        private int _vmsKrankenkasseBetriebsnummer;
        private string _vmsKrankenkasseBeitragskontonummer = "";
        private string _vmsKrankenkasseBezeichnung = "";
        private int _vmsKrankenkasseGeschaeftsstelle;
        private int _vmsKrankenkasseHauptversicherungBetriebsnummer;
        private string _vmsKrankenkasseHauptversicherungBezeichnung = "";
        private int _vmsPersonengruppenschluessel;
        private string _vmsPersonengruppenschluesselBezeichnung = "";
        private int _vmsSchulabschluss;
        private string _vmsSchulabschlussBezeichnung = "";
        private string _vmsSozialversicherungsnummer = "";
        private string _vmsTaetigkeitsschluesselNummerBezeichnung = "";
        private int _vmsVersorgungswerkNummer;
        private string _vmsVersorgungswerkMitgliedsnummer = "";
        private int _vmsVertragsform;
        private string _vmsVertragsformBezeichnung = "";
        private bool _vmsIsKinderAbweichendVerwenden;
        private int _vmsArtKinderAbweichendVerwenden;
        private string _vmsArtKinderAbweichendVerwendenBezeichnung = "";
        private decimal _vmsGradSchwerbehinderung;
        private int _vmsPgsSchwerbehinderungNummer;
        private string _vmsPgsSchwerbehinderung = "";
        private decimal _vmsPkvBasisabsicherung;
        private decimal _vmsPkvGesamtbeitrag;
        private bool _vmsIsVersorgungsbezugsempfaenger;
        private DateTime _vmsSchwerbehinderungGueltigAb;
        private DateTime _vmsSchwerbehinderungGueltigBis;
        private MyGlobal.eSprache _msSprache;
        private string _msMitarbeiterKuerzel = "";
        private DataLohnMandantMitarbeiterStamm.eStatusDerAushilfe _msStatusDerAushilfe;
        private string _msSpracheBezeichnung = "";
        private string _msStatusDerAushilfeBezeichnung = "";
        private DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter _msStatusMitarbeiter;
        private string _msStatusMitarbeiterBezeichnung = "";
        private string _vmsAkademischerGrad = "";
        private string _vmsAnschriftenzusatz = "";
        private string _vmsBetrieblichePersonalnummer = "";
        private string _vmsFamilienname = "";
        private string _vmsGeburtslandIso3166Kz3stellig = "";
        private int _vmsGeburtslandLfdNr;
        private string _vmsGeburtslandLfdNrBezeichnung = "";
        private string _vmsGeburtsname = "";
        private string _vmsGeburtsort = "";
        private DateTime _vmsGeburtsdatum;
        private int _vmsGeschlecht;
        private string _vmsGeschlechtBezeichnung = "";
        private string _vmsHausnummer = "";
        private int _vmsMitarbeiternummer;
        private int _vmsNamenszusatzNummer;
        private string _vmsNamenszusatzBezeichnung = "";
        private string _vmsNamenszusatzGeburtsnameBezeichnung = "";
        private int _vmsNationNummerStaatsangehoerigkeit;
        private string _vmsNationNummerStaatsangehoerigkeitBezeichnung = "";
        private string _vmsNationNummerStaatsangehoerigkeitNummer = "";
        private int _vmsNationNummerWohnort;
        private string _vmsNationNummerWohnortBezeichnung = "";
        private string _vmsNationWohnortIso3166Kz3stellig = "";
        private string _vmsOrt = "";
        private string _vmsPostleitzahl = "";
        private string _vmsStrassePostfach = "";
        private DateTime _vmsTodestag;
        private string _vmsVorname = "";
        private int _vmsVorsatzwortNummer;
        private string _vmsVorsatzwortBezeichnung = "";
        private string _vmsVorsatzwortGeburtsnameBezeichnung = "";
        private bool _msIsReisekostenAbrechnen;
        private int _msVorgabeKreditorReisekosten;
        private string _msVorgabeKostenstelleReisekosten = "";
        /// <summary>
        /// The three calculation arrays have no initializers and hold null until the constructor
        /// body allocates them.
        /// </summary>
        private decimal[] _calcWertDecimal;
        private DateTime[] _calcWertDateTime;
        private string[] _calcWertString;
        /// <summary>
        /// These counts hold the array lengths set in the constructor. Arrays never resize, so if a
        /// count is reassigned later it no longer matches the array it describes.
        /// </summary>
        private int _anzahlWertDecimal;
        private int _anzahlWertDateTime;
        private int _anzahlWertString;
        /// <summary>
        /// The combined-text _calc fields start as empty strings, like the other scalar text
        /// fields.
        /// </summary>
        private string _calcStrasseHausnummer = "";
        private string _calcPlzOrt = "";
        private string _calcNameVorname = "";
        private string _msReisekostenrichtlinieStammBezeichnung = "";

        /// <summary>
        /// Takes no arguments, so every instance starts with the same slot counts: 50 decimals, 10
        /// strings and 10 DateTimes.
        /// </summary>
        public DataLohnAuswertungFelderMitarbeiterBase()
        {
            // The counts must be set before the arrays below are created, because each array takes
            // its length from them. Reversing the order would allocate zero-length arrays, since
            // the counts would still be 0.
            _anzahlWertDateTime = 10;
            _anzahlWertString = 10;
            _anzahlWertDecimal = 50;
            // Worked example: with _anzahlWertDecimal at 50, _calcWertDecimal gets indices 0 to
            // 49, all holding 0m. Reading index 50 throws IndexOutOfRangeException.
            _calcWertDecimal = new decimal[_anzahlWertDecimal];
            // A new string array holds null in every element, not an empty string. At this point
            // each of the 10 _calcWertString entries is null, unlike the scalar string fields
            // above.
            _calcWertString = new string[_anzahlWertString];
            // DateTime array elements start at DateTime.MinValue, the same value as the unset
            // scalar date fields.
            _calcWertDateTime = new DateTime[_anzahlWertDateTime];
            // Children is created fresh for each instance, so no two records share one list.
            Children = new List<Guid>();
            // DictAnzahl through DictMedian each map a string key to a single number: int for
            // DictAnzahl and decimal for the other four. They start empty, so reading a key that
            // was never added through the indexer throws KeyNotFoundException.
            DictAnzahl = new Dictionary<string, int>();
            DictProzent = new Dictionary<string, decimal>();
            DictSumme = new Dictionary<string, decimal>();
            DictDurchschnitt = new Dictionary<string, decimal>();
            DictMedian = new Dictionary<string, decimal>();
            // DictAlleWerte maps each key to a list of decimals, but only the dictionary itself is
            // created here. A key's List<decimal> has to be created when that key is first added,
            // before values can go into it.
            DictAlleWerte = new Dictionary<string, List<decimal>>();
            // Clear() is called last, after every array and collection exists. If it resets or
            // reads them, it therefore finds allocated objects instead of null.
            Clear();
        }
    }
}
