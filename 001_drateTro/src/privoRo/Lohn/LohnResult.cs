/*
 * Defines LohnResult, a carrier object whose public members each hold one payload: a single
 * record, a list of records, one of a few dictionaries, or a debug string. It has no methods of
 * its own. Producing code creates an instance and assigns only the members that apply, and
 * consuming code reads them back, so any member nobody set stays at its default. The constructor
 * runs after the LohnResultXamarin base constructor and resets a long run of members, some of them
 * inherited, to null, plus one inherited flag to false. Several members share an element type with
 * a neighbour but remain separate, independent slots.
 */
using privoRo.Lohn.Arbeitsmittel;
using privoRo.Lohn.Compliance;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Datenabgleich;
using privoRo.Lohn.Dokumentvorlagen;
using privoRo.Lohn.Gehaltsplanung;
using privoRo.Lohn.Integrationen;
using privoRo.Lohn.Integrationen.Gfos;
using privoRo.Lohn.Integrationen.Personio;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Monatswerte;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Qualitaetssicherung;
using privoRo.Lohn.Reisekosten;
using privoRo.Lohn.Tickets;
using privoRo.Lohn.Vorlage;
using privoRo.Lohn.ZeiterfassungGateway;
using privoRo.Lohn.Zeiterfassung;
using privoRo.Lohn.Monatserfassung;
using privoRo.Lohn.Workflow;
using privoRo.Lohn.Finanzbuchhaltung;
using privoRo.Lohn.Zugriffsrechte;
using privoRo.Lohn.Personalstammdaten;
using privoRo.Lohn.Auswertungen.Organigramm;
using privoRo.Lohn.Lohnarchiv;
using privoRo.Lohn.Termine;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Solratia;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Integrationen.Decidalo;
using privoRo.Lohn.Integrationen.Dayforce;
using System.Collections.Generic;
using privoRo.Global;
using privoRo.Extras;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Lohn.Auswertungen.Einstellungen;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen;
using privoRo.Lohn.Benutzereinstellungen;
using privoRo.Lohn.Integrationen.Planday;
using privoRo.Lohn.Onboarding;
using privoRo.Lohn.Dokumenttyp;
using privoRo.Lohn.Betriebsveranstaltung;
using privoRo.Dms;
using privoRo.Fibu;
using privoRo.Ablage;
using privoRo.Session;
using privoRo.WorkflowsShared.Templates;
using norbeVo.Workflows.Templates;

namespace privoRo.Lohn
{
    /// <summary>
    /// Deriving from LohnResultXamarin means a LohnResult can be passed wherever that base type is
    /// expected. Members that the constructor assigns but this class does not declare, such as
    /// IsInvalidSessionId, DmsDocuments and LohnOrdnerTreeZeile, come from LohnResultXamarin or one
    /// of its own bases.
    /// </summary>
    public class LohnResult : LohnResultXamarin
    {
        /// <summary>
        /// This body runs only after the LohnResultXamarin constructor has finished, so each
        /// assignment here overrides any value that constructor gave the same member. For
        /// reference-typed auto-properties declared in this class, null is already the C# default,
        /// so these lines leave them as a plain new instance would. Members with no line here, such
        /// as LohnResultDebug or GenericDictionary, start null anyway.
        /// </summary>
        public LohnResult()
        {
            // Each assignment is independent, so the order of the lines carries no meaning. A new
            // reference-typed property declared in this class needs no line here to start null. A
            // line matters only for an inherited member whose value from the base constructor has
            // to be cleared.
            ArbeitsmittelStammKategorie = null;
            BinaryFiles = null;
            ComplianceStammDokument = null;
            DashboardDokument = null;
            DashboardWidgetAufgabenZusatzinfo = null;
            DashboardWidgetEintrittAustritt = null;
            DashboardWidgetTermin = null;
            DatevBuchungsliste = null;
            DayforceFeld = null;
            BridalorSyncDayforcePayAdjustment = null;
            BridalorSyncDayforceDocumentType = null;
            DecidaloFeld = null;
            DmsDocumentLohn = null;
            // DmsDocuments is not declared in this class; it is inherited. This line therefore
            // replaces whatever the base constructor stored in it, which is a real effect rather
            // than a restatement of the default.
            DmsDocuments = null;
            DmsFolder = null;
            DmsLohnStichwortPostart = null;
            ExtrasLohnAuswertungenStamm = null;
            ExtrasModuleStamm = null;
            ExtrasRollenstammdaten = null;
            ExtrasZugriffLogin = null;
            ExtrasZugriffLoginStatus = null;
            FehlzeitenArbeitsunfaehigHistorie = null;
            FehlzeitenBuchungManuell = null;
            FehlzeitenBuchungManuellHistorie = null;
            FehlzeitenPersonalakte = null;
            FehlzeitenStammAllgemeineEinstellungen = null;
            FehlzeitenStammAusfallschluesselDatev = null;
            FehlzeitenStammAusfallschluesselgruppe = null;
            FehlzeitenStammAusfallschluesselmatrixZeile = null;
            FehlzeitenStammFehlzeitenhierachie = null;
            FehlzeitenStammFehlzeitenVerwalten = null;
            FehlzeitenStammMandanteneinstellungen = null;
            FehlzeitenStammMandanteneinstellungenMain = null;
            FehlzeitenStammMitarbeitereinstellungen = null;
            FehlzeitenStammMitarbeitereinstellungenMain = null;
            FehlzeitenStammRichtlinie = null;
            FehlzeitenStammRichtlinieMain = null;
            FehlzeitenStammUrlaubseinstellungen = null;
            FibuBuchungsbelegSplitVorlauf = null;
            FibuBuchungsbelegSplitVorlaufBuchung = null;
            FibuVorlauf = null;
            FibuVorlaufBuchung = null;
            FreischaltcodeMobile = null;
            GfosMitarbeiterStammdaten = null;
            GfosMitarbeiterStammdatenZusatzinfo = null;
            GlobalEinstellungen = null;
            InternetMandantLohnMitarbeiterArbeitszeitClient = null;
            // IsInvalidSessionId is inherited, and it is the only member in this constructor given
            // a value other than null. False is also the bool default, so a new result starts with
            // the flag cleared, and it changes only if code sets it after construction.
            IsInvalidSessionId = false;
            KurzarbeitAusgabe = null;
            ListeInteger = null;
            ListeSelected1 = null;
            ListeSelected2 = null;
            ListLabel = null;
            Lizenzen = null;
            LohnAggregation = null;
            LohnAggregationKategorie = null;
            LohnAggregationKategorie = null;
            LohnAggregationZeile = null;
            LohnarchivEntgelttabelle = null;
            LohnAuswertungAusfuehrenResult = null;
            LohnAuswertungEinstellungenArbeitsmittel = null;
            LohnAuswertungEinstellungenBetrieblicheAltersvorsorge = null;
            LohnAuswertungEinstellungenBuchungsliste = null;
            LohnAuswertungEinstellungenFibuAbstimmung = null;
            LohnAuswertungEinstellungenFilter = null;
            LohnAuswertungEinstellungenGrafikLohnentwicklung = null;
            LohnAuswertungEinstellungenLohnabweichung = null;
            LohnAuswertungEinstellungenLohnentwicklungPivot = null;
            LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung = null;
            LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen = null;
            LohnAuswertungEinstellungenMitarbeiterlisteMaui = null;
            LohnAuswertungEinstellungenMitarbeiterlisteMitGehaltsstammdaten = null;
            LohnAuswertungEinstellungenMitarbeiterLohnentwicklung = null;
            LohnAuswertungEinstellungenReisekosten = null;
            LohnAuswertungEinstellungenReisekostenAllgemein = null;
            LohnAuswertungEinstellungenStatistikliste = null;
            LohnAuswertungEinstellungenUrlaubsrueckstellung = null;
            LohnAuswertungEinstellungenZugriffsrecht = null;
            LohnAuswertungFelderArbeitsmittel = null;
            LohnAuswertungFelderBetrieblicheAltersvorsorge = null;
            LohnAuswertungFelderBetriebszugehoerigkeit = null;
            LohnAuswertungFelderBuchungsliste = null;
            LohnAuswertungFelderMitarbeiterliste = null;
            LohnAuswertungFelderMitarbeiterLohnentwicklung = null;
            LohnAuswertungFelderMitarbeiterLohnwerteInZeilen = null;
            LohnAuswertungFelderReisekosten = null;
            LohnAuswertungFelderStatistikliste = null;
            LohnAuswertungFibuAbstimmung = null;
            LohnAuswertungFunnel = null;
            LohnAuswertungGrafikLohnentwicklung = null;
            LohnAuswertungListeClient = null;
            LohnAuswertungUrlaubsrueckstellung = null;
            BridalorArchivFolder = null;
            BridalorArchivFolderDokumenttypZuordnung = null;
            BridalorAufgabenEinstellungen = null;
            BridalorBenutzereinstellungen = null;
            BridalorBenutzereinstellungenMitarbeiter = null;
            BridalorBetriebsveranstaltung = null;
            BridalorBetriebsveranstaltungBeleg = null;
            BridalorBetriebsveranstaltungMitarbeiter = null;
            BridalorBetriebsveranstaltungPersonExtern = null;
            BridalorBetriebsveranstaltungStammTemplate = null;
            BridalorDokumenttypen = null;
            BridalorDokumenttypGruppe = null;
            BridalorDokumenttypGruppeLizenzZuordnung = null;
            BridalorDokumenttypGruppeZuordnung = null;
            BridalorFarbePalette = null;
            BridalorFeiertag = null;
            BridalorFinanzbuchhaltung = null;
            BridalorFinanzbuchhaltungBuchungsbeleg = null;
            BridalorFinanzbuchhaltungBuchungsbelegTransformation = null;
            BridalorGehaltsplanung = null;
            BridalorGehaltsplanungMitarbeiter = null;
            BridalorGehaltsplanungMonatLohnartKorrektur = null;
            BridalorGehaltsplanungStamm = null;
            BridalorGehaltsplanungStammVariable = null;
            BridalorGehaltsplanungVariableWert = null;
            BridalorIndividuelleFelderDokumentvorlagen = null;
            BridalorIntegration = null;
            BridalorIntegrationDayforce = null;
            BridalorIntegrationDayforceFeld = null;
            BridalorIntegrationDayforceFeldUeberleitung = null;
            BridalorIntegrationDayforcePayAdjustment = null;
            BridalorIntegrationDayforceDocumentType = null;
            BridalorIntegrationDecidalo = null;
            BridalorIntegrationDecidaloFeld = null;
            BridalorIntegrationFehlzeitenStamm = null;
            BridalorIntegrationGfosEinstellungen = null;
            BridalorIntegrationGoogle = null;
            BridalorIntegrationGrundeinstellungen = null;
            BridalorIntegrationKerbos = null;
            BridalorIntegrationOffice365 = null;
            BridalorIntegrationPersonio = null;
            BridalorIntegrationPersonioAbsence = null;
            BridalorIntegrationPersonioCompensation = null;
            BridalorIntegrationPersonioDokument = null;
            BridalorIntegrationPersonioDokumenttyp = null;
            BridalorIntegrationPersonioFeld = null;
            BridalorIntegrationPersonioFeldUeberleitung = null;
            BridalorIntegrationPlandayFeld = null;
            BridalorIntegrationPlandayLohndaten = null;
            BridalorIntegrationRecruitee = null;
            BridalorIntegrationRecruiteeFeld = null;
            BridalorIntegrationSapSuccessFactors = null;
            BridalorIntegrationTimecard10 = null;
            BridalorLohnartUeberleitung = null;
            BridalorLohnartUeberleitungZeile = null;
            BridalorOnboardingBatch = null;
            BridalorOnboardingMandant = null;
            BridalorOnboardingPersonalakteMitarbeiter = null;
            BridalorOnboardingRecruiting = null;
            BridalorOnboardingUeberleitungLohnart = null;
            BridalorOnboardingUebersichtStatus = null;
            BridalorPersonExtern = null;
            BridalorProfil = null;
            BridalorSecurityMandant = null;
            BridalorStammFibuLohn = null;
            BridalorTeamClient = null;
            BridalorTermintyp = null;
            BridalorTicketAuthorClient = null;
            BridalorTicketChatMessageClient = null;
            BridalorTicketClient = null;
            BridalorTicketMandantengruppeZeile = null;
            BridalorTicketProbeabrechnungClient = null;
            BridalorTicketStammClient = null;
            BridalorTriggerDatum = null;
            BridalorTriggerStamm = null;
            BridalorWorkflowStammAction = null;
            BridalorZeiterfassungGateway = null;
            BridalorZugriffExecute = null;
            BridalorZugriffLoginSettings = null;
            LohnDatenabgleichDatenquelle = null;
            LohnDatenabgleichDokument = null;
            LohnExportLohnarten = null;
            LohnFehlzeiten = null;
            LohnFehlzeiten = null;
            LohnFehlzeitenKategorie = null;
            LohnFehlzeitenKategorie = null;
            LohnFehlzeitenZeile = null;
            LohnFeldStammdaten = null;
            LohnFeldZugriff = null;
            LohnBridalorFunktionsmatrixAuswahl = null;
            LohnBridalorFunktionsmatrixGruppe = null;
            LohnBridalorFunktionsmatrixTeam = null;
            LohnBridalorFunktionsmatrixTeamMitarbeiter = null;
            LohnBridalorFunktionsmatrixZeile = null;
            LohnBridalorMitarbeitergruppe = null;
            LohnBridalorMitarbeitergruppeMitarbeiter = null;
            LohnBridalorZugriffRolle = null;
            LohnLugAusfallschluessel = null;
            LohnLugKontonummer = null;
            LohnLuGKostenstelle = null;
            LohnLugLohnart = null;
            LohnMandant = null;
            LohnMandantMonat = null;
            LohnMandantMonatswerteEinstellungen = null;
            LohnMandantMonatswerteMandantEinstellungen = null;
            LohnMitarbeiterFilterZeilen = null;
            LohnMitarbeiterlisteFehlzeiten = null;
            LohnMitarbeiterlisteLohnabweichung = null;
            LohnMitarbeiterOnboarding = null;
            LohnMitarbeiterstammdatenAuswahl = null;
            LohnMonatsdatenVorefassungFeld = null;
            LohnMonatsdatenVorerfassungBewegungsdatenStandard = null;
            LohnMonatsdatenVorerfassungContainer = null;
            LohnMonatsdatenVorerfassungContainerClient = null;
            LohnMonatsdatenVorerfassungDatei = null;
            LohnMonatsdatenVorerfassungFreigabe = null;
            LohnMonatsdatenVorerfassungGridDialog = null;
            LohnMonatsdatenVorerfassungHistory = null;
            LohnMonatsdatenVorerfassungMainDialog = null;
            LohnMonatsdatenVorerfassungMappe = null;
            LohnMonatsdatenVorerfassungMappeTemplate = null;
            LohnMonatsdatenVorerfassungMitarbeiterDialog = null;
            LohnMonatsdatenVorerfassungMitarbeiterStammdaten = null;
            LohnMonatsdatenVorerfassungReportResult = null;
            LohnMonatsdatenVorerfassungStamm = null;
            LohnMonatsdatenVorerfassungTicketShort = null;
            LohnMonatsdatenVorerfassungVorlaeufe = null;
            LohnMonatsdatenVorerfassungVorlaufBuchungen = null;
            LohnMonatsdatenVorerfassungWert = null;
            LohnMonatserfassungStammMandant = null;
            LohnMonatserfassungStammMandantTemplate = null;
            // LohnOrdnerTreeZeile has no declaration in this class. Like DmsDocuments, it is reset
            // here after the base constructor has run.
            LohnOrdnerTreeZeile = null;
            BridalorOrganigramm = null;
            BridalorOrganigrammMitarbeiter = null;
            LohnProbeabrechnungAusgabe = null;
            LohnUnternehmensstammdaten = null;
            LohnUnternehmensstammdatenDatev = null;
            LohnUrlaubZeilen = null;
            LohnVorlauf = null;
            LohnZahlungsdateien = null;
            LohnZahlungsdateiFirmengruppe = null;
            LohnZugriffsrechte = null;
            MailMessage = null;
            MitarbeiterAuswertungPoc = null;
            MitarbeiterEntgeltAggregiert = null;
            Mitarbeitergruppenkategorie = null;
            MonatserfassungPlausibilitaet = null;
            PersonalakteEntlohnungFestbezuege = null;
            PersonalakteTrackChanges = null;
            PersonioAbsenceType = null;
            PersonioCompensationType = null;
            PersonioDokumenttyp = null;
            PersonioFeld = null;
            PersonioLegalEntity = null;
            PlandayFelder = null;
            Postarten = null;
            QsMandantMitarbeiterProbeabrechnung = null;
            QsMandantStammRegelmatrixZeile = null;
            QsStammDatevLohnart = null;
            QsStammDatevMeldungsgruppe = null;
            QsStammDatevMeldungsgruppeMeldung = null;
            QsStammDatevSyncMeldung = null;
            QsStammRegel = null;
            RecruiteeFeld = null;
            ReisekostenMitarbeiterliste = null;
            ReisekostenReisebestandteilXml = null;
            ReisekostenReisekostenrichtlinieKostenart = null;
            ReisekostenReisekostenrichtlinieMain = null;
            ReisekostenReisenVorlauf = null;
            ReisekostenStammPauschale = null;
            ReisekostenStammPauschaleOrt = null;
            ReisekostenStammVerbuchung = null;
            UserLoginZusatzdaten = null;
            VorlageUnterschriftsmappe = null;
            // The this qualifier ties the name to this instance's list property. Workflow is also
            // the last segment of the privoRo.Lohn.Workflow namespace imported above, so the
            // qualifier removes any doubt about which one is meant.
            this.Workflow = null;
            WorkflowA1Bescheinigung = null;
            WorkflowArbeitsunfaehigkeit = null;
            WorkflowAufgabeFilterPreset = null;
            WorkflowAufgabeTicketAntwort = null;
            WorkflowEreignis = null;
            WorkflowFehlzeiten = null;
            WorkflowMandantGruppeAufgabenliste = null;
            WorkflowProbezeit = null;
            WorkflowTicket = null;
            ZeiterfassungKalenderMitarbeiterTag = null;
            ZeiterfassungStammKalender = null;
            ZeiterfassungStammModell = null;
            ZeiterfassungStammNfcToken = null;
            ZeiterfassungStammTerminal = null;
            ZeiterfassungStammTerminalkonfiguration = null;
            ZeiterfassungStammTerminalZeileClient = null;
            ZeiterfassungStammVariable = null;
            ZeiterfassungStammVariableSource = null;
            ZeiterfassungVariablenMandant = null;
            ZeiterfassungVariablenMitarbeiter = null;
            ZeiterfassungVariablenMonat = null;
            ZeiterfassungVariablenTag = null;
            ZeiterfassungVariablenWoche = null;
            ZugriffLoginHelpdeskFehlerzaehler = null;
            ZugriffLoginHelpdeskLog = null;
            ZugriffLoginHelpdeskZeile = null;
        }

        /// <summary>
        /// A plain List&lt;int&gt; keeps insertion order and allows duplicates. After Add(4) twice,
        /// Count is 2 and both entries read 4. A null list, the state after construction, differs
        /// from an empty one: reading Count on null throws NullReferenceException, so readers check
        /// for null first.
        /// </summary>
        public List<int> ListeInteger { get; set; }

        /// <summary>
        /// Despite the name, this holds plain strings rather than Vorlauf records. Entries may be
        /// null or repeated. It is cleared by the constructor, so it stays null until a producer
        /// assigns a list.
        /// </summary>
        public List<string> LohnVorlauf { get; set; }

        /// <summary>
        /// The constructor does not touch this string, so it starts null. Because it is one string,
        /// assigning a new text replaces the previous one rather than appending to it.
        /// </summary>
        public string LohnResultDebug { get; set; }

        /// <summary>
        /// Each int key maps to exactly one int. Writing through the indexer replaces: after d[3] =
        /// 1 and then d[3] = 2, key 3 holds 2. Calling d.Add(3, 5) on that dictionary throws
        /// ArgumentException because key 3 already exists. Reading a missing key through the
        /// indexer throws KeyNotFoundException, so TryGetValue is the form that tolerates absent
        /// keys.
        /// </summary>
        public Dictionary<int, int> ListeSelected1 { get; set; }
        /// <summary>
        /// Same shape as ListeSelected1 but a separate slot, so the two can hold different
        /// contents. If one dictionary object is assigned to both, a change made through either
        /// name shows through the other, because only the reference is stored.
        /// </summary>
        public Dictionary<int, int> ListeSelected2 { get; set; }

        /// <summary>
        /// With the default comparer, string keys compare ordinally and case-sensitively, so "Abc"
        /// and "abc" are two separate entries. A null key throws ArgumentNullException on Add or
        /// lookup.
        /// </summary>
        public Dictionary<string, int> BridalorZugriffExecute { get; set; }

        /// <summary>
        /// Keys compare through their own Equals and GetHashCode after boxing. A boxed int 1 and a
        /// boxed long 1L are therefore different keys, and looking up 1L does not find an entry
        /// stored under 1. A null key throws. Values come back as object, and unboxing a stored int
        /// directly to long throws InvalidCastException. The constructor leaves this member
        /// untouched, so it starts null.
        /// </summary>
        public Dictionary<object, object> GenericDictionary { get; set; }

        /// <summary>
        /// From here, several members hold a single record rather than a list. A single object has
        /// no empty state, so null is the only way it can show that nothing was supplied.
        /// </summary>
        public DataListLabelReport ListLabel { get; set; }
        public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }
        public DataLohnAuswertungEinstellungenArbeitsmittel LohnAuswertungEinstellungenArbeitsmittel { get; set; }
        public DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge LohnAuswertungEinstellungenBetrieblicheAltersvorsorge { get; set; }
        public DataLohnAuswertungEinstellungenBuchungsliste LohnAuswertungEinstellungenBuchungsliste { get; set; }
        public DataLohnAuswertungEinstellungenFibuAbstimmung LohnAuswertungEinstellungenFibuAbstimmung { get; set; }
        public DataLohnAuswertungEinstellungenFilter LohnAuswertungEinstellungenFilter { get; set; }
        public DataLohnAuswertungEinstellungenGrafikLohnentwicklung LohnAuswertungEinstellungenGrafikLohnentwicklung { get; set; }
        public DataLohnAuswertungEinstellungenLohnabweichung LohnAuswertungEinstellungenLohnabweichung { get; set; }
        public DataLohnAuswertungEinstellungenMitarbeiterliste LohnAuswertungEinstellungenMitarbeiterliste { get; set; }
        public DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung { get; set; }
        public DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen { get; set; }
        public DataLohnAuswertungEinstellungenMitarbeiterlisteMaui LohnAuswertungEinstellungenMitarbeiterlisteMaui { get; set; }
        /// <summary>
        /// The element type here is the same one used on the next line, not a type named after this
        /// property, so both slots accept the same object shape. They are still independent
        /// references: setting one leaves the other unchanged.
        /// </summary>
        public DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung LohnAuswertungEinstellungenMitarbeiterlisteMitGehaltsstammdaten { get; set; }
        public DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung LohnAuswertungEinstellungenMitarbeiterLohnentwicklung { get; set; }
        public DataLohnAuswertungEinstellungenReisekosten LohnAuswertungEinstellungenReisekosten { get; set; }
        public DataLohnAuswertungEinstellungenReisekostenAllgemein LohnAuswertungEinstellungenReisekostenAllgemein { get; set; }
        public DataLohnAuswertungEinstellungenStatistikliste LohnAuswertungEinstellungenStatistikliste { get; set; }
        public DataLohnAuswertungEinstellungenUrlaubsrueckstellung LohnAuswertungEinstellungenUrlaubsrueckstellung { get; set; }
        public DataBridalorOnboardingMandant BridalorOnboardingMandant { get; set; }
        public DataBridalorSecurityMandant BridalorSecurityMandant { get; set; }
        /// <summary>
        /// These two single records are separate from the BridalorZeiterfassungGateway list further
        /// down. The constructor resets that list but has no line for either of these, so they keep
        /// their type default.
        /// </summary>
        public DataBridalorZeiterfassungGatewayMandant BridalorZeiterfassungGatewayMandant { get; set; }
        public DataBridalorZeiterfassungGatewayMandantMitarbeiter BridalorZeiterfassungGatewayMandantMitarbeiter { get; set; }
        public DataLohnFeldZugriff LohnFeldZugriff { get; set; }
        public DataLohnKurzarbeitAusgabe KurzarbeitAusgabe { get; set; }
        public DataLohnBridalorStammFibuLohn BridalorStammFibuLohn { get; set; }
        /// <summary>
        /// The property name and its type name differ. Code that searches by type has to look for
        /// DataLohnLuGMandant, and the same applies to the LohnLug lists further down, which carry
        /// LuG types.
        /// </summary>
        public DataLohnLuGMandant LohnMandant { get; set; }
        public DataLohnMonatsdatenVorerfassungBewegungsdatenStandard LohnMonatsdatenVorerfassungBewegungsdatenStandard { get; set; }
        public DataLohnMonatsdatenVorerfassungDatei LohnMonatsdatenVorerfassungDatei { get; set; }
        public DataLohnMonatsdatenVorerfassungGridDialog LohnMonatsdatenVorerfassungGridDialog { get; set; }
        public DataLohnMonatsdatenVorerfassungMainDialog LohnMonatsdatenVorerfassungMainDialog { get; set; }
        public DataLohnMonatsdatenVorerfassungMitarbeiterDialog LohnMonatsdatenVorerfassungMitarbeiterDialog { get; set; }
        public DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten LohnMonatsdatenVorerfassungMitarbeiterStammdaten { get; set; }
        public DataLohnMonatsdatenVorerfassungReportResult LohnMonatsdatenVorerfassungReportResult { get; set; }
        public DataLohnMonatsdatenVorerfassungWert LohnMonatsdatenVorerfassungWert { get; set; }
        public DataLohnUnternehmensstammdaten LohnUnternehmensstammdaten { get; set; }
        public DataLohnZugriffsrechte LohnZugriffsrechte { get; set; }
        /// <summary>
        /// This is typed as DataMailMessage, not as a framework mail class. No System.Net namespace
        /// is imported here, so the property name does not clash with one.
        /// </summary>
        public DataMailMessage MailMessage { get; set; }

        /// <summary>
        /// From here, most members are List&lt;T&gt; properties. Each list can be null, empty or
        /// filled, and consumers must keep null and empty apart, because Count on a null list
        /// throws NullReferenceException. Lists with no constructor line, such as this one, still
        /// start null through the auto-property default.
        /// </summary>
        public List<DataArbeitsmittelStammArbeitsmittelClient> ArbeitsmittelStammArbeitsmittelClient { get; set; }
        public List<DataArbeitsmittelStammArbeitsmittelZusatzinfo> ArbeitsmittelStammArbeitsmittelZusatzInfo { get; set; }
        public List<DataArbeitsmittelStammKategorie> ArbeitsmittelStammKategorie { get; set; }
        public List<DataArbeitsmittelTransaktion> ArbeitsmittelTransaktion { get; set; }
        public List<DataArbeitsmittelTransaktionClient> ArbeitsmittelTransaktionClient { get; set; }
        public List<DataComplianceDokumentAblageFileClient> ComplianceDokumentAblageFileClient { get; set; }
        public List<DataComplianceStammDokument> ComplianceStammDokument { get; set; }
        public List<DataComplianceStammDokumentClient> ComplianceStammDokumentClient { get; set; }
        public List<DataComplianceStammDokumentMandant> ComplianceStammDokumentMandanten { get; set; }
        public List<DataDashboardDokument> DashboardDokument { get; set; }
        /// <summary>
        /// Unlike the dashboard lists around it, this member holds one record. Callers read its
        /// fields directly instead of iterating, and must check it for null first.
        /// </summary>
        public DataDashboardWidgetAufgabenZusatzinfo DashboardWidgetAufgabenZusatzinfo { get; set; }
        public List<DataDashboardWidgetEintrittAustritt> DashboardWidgetEintrittAustritt { get; set; }
        public List<DataDashboardWidgetTermin> DashboardWidgetTermin { get; set; }
        public List<DataDmsDocumentLohnAblageFile> DmsDocumentLohnAblageFile { get; set; }
        /// <summary>
        /// Postarten holds DataDmsLohnPostart entries and is separate from DmsLohnStichwortPostart
        /// on the next line. The constructor resets each of them on its own line.
        /// </summary>
        public List<DataDmsLohnPostart> Postarten { get; set; }
        public List<DataDmsLohnStichwortPostart> DmsLohnStichwortPostart { get; set; }
        public List<DataDokumentKategorie> DokumentKategorien { get; set; }
        /// <summary>
        /// DmsFolder holds one folder record rather than a list. The inherited DmsDocuments member
        /// that the constructor resets is a different slot, and nothing here links the two.
        /// </summary>
        public DataDmsFolder DmsFolder { get; set; }
        public List<DataExtrasLizenz> Lizenzen { get; set; }
        public List<DataExtrasLohnAuswertungenStamm> ExtrasLohnAuswertungenStamm { get; set; }
        public List<DataExtrasModuleStamm> ExtrasModuleStamm { get; set; }
        /// <summary>
        /// The property name BridalorProfil does not match its element type DataExtrasProfil.
        /// Lookups by type name must use the latter.
        /// </summary>
        public List<DataExtrasProfil> BridalorProfil { get; set; }
        public List<DataExtrasRollenstammdaten> ExtrasRollenstammdaten { get; set; }
        public List<DataExtrasZugriffLogin> ExtrasZugriffLogin { get; set; }
        /// <summary>
        /// A single status record sits next to the ExtrasZugriffLogin list above it. The two are
        /// assigned separately, and nothing in this class keeps them consistent with each other.
        /// </summary>
        public DataExtrasZugriffLoginStatus ExtrasZugriffLoginStatus { get; set; }
        public List<DataFehlzeitenStammAllgemeineEinstellungen> FehlzeitenStammAllgemeineEinstellungen { get; set; }
        public List<DataFehlzeitenStammAusfallschluesselDatev> FehlzeitenStammAusfallschluesselDatev { get; set; }
        public List<DataFehlzeitenStammAusfallschluesselgruppe> FehlzeitenStammAusfallschluesselgruppe { get; set; }
        /// <summary>
        /// This is one matrix row record, while the Fehlzeiten settings around it are lists. A
        /// caller that expects a collection here must wrap the record itself.
        /// </summary>
        public DataFehlzeitenStammAusfallschluesselmatrixZeile FehlzeitenStammAusfallschluesselmatrixZeile { get; set; }
        public List<DataFehlzeitenStammFehlzeitenhierachie> FehlzeitenStammFehlzeitenhierachie { get; set; }
        public List<DataFehlzeitenStammFehlzeitenVerwalten> FehlzeitenStammFehlzeitenVerwalten { get; set; }
        public List<DataFehlzeitenStammMandanteneinstellungen> FehlzeitenStammMandanteneinstellungen { get; set; }
        public List<DataFehlzeitenStammMandanteneinstellungenMain> FehlzeitenStammMandanteneinstellungenMain { get; set; }
        public List<DataFehlzeitenStammMitarbeitereinstellungen> FehlzeitenStammMitarbeitereinstellungen { get; set; }
        public List<DataFehlzeitenStammMitarbeitereinstellungenMain> FehlzeitenStammMitarbeitereinstellungenMain { get; set; }
        public List<DataFehlzeitenStammRichtlinie> FehlzeitenStammRichtlinie { get; set; }
        public List<DataFehlzeitenStammRichtlinieMain> FehlzeitenStammRichtlinieMain { get; set; }
        public List<DataFehlzeitenStammUrlaubseinstellungen> FehlzeitenStammUrlaubseinstellungen { get; set; }
        public List<DataFibuBuchungsbelegSplitVorlauf> FibuBuchungsbelegSplitVorlauf { get; set; }
        public List<DataFibuBuchungsbelegSplitVorlaufBuchung> FibuBuchungsbelegSplitVorlaufBuchung { get; set; }
        public List<DataFibuVorlauf> FibuVorlauf { get; set; }
        public List<DataFibuVorlaufBuchung> FibuVorlaufBuchung { get; set; }
        public List<DataFreischaltcodeMobile> FreischaltcodeMobile { get; set; }
        public List<DataGlobalEinstellungen> GlobalEinstellungen { get; set; }
        public List<DataInternetMandantLohnMitarbeiterArbeitszeitClient> InternetMandantLohnMitarbeiterArbeitszeitClient { get; set; }
        /// <summary>
        /// ListeKostenstellenVerteilung has no constructor line. As a List&lt;T&gt; auto-property
        /// it starts null all the same.
        /// </summary>
        public List<DataKostenstellenVerteilung> ListeKostenstellenVerteilung { get; set; }
        /// <summary>
        /// The name speaks of Urlaub rows, but the element type is DataLohnAbwesendheitZeile. A
        /// search by type must use that name.
        /// </summary>
        public List<DataLohnAbwesendheitZeile> LohnUrlaubZeilen { get; set; }
        public List<DataLohnAggregation> LohnAggregation { get; set; }
        public List<DataLohnAggregationKategorie> LohnAggregationKategorie { get; set; }
        public List<DataLohnAggregationZeile> LohnAggregationZeile { get; set; }
        public List<DataLohnarchivEntgelttabelle> LohnarchivEntgelttabelle { get; set; }
        public List<DataLohnAuswertungEinstellungen> LohnAuswertungEinstellungen { get; set; }
        /// <summary>
        /// The element type here is the Client variant, while LohnAuswertungEinstellungen on the
        /// previous line holds the plain type. A list cannot be moved from one slot to the other
        /// without converting each element.
        /// </summary>
        public List<DataLohnAuswertungEinstellungenClient> LohnAuswertungListeClient { get; set; }
        public List<DataLohnAuswertungEinstellungenZugriffsrecht> LohnAuswertungEinstellungenZugriffsrecht { get; set; }
        public List<DataLohnAuswertungFelderBetrieblicheAltersvorsorge> LohnAuswertungFelderBetrieblicheAltersvorsorge { get; set; }
        public List<DataLohnAuswertungFelderBetriebszugehoerigkeit> LohnAuswertungFelderBetriebszugehoerigkeit { get; set; }
        /// <summary>
        /// The elements are typed as DataLohnAuswertungFelderMitarbeiterBase. A List&lt;T&gt;
        /// accepts instances of classes derived from T, and readers see only the base type's
        /// members unless they cast.
        /// </summary>
        public List<DataLohnAuswertungFelderMitarbeiterBase> MitarbeiterAuswertungPoc { get; set; }
        public List<DataLohnAuswertungFelderMitarbeiterliste> LohnAuswertungFelderMitarbeiterliste { get; set; }
        public List<DataLohnAuswertungFelderMitarbeiterLohnentwicklung> LohnAuswertungFelderMitarbeiterLohnentwicklung { get; set; }
        public List<DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen> LohnAuswertungFelderMitarbeiterLohnwerteInZeilen { get; set; }
        public List<DataLohnAuswertungFelderReisekosten> LohnAuswertungFelderReisekosten { get; set; }
        public List<DataLohnAuswertungFelderStatistikliste> LohnAuswertungFelderStatistikliste { get; set; }
        public List<DataLohnAuswertungFibuAbstimmung> LohnAuswertungFibuAbstimmung { get; set; }
        public List<DataLohnAuswertungFunnel> LohnAuswertungFunnel { get; set; }
        public List<DataLohnAuswertungGrafikLohnentwicklung> LohnAuswertungGrafikLohnentwicklung { get; set; }
        public List<DataLohnAuswertungUrlaubsrueckstellung> LohnAuswertungUrlaubsrueckstellung { get; set; }
        /// <summary>
        /// The constructor resets BinaryFiles near its start. Because it is a List&lt;T&gt;, a
        /// producer that has no files can leave it null or assign an empty list, and readers have
        /// to handle both.
        /// </summary>
        public List<DataLohnBinaryFile> BinaryFiles { get; set; }
        public List<DataBridalorAufgabenEinstellungen> BridalorAufgabenEinstellungen { get; set; }
        public List<DataBridalorFarbePalette> BridalorFarbePalette { get; set; }
        public List<DataBridalorFinanzbuchhaltung> BridalorFinanzbuchhaltung { get; set; }
        public List<DataBridalorFinanzbuchhaltungBuchungsbeleg> BridalorFinanzbuchhaltungBuchungsbeleg { get; set; }
        public List<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation> BridalorFinanzbuchhaltungBuchungsbelegTransformation { get; set; }
        public List<DataBridalorGehaltsplanung> BridalorGehaltsplanung { get; set; }
        public List<DataBridalorGehaltsplanungMitarbeiter> BridalorGehaltsplanungMitarbeiter { get; set; }
        public List<DataBridalorGehaltsplanungMitarbeiterUebersicht> BridalorGehaltsplanungMitarbeiterUebersicht { get; set; }
        public List<DataBridalorGehaltsplanungMonatLohnartKorrektur> BridalorGehaltsplanungMonatLohnartKorrektur { get; set; }
        public List<DataBridalorGehaltsplanungStamm> BridalorGehaltsplanungStamm { get; set; }
        public List<DataBridalorGehaltsplanungStammVariable> BridalorGehaltsplanungStammVariable { get; set; }
        public List<DataBridalorGehaltsplanungVariableWert> BridalorGehaltsplanungVariableWert { get; set; }
        public List<DataLohnAuswertungFelderArbeitsmittel> LohnAuswertungFelderArbeitsmittel { get; set; }
        public List<DataBridalorFreieAufgabeClient> BridalorFreieAufgabeClient { get; set; }
        public List<DataBridalorIntegration> BridalorIntegration { get; set; }
        /// <summary>
        /// Several integration lists in this run have no constructor line, while others do. Being
        /// List&lt;T&gt; properties, all of them start null regardless, so the presence or absence
        /// of a line makes no difference for them.
        /// </summary>
        public List<DataBridalorIntegrationAtossStaffEfficiencySuite> BridalorIntegrationAtossStaffEfficiencySuite { get; set; }
        public List<DataBridalorIntegrationAtossTimeControl> BridalorIntegrationAtossTimeControl { get; set; }
        public List<DataBridalorIntegrationDvinci> BridalorIntegrationDvinci { get; set; }
        public List<DataBridalorIntegrationGfos> BridalorIntegrationGfos { get; set; }
        public List<DataBridalorIntegrationGoogle> BridalorIntegrationGoogle { get; set; }
        public List<DataBridalorIntegrationGrundeinstellungen> BridalorIntegrationGrundeinstellungen { get; set; }
        public List<DataBridalorIntegrationKerbos> BridalorIntegrationKerbos { get; set; }
        public List<DataBridalorIntegrationOffice365> BridalorIntegrationOffice365 { get; set; }
        public List<DataBridalorIntegrationPersonio> BridalorIntegrationPersonio { get; set; }
        public List<DataBridalorIntegrationPersonioDokument> BridalorIntegrationPersonioDokument { get; set; }
        public List<DataBridalorIntegrationPersonioFeld> BridalorIntegrationPersonioFeld { get; set; }
        public List<DataBridalorIntegrationPersonioFeldUeberleitung> BridalorIntegrationPersonioFeldUeberleitung { get; set; }
        public List<DataBridalorIntegrationPlanday> BridalorIntegrationPlanday { get; set; }
        public List<DataBridalorIntegrationPlandayAusfallschluesselClient> BridalorIntegrationPlandayAusfallschluesselClient { get; set; }
        public List<DataBridalorIntegrationSapSuccessFactors> BridalorIntegrationSapSuccessFactors { get; set; }
        public List<DataBridalorIntegrationTempvision> BridalorIntegrationTempvision { get; set; }
        public List<DataBridalorIntegrationTimecard10> BridalorIntegrationTimecard10 { get; set; }
        public List<DataBridalorIntegrationUeberleitungTabelle> BridalorIntegrationUeberleitungTabelle { get; set; }
        public List<DataBridalorIntegrationUeberleitungWert> BridalorIntegrationUeberleitungWert { get; set; }
        public List<DataBridalorIntegrationZep> BridalorIntegrationZep { get; set; }
        public List<DataBridalorLohnartUeberleitung> BridalorLohnartUeberleitung { get; set; }
        public List<DataBridalorLohnartUeberleitungZeile> BridalorLohnartUeberleitungZeile { get; set; }
        public List<DataBridalorOnboardingBatch> BridalorOnboardingBatch { get; set; }
        /// <summary>
        /// The element type is the Client variant of the onboarding personnel-file record, and the
        /// constructor resets this slot under the same property name.
        /// </summary>
        public List<DataBridalorOnboardingPersonalakteMitarbeiterClient> BridalorOnboardingPersonalakteMitarbeiter { get; set; }
        public List<DataBridalorOnboardingUeberleitungLohnart> BridalorOnboardingUeberleitungLohnart { get; set; }
        public List<DataBridalorOnboardingUebersichtStatus> BridalorOnboardingUebersichtStatus { get; set; }
        public List<DataBridalorWorkflowStammAction> BridalorWorkflowStammAction { get; set; }
        public List<DataBridalorZeiterfassungGateway> BridalorZeiterfassungGateway { get; set; }
        public List<DataLohnDatenabgleichDatenquelle> LohnDatenabgleichDatenquelle { get; set; }
        public List<DataLohnDatenabgleichDokument> LohnDatenabgleichDokument { get; set; }
        public List<DataLohnExportLohnarten> LohnExportLohnarten { get; set; }
        /// <summary>
        /// LohnFehlzeiten and LohnFehlzeitenKategorie each have two identical reset lines in the
        /// constructor. The second assignment of null leaves the same state as the first.
        /// </summary>
        public List<DataLohnFehlzeiten> LohnFehlzeiten { get; set; }
        public List<DataLohnFehlzeitenKategorie> LohnFehlzeitenKategorie { get; set; }
        /// <summary>
        /// This has the same element type as LohnFehlzeitenZeilen further down, whose name differs
        /// by one letter. The constructor resets only this one.
        /// </summary>
        public List<DataLohnFehlzeitenZeile> LohnFehlzeitenZeile { get; set; }
        public List<DataLohnFeldStammdaten> LohnFeldStammdaten { get; set; }
        public List<DataLohnImportEinstellungen> LohnImportEinstellungen { get; set; }
        public List<DataLohnBridalorArchivFolder> BridalorArchivFolder { get; set; }
        public List<DataLohnBridalorArchivFolderDokumenttypZuordnung> BridalorArchivFolderDokumenttypZuordnung { get; set; }
        public List<DataLohnBridalorDokumenttyp> BridalorDokumenttypen { get; set; }
        public List<DataLohnBridalorDokumenttypGruppe> BridalorDokumenttypGruppe { get; set; }
        public List<DataLohnBridalorDokumenttypGruppeZuordnung> BridalorDokumenttypGruppeZuordnung { get; set; }
        /// <summary>
        /// The name says GruppeLizenzZuordnung, but the element type is
        /// DataLohnBridalorDokumenttypLizenzZuordnung. A search by type must use that name.
        /// </summary>
        public List<DataLohnBridalorDokumenttypLizenzZuordnung> BridalorDokumenttypGruppeLizenzZuordnung { get; set; }
        public List<DataLohnBridalorFeiertag> BridalorFeiertag { get; set; }
        /// <summary>
        /// Like several Funktionsmatrix members, this holds the Client variant of its record type.
        /// Plain records cannot be added without converting them.
        /// </summary>
        public List<DataLohnBridalorFunktionsmatrixAuswahlClient> LohnBridalorFunktionsmatrixAuswahl { get; set; }
        public List<DataLohnBridalorFunktionsmatrixGruppe> LohnBridalorFunktionsmatrixGruppe { get; set; }
        /// <summary>
        /// Uses the same element type as LohnBridalorFunktionsmatrixTeam on the next line. The two
        /// properties are independent, and filling one does not fill the other.
        /// </summary>
        public List<DataLohnBridalorFunktionsmatrixTeamClient> BridalorTeamClient { get; set; }
        public List<DataLohnBridalorFunktionsmatrixTeamClient> LohnBridalorFunktionsmatrixTeam { get; set; }
        public List<DataLohnBridalorFunktionsmatrixTeamMitarbeiter> LohnBridalorFunktionsmatrixTeamMitarbeiter { get; set; }
        public List<DataLohnBridalorFunktionsmatrixZeileClient> LohnBridalorFunktionsmatrixZeile { get; set; }
        public List<DataLohnBridalorMitarbeitergruppe> LohnBridalorMitarbeitergruppe { get; set; }
        public List<DataLohnBridalorMitarbeitergruppeMitarbeiter> LohnBridalorMitarbeitergruppeMitarbeiter { get; set; }
        public List<DataLohnBridalorZugriffRolle> LohnBridalorZugriffRolle { get; set; }
        public List<DataLohnLuGAusfallschluessel> LohnLugAusfallschluessel { get; set; }
        /// <summary>
        /// The name ends in Kontonummer, but the element type is DataLohnLuGFibukonto. Entries are
        /// account records rather than bare numbers.
        /// </summary>
        public List<DataLohnLuGFibukonto> LohnLugKontonummer { get; set; }
        public List<DataLohnLuGKostenstelle> LohnLuGKostenstelle { get; set; }
        public List<DataLohnLuGLohnart> LohnLugLohnart { get; set; }
        public List<DataLohnMandantMonat> LohnMandantMonat { get; set; }
        /// <summary>
        /// These two settings members each hold one record, unlike the LohnMandantMonat list above
        /// them. Both are reset in the constructor.
        /// </summary>
        public DataLohnMandantMonatswerteEinstellungen LohnMandantMonatswerteEinstellungen { get; set; }
        public DataLohnMandantMonatswerteMandantEinstellungen LohnMandantMonatswerteMandantEinstellungen { get; set; }
        public List<DataLohnMitarbeiterFilterZeile> LohnMitarbeiterFilterZeilen { get; set; }
        public List<DataLohnMitarbeiterlisteFehlzeiten> LohnMitarbeiterlisteFehlzeiten { get; set; }
        public DataLohnMitarbeiterlisteLohnabweichung LohnMitarbeiterlisteLohnabweichung { get; set; }
        public DataLohnMitarbeiterOnboarding LohnMitarbeiterOnboarding { get; set; }
        public DataLohnMitarbeiterstammdatenAuswahl LohnMitarbeiterstammdatenAuswahl { get; set; }
        /// <summary>
        /// Neither this list nor LohnMonatsdatenVorerfassungZuordnung has a constructor line. Both
        /// start null through the auto-property default.
        /// </summary>
        public List<DataLohnMonatsdatenVorerfassungAbrufZuordnung> LohnMonatsdatenVorerfassungAbrufZuordnung { get; set; }
        public List<DataLohnMonatsdatenVorerfassungContainer> LohnMonatsdatenVorerfassungContainer { get; set; }
        public List<DataLohnMonatsdatenVorerfassungContainerClient> LohnMonatsdatenVorerfassungContainerClient { get; set; }
        public List<DataLohnMonatsdatenVorerfassungFreigabe> LohnMonatsdatenVorerfassungFreigabe { get; set; }
        public List<DataLohnMonatsdatenVorerfassungHistory> LohnMonatsdatenVorerfassungHistory { get; set; }
        public List<DataLohnMonatsdatenVorerfassungMappe> LohnMonatsdatenVorerfassungMappe { get; set; }
        /// <summary>
        /// The Client variant of the Mappe list sits beside the plain
        /// LohnMonatsdatenVorerfassungMappe. The constructor resets the plain one only, and the two
        /// lists are never synchronized here.
        /// </summary>
        public List<DataLohnMonatsdatenVorerfassungMappeClient> LohnMonatsdatenVorerfassungMappeClient { get; set; }
        public List<DataLohnMonatsdatenVorerfassungMappeTemplate> LohnMonatsdatenVorerfassungMappeTemplate { get; set; }
        public List<DataLohnMonatsdatenVorerfassungStamm> LohnMonatsdatenVorerfassungStamm { get; set; }
        /// <summary>
        /// The name is plural, but each element is a single DataLohnMonatsdatenVorerfassungVorlauf.
        /// The same plural-name pattern holds for the Buchungen list below it.
        /// </summary>
        public List<DataLohnMonatsdatenVorerfassungVorlauf> LohnMonatsdatenVorerfassungVorlaeufe { get; set; }
        public List<DataLohnMonatsdatenVorerfassungVorlaufBuchung> LohnMonatsdatenVorerfassungVorlaufBuchungen { get; set; }
        public List<DataLohnMonatsdatenVorerfassungZuordnung> LohnMonatsdatenVorerfassungZuordnung { get; set; }
        public List<DataLohnMonatserfassungStammMandant> LohnMonatserfassungStammMandant { get; set; }
        public List<DataLohnMonatserfassungStammMandantTemplate> LohnMonatserfassungStammMandantTemplate { get; set; }
        public List<DataBridalorOrganigramm> BridalorOrganigramm { get; set; }
        public List<DataBridalorOrganigrammMitarbeiter> BridalorOrganigrammMitarbeiter { get; set; }
        public List<DataLohnZahlungsdatei> LohnZahlungsdateien { get; set; }
        public List<DataLohnZahlungsdateiFirmengruppe> LohnZahlungsdateiFirmengruppe { get; set; }
        /// <summary>
        /// This shares its element type with the next property, yet the two are independent lists.
        /// One can hold entries while the other stays null, and the same element object can sit in
        /// both at once, so a change to it shows through either list.
        /// </summary>
        public List<DataPersonioDokumenttyp> BridalorIntegrationPersonioDokumenttyp { get; set; }
        public List<DataPersonioDokumenttyp> PersonioDokumenttyp { get; set; }
        public List<DataPersonioFeld> PersonioFeld { get; set; }
        public List<DataQsStammDatevLohnart> QsStammDatevLohnart { get; set; }
        public List<DataReisekostenMitarbeiterliste> ReisekostenMitarbeiterliste { get; set; }
        public List<DataReisekostenReisebestandteilXml> ReisekostenReisebestandteilXml { get; set; }
        public List<DataReisekostenStammPauschale> ReisekostenStammPauschale { get; set; }
        public List<DataReisekostenStammPauschaleOrt> ReisekostenStammPauschaleOrt { get; set; }
        public List<DataReisekostenStammReisekostenrichtlinieKostenart> ReisekostenReisekostenrichtlinieKostenart { get; set; }
        public List<DataReisekostenStammReisekostenrichtlinieMain> ReisekostenReisekostenrichtlinieMain { get; set; }
        public List<DataReisekostenStammVerbuchung> ReisekostenStammVerbuchung { get; set; }
        public List<DataVorlageUnterschriftsmappe> VorlageUnterschriftsmappe { get; set; }
        /// <summary>
        /// This is the list that the constructor resets with the this qualifier. WorkflowClient on
        /// the next line holds a different element type and has no constructor line.
        /// </summary>
        public List<DataWorkflow> Workflow { get; set; }
        public List<DataWorkflowClient> WorkflowClient { get; set; }
        public List<DataWorkflowEreignisClient> WorkflowEreignis { get; set; }
        public List<DataZugriffLoginHelpdeskLog> ZugriffLoginHelpdeskLog { get; set; }
        public List<DataZugriffLoginHelpdeskZeile> ZugriffLoginHelpdeskZeile { get; set; }
        public List<DataDmsDocumentLohn> DmsDocumentLohn { get; set; }
        /// <summary>
        /// Each int key maps to a whole List&lt;int&gt;, which may itself be null or empty. Adding
        /// to the list fetched for one key changes that entry in place without reassigning anything
        /// in the dictionary. If two keys share one list object, an Add through either key appears
        /// under both.
        /// </summary>
        public Dictionary<int, List<int>> DictionaryWFMatrixGruppen { get; set; }
        public List<DataFehlzeitenBuchungManuell> FehlzeitenBuchungManuell { get; set; }
        public List<DataFehlzeitenBuchungManuellHistorie> FehlzeitenBuchungManuellHistorie { get; set; }
        public List<DataFehlzeitenPersonalakte> FehlzeitenPersonalakte { get; set; }

        public DataLohnProbeabrechnungAusgabe LohnProbeabrechnungAusgabe { get; set; }
        public DataLohnUnternehmensstammdatenDatev LohnUnternehmensstammdatenDatev { get; set; }
        public DataMitarbeiterEntgeltAggregiert MitarbeiterEntgeltAggregiert { get; set; }
        /// <summary>
        /// List&lt;T&gt; is invariant, so a List&lt;DataCombobox&lt;string&gt;&gt; or any other
        /// closed form of DataCombobox cannot be assigned here. Only a list whose element type is
        /// exactly DataCombobox&lt;int&gt; fits.
        /// </summary>
        public List<DataCombobox<int>> Mitarbeitergruppenkategorie { get; set; }
        public List<DataMitarbeiterportalDokumentPosteingangClient> MitarbeiterportalDokumentPosteingangClient { get; set; }
        public List<DataMonatserfassungPlausibilitaet> MonatserfassungPlausibilitaet { get; set; }
        /// <summary>
        /// MonatserfassungTrackChanges is a list, while PersonalakteTrackChanges just below holds
        /// one record. Code that handles change tracking must treat the two shapes differently.
        /// </summary>
        public List<DataMonatserfassungTrackChanges> MonatserfassungTrackChanges { get; set; }

        public DataPersonalakteTrackChanges PersonalakteTrackChanges { get; set; }
        public List<DataPersonalakteEntlohnungFestbezuege> PersonalakteEntlohnungFestbezuege { get; set; }
        /// <summary>
        /// The name speaks of Reisen, but the element type is DataReisekostenClientReiseVorlauf.
        /// The constructor resets this slot under the property name.
        /// </summary>
        public List<DataReisekostenClientReiseVorlauf> ReisekostenReisenVorlauf { get; set; }
        public DataUserLoginZusatzdaten UserLoginZusatzdaten { get; set; }
        public List<DataWorkflowAufgabeFilterPreset> WorkflowAufgabeFilterPreset { get; set; }
        public List<DataWorkflowAufgabeTicketAntwortClient> WorkflowAufgabeTicketAntwort { get; set; }

        public DataZugriffLoginHelpdeskFehlerzaehler ZugriffLoginHelpdeskFehlerzaehler { get; set; }
        public DataBridalorIntegrationPlandayZusatzInfo BridalorIntegrationPlandayZusatzInfo { get; set; }
        public List<DataWorkflowMandantGruppeAufgabenliste> WorkflowMandantGruppeAufgabenliste { get; set; }
        public List<DataBridalorIntegrationGfosEinstellungen> BridalorIntegrationGfosEinstellungen { get; set; }
        public DataGfosMitarbeiterStammdatenZusatzinfo GfosMitarbeiterStammdatenZusatzinfo { get; set; }
        public List<DataGfosMitarbeiterStammdaten> GfosMitarbeiterStammdaten { get; set; }
        /// <summary>
        /// This list and LohnartenFiktiv on the next line have no constructor line. They start null
        /// through the auto-property default.
        /// </summary>
        public List<DataSolratiaSofortmeldungClient> SolratiaSofortmeldung { get; set; }
        public List<DataBridalorLohnartFiktiv> LohnartenFiktiv { get; set; }

        public List<DataBridalorEffektivkostenKorrektur> BridalorEffektivkostenKorrektur { get; set; }
        public List<DataBridalorIntegrationGfosStammFehlzeit> BridalorIntegrationGfosStammFehlzeiten { get; set; }
        public List<DataBridalorStichwortFilter> BridalorStichwortFilter { get; set; }
        public List<DataLohnAuswertungFelderBuchungsliste> LohnAuswertungFelderBuchungsliste { get; set; }
        /// <summary>
        /// This member is a public field rather than an auto-property. Reflection calls such as
        /// Type.GetProperties do not return it, so any code that walks properties will skip it. The
        /// constructor resets it like the properties.
        /// </summary>
        public DataLohnAuswertungEinstellungenLohnentwicklungPivot LohnAuswertungEinstellungenLohnentwicklungPivot;
        public List<DataDatevBuchungsliste> DatevBuchungsliste { get; set; }
        /// <summary>
        /// LohnAblageFile holds DataAblageFile, a different element type from
        /// DmsDocumentLohnAblageFile higher up. The two lists are not interchangeable.
        /// </summary>
        public List<DataAblageFile> LohnAblageFile { get; set; }
        /// <summary>
        /// The constructor resets BridalorTermintyp but has no line for BridalorTermin on the next
        /// line. Both start null either way.
        /// </summary>
        public List<DataBridalorTermintyp> BridalorTermintyp {  get; set; }
        public List<DataBridalorTermin> BridalorTermin {  get; set; }
        public List<DataBridalorTriggerStamm> BridalorTriggerStamm { get; set; }
        public List<DataBridalorTriggerDatum> BridalorTriggerDatum { get; set; }
        public List<DataBridalorIntegrationPlandayLohndaten> BridalorIntegrationPlandayLohndaten { get; set; }
        public List<DataBridalorIntegrationDecidalo> BridalorIntegrationDecidalo { get; set; }
        public List<DataBridalorIntegrationRecruitee> BridalorIntegrationRecruitee { get; set; }
        public List<DataBridalorTicketChatMessageClient> BridalorTicketChatMessageClient { get; set; }
        public List<DataBridalorTicketAuthorClient> BridalorTicketAuthorClient { get; set; }
        public List<DataBridalorTicketClient> BridalorTicketClient { get; set; }
        public List<DataBridalorTicketStammClient> BridalorTicketStammClient { get; set; }
        public List<DataBridalorTicketMandantengruppeZeile> BridalorTicketMandantengruppeZeile { get; set; }
        public List<DataBridalorOnboardingRecruiting> BridalorOnboardingRecruiting { get; set; }
        public List<DataFehlzeitenArbeitsunfaehigHistorie> FehlzeitenArbeitsunfaehigHistorie { get; set; }

        /// <summary>
        /// Of the single workflow records declared from here on, the constructor names only
        /// WorkflowA1Bescheinigung, WorkflowArbeitsunfaehigkeit, WorkflowFehlzeiten,
        /// WorkflowProbezeit and WorkflowTicket. The others keep their type default.
        /// </summary>
        public DataWorkflowA1Bescheinigung WorkflowA1Bescheinigung { get; set; }
        public DataWorkflowAbfrageVersicherungsnummer WorkflowAbfrageVersicherungsnummer { get; set; }
        public DataWorkflowArbeitsunfaehigkeit WorkflowArbeitsunfaehigkeit { get; set; }
        public DataWorkflowBefristungArbeitserlaubnis WorkflowBefristungArbeitserlaubnis { get; set; }
        public DataWorkflowBefristungArbeitsverhaeltnis WorkflowBefristungArbeitsverhaeltnis { get; set; }
        public DataWorkflowElternzeitBeginn WorkflowElternzeitBeginn { get; set; }
        public DataWorkflowElternzeitEnde WorkflowElternzeitEnde { get; set; }
        public DataWorkflowFehlzeiten WorkflowFehlzeiten { get; set; }
        public DataWorkflowFreieAufgabe WorkflowFreieAufgabe { get; set; }
        public DataWorkflowDokumentElektronischeUnterschrift WorkflowDokumentElektronischeUnterschrift { get; set; }

        /// <summary>
        /// Each workflow member in this block holds exactly one record. A result can carry at most
        /// one of each kind, and assigning a second replaces the first.
        /// </summary>
        public DataWorkflowGeburtstag WorkflowGeburtstag { get; set; }
        public DataWorkflowJubilaeum WorkflowJubilaeum { get; set; }
        public DataWorkflowMonatsfreigabe WorkflowMonatsfreigabe { get; set; }
        public DataWorkflowOffboarding WorkflowOffboarding { get; set; }
        public DataWorkflowOffice365 WorkflowOffice365 { get; set; }
        public DataWorkflowOnboarding WorkflowOnboarding { get; set; }
        public DataWorkflowPosteingang WorkflowPosteingang { get; set; }
        public DataWorkflowProbezeit WorkflowProbezeit { get; set; }
        public DataWorkflowReisekostenabrechnung WorkflowReisekostenabrechnung { get; set; }
        public DataWorkflowSofortmeldung WorkflowSofortmeldung { get; set; }

        /// <summary>
        /// A single record placed among the workflow members. The constructor resets it, so it
        /// stays null until a producer assigns one.
        /// </summary>
        public DataBridalorIndividuelleFelderDokumentvorlagen BridalorIndividuelleFelderDokumentvorlagen { get; set; }
        public DataWorkflowTicket WorkflowTicket { get; set; }
        public DataWorkflowZeiterfassungGFOS WorkflowZeiterfassungGFOS { get; set; }
        public DataWorkflowStammdatenSync WorkflowStammdatenSync { get; set; }
        public DataWorkflowZeiterfassungSync WorkflowZeiterfassungSync { get; set; }
        /// <summary>
        /// The integration field and mapping lists in this group each have their own element type.
        /// A list built for one integration cannot be assigned to another member here.
        /// </summary>
        public List<DataBridalorIntegrationDecidaloFeld> BridalorIntegrationDecidaloFeld { get; set; }
        public DataLohnBridalorZugriffLoginSettings BridalorZugriffLoginSettings { get; set; }
        public List<DataBridalorIntegrationDayforce> BridalorIntegrationDayforce { get; set; }
        public List<DataBridalorIntegrationDayforceFeld> BridalorIntegrationDayforceFeld { get; set; }
        public List<DataBridalorIntegrationDayforceFeldUeberleitung> BridalorIntegrationDayforceFeldUeberleitung { get; set; }
        public List<DataBridalorIntegrationDayforcePayAdjustment> BridalorIntegrationDayforcePayAdjustment { get; set; }
        public List<DataBridalorIntegrationDayforceDocumentType> BridalorIntegrationDayforceDocumentType { get; set; }
        public List<DataBridalorIntegrationRecruiteeFeld> BridalorIntegrationRecruiteeFeld { get; set; }
        
        /// <summary>
        /// This list and the similarly named integration field list above use different element
        /// types, so their contents cannot be swapped without conversion. The constructor resets
        /// both lists, along with the two sync lists that follow.
        /// </summary>
        public List<DataDayforceFeld> DayforceFeld { get; set; }
        public List<DataBridalorSyncDayforcePayAdjustment> BridalorSyncDayforcePayAdjustment { get; set; }
        public List<DataBridalorSyncDayforceDocumentType> BridalorSyncDayforceDocumentType { get; set; }

        public List<DataDecidaloFeld> DecidaloFeld { get; set; }
        public List<DataRecruiteeFeld> RecruiteeFeld { get; set; }
        public List<DataPlandayFeld> PlandayFelder { get; set; }
        public List<DataBridalorIntegrationPlandayFeld> BridalorIntegrationPlandayFeld { get; set; }
        public List<DataFehlzeitenArbeitsunfaehigFormularClient> FehlzeitenArbeitsunfaehigFormularClient { get; set; }
        /// <summary>
        /// The terminal and token lists from here on are all reset in the constructor except
        /// ZeiterfassungStammTerminalkonfigurationNfcToken, which starts null through the default.
        /// </summary>
        public List<DataZeiterfassungStammNfcToken> ZeiterfassungStammNfcToken { get; set; }
        public List<DataZeiterfassungStammTerminalkonfiguration> ZeiterfassungStammTerminalkonfiguration { get; set; }
        public List<DataZeiterfassungStammTerminalZeileClient> ZeiterfassungStammTerminalZeileClient { get; set; }
        public List<DataZeiterfassungStammTerminal> ZeiterfassungStammTerminal { get; set; }
        public List<DataZeiterfassungStammTerminalkonfigurationNfcToken> ZeiterfassungStammTerminalkonfigurationNfcToken { get; set; }
        public List<DataBridalorIntegrationPersonioCompensation> BridalorIntegrationPersonioCompensation { get; set; }
        public List<DataPersonioCompensationType> PersonioCompensationType { get; set; }
        public List<DataPersonioAbsenceType> PersonioAbsenceType { get; set; }
        public List<DataBridalorIntegrationPersonioAbsence> BridalorIntegrationPersonioAbsence { get; set; }
        public List<DataLohnMonatsdatenVorerfassungTicketShort> LohnMonatsdatenVorerfassungTicketShort { get; set; }
        public List<DataBridalorTicketProbeabrechnungClient> BridalorTicketProbeabrechnungClient { get; set; }
        public List<DataBridalorIntegrationFehlzeitenStamm> BridalorIntegrationFehlzeitenStamm { get; set; }
        public List<DataPersonioLegalEntity> PersonioLegalEntity { get; set; }

        /// <summary>
        /// Every Qs member in this group is reset in the constructor. WorkflowQualitaetssicherung,
        /// the single workflow record at the end of the group, is not.
        /// </summary>
        public List<DataQsStammRegel> QsStammRegel { get; set; }
        public List<DataQsStammDatevMeldungsgruppe> QsStammDatevMeldungsgruppe { get; set; }
        public List<DataQsStammDatevMeldungsgruppeMeldung> QsStammDatevMeldungsgruppeMeldung { get; set; }
        public List<DataQsStammDatevSyncMeldung> QsStammDatevSyncMeldung { get; set; }
        /// <summary>
        /// Unlike the Qs lists around it, this holds one matrix row record. Readers take its fields
        /// directly instead of iterating.
        /// </summary>
        public DataQsMandantStammRegelmatrixZeile QsMandantStammRegelmatrixZeile { get; set; }
        public List<DataQsMandantMitarbeiterProbeabrechnung> QsMandantMitarbeiterProbeabrechnung { get; set; }
        public DataWorkflowQualitaetssicherung WorkflowQualitaetssicherung { get; set; }
        
        /// <summary>
        /// The identifier is spelled Vorefassung, and the constructor uses exactly the same
        /// spelling. A rename has to change both places, or the constructor line stops compiling.
        /// </summary>
        public List<DataLohnMonatsdatenVorefassungFeld> LohnMonatsdatenVorefassungFeld { get; set; }
        public List<DataZeiterfassungStammKalender> ZeiterfassungStammKalender { get; set; }
        /// <summary>
        /// The element type is the Client variant of the calendar day record, while the name has no
        /// Client suffix.
        /// </summary>
        public List<DataZeiterfassungKalenderMitarbeiterTagClient> ZeiterfassungKalenderMitarbeiterTag { get; set; }
        public List<DataBridalorBenutzereinstellungen> BridalorBenutzereinstellungen { get; set; }
        public List<DataBridalorBenutzereinstellungenMitarbeiter> BridalorBenutzereinstellungenMitarbeiter { get; set; }
        public List<DataZeiterfassungStammModell> ZeiterfassungStammModell { get; set; }

        /// <summary>
        /// All seven Zeiterfassung variable lists from here through ZeiterfassungVariablenWoche
        /// have a matching reset line in the constructor.
        /// </summary>
        public List<DataZeiterfassungStammVariable> ZeiterfassungStammVariable { get; set; }
        public List<DataZeiterfassungStammVariableSource> ZeiterfassungStammVariableSource { get; set; }
        public List<DataZeiterfassungVariablenMandant> ZeiterfassungVariablenMandant { get; set; }
        public List<DataZeiterfassungVariablenMitarbeiter> ZeiterfassungVariablenMitarbeiter { get; set; }
        public List<DataZeiterfassungVariablenMonat> ZeiterfassungVariablenMonat { get; set; }
        public List<DataZeiterfassungVariablenTag> ZeiterfassungVariablenTag { get; set; }
        public List<DataZeiterfassungVariablenWoche> ZeiterfassungVariablenWoche { get; set; }
        /// <summary>
        /// The Betriebsveranstaltung lists and BridalorPersonExtern are all reset in the
        /// constructor. Each one is a separate list, and nothing in this class ties entries in one
        /// list to entries in another.
        /// </summary>
        public List<DataBridalorBetriebsveranstaltung> BridalorBetriebsveranstaltung { get; set; }
        public List<DataBridalorBetriebsveranstaltungBeleg> BridalorBetriebsveranstaltungBeleg { get; set; }
        public List<DataBridalorBetriebsveranstaltungMitarbeiter> BridalorBetriebsveranstaltungMitarbeiter { get; set; }
        public List<DataBridalorBetriebsveranstaltungPersonExtern> BridalorBetriebsveranstaltungPersonExtern { get; set; }
        public List<DataBridalorBetriebsveranstaltungStammTemplate> BridalorBetriebsveranstaltungStammTemplate { get; set; }
        public List<DataBridalorPersonExtern> BridalorPersonExtern { get; set; }
        /// <summary>
        /// This has the same element type as LohnFehlzeitenZeile, whose name differs by one letter.
        /// The constructor resets only that one, and this list starts null through the default.
        /// </summary>
        public List<DataLohnFehlzeitenZeile> LohnFehlzeitenZeilen { get; set; }
        public DataLohnPersonalakteIndividuelleFelder LohnPersonalakteIndividuelleFelder { get; set; }
        public List<DataLohnMitarbeiterportalDokumenttyp> LohnMitarbeiterportalDokumenttypen { get; set; }
        public List<DataLohnBetriebspruefungDokumenttyp> LohnBetriebspruefungDokumenttypen { get; set; }
        /// <summary>
        /// This holds a single answer record, not a list, so a result carries at most one.
        /// </summary>
        public DataLohnChatbotAntwort LohnChatbotAntwort { get; set; }
        public List<DataLohnBridalorDokumenttypSonderfunktion> BridalorDokumenttypSonderfunktion { get; set; }
        public List<DataFehlzeitenStammMitarbeiterportal> FehlzeitenStammMitarbeiterportal { get; set; }
        /// <summary>
        /// A single settings record sits next to the list of result rows on the next line. Neither
        /// member has a constructor line.
        /// </summary>
        public DataLohnAuswertungEinstellungenLordeNixUrlaub LohnAuswertungEinstellungenLordeNixUrlaub { get; set; }
        public List<DataLohnAuswertungLordeNixUrlaub> LohnAuswertungLordeNixUrlaub { get; set; }
        /// <summary>
        /// None of these Datenabgleich mapping lists has a constructor line, while
        /// LohnDatenabgleichDatenquelle and LohnDatenabgleichDokument do. All of them start null
        /// either way.
        /// </summary>
        public List<DataLohnDatenabgleichFeldExtern> LohnDatenabgleichFeldExtern { get; set; }
        public List<DataLohnDatenabgleichUeberleitungTabelle> LohnDatenabgleichUeberleitungTabelle { get; set; }
        public List<DataLohnDatenabgleichUeberleitungWert> LohnDatenabgleichUeberleitungWert { get; set; }
        public List<DataLohnDatenabgleichUeberleitungZeileDatev> LohnDatenabgleichUeberleitungZeileDatev { get; set; }
        public List<DataLohnMandantMitarbeiterStammKindFehlzeit> LohnMandantMitarbeiterStammKindFehlzeit { get; set; }
        public List<DataLohnPersonalakteIndividuellesFeld> LohnPersonalakteIndividuellesFeld { get; set; }
        /// <summary>
        /// These property names drop the Lohn prefix that their element types carry. Searches by
        /// type must include DataLohn in the name.
        /// </summary>
        public List<DataLohnZeiterfassungUeberleitungAusfallschluessel> ZeiterfassungUeberleitungAusfallschluessel { get; set; }
        public List<DataLohnZeiterfassungUeberleitungLohnart> ZeiterfassungUeberleitungLohnart { get; set; }
        /// <summary>
        /// This is the last member. It starts null as a List&lt;T&gt; auto-property with no
        /// constructor line.
        /// </summary>
        public List<DataLohnZeiterfassungZeileMonat> ZeiterfassungZeileMonat { get; set; }
    }
}
