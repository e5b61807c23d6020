/*
 * Holds the data for one request: a bag of public properties with running-number ids, flags, query
 * parameters and one optional payload object per feature area, of which a caller fills only the
 * ones that matter for the current call. The constructor and Clear put the object into its reset
 * state, chaining to the base class first so inherited state is reset too. CopyFrom takes over
 * another request's values, or the first entry of a list, by plain assignment, so payload objects
 * and lists end up shared between both requests. Clear and CopyFrom touch every property by name,
 * so the property list and both methods have to be kept in step by hand.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn
{
  /// <summary>
  /// Extends LohnRequestXamarin, which supplies the Clear and CopyFrom that this class calls as
  /// base.Clear and base.CopyFrom. This class only adds its own properties and extends those two
  /// methods to cover them, so the inherited members are reset and copied by the base class and the
  /// members below by this class.
  /// </summary>
  public class LohnRequest : LohnRequestXamarin
  {
    /// <summary>
    /// A new request goes through Clear right away, so its starting state is the reset state and
    /// not the plain C# defaults. The two differ in two places: IsIncludeGlobaleDaten starts as
    /// true instead of false, and QueryParamFelder starts as an empty list instead of null.
    /// </summary>
    public LohnRequest()
    {
      // Clear is an override, so this call runs the most derived Clear. If a class derived from
      // LohnRequest overrides Clear again, that override runs here, before the derived
      // constructor's body and before that class's own field initializers have been observed by
      // its body, which matters if such an override reads its own state.
      Clear();
    }

    /// <summary>
    /// Resets the whole request to its starting state: first the inherited part through base.Clear,
    /// then each property declared here. The constructor and CopyFrom(null) both rely on it, so a
    /// property added to this class but not reset here would keep a stale value after
    /// CopyFrom(null) and would start at its C# default.
    /// </summary>
    public override void Clear()
    {
      // Runs before the local resets, so the base part is reset too and a single call to Clear
      // resets the whole object and not only this class's share of it.
      base.Clear();

      // Running-number ids are reset to 0, which is also the C# default for int. A request whose
      // id was deliberately set to 0 can therefore not be told apart from a cleared one by looking
      // at these fields.
      this.AggregationKategorieLfdNr = 0;
      this.AggregationLfdNr = 0;
                      // Payload properties are reset to null rather than to empty objects, so
                      // after Clear every reader has to check for null before using a payload.
                      // This also drops the reference to any object that a CopyFrom had shared
                      // with another request.
                      ArbeitsmittelStammKategorie = null;
                      ArbeitsmittelTransaktion = null;
      // The list of Ausfallschluessel ids is reset to null, not to an empty list; a caller that
      // wants to add ids after Clear has to create the list first.
      this.Ausfallschluessel = null;
                      ComplianceStammDokument = null;
                      ComplianceStammDokumentMandanten = null;
                      BridalorSyncDayforcePayAdjustment = null;
                      BridalorSyncDayforceDocumentType = null;
                      DmsLohnStichwortPostart = null;
                      DokumentvorlageRequestAnschreibenUrlaub = null;
                      DokumentvorlageRequestAnschreibenMitarbeiter = null;
                      DokumentvorlageRequestArbeitsvertrag = null;
                      DokumentvorlageRequestBefreiungRentenversicherung = null;
                      DokumentvorlageRequestOnboardingEmail = null;
                      DokumentvorlageRequestSofortmeldung = null;
                      DokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung = null;
                      ExcelImportMapping = null;
                      ExtrasEinstellungenLohnMandant = null;
                      ExtrasModuleStamm = null;
                      ExtrasRollenstammdaten = null;
                      FehlzeitenBuchungManuell = null;
      // Same reset to 0 as the aggregation ids above, here for the two Fehlzeiten running numbers.
      this.FehlzeitenKategorieLfdNr = 0;
      this.FehlzeitenLfdNr = 0;
                      FehlzeitenPersonalakte = null;
                      FehlzeitenStammAllgemeineEinstellungen = null;
                      FehlzeitenStammAusfallschluesselgruppe = null;
                      FehlzeitenStammAusfallschluesselmatrixMitarbeiter = null;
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
                      FreischaltcodeMobile = null;
                      // Reset to null like the other payloads; nothing here distinguishes
                      // integration payloads from the rest during a reset.
                      GfosMitarbeiterStammdaten = null;
                      GlobalEinstellungen = null;
                      InternetMandantLohnMitarbeiterArbeitszeit = null;
                      InternetMandantMitarbeiterListeLfdNr = null;
      // Flags are reset to false, except IsIncludeGlobaleDaten a few lines below.
      this.IsAlleMitarbeiter = false;
      this.IsAnderereDateiformateInPdfKonvertieren = false;
      this.IsAusgetreteneMitarbeiterBeruecksichtigen = false;
      // The only flag reset to true. A request that is constructed or cleared and then sent
      // without touching this flag has IsIncludeGlobaleDaten set; a caller that does not want it
      // must set it to false after the last Clear or CopyFrom(null).
      this.IsIncludeGlobaleDaten = true;
      this.IsKanzleidaten = false;
      this.IsKeineBenachrichtigung = false;
      this.IsLogResult = false;
      this.IsSelectBearbeitungshinweise = false;
      this.IsSelectDokumente = false;
                      KurzarbeitEingabe = null;
                      ListeBridalorOnboardingPersonalakteMitarbeiter = null;
                      ListLabel = null;
                      // Aggregation payloads are reset to null while their ids AggregationLfdNr
                      // and AggregationKategorieLfdNr were reset to 0 above, so after Clear
                      // neither the id nor the object form of an aggregation is filled.
                      LohnAggregation = null;
                      LohnAggregationKategorie = null;
                      LohnAggregationZeile = null;
                      LohnarchivRequest = null;
                      LohnarchivSavePrint = null;
                      LohnartFiktiv = null;
                      LohnAuswertungAusfuehrenRequest = null;
                      LohnAuswertungEinstellungen = null;
                      LohnAuswertungEinstellungenArbeitsmittel = null;
                      LohnAuswertungEinstellungenBetrieblicheAltersvorsorge = null;
                      LohnAuswertungEinstellungenBuchungsliste = null;
                      LohnAuswertungEinstellungenClient = null;
                      LohnAuswertungEinstellungenFibuAbstimmung = null;
                      LohnAuswertungEinstellungenFilter = null;
                      LohnAuswertungEinstellungenGrafikLohnentwicklung = null;
      // The int id for evaluation settings sits between the settings payloads and is reset to 0
      // like the other running numbers, independently of LohnAuswertungEinstellungen, which is set
      // to null.
      this.LohnAuswertungEinstellungenLfdNr = 0;
                      LohnAuswertungEinstellungenLohnabweichung = null;
                      LohnAuswertungEinstellungenLohnentwicklungPivot = null;
                      LohnAuswertungEinstellungenMitarbeiterliste = null;
                      LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung = null;
                      LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen = null;
                      LohnAuswertungEinstellungenMitarbeiterlisteMaui = null;
                      LohnAuswertungEinstellungenMitarbeiterLohnentwicklung = null;
                      LohnAuswertungEinstellungenReisekosten = null;
                      LohnAuswertungEinstellungenReisekostenAllgemein = null;
                      LohnAuswertungEinstellungenStatistikliste = null;
                      LohnAuswertungEinstellungenUrlaubsrueckstellung = null;
                      LohnAuswertungEinstellungenZugriffsrecht = null;
                      // The plural LohnAuswertungEinstellungenZugriffsrechte is a list and is
                      // reset to null, separately from the single
                      // LohnAuswertungEinstellungenZugriffsrecht on the line above.
                      LohnAuswertungEinstellungenZugriffsrechte = null;
                      LohnAuswertungUrlaubsrueckstellung = null;
                      LohnAutosuggest = null;
                      BridalorArchivFolder = null;
                      BridalorArchivFolderDokumenttypZuordnung = null;
                      BridalorAufgabenEinstellungen = null;
      // Another running-number id in the middle of the payload block; reset to 0.
      this.BridalorAuswertungenEinstellungenLfdNr = 0;
                      BridalorBenutzereinstellungen = null;
                      BridalorBenutzereinstellungenMitarbeiter = null;
                      BridalorBenutzereinstellungenMonatskalender = null;
                      BridalorBetriebsveranstaltung = null;
                      BridalorBetriebsveranstaltungBeleg = null;
                      BridalorBetriebsveranstaltungMitarbeiter = null;
                      BridalorBetriebsveranstaltungPersonExtern = null;
                      BridalorBetriebsveranstaltungStammTemplate = null;
                      BridalorPersonExtern = null;
                      BridalorDokumenttypGruppe = null;
                      BridalorDokumenttypGruppeLizenzZuordnung = null;
                      BridalorDokumenttypGruppeZuordnung = null;
                      BridalorEffektivkostenKorrektur = null;
                      BridalorFarbePalette = null;
                      BridalorFeiertag = null;
                      BridalorFinanzbuchhaltung = null;
                      BridalorFinanzbuchhaltungBuchungsbeleg = null;
                      BridalorFinanzbuchhaltungBuchungsbelegTransformation = null;
                      BridalorGehaltsplanung = null;
                      BridalorGehaltsplanungMitarbeiter = null;
                      BridalorGehaltsplanungMitarbeiterUebersicht = null;
                      BridalorGehaltsplanungMonatLohnartKorrektur = null;
                      BridalorGehaltsplanungStamm = null;
                      BridalorGehaltsplanungStammVariable = null;
                      BridalorGehaltsplanungVariableWert = null;
                      BridalorHilfe = null;
                      BridalorIndividuelleFelderDokumentvorlagen = null;
                      BridalorIntegration = null;
                      BridalorIntegrationAtossStaffEfficiencySuite = null;
                      BridalorIntegrationAtossTimeControl = null;
                      BridalorIntegrationDvinci = null;
                      BridalorIntegrationErstbestuecken = null;
                      BridalorIntegrationGfos = null;
                      BridalorIntegrationGfosEinstellungen = null;
                      BridalorIntegrationGfosStammFehlzeit = null;
                      BridalorIntegrationGoogle = null;
                      BridalorIntegrationGrundeinstellungen = null;
                      BridalorIntegrationKerbos = null;
                      BridalorIntegrationOffice365 = null;
                      BridalorIntegrationPersonio = null;
                      BridalorIntegrationPersonioAbsence = null;
                      BridalorIntegrationPersonioCompensation = null;
                      BridalorIntegrationPersonioDokument = null;
                      BridalorIntegrationPersonioFeld = null;
                      BridalorIntegrationPersonioFeldUeberleitung = null;
                      BridalorIntegrationPlanday = null;
                      BridalorIntegrationPlandayAusfallschluessel = null;
                      BridalorIntegrationPlandayFeld = null;
                      BridalorIntegrationDecidalo = null;
                      BridalorIntegrationDecidaloFeld = null;
                      BridalorIntegrationDayforce = null;
                      BridalorIntegrationDayforceFeld = null;
                      BridalorIntegrationDayforceFeldUeberleitung = null;
                      BridalorIntegrationDayforcePayAdjustment = null;
                      BridalorIntegrationDayforceDocumentType = null;
                      BridalorIntegrationRecruitee = null;
                      BridalorIntegrationRecruiteeFeld = null;
                      BridalorIntegrationSapSuccessFactors = null;
                      BridalorIntegrationTempvision = null;
                      BridalorIntegrationTimecard10 = null;
                      BridalorIntegrationUeberleitungTabelle = null;
                      BridalorIntegrationUeberleitungWert = null;
                      BridalorIntegrationZep = null;
                      BridalorLohnartUeberleitung = null;
                      BridalorLohnartUeberleitungZeile = null;
                      BridalorOnboardingMandant = null;
                      BridalorOnboardingPersonalakteMitarbeiter = null;
                      BridalorOnboardingRecruiting = null;
                      BridalorOnboardingUeberleitungLohnart = null;
                      BridalorOrganigramm = null;
                      BridalorOrganigrammMitarbeiter = null;
                      BridalorSecurityMandant = null;
                      BridalorStammFibuLohn = null;
                      BridalorStichwortFilter = null;
                      // BridalorTeamClient is reset here and LohnBridalorFunktionsmatrixTeam
                      // further down; both are set to null on their own lines.
                      BridalorTeamClient = null;
                      BridalorTermin = null;
                      BridalorTermintyp = null;
                      BridalorTicketAuthorClient = null;
                      BridalorTicketChatMessageClient = null;
                      BridalorTicketClient = null;
                      BridalorTicketFormArbeitsbescheinigung = null;
                      BridalorTicketFormQualitaetssicherung = null;
                      BridalorTicketMandantengruppeZeile = null;
                      BridalorTicketProbeabrechnungClient = null;
                      BridalorTicketProbeabrechnungQuery = null;
                      BridalorTriggerDatum = null;
                      BridalorTriggerStamm = null;
                      BridalorWorkflowStammAction = null;
                      BridalorZeiterfassungGateway = null;
                      BridalorZeiterfassungGatewayMandant = null;
                      BridalorZeiterfassungGatewayMandantMitarbeiter = null;
                      BridalorZugriffLoginSettings = null;
                      LohnDatenabgleichDatenquelle = null;
                      LohnDatenabgleichDokument = null;
                      LohnFehlzeiten = null;
                      LohnFehlzeitenKategorie = null;
                      LohnFehlzeitenZeile = null;
                      LohnImportEinstellungen = null;
                      LohnBridalorFunktionsmatrixGruppe = null;
                      LohnBridalorFunktionsmatrixMitarbeiterZuordnungClient = null;
                      LohnBridalorFunktionsmatrixTeam = null;
                      LohnBridalorFunktionsmatrixTeamMitarbeiter = null;
                      LohnBridalorMitarbeitergruppe = null;
                      LohnBridalorMitarbeitergruppeMitarbeiter = null;
                      LohnMandantMonat = null;
                      LohnMandantMonatswerteEinstellungen = null;
                      LohnMandantMonatswerteMandantEinstellungen = null;
                      LohnMitarbeiterFilterZeile = null;
                      LohnMitarbeiterOnboarding = null;
                      LohnMonatsdatenVorerfassungAbrufZuordnung = null;
      // The Vorerfassung running numbers for container, Mappe, Stamm and Vorlauf are reset to 0 on
      // separate lines inside this block, interleaved with the payloads of the same area.
      this.LohnMonatsdatenVorerfassungContainerLfdNr = 0;
                      LohnMonatsdatenVorerfassungDatei = null;
      this.LohnMonatsdatenVorerfassungMappeLfdNr = 0;
                      LohnMonatsdatenVorerfassungMappeTemplate = null;
                      LohnMonatsdatenVorerfassungMitarbeiterStammdaten = null;
                      LohnMonatsdatenVorerfassungReportRequest = null;
                      LohnMonatsdatenVorerfassungStamm = null;
      this.LohnMonatsdatenVorerfassungStammLfdNr = 0;
                      LohnMonatsdatenVorerfassungTicketShort = null;
                      LohnMonatsdatenVorerfassungVorlauf = null;
                      LohnMonatsdatenVorerfassungVorlaufBuchungen = null;
      this.LohnMonatsdatenVorerfassungVorlaufLfdNr = 0;
                      LohnMonatsdatenVorerfassungVorlaufParam = null;
                      LohnMonatsdatenVorerfassungWert = null;
                      LohnMonatsdatenVorerfassungZuordnung = null;
                      LohnMonatserfassungStammMandant = null;
                      LohnMonatserfassungStammMandantTemplate = null;
      this.LohnPersonalakteEinstellungenLfdNr = 0;
                      LohnProbeabrechnungEingabe = null;
                      LohnUnternehmensstammdaten = null;
                      LohnZahlungsdatei = null;
                      LohnZugriffsrecht = null;
                      MandantLohnZahlungsdateiModify = null;
                      MonatserfassungTrackChanges = null;
                      PersonalakteTrackChanges = null;
                      QsMandantStammRegelmatrixMitarbeiter = null;
                      QsStammDatevLohnart = null;
                      QsStammDatevMeldungsgruppe = null;
                      QsStammDatevMeldungsgruppeMeldung = null;
                      QsStammRegel = null;
      // Reset to false like the other flags.
      this.QueryParamBool2 = false;
                      // The only property Clear gives a new object instead of null. Right after
                      // Clear a caller can add fields to QueryParamFelder without a null check.
                      // Because each Clear allocates a new list, a list that another request
                      // received from this one through CopyFrom is left untouched by this reset.
                      QueryParamFelder = new List<Global.MyGlobalEnums.eFeldStammdaten>();
                      // In contrast to QueryParamFelder, this list is reset to null.
                      QueryParamList1 = null;
                      ReisekostenReisekostenrichtlinieMain = null;
                      ReisekostenStammKostengruppe = null;
                      ReisekostenStammKreditor = null;
                      ReisekostenStammPauschale = null;
                      ReisekostenStammPauschaleOrt = null;
                      ReisekostenStammReisekostenrichtlinieKostenart = null;
                      ReisekostenStammSonderpauschale = null;
                      ReisekostenStammVerbuchung = null;
                      // RemoteIp is reset to null, not to an empty string.
                      RemoteIp = null;
                      UserLoginZusatzdaten = null;
                      VorlageFilter = null;
                      VorlageUnterschriftsmappen = null;
                      WertDetails = null;
                      Workflow = null;
                      WorkflowA1Bescheinigung = null;
                      WorkflowAbfrageversicherungsnummer = null;
      // Guid.Empty is the reset value for WorkflowActionGuid; a request that never had an action
      // id assigned carries Guid.Empty.
      this.WorkflowActionGuid = Guid.Empty;
                      WorkflowArbeitsunfaehigkeit = null;
                      WorkflowAufgabeFilter = null;
                      WorkflowAufgabeFilterPreset = null;
                      WorkflowBefristungArbeitserlaubnis = null;
                      WorkflowBefristungArbeitsverhaeltnis = null;
                      WorkflowDokumentElektronischeUnterschrift = null;
                      WorkflowElternzeitBeginn = null;
                      WorkflowElternzeitEnde = null;
                      WorkflowFehlzeiten = null;
                      WorkflowFreieAufgabe = null;
                      WorkflowGeburtstag = null;
                      WorkflowJubilaeum = null;
                      WorkflowMandantGruppeAufgabenliste = null;
                      WorkflowMonatsfreigabe = null;
                      WorkflowOffboarding = null;
                      WorkflowOffice365 = null;
                      WorkflowOnboarding = null;
                      WorkflowPosteingang = null;
                      WorkflowProbezeit = null;
                      WorkflowQualitaetssicherung = null;
                      WorkflowReisekostenabrechnung = null;
                      WorkflowSofortmeldung = null;
                      WorkflowStammdatenSync = null;
                      WorkflowTicket = null;
                      WorkflowZeiterfassungGFOS = null;
                      WorkflowZeiterfassungSync = null;
                      ZeiterfassungKalenderMitarbeiterTag = null;
                      ZeiterfassungNfcToken = null;
                      ZeiterfassungStammKalender = null;
                      ZeiterfassungStammModell = null;
                      ZeiterfassungStammTerminalMitarbeiterZuordnungClient = null;
                      ZeiterfassungStammVariable = null;
                      ZeiterfassungTerminal = null;
                      ZeiterfassungTerminalkonfiguration = null;
                      ZugriffLogin = null;
                      ZugriffRolleKopieren = null;
      // The time recording variables and the properties below are reset in the same way as the
      // ones above, to null.
      this.ZeiterfassungVariablenMandant = null;
      this.ZeiterfassungVariablenMitarbeiter = null;
      this.ZeiterfassungVariablenMonat = null;
      this.ZeiterfassungVariablenTag = null;
      this.ZeiterfassungVariablenWoche = null;
      this.BridalorDokumenttypSonderfunktion = null;
      this.FehlzeitenStammMitarbeiterportal = null;
      this.Frage = null;
      this.LohnAuswertungEinstellungenDaltaLinUrlaub = null;
      this.LohnAuswertungLordeNixUrlaub = null;
      this.LohnDatenabgleichFeldExtern = null;
      this.LohnDatenabgleichUeberleitungTabelle = null;
      this.LohnDatenabgleichUeberleitungWert = null;
      this.LohnMandantMitarbeiterStammKindFehlzeit = null;
      this.LohnPersonalakteIndividuellesFeld = null;
      this.ZeiterfassungUeberleitungAusfallschluessel = null;
      this.ZeiterfassungUeberleitungLohnart = null;
      this.ZeiterfassungZeileMonat = null;
      // Last reset of Clear; a property added to the class has to get its own reset line here as
      // well.
      this.ZeiterfassungZeileTag = null;
      }

    /// <summary>
    /// Takes over all values of source by plain assignment after letting the base class copy its
    /// part. For reference types this is a shallow copy: both requests then point at the same
    /// payload objects and lists, so changing a payload or adding to a list through one request is
    /// visible through the other.
    /// </summary>
    public void CopyFrom(LohnRequest source)
    {
      // A null source clears this request instead of throwing or leaving it unchanged, so
      // CopyFrom(null) and Clear() end in the same state, including the base part.
      if (source == null)
      {
        // Clear also runs base.Clear, so the inherited state is reset on this path too.
        Clear();
        return;
      }

      // The base part is copied first; the assignments below then overwrite only the properties
      // declared in this class.
      base.CopyFrom(source);

      // Ints, bools and the Guid are value types, so these assignments give this request its own
      // copy that later changes to source do not affect.
      this.AggregationKategorieLfdNr = source.AggregationKategorieLfdNr ;
      this.AggregationLfdNr = source.AggregationLfdNr ;
                      // Payload types can be set to null in Clear without being declared nullable,
                      // so they are reference types; assigning them copies the reference, and both
                      // requests share the same instance afterwards.
                      this.ArbeitsmittelStammKategorie = source.ArbeitsmittelStammKategorie;
                      this.ArbeitsmittelTransaktion = source.ArbeitsmittelTransaktion;
      // The Ausfallschluessel list is shared, not duplicated: adding an id through either request
      // adds it to both.
      this.Ausfallschluessel = source.Ausfallschluessel;
                      this.ComplianceStammDokument = source.ComplianceStammDokument;
                      this.ComplianceStammDokumentMandanten = source.ComplianceStammDokumentMandanten;
                      this.BridalorSyncDayforcePayAdjustment = source.BridalorSyncDayforcePayAdjustment;
                      this.BridalorSyncDayforceDocumentType = source.BridalorSyncDayforceDocumentType;
                      this.DmsLohnStichwortPostart = source.DmsLohnStichwortPostart;
                      this.DokumentvorlageRequestAnschreibenUrlaub = source.DokumentvorlageRequestAnschreibenUrlaub;
                      this.DokumentvorlageRequestAnschreibenMitarbeiter = source.DokumentvorlageRequestAnschreibenMitarbeiter;
                      this.DokumentvorlageRequestArbeitsvertrag = source.DokumentvorlageRequestArbeitsvertrag;
                      this.DokumentvorlageRequestBefreiungRentenversicherung = source.DokumentvorlageRequestBefreiungRentenversicherung;
                      this.DokumentvorlageRequestOnboardingEmail = source.DokumentvorlageRequestOnboardingEmail;
                      this.DokumentvorlageRequestSofortmeldung = source.DokumentvorlageRequestSofortmeldung;
                      this.DokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung = source.DokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung;
                      this.ExcelImportMapping = source.ExcelImportMapping;
                      this.ExtrasEinstellungenLohnMandant = source.ExtrasEinstellungenLohnMandant;
                      this.ExtrasModuleStamm = source.ExtrasModuleStamm;
                      this.ExtrasRollenstammdaten = source.ExtrasRollenstammdaten;
                      this.FehlzeitenBuchungManuell = source.FehlzeitenBuchungManuell;
      // Same value copy as the other running-number ids.
      this.FehlzeitenKategorieLfdNr = source.FehlzeitenKategorieLfdNr ;
      this.FehlzeitenLfdNr = source.FehlzeitenLfdNr ;
                      this.FehlzeitenPersonalakte = source.FehlzeitenPersonalakte;
                      this.FehlzeitenStammAllgemeineEinstellungen = source.FehlzeitenStammAllgemeineEinstellungen;
                      this.FehlzeitenStammAusfallschluesselgruppe = source.FehlzeitenStammAusfallschluesselgruppe;
                      this.FehlzeitenStammAusfallschluesselmatrixMitarbeiter = source.FehlzeitenStammAusfallschluesselmatrixMitarbeiter;
                      this.FehlzeitenStammFehlzeitenVerwalten = source.FehlzeitenStammFehlzeitenVerwalten;
                      this.FehlzeitenStammMandanteneinstellungen = source.FehlzeitenStammMandanteneinstellungen;
                      this.FehlzeitenStammMandanteneinstellungenMain = source.FehlzeitenStammMandanteneinstellungenMain;
                      this.FehlzeitenStammMitarbeitereinstellungen = source.FehlzeitenStammMitarbeitereinstellungen;
                      this.FehlzeitenStammMitarbeitereinstellungenMain = source.FehlzeitenStammMitarbeitereinstellungenMain;
                      this.FehlzeitenStammRichtlinie = source.FehlzeitenStammRichtlinie;
                      this.FehlzeitenStammRichtlinieMain = source.FehlzeitenStammRichtlinieMain;
                      this.FehlzeitenStammUrlaubseinstellungen = source.FehlzeitenStammUrlaubseinstellungen;
                      this.FibuBuchungsbelegSplitVorlauf = source.FibuBuchungsbelegSplitVorlauf;
                      this.FibuBuchungsbelegSplitVorlaufBuchung = source.FibuBuchungsbelegSplitVorlaufBuchung;
                      this.FreischaltcodeMobile = source.FreischaltcodeMobile;
                      this.GfosMitarbeiterStammdaten = source.GfosMitarbeiterStammdaten;
                      this.GlobalEinstellungen = source.GlobalEinstellungen;
                      this.InternetMandantLohnMitarbeiterArbeitszeit = source.InternetMandantLohnMitarbeiterArbeitszeit;
                      this.InternetMandantMitarbeiterListeLfdNr = source.InternetMandantMitarbeiterListeLfdNr;
      this.IsAlleMitarbeiter = source.IsAlleMitarbeiter ;
      this.IsAnderereDateiformateInPdfKonvertieren = source.IsAnderereDateiformateInPdfKonvertieren ;
      this.IsAusgetreteneMitarbeiterBeruecksichtigen = source.IsAusgetreteneMitarbeiterBeruecksichtigen ;
      // The source's value wins even when it is false, so copying from a request that had this
      // flag turned off also turns it off here, overriding the true set by Clear.
      this.IsIncludeGlobaleDaten = source.IsIncludeGlobaleDaten ;
      this.IsKanzleidaten = source.IsKanzleidaten ;
      this.IsKeineBenachrichtigung = source.IsKeineBenachrichtigung ;
      this.IsLogResult = source.IsLogResult ;
      this.IsSelectBearbeitungshinweise = source.IsSelectBearbeitungshinweise ;
      this.IsSelectDokumente = source.IsSelectDokumente ;
                      this.KurzarbeitEingabe = source.KurzarbeitEingabe;
                      this.ListeBridalorOnboardingPersonalakteMitarbeiter = source.ListeBridalorOnboardingPersonalakteMitarbeiter;
                      this.ListLabel = source.ListLabel;
                      this.LohnAggregation = source.LohnAggregation;
                      this.LohnAggregationKategorie = source.LohnAggregationKategorie;
                      this.LohnAggregationZeile = source.LohnAggregationZeile;
                      this.LohnarchivRequest = source.LohnarchivRequest;
                      this.LohnarchivSavePrint = source.LohnarchivSavePrint;
                      this.LohnartFiktiv = source.LohnartFiktiv;
                      this.LohnAuswertungAusfuehrenRequest = source.LohnAuswertungAusfuehrenRequest;
                      this.LohnAuswertungEinstellungen = source.LohnAuswertungEinstellungen;
                      this.LohnAuswertungEinstellungenArbeitsmittel = source.LohnAuswertungEinstellungenArbeitsmittel;
                      this.LohnAuswertungEinstellungenBetrieblicheAltersvorsorge = source.LohnAuswertungEinstellungenBetrieblicheAltersvorsorge;
                      this.LohnAuswertungEinstellungenBuchungsliste = source.LohnAuswertungEinstellungenBuchungsliste;
                      this.LohnAuswertungEinstellungenClient = source.LohnAuswertungEinstellungenClient;
                      this.LohnAuswertungEinstellungenFibuAbstimmung = source.LohnAuswertungEinstellungenFibuAbstimmung;
                      this.LohnAuswertungEinstellungenFilter = source.LohnAuswertungEinstellungenFilter;
                      this.LohnAuswertungEinstellungenGrafikLohnentwicklung = source.LohnAuswertungEinstellungenGrafikLohnentwicklung;
      // Value copy of an int id; the matching payload LohnAuswertungEinstellungen was copied as a
      // reference a few lines up.
      this.LohnAuswertungEinstellungenLfdNr = source.LohnAuswertungEinstellungenLfdNr ;
                      this.LohnAuswertungEinstellungenLohnabweichung = source.LohnAuswertungEinstellungenLohnabweichung;
                      this.LohnAuswertungEinstellungenLohnentwicklungPivot = source.LohnAuswertungEinstellungenLohnentwicklungPivot;
                      this.LohnAuswertungEinstellungenMitarbeiterliste = source.LohnAuswertungEinstellungenMitarbeiterliste;
                      this.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung = source.LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung;
                      this.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen = source.LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen;
                      this.LohnAuswertungEinstellungenMitarbeiterlisteMaui = source.LohnAuswertungEinstellungenMitarbeiterlisteMaui;
                      this.LohnAuswertungEinstellungenMitarbeiterLohnentwicklung = source.LohnAuswertungEinstellungenMitarbeiterLohnentwicklung;
                      this.LohnAuswertungEinstellungenReisekosten = source.LohnAuswertungEinstellungenReisekosten;
                      this.LohnAuswertungEinstellungenReisekostenAllgemein = source.LohnAuswertungEinstellungenReisekostenAllgemein;
                      this.LohnAuswertungEinstellungenStatistikliste = source.LohnAuswertungEinstellungenStatistikliste;
                      this.LohnAuswertungEinstellungenUrlaubsrueckstellung = source.LohnAuswertungEinstellungenUrlaubsrueckstellung;
                      this.LohnAuswertungEinstellungenZugriffsrecht = source.LohnAuswertungEinstellungenZugriffsrecht;
                      this.LohnAuswertungEinstellungenZugriffsrechte = source.LohnAuswertungEinstellungenZugriffsrechte;
                      this.LohnAuswertungUrlaubsrueckstellung = source.LohnAuswertungUrlaubsrueckstellung;
                      this.LohnAutosuggest = source.LohnAutosuggest;
                      this.BridalorArchivFolder = source.BridalorArchivFolder;
                      this.BridalorArchivFolderDokumenttypZuordnung = source.BridalorArchivFolderDokumenttypZuordnung;
                      this.BridalorAufgabenEinstellungen = source.BridalorAufgabenEinstellungen;
      // Value copy; the int id and the settings payloads of this area are copied independently.
      this.BridalorAuswertungenEinstellungenLfdNr = source.BridalorAuswertungenEinstellungenLfdNr ;
                      this.BridalorBenutzereinstellungen = source.BridalorBenutzereinstellungen;
                      this.BridalorBenutzereinstellungenMitarbeiter = source.BridalorBenutzereinstellungenMitarbeiter;
                      this.BridalorBenutzereinstellungenMonatskalender = source.BridalorBenutzereinstellungenMonatskalender;
                      this.BridalorBetriebsveranstaltung = source.BridalorBetriebsveranstaltung;
                      this.BridalorBetriebsveranstaltungBeleg = source.BridalorBetriebsveranstaltungBeleg;
                      this.BridalorBetriebsveranstaltungMitarbeiter = source.BridalorBetriebsveranstaltungMitarbeiter;
                      this.BridalorBetriebsveranstaltungPersonExtern = source.BridalorBetriebsveranstaltungPersonExtern;
                      this.BridalorBetriebsveranstaltungStammTemplate = source.BridalorBetriebsveranstaltungStammTemplate;
                      this.BridalorPersonExtern = source.BridalorPersonExtern;
                      this.BridalorDokumenttypGruppe = source.BridalorDokumenttypGruppe;
                      this.BridalorDokumenttypGruppeLizenzZuordnung = source.BridalorDokumenttypGruppeLizenzZuordnung;
                      this.BridalorDokumenttypGruppeZuordnung = source.BridalorDokumenttypGruppeZuordnung;
                      this.BridalorEffektivkostenKorrektur = source.BridalorEffektivkostenKorrektur;
                      this.BridalorFarbePalette = source.BridalorFarbePalette;
                      this.BridalorFeiertag = source.BridalorFeiertag;
                      this.BridalorFinanzbuchhaltung = source.BridalorFinanzbuchhaltung;
                      this.BridalorFinanzbuchhaltungBuchungsbeleg = source.BridalorFinanzbuchhaltungBuchungsbeleg;
                      this.BridalorFinanzbuchhaltungBuchungsbelegTransformation = source.BridalorFinanzbuchhaltungBuchungsbelegTransformation;
                      this.BridalorGehaltsplanung = source.BridalorGehaltsplanung;
                      this.BridalorGehaltsplanungMitarbeiter = source.BridalorGehaltsplanungMitarbeiter;
                      this.BridalorGehaltsplanungMitarbeiterUebersicht = source.BridalorGehaltsplanungMitarbeiterUebersicht;
                      this.BridalorGehaltsplanungMonatLohnartKorrektur = source.BridalorGehaltsplanungMonatLohnartKorrektur;
                      this.BridalorGehaltsplanungStamm = source.BridalorGehaltsplanungStamm;
                      this.BridalorGehaltsplanungStammVariable = source.BridalorGehaltsplanungStammVariable;
                      this.BridalorGehaltsplanungVariableWert = source.BridalorGehaltsplanungVariableWert;
                      this.BridalorHilfe = source.BridalorHilfe;
                      this.BridalorIndividuelleFelderDokumentvorlagen = source.BridalorIndividuelleFelderDokumentvorlagen;
                      this.BridalorIntegration = source.BridalorIntegration;
                      this.BridalorIntegrationAtossStaffEfficiencySuite = source.BridalorIntegrationAtossStaffEfficiencySuite;
                      this.BridalorIntegrationAtossTimeControl = source.BridalorIntegrationAtossTimeControl;
                      this.BridalorIntegrationDvinci = source.BridalorIntegrationDvinci;
                      this.BridalorIntegrationErstbestuecken = source.BridalorIntegrationErstbestuecken;
                      this.BridalorIntegrationGfos = source.BridalorIntegrationGfos;
                      this.BridalorIntegrationGfosEinstellungen = source.BridalorIntegrationGfosEinstellungen;
                      this.BridalorIntegrationGfosStammFehlzeit = source.BridalorIntegrationGfosStammFehlzeit;
                      this.BridalorIntegrationGoogle = source.BridalorIntegrationGoogle;
                      this.BridalorIntegrationGrundeinstellungen = source.BridalorIntegrationGrundeinstellungen;
                      this.BridalorIntegrationKerbos = source.BridalorIntegrationKerbos;
                      this.BridalorIntegrationOffice365 = source.BridalorIntegrationOffice365;
                      this.BridalorIntegrationPersonio = source.BridalorIntegrationPersonio;
                      this.BridalorIntegrationPersonioAbsence = source.BridalorIntegrationPersonioAbsence;
                      this.BridalorIntegrationPersonioCompensation = source.BridalorIntegrationPersonioCompensation;
                      this.BridalorIntegrationPersonioDokument = source.BridalorIntegrationPersonioDokument;
                      this.BridalorIntegrationPersonioFeld = source.BridalorIntegrationPersonioFeld;
                      this.BridalorIntegrationPersonioFeldUeberleitung = source.BridalorIntegrationPersonioFeldUeberleitung;
                      this.BridalorIntegrationPlanday = source.BridalorIntegrationPlanday;
                      this.BridalorIntegrationPlandayAusfallschluessel = source.BridalorIntegrationPlandayAusfallschluessel;
                      this.BridalorIntegrationPlandayFeld = source.BridalorIntegrationPlandayFeld;
                      this.BridalorIntegrationDecidalo = source.BridalorIntegrationDecidalo;
                      this.BridalorIntegrationDecidaloFeld = source.BridalorIntegrationDecidaloFeld;
                      this.BridalorIntegrationDayforce = source.BridalorIntegrationDayforce;
                      this.BridalorIntegrationDayforceFeld = source.BridalorIntegrationDayforceFeld;
                      this.BridalorIntegrationDayforceFeldUeberleitung = source.BridalorIntegrationDayforceFeldUeberleitung;
                      this.BridalorIntegrationDayforcePayAdjustment = source.BridalorIntegrationDayforcePayAdjustment;
                      this.BridalorIntegrationDayforceDocumentType = source.BridalorIntegrationDayforceDocumentType;
                      this.BridalorIntegrationRecruitee = source.BridalorIntegrationRecruitee;
                      this.BridalorIntegrationRecruiteeFeld = source.BridalorIntegrationRecruiteeFeld;
                      this.BridalorIntegrationSapSuccessFactors = source.BridalorIntegrationSapSuccessFactors;
                      this.BridalorIntegrationTempvision = source.BridalorIntegrationTempvision;
                      this.BridalorIntegrationTimecard10 = source.BridalorIntegrationTimecard10;
                      this.BridalorIntegrationUeberleitungTabelle = source.BridalorIntegrationUeberleitungTabelle;
                      this.BridalorIntegrationUeberleitungWert = source.BridalorIntegrationUeberleitungWert;
                      this.BridalorIntegrationZep = source.BridalorIntegrationZep;
                      this.BridalorLohnartUeberleitung = source.BridalorLohnartUeberleitung;
                      this.BridalorLohnartUeberleitungZeile = source.BridalorLohnartUeberleitungZeile;
                      this.BridalorOnboardingMandant = source.BridalorOnboardingMandant;
                      this.BridalorOnboardingPersonalakteMitarbeiter = source.BridalorOnboardingPersonalakteMitarbeiter;
                      this.BridalorOnboardingRecruiting = source.BridalorOnboardingRecruiting;
                      this.BridalorOnboardingUeberleitungLohnart = source.BridalorOnboardingUeberleitungLohnart;
                      this.BridalorOrganigramm = source.BridalorOrganigramm;
                      this.BridalorOrganigrammMitarbeiter = source.BridalorOrganigrammMitarbeiter;
                      this.BridalorSecurityMandant = source.BridalorSecurityMandant;
                      this.BridalorStammFibuLohn = source.BridalorStammFibuLohn;
                      this.BridalorStichwortFilter = source.BridalorStichwortFilter;
                      this.BridalorTeamClient = source.BridalorTeamClient;
                      this.BridalorTermin = source.BridalorTermin;
                      this.BridalorTermintyp = source.BridalorTermintyp;
                      this.BridalorTicketAuthorClient = source.BridalorTicketAuthorClient;
                      this.BridalorTicketChatMessageClient = source.BridalorTicketChatMessageClient;
                      this.BridalorTicketClient = source.BridalorTicketClient;
                      this.BridalorTicketFormArbeitsbescheinigung = source.BridalorTicketFormArbeitsbescheinigung;
                      this.BridalorTicketFormQualitaetssicherung = source.BridalorTicketFormQualitaetssicherung;
                      this.BridalorTicketMandantengruppeZeile = source.BridalorTicketMandantengruppeZeile;
                      this.BridalorTicketProbeabrechnungClient = source.BridalorTicketProbeabrechnungClient;
                      this.BridalorTicketProbeabrechnungQuery = source.BridalorTicketProbeabrechnungQuery;
                      this.BridalorTriggerDatum = source.BridalorTriggerDatum;
                      this.BridalorTriggerStamm = source.BridalorTriggerStamm;
                      this.BridalorWorkflowStammAction = source.BridalorWorkflowStammAction;
                      this.BridalorZeiterfassungGateway = source.BridalorZeiterfassungGateway;
                      this.BridalorZeiterfassungGatewayMandant = source.BridalorZeiterfassungGatewayMandant;
                      this.BridalorZeiterfassungGatewayMandantMitarbeiter = source.BridalorZeiterfassungGatewayMandantMitarbeiter;
                      this.BridalorZugriffLoginSettings = source.BridalorZugriffLoginSettings;
                      this.LohnDatenabgleichDatenquelle = source.LohnDatenabgleichDatenquelle;
                      this.LohnDatenabgleichDokument = source.LohnDatenabgleichDokument;
                      this.LohnFehlzeiten = source.LohnFehlzeiten;
                      this.LohnFehlzeitenKategorie = source.LohnFehlzeitenKategorie;
                      this.LohnFehlzeitenZeile = source.LohnFehlzeitenZeile;
                      this.LohnImportEinstellungen = source.LohnImportEinstellungen;
                      this.LohnBridalorFunktionsmatrixGruppe = source.LohnBridalorFunktionsmatrixGruppe;
                      this.LohnBridalorFunktionsmatrixMitarbeiterZuordnungClient = source.LohnBridalorFunktionsmatrixMitarbeiterZuordnungClient;
                      this.LohnBridalorFunktionsmatrixTeam = source.LohnBridalorFunktionsmatrixTeam;
                      this.LohnBridalorFunktionsmatrixTeamMitarbeiter = source.LohnBridalorFunktionsmatrixTeamMitarbeiter;
                      this.LohnBridalorMitarbeitergruppe = source.LohnBridalorMitarbeitergruppe;
                      this.LohnBridalorMitarbeitergruppeMitarbeiter = source.LohnBridalorMitarbeitergruppeMitarbeiter;
                      this.LohnMandantMonat = source.LohnMandantMonat;
                      this.LohnMandantMonatswerteEinstellungen = source.LohnMandantMonatswerteEinstellungen;
                      this.LohnMandantMonatswerteMandantEinstellungen = source.LohnMandantMonatswerteMandantEinstellungen;
                      this.LohnMitarbeiterFilterZeile = source.LohnMitarbeiterFilterZeile;
                      this.LohnMitarbeiterOnboarding = source.LohnMitarbeiterOnboarding;
                      this.LohnMonatsdatenVorerfassungAbrufZuordnung = source.LohnMonatsdatenVorerfassungAbrufZuordnung;
      // Vorerfassung running numbers are copied as values between the shared payload references of
      // the same area.
      this.LohnMonatsdatenVorerfassungContainerLfdNr = source.LohnMonatsdatenVorerfassungContainerLfdNr ;
                      this.LohnMonatsdatenVorerfassungDatei = source.LohnMonatsdatenVorerfassungDatei;
      this.LohnMonatsdatenVorerfassungMappeLfdNr = source.LohnMonatsdatenVorerfassungMappeLfdNr ;
                      this.LohnMonatsdatenVorerfassungMappeTemplate = source.LohnMonatsdatenVorerfassungMappeTemplate;
                      this.LohnMonatsdatenVorerfassungMitarbeiterStammdaten = source.LohnMonatsdatenVorerfassungMitarbeiterStammdaten;
                      this.LohnMonatsdatenVorerfassungReportRequest = source.LohnMonatsdatenVorerfassungReportRequest;
                      this.LohnMonatsdatenVorerfassungStamm = source.LohnMonatsdatenVorerfassungStamm;
      this.LohnMonatsdatenVorerfassungStammLfdNr = source.LohnMonatsdatenVorerfassungStammLfdNr ;
                      this.LohnMonatsdatenVorerfassungTicketShort = source.LohnMonatsdatenVorerfassungTicketShort;
                      this.LohnMonatsdatenVorerfassungVorlauf = source.LohnMonatsdatenVorerfassungVorlauf;
                      this.LohnMonatsdatenVorerfassungVorlaufBuchungen = source.LohnMonatsdatenVorerfassungVorlaufBuchungen;
      this.LohnMonatsdatenVorerfassungVorlaufLfdNr = source.LohnMonatsdatenVorerfassungVorlaufLfdNr ;
                      this.LohnMonatsdatenVorerfassungVorlaufParam = source.LohnMonatsdatenVorerfassungVorlaufParam;
                      this.LohnMonatsdatenVorerfassungWert = source.LohnMonatsdatenVorerfassungWert;
                      this.LohnMonatsdatenVorerfassungZuordnung = source.LohnMonatsdatenVorerfassungZuordnung;
                      this.LohnMonatserfassungStammMandant = source.LohnMonatserfassungStammMandant;
                      this.LohnMonatserfassungStammMandantTemplate = source.LohnMonatserfassungStammMandantTemplate;
      this.LohnPersonalakteEinstellungenLfdNr = source.LohnPersonalakteEinstellungenLfdNr ;
                      this.LohnProbeabrechnungEingabe = source.LohnProbeabrechnungEingabe;
                      this.LohnUnternehmensstammdaten = source.LohnUnternehmensstammdaten;
                      this.LohnZahlungsdatei = source.LohnZahlungsdatei;
                      this.LohnZugriffsrecht = source.LohnZugriffsrecht;
                      this.MandantLohnZahlungsdateiModify = source.MandantLohnZahlungsdateiModify;
                      this.MonatserfassungTrackChanges = source.MonatserfassungTrackChanges;
                      this.PersonalakteTrackChanges = source.PersonalakteTrackChanges;
                      this.QsMandantStammRegelmatrixMitarbeiter = source.QsMandantStammRegelmatrixMitarbeiter;
                      this.QsStammDatevLohnart = source.QsStammDatevLohnart;
                      this.QsStammDatevMeldungsgruppe = source.QsStammDatevMeldungsgruppe;
                      this.QsStammDatevMeldungsgruppeMeldung = source.QsStammDatevMeldungsgruppeMeldung;
                      this.QsStammRegel = source.QsStammRegel;
      // Value copy of the flag.
      this.QueryParamBool2 = source.QueryParamBool2 ;
                      // QueryParamFelder is shared with source. If source.QueryParamFelder is
                      // null, this request gets null too, even though Clear would have given it an
                      // empty list, so readers cannot assume it is non-null after CopyFrom.
                      this.QueryParamFelder = source.QueryParamFelder;
                      // Shared list reference, or null when the source has none.
                      this.QueryParamList1 = source.QueryParamList1;
                      this.ReisekostenReisekostenrichtlinieMain = source.ReisekostenReisekostenrichtlinieMain;
                      this.ReisekostenStammKostengruppe = source.ReisekostenStammKostengruppe;
                      this.ReisekostenStammKreditor = source.ReisekostenStammKreditor;
                      this.ReisekostenStammPauschale = source.ReisekostenStammPauschale;
                      this.ReisekostenStammPauschaleOrt = source.ReisekostenStammPauschaleOrt;
                      this.ReisekostenStammReisekostenrichtlinieKostenart = source.ReisekostenStammReisekostenrichtlinieKostenart;
                      this.ReisekostenStammSonderpauschale = source.ReisekostenStammSonderpauschale;
                      this.ReisekostenStammVerbuchung = source.ReisekostenStammVerbuchung;
                      // Strings cannot change, so sharing RemoteIp between both requests behaves
                      // like a copy.
                      this.RemoteIp = source.RemoteIp;
                      this.UserLoginZusatzdaten = source.UserLoginZusatzdaten;
                      this.VorlageFilter = source.VorlageFilter;
                      this.VorlageUnterschriftsmappen = source.VorlageUnterschriftsmappen;
                      this.WertDetails = source.WertDetails;
                      this.Workflow = source.Workflow;
                      this.WorkflowA1Bescheinigung = source.WorkflowA1Bescheinigung;
                      this.WorkflowAbfrageversicherungsnummer = source.WorkflowAbfrageversicherungsnummer;
      // A Guid is a value type; the action id is copied, not shared.
      this.WorkflowActionGuid = source.WorkflowActionGuid ;
                      this.WorkflowArbeitsunfaehigkeit = source.WorkflowArbeitsunfaehigkeit;
                      this.WorkflowAufgabeFilter = source.WorkflowAufgabeFilter;
                      this.WorkflowAufgabeFilterPreset = source.WorkflowAufgabeFilterPreset;
                      this.WorkflowBefristungArbeitserlaubnis = source.WorkflowBefristungArbeitserlaubnis;
                      this.WorkflowBefristungArbeitsverhaeltnis = source.WorkflowBefristungArbeitsverhaeltnis;
                      this.WorkflowDokumentElektronischeUnterschrift = source.WorkflowDokumentElektronischeUnterschrift;
                      this.WorkflowElternzeitBeginn = source.WorkflowElternzeitBeginn;
                      this.WorkflowElternzeitEnde = source.WorkflowElternzeitEnde;
                      this.WorkflowFehlzeiten = source.WorkflowFehlzeiten;
                      this.WorkflowFreieAufgabe = source.WorkflowFreieAufgabe;
                      this.WorkflowGeburtstag = source.WorkflowGeburtstag;
                      this.WorkflowJubilaeum = source.WorkflowJubilaeum;
                      this.WorkflowMandantGruppeAufgabenliste = source.WorkflowMandantGruppeAufgabenliste;
                      this.WorkflowMonatsfreigabe = source.WorkflowMonatsfreigabe;
                      this.WorkflowOffboarding = source.WorkflowOffboarding;
                      this.WorkflowOffice365 = source.WorkflowOffice365;
                      this.WorkflowOnboarding = source.WorkflowOnboarding;
                      this.WorkflowPosteingang = source.WorkflowPosteingang;
                      this.WorkflowProbezeit = source.WorkflowProbezeit;
                      this.WorkflowQualitaetssicherung = source.WorkflowQualitaetssicherung;
                      this.WorkflowReisekostenabrechnung = source.WorkflowReisekostenabrechnung;
                      this.WorkflowSofortmeldung = source.WorkflowSofortmeldung;
                      this.WorkflowStammdatenSync = source.WorkflowStammdatenSync;
                      this.WorkflowTicket = source.WorkflowTicket;
                      this.WorkflowZeiterfassungGFOS = source.WorkflowZeiterfassungGFOS;
                      this.WorkflowZeiterfassungSync = source.WorkflowZeiterfassungSync;
                      this.ZeiterfassungKalenderMitarbeiterTag = source.ZeiterfassungKalenderMitarbeiterTag;
                      this.ZeiterfassungNfcToken = source.ZeiterfassungNfcToken;
                      this.ZeiterfassungStammKalender = source.ZeiterfassungStammKalender;
                      this.ZeiterfassungStammModell = source.ZeiterfassungStammModell;
                      this.ZeiterfassungStammTerminalMitarbeiterZuordnungClient = source.ZeiterfassungStammTerminalMitarbeiterZuordnungClient;
                      this.ZeiterfassungStammVariable = source.ZeiterfassungStammVariable;
                      this.ZeiterfassungTerminal = source.ZeiterfassungTerminal;
                      this.ZeiterfassungTerminalkonfiguration = source.ZeiterfassungTerminalkonfiguration;
                      this.ZugriffLogin = source.ZugriffLogin;
                      this.ZugriffRolleKopieren = source.ZugriffRolleKopieren;
      // The time recording variables and the properties below are copied by reference like the
      // payloads above.
      this.ZeiterfassungVariablenMandant = source.ZeiterfassungVariablenMandant;
      this.ZeiterfassungVariablenMitarbeiter = source.ZeiterfassungVariablenMitarbeiter;
      this.ZeiterfassungVariablenMonat = source.ZeiterfassungVariablenMonat;
      this.ZeiterfassungVariablenTag = source.ZeiterfassungVariablenTag;
      this.ZeiterfassungVariablenWoche = source.ZeiterfassungVariablenWoche;
      this.BridalorDokumenttypSonderfunktion = source.BridalorDokumenttypSonderfunktion;
      this.FehlzeitenStammMitarbeiterportal = source.FehlzeitenStammMitarbeiterportal;
      // Frage is a string, so sharing the reference behaves like a copy.
      this.Frage = source.Frage;
      this.LohnAuswertungEinstellungenDaltaLinUrlaub = source.LohnAuswertungEinstellungenDaltaLinUrlaub;
      this.LohnAuswertungLordeNixUrlaub = source.LohnAuswertungLordeNixUrlaub;
      this.LohnDatenabgleichFeldExtern = source.LohnDatenabgleichFeldExtern;
      this.LohnDatenabgleichUeberleitungTabelle = source.LohnDatenabgleichUeberleitungTabelle;
      this.LohnDatenabgleichUeberleitungWert = source.LohnDatenabgleichUeberleitungWert;
      this.LohnMandantMitarbeiterStammKindFehlzeit = source.LohnMandantMitarbeiterStammKindFehlzeit;
      this.LohnPersonalakteIndividuellesFeld = source.LohnPersonalakteIndividuellesFeld;
      this.ZeiterfassungUeberleitungAusfallschluessel = source.ZeiterfassungUeberleitungAusfallschluessel;
      this.ZeiterfassungUeberleitungLohnart = source.ZeiterfassungUeberleitungLohnart;
      this.ZeiterfassungZeileMonat = source.ZeiterfassungZeileMonat;
      // Last copied property; a property added to the class needs an assignment here too, or
      // CopyFrom silently leaves its old value in place.
      this.ZeiterfassungZeileTag = source.ZeiterfassungZeileTag;
      }
    
    /// <summary>
    /// Copies from the first request of a list, for callers that receive requests as a list.
    /// </summary>
    public void CopyFrom(List<LohnRequest> liste)
    {
      // A null or empty list leaves this request unchanged. This differs from the single-request
      // overload, where a null source clears the request; with liste = null nothing is reset.
      if (liste == null || liste.Count == 0)
        return;

      // Only the first entry is used; any further entries are ignored. If that first entry is
      // null, the single-request overload clears this request, so a list holding one null entry
      // resets it while an empty list does not.
      CopyFrom(liste[0]);
    }

    #region public Properties 

    /// <summary>
    /// Running-number ids, all ints, reset to 0 by Clear and copied by value in CopyFrom.
    /// </summary>
    public int LohnMonatsdatenVorerfassungVorlaufLfdNr { get; set; }
    public int AggregationLfdNr { get; set; }
    public int FehlzeitenLfdNr { get; set; }
    public int AggregationKategorieLfdNr { get; set; }
    public int FehlzeitenKategorieLfdNr { get; set; }
    public int LohnAuswertungEinstellungenLfdNr { get; set; }
    public int LohnPersonalakteEinstellungenLfdNr { get; set; }
    public int LohnMonatsdatenVorerfassungStammLfdNr { get; set; }
    public int LohnMonatsdatenVorerfassungContainerLfdNr { get; set; }
    public int LohnMonatsdatenVorerfassungMappeLfdNr { get; set; }
    public int BridalorAuswertungenEinstellungenLfdNr { get; set; }
    /// <summary>
    /// Lists of int ids; Clear sets both to null and CopyFrom shares the source's list.
    /// </summary>
    public List<int> Ausfallschluessel { get; set; }
    public List<int> QueryParamList1 { get; set; }
    /// <summary>
    /// Reset to Guid.Empty and copied by value.
    /// </summary>
    public Guid WorkflowActionGuid { get; set; }

    /// <summary>
    /// Reset to true by Clear, unlike the other flags here, which are reset to false.
    /// </summary>
    public bool IsIncludeGlobaleDaten { get; set; }
    public bool IsKanzleidaten { get; set; }
    public bool IsAnderereDateiformateInPdfKonvertieren { get; set; }
    public bool IsAlleMitarbeiter { get; set; }
    public bool IsAusgetreteneMitarbeiterBeruecksichtigen { get; set; }
    public bool IsLogResult { get; set; }
    public bool IsSelectDokumente { get; set; }
    public bool IsKeineBenachrichtigung { get; set; }
    public bool QueryParamBool2 { get; set; }
    public bool IsSelectBearbeitungshinweise { get; set; }
    /// <summary>
    /// A plain string; reset to null by Clear.
    /// </summary>
    public string RemoteIp { get; set; }
    /// <summary>
    /// A list of eFeldStammdaten values; the one property that Clear sets to an empty list rather
    /// than to null.
    /// </summary>
    public List<Global.MyGlobalEnums.eFeldStammdaten> QueryParamFelder { get; set; }
    /// <summary>
    /// A list of int ids, reset to null and shared by CopyFrom like Ausfallschluessel.
    /// </summary>
    public List<int> InternetMandantMitarbeiterListeLfdNr { get; set; }

    /// <summary>
    /// Payload objects, one per feature area. Clear sets each to null and CopyFrom shares the
    /// reference, so a filled payload belongs to whoever set it and to every request copied from
    /// that one.
    /// </summary>
    public Arbeitsmittel.DataArbeitsmittelStammKategorie ArbeitsmittelStammKategorie { get; set; }
    public Arbeitsmittel.DataArbeitsmittelTransaktion ArbeitsmittelTransaktion { get; set; }
    public Compliance.DataComplianceStammDokument ComplianceStammDokument { get; set; }
    public Integrationen.Dayforce.DataBridalorSyncDayforcePayAdjustment BridalorSyncDayforcePayAdjustment { get; set; }
    public Integrationen.Dayforce.DataBridalorSyncDayforceDocumentType BridalorSyncDayforceDocumentType { get; set; }
    public Dms.DataDmsLohnStichwortPostart DmsLohnStichwortPostart { get; set; }
    public Dokumentvorlagen.DataDokumentvorlageRequestAnschreibenUrlaub DokumentvorlageRequestAnschreibenUrlaub { get; set; }
    /// <summary>
    /// Uses the same type as DokumentvorlageRequestAnschreibenUrlaub on the line above; the two
    /// properties are still separate slots that are cleared and copied on their own lines.
    /// </summary>
    public Dokumentvorlagen.DataDokumentvorlageRequestAnschreibenUrlaub DokumentvorlageRequestAnschreibenMitarbeiter { get; set; }
    public Dokumentvorlagen.DataDokumentvorlageRequestArbeitsvertrag DokumentvorlageRequestArbeitsvertrag { get; set; }
    public Dokumentvorlagen.DataDokumentvorlageRequestBefreiungRentenversicherung DokumentvorlageRequestBefreiungRentenversicherung { get; set; }
    public Dokumentvorlagen.DataDokumentvorlageRequestOnboardingEmail DokumentvorlageRequestOnboardingEmail { get; set; }
    public Dokumentvorlagen.DataDokumentvorlageRequestSofortmeldung DokumentvorlageRequestSofortmeldung { get; set; }
    public Dokumentvorlagen.DataDokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung DokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung { get; set; }
    /// <summary>
    /// Its type is nested in DataLohnMonatsdatenVorerfassungStamm.
    /// </summary>
    public DataLohnMonatsdatenVorerfassungStamm.DataExcelImportMapping ExcelImportMapping { get; set; }
    public Extras.DataExtrasEinstellungenLohnMandant ExtrasEinstellungenLohnMandant { get; set; }
    public Extras.DataExtrasModuleStamm ExtrasModuleStamm { get; set; }
    public Extras.DataExtrasRollenstammdaten ExtrasRollenstammdaten { get; set; }
    /// <summary>
    /// Declared among the Extras payloads but reset and copied near the end of Clear and CopyFrom.
    /// </summary>
    public Extras.DataExtrasZugriffLogin ZugriffLogin { get; set; }
    public Fehlzeiten.DataFehlzeitenBuchungManuell FehlzeitenBuchungManuell { get; set; }
    public Fehlzeiten.DataFehlzeitenPersonalakte FehlzeitenPersonalakte { get; set; }
    public Fehlzeiten.DataFehlzeitenStammAllgemeineEinstellungen FehlzeitenStammAllgemeineEinstellungen { get; set; }
    public Fehlzeiten.DataFehlzeitenStammAusfallschluesselgruppe FehlzeitenStammAusfallschluesselgruppe { get; set; }
    public Fehlzeiten.DataFehlzeitenStammAusfallschluesselmatrixMitarbeiter FehlzeitenStammAusfallschluesselmatrixMitarbeiter { get; set; }
    public Fehlzeiten.DataFehlzeitenStammFehlzeitenVerwalten FehlzeitenStammFehlzeitenVerwalten { get; set; }
    public Fehlzeiten.DataFehlzeitenStammMandanteneinstellungen FehlzeitenStammMandanteneinstellungen { get; set; }
    public Fehlzeiten.DataFehlzeitenStammMandanteneinstellungenMain FehlzeitenStammMandanteneinstellungenMain { get; set; }
    public Fehlzeiten.DataFehlzeitenStammMitarbeitereinstellungen FehlzeitenStammMitarbeitereinstellungen { get; set; }
    public Fehlzeiten.DataFehlzeitenStammMitarbeitereinstellungenMain FehlzeitenStammMitarbeitereinstellungenMain { get; set; }
    public Fehlzeiten.DataFehlzeitenStammRichtlinie FehlzeitenStammRichtlinie { get; set; }
    public Fehlzeiten.DataFehlzeitenStammRichtlinieMain FehlzeitenStammRichtlinieMain { get; set; }
    public Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen FehlzeitenStammUrlaubseinstellungen { get; set; }
    /// <summary>
    /// Single Vorlauf payload; the matching bookings are the list
    /// FibuBuchungsbelegSplitVorlaufBuchung declared further down.
    /// </summary>
    public Fibu.DataFibuBuchungsbelegSplitVorlauf FibuBuchungsbelegSplitVorlauf { get; set; }
    public Zugriffsrechte.DataFreischaltcodeMobile FreischaltcodeMobile { get; set; }
    public Integrationen.Gfos.DataGfosMitarbeiterStammdaten GfosMitarbeiterStammdaten { get; set; }
    public Global.DataGlobalEinstellungen GlobalEinstellungen { get; set; }
    /// <summary>
    /// The property type is the Client variant DataInternetMandantLohnMitarbeiterArbeitszeitClient.
    /// </summary>
    public Personalstammdaten.DataInternetMandantLohnMitarbeiterArbeitszeitClient InternetMandantLohnMitarbeiterArbeitszeit { get; set; }
    /// <summary>
    /// The property is named ListLabel while its type is Global.DataListLabelReport.
    /// </summary>
    public Global.DataListLabelReport ListLabel { get; set; }
    public DataLohnAggregation LohnAggregation { get; set; }
    public DataLohnAggregationKategorie LohnAggregationKategorie { get; set; }
    public DataLohnAggregationZeile LohnAggregationZeile { get; set; }
    public Lohnarchiv.DataLohnarchivRequest LohnarchivRequest { get; set; }
    public Lohnarchiv.DataLohnarchivSavePrint LohnarchivSavePrint { get; set; }
    public Auswertungen.Ausfuehren.DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }
    /// <summary>
    /// Settings payload whose int id is kept separately in LohnAuswertungEinstellungenLfdNr; Clear
    /// and CopyFrom handle the two independently.
    /// </summary>
    public DataLohnAuswertungEinstellungen LohnAuswertungEinstellungen { get; set; }
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenArbeitsmittel LohnAuswertungEinstellungenArbeitsmittel { get; set; }
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenBetrieblicheAltersvorsorge LohnAuswertungEinstellungenBetrieblicheAltersvorsorge { get; set; }
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenBuchungsliste LohnAuswertungEinstellungenBuchungsliste { get; set; }
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenClient LohnAuswertungEinstellungenClient { get; set; }
    public Auswertungen.DataLohnAuswertungEinstellungenFibuAbstimmung LohnAuswertungEinstellungenFibuAbstimmung { get; set; }
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenFilter LohnAuswertungEinstellungenFilter { get; set; }
    public Auswertungen.DataLohnAuswertungEinstellungenGrafikLohnentwicklung LohnAuswertungEinstellungenGrafikLohnentwicklung { get; set; }
    public Auswertungen.DataLohnAuswertungEinstellungenLohnabweichung LohnAuswertungEinstellungenLohnabweichung { get; set; }
    public Auswertungen.DataLohnAuswertungEinstellungenLohnentwicklungPivot LohnAuswertungEinstellungenLohnentwicklungPivot { get; set; }
    public Auswertungen.DataLohnAuswertungEinstellungenMitarbeiterliste LohnAuswertungEinstellungenMitarbeiterliste { get; set; }
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung LohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung { get; set; }
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen LohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen { get; set; }
    public Auswertungen.DataLohnAuswertungEinstellungenMitarbeiterlisteMaui LohnAuswertungEinstellungenMitarbeiterlisteMaui { get; set; }
    public Auswertungen.DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung LohnAuswertungEinstellungenMitarbeiterLohnentwicklung { get; set; }
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenReisekosten LohnAuswertungEinstellungenReisekosten { get; set; }
    public Auswertungen.DataLohnAuswertungEinstellungenReisekostenAllgemein LohnAuswertungEinstellungenReisekostenAllgemein { get; set; }
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenStatistikliste LohnAuswertungEinstellungenStatistikliste { get; set; }
    public Auswertungen.DataLohnAuswertungEinstellungenUrlaubsrueckstellung LohnAuswertungEinstellungenUrlaubsrueckstellung { get; set; }
    /// <summary>
    /// Single access-right entry; the list of the same element type is
    /// LohnAuswertungEinstellungenZugriffsrechte further down.
    /// </summary>
    public Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenZugriffsrecht LohnAuswertungEinstellungenZugriffsrecht { get; set; }
    public Auswertungen.DataLohnAuswertungUrlaubsrueckstellung LohnAuswertungUrlaubsrueckstellung { get; set; }
    public DataLohnAutosuggest LohnAutosuggest { get; set; }
    public Workflow.DataBridalorAufgabenEinstellungen BridalorAufgabenEinstellungen { get; set; }
    public Auswertungen.Einstellungen.DataBridalorEffektivkostenKorrektur BridalorEffektivkostenKorrektur { get; set; }
    public DataBridalorFarbePalette BridalorFarbePalette { get; set; }
    public Finanzbuchhaltung.DataBridalorFinanzbuchhaltung BridalorFinanzbuchhaltung { get; set; }
    public Finanzbuchhaltung.DataBridalorFinanzbuchhaltungBuchungsbeleg BridalorFinanzbuchhaltungBuchungsbeleg { get; set; }
    public Finanzbuchhaltung.DataBridalorFinanzbuchhaltungBuchungsbelegTransformation BridalorFinanzbuchhaltungBuchungsbelegTransformation { get; set; }
    public Gehaltsplanung.DataBridalorGehaltsplanung BridalorGehaltsplanung { get; set; }
    public Gehaltsplanung.DataBridalorGehaltsplanungMitarbeiter BridalorGehaltsplanungMitarbeiter { get; set; }
    public Gehaltsplanung.DataBridalorGehaltsplanungMitarbeiterUebersicht BridalorGehaltsplanungMitarbeiterUebersicht { get; set; }
    public Gehaltsplanung.DataBridalorGehaltsplanungMonatLohnartKorrektur BridalorGehaltsplanungMonatLohnartKorrektur { get; set; }
    public Gehaltsplanung.DataBridalorGehaltsplanungStamm BridalorGehaltsplanungStamm { get; set; }
    public Gehaltsplanung.DataBridalorGehaltsplanungStammVariable BridalorGehaltsplanungStammVariable { get; set; }
    public Gehaltsplanung.DataBridalorGehaltsplanungVariableWert BridalorGehaltsplanungVariableWert { get; set; }
    public DataBridalorHilfe BridalorHilfe { get; set; }
    public Dokumenttyp.DataBridalorIndividuelleFelderDokumentvorlagen BridalorIndividuelleFelderDokumentvorlagen { get; set; }
    public Integrationen.DataBridalorIntegration BridalorIntegration { get; set; }
    public Integrationen.DataBridalorIntegrationAtossStaffEfficiencySuite BridalorIntegrationAtossStaffEfficiencySuite { get; set; }
    public Integrationen.DataBridalorIntegrationAtossTimeControl BridalorIntegrationAtossTimeControl { get; set; }
    public Integrationen.DataBridalorIntegrationDvinci BridalorIntegrationDvinci { get; set; }
    public Integrationen.DataBridalorIntegrationErstbestuecken BridalorIntegrationErstbestuecken { get; set; }
    public Integrationen.Gfos.DataBridalorIntegrationGfos BridalorIntegrationGfos { get; set; }
    public Integrationen.Gfos.DataBridalorIntegrationGfosEinstellungen BridalorIntegrationGfosEinstellungen { get; set; }
    public Integrationen.Gfos.DataBridalorIntegrationGfosStammFehlzeit BridalorIntegrationGfosStammFehlzeit { get; set; }
    public Integrationen.DataBridalorIntegrationGoogle BridalorIntegrationGoogle { get; set; }
    public Integrationen.DataBridalorIntegrationGrundeinstellungen BridalorIntegrationGrundeinstellungen { get; set; }
    public Integrationen.DataBridalorIntegrationKerbos BridalorIntegrationKerbos { get; set; }
    public Integrationen.DataBridalorIntegrationOffice365 BridalorIntegrationOffice365 { get; set; }
    public Integrationen.Personio.DataBridalorIntegrationPersonio BridalorIntegrationPersonio { get; set; }
    public Integrationen.Personio.DataBridalorIntegrationPersonioDokument BridalorIntegrationPersonioDokument { get; set; }
    public Integrationen.Personio.DataBridalorIntegrationPersonioFeld BridalorIntegrationPersonioFeld { get; set; }
    public Integrationen.Personio.DataBridalorIntegrationPersonioFeldUeberleitung BridalorIntegrationPersonioFeldUeberleitung { get; set; }
    public Integrationen.Planday.DataBridalorIntegrationPlanday BridalorIntegrationPlanday { get; set; }
    public Integrationen.Planday.DataBridalorIntegrationPlandayAusfallschluessel BridalorIntegrationPlandayAusfallschluessel { get; set; }
    public Integrationen.Planday.DataBridalorIntegrationPlandayFeld BridalorIntegrationPlandayFeld { get; set; }
    public Integrationen.Decidalo.DataBridalorIntegrationDecidalo BridalorIntegrationDecidalo { get; set; }
    public Integrationen.Decidalo.DataBridalorIntegrationDecidaloFeld BridalorIntegrationDecidaloFeld { get; set; }
    public Integrationen.Dayforce.DataBridalorIntegrationDayforce BridalorIntegrationDayforce { get; set; }
    public Integrationen.Dayforce.DataBridalorIntegrationDayforceFeld BridalorIntegrationDayforceFeld { get; set; }
    public Integrationen.Dayforce.DataBridalorIntegrationDayforceFeldUeberleitung BridalorIntegrationDayforceFeldUeberleitung { get; set; }
    public Integrationen.Dayforce.DataBridalorIntegrationDayforcePayAdjustment BridalorIntegrationDayforcePayAdjustment { get; set; }
    public Integrationen.Dayforce.DataBridalorIntegrationDayforceDocumentType BridalorIntegrationDayforceDocumentType { get; set; }
    public Integrationen.DataBridalorIntegrationRecruitee BridalorIntegrationRecruitee { get; set; }
    public Integrationen.DataBridalorIntegrationRecruiteeFeld BridalorIntegrationRecruiteeFeld { get; set; }
    public Integrationen.DataBridalorIntegrationSapSuccessFactors BridalorIntegrationSapSuccessFactors { get; set; }
    public Integrationen.DataBridalorIntegrationTempvision BridalorIntegrationTempvision { get; set; }
    public Integrationen.DataBridalorIntegrationTimecard10 BridalorIntegrationTimecard10 { get; set; }
    public Integrationen.DataBridalorIntegrationUeberleitungTabelle BridalorIntegrationUeberleitungTabelle { get; set; }
    public Integrationen.DataBridalorIntegrationUeberleitungWert BridalorIntegrationUeberleitungWert { get; set; }
    public Integrationen.DataBridalorIntegrationZep BridalorIntegrationZep { get; set; }
    /// <summary>
    /// Property LohnartFiktiv has type DataBridalorLohnartFiktiv.
    /// </summary>
    public Auswertungen.Einstellungen.DataBridalorLohnartFiktiv LohnartFiktiv { get; set; }
    public Auswertungen.Einstellungen.DataBridalorLohnartUeberleitung BridalorLohnartUeberleitung { get; set; }
    public Auswertungen.Einstellungen.DataBridalorLohnartUeberleitungZeile BridalorLohnartUeberleitungZeile { get; set; }
    public Onboarding.DataBridalorOnboardingMandant BridalorOnboardingMandant { get; set; }
    public Onboarding.DataBridalorOnboardingPersonalakteMitarbeiter BridalorOnboardingPersonalakteMitarbeiter { get; set; }
    public Onboarding.DataBridalorOnboardingRecruiting BridalorOnboardingRecruiting { get; set; }
    public Onboarding.DataBridalorOnboardingUeberleitungLohnart BridalorOnboardingUeberleitungLohnart { get; set; }
    public Auswertungen.Organigramm.DataBridalorOrganigramm BridalorOrganigramm { get; set; }
    public Auswertungen.Organigramm.DataBridalorOrganigrammMitarbeiter BridalorOrganigrammMitarbeiter { get; set; }
    public Zugriffsrechte.DataBridalorSecurityMandant BridalorSecurityMandant { get; set; }
    public Dokumenttyp.DataBridalorStichwortFilter BridalorStichwortFilter { get; set; }
    public Termine.DataBridalorTermin BridalorTermin { get; set; }
    public Termine.DataBridalorTermintyp BridalorTermintyp { get; set; }
    public Tickets.DataBridalorTicketAuthorClient BridalorTicketAuthorClient { get; set; }
    public Tickets.DataBridalorTicketChatMessageClient BridalorTicketChatMessageClient { get; set; }
    public Tickets.DataBridalorTicketClient BridalorTicketClient { get; set; }
    public Tickets.DataBridalorTicketMandantengruppeZeile BridalorTicketMandantengruppeZeile { get; set; }
    public Workflow.DataBridalorTriggerDatum BridalorTriggerDatum { get; set; }
    public Workflow.DataBridalorTriggerStamm BridalorTriggerStamm { get; set; }
    public Workflow.DataBridalorWorkflowStammAction BridalorWorkflowStammAction { get; set; }
    public ZeiterfassungGateway.DataBridalorZeiterfassungGateway BridalorZeiterfassungGateway { get; set; }
    public ZeiterfassungGateway.DataBridalorZeiterfassungGatewayMandant BridalorZeiterfassungGatewayMandant { get; set; }
    public ZeiterfassungGateway.DataBridalorZeiterfassungGatewayMandantMitarbeiter BridalorZeiterfassungGatewayMandantMitarbeiter { get; set; }
    public Datenabgleich.DataLohnDatenabgleichDatenquelle LohnDatenabgleichDatenquelle { get; set; }
    public Datenabgleich.DataLohnDatenabgleichDokument LohnDatenabgleichDokument { get; set; }
    public DataLohnFehlzeiten LohnFehlzeiten { get; set; }
    public DataLohnFehlzeitenKategorie LohnFehlzeitenKategorie { get; set; }
    public DataLohnFehlzeitenZeile LohnFehlzeitenZeile { get; set; }
    public DataLohnImportEinstellungen LohnImportEinstellungen { get; set; }
    public DataLohnKurzarbeitEingabe KurzarbeitEingabe { get; set; }
    /// <summary>
    /// These properties carry Lohn-prefixed types while their names start with Bridalor; the names
    /// are what Clear and CopyFrom use.
    /// </summary>
    public DataLohnBridalorArchivFolder BridalorArchivFolder { get; set; }
    public DataLohnBridalorArchivFolderDokumenttypZuordnung BridalorArchivFolderDokumenttypZuordnung { get; set; }
    public DataLohnBridalorDokumenttypGruppe BridalorDokumenttypGruppe { get; set; }
    public DataLohnBridalorDokumenttypGruppeZuordnung BridalorDokumenttypGruppeZuordnung { get; set; }
    /// <summary>
    /// Property BridalorDokumenttypGruppeLizenzZuordnung has type
    /// DataLohnBridalorDokumenttypLizenzZuordnung.
    /// </summary>
    public DataLohnBridalorDokumenttypLizenzZuordnung BridalorDokumenttypGruppeLizenzZuordnung { get; set; }
    public DataLohnBridalorFeiertag BridalorFeiertag { get; set; }
    public Funktionsmatrix.DataLohnBridalorFunktionsmatrixGruppe LohnBridalorFunktionsmatrixGruppe { get; set; }
    public Funktionsmatrix.DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient LohnBridalorFunktionsmatrixMitarbeiterZuordnungClient { get; set; }
    /// <summary>
    /// BridalorTeamClient and LohnBridalorFunktionsmatrixTeam share this type but are set, cleared
    /// and copied independently.
    /// </summary>
    public Funktionsmatrix.DataLohnBridalorFunktionsmatrixTeamClient BridalorTeamClient { get; set; }
    public Funktionsmatrix.DataLohnBridalorFunktionsmatrixTeamClient LohnBridalorFunktionsmatrixTeam { get; set; }
    public Funktionsmatrix.DataLohnBridalorFunktionsmatrixTeamMitarbeiter LohnBridalorFunktionsmatrixTeamMitarbeiter { get; set; }
    public DataLohnBridalorMitarbeitergruppe LohnBridalorMitarbeitergruppe { get; set; }
    public DataLohnBridalorMitarbeitergruppeMitarbeiter LohnBridalorMitarbeitergruppeMitarbeiter { get; set; }
    public DataLohnBridalorStammFibuLohn BridalorStammFibuLohn { get; set; }
    public DataLohnBridalorZugriffLoginSettings BridalorZugriffLoginSettings { get; set; }
    public Monatswerte.DataLohnMandantMonat LohnMandantMonat { get; set; }
    public Monatswerte.DataLohnMandantMonatswerteEinstellungen LohnMandantMonatswerteEinstellungen { get; set; }
    public Monatswerte.DataLohnMandantMonatswerteMandantEinstellungen LohnMandantMonatswerteMandantEinstellungen { get; set; }
    public DataLohnMitarbeiterOnboarding LohnMitarbeiterOnboarding { get; set; }
    /// <summary>
    /// Vorerfassung payloads; their running numbers are the separate int properties at the top of
    /// the region.
    /// </summary>
    public DataLohnMonatsdatenVorerfassungAbrufZuordnung LohnMonatsdatenVorerfassungAbrufZuordnung { get; set; }
    public DataLohnMonatsdatenVorerfassungDatei LohnMonatsdatenVorerfassungDatei { get; set; }
    public Monatsdaten.DataLohnMonatsdatenVorerfassungMappeTemplate LohnMonatsdatenVorerfassungMappeTemplate { get; set; }
    public DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten LohnMonatsdatenVorerfassungMitarbeiterStammdaten { get; set; }
    public DataLohnMonatsdatenVorerfassungReportRequest LohnMonatsdatenVorerfassungReportRequest { get; set; }
    public DataLohnMonatsdatenVorerfassungStamm LohnMonatsdatenVorerfassungStamm { get; set; }
    public DataLohnMonatsdatenVorerfassungVorlauf LohnMonatsdatenVorerfassungVorlauf { get; set; }
    public Monatsdaten.DataLohnMonatsdatenVorerfassungVorlaufParam LohnMonatsdatenVorerfassungVorlaufParam { get; set; }
    public DataLohnMonatsdatenVorerfassungWert LohnMonatsdatenVorerfassungWert { get; set; }
    /// <summary>
    /// WertDetails has the same type as LohnMonatsdatenVorerfassungWert on the line above; the two
    /// are independent slots that Clear and CopyFrom handle on separate lines.
    /// </summary>
    public DataLohnMonatsdatenVorerfassungWert WertDetails { get; set; }
    public DataLohnMonatsdatenVorerfassungZuordnung LohnMonatsdatenVorerfassungZuordnung { get; set; }
    public Monatserfassung.DataLohnMonatserfassungStammMandant LohnMonatserfassungStammMandant { get; set; }
    public Monatserfassung.DataLohnMonatserfassungStammMandantTemplate LohnMonatserfassungStammMandantTemplate { get; set; }
    public DataLohnProbeabrechnungEingabe LohnProbeabrechnungEingabe { get; set; }
    public DataLohnUnternehmensstammdaten LohnUnternehmensstammdaten { get; set; }
    public DataLohnZahlungsdatei LohnZahlungsdatei { get; set; }
    public DataLohnZugriffsrecht LohnZugriffsrecht { get; set; }
    public Zahlungen.DataMandantLohnZahlungsdateiModify MandantLohnZahlungsdateiModify { get; set; }
    public Personalstammdaten.DataPersonalakteTrackChanges PersonalakteTrackChanges { get; set; }
    public Qualitaetssicherung.DataQsStammDatevLohnart QsStammDatevLohnart { get; set; }
    /// <summary>
    /// Property ReisekostenStammKreditor has type DataReisekostenStammFibukonto.
    /// </summary>
    public Reisekosten.DataReisekostenStammFibukonto ReisekostenStammKreditor { get; set; }
    public Reisekosten.DataReisekostenStammKostengruppe ReisekostenStammKostengruppe { get; set; }
    public Reisekosten.DataReisekostenStammPauschale ReisekostenStammPauschale { get; set; }
    public Reisekosten.DataReisekostenStammPauschaleOrt ReisekostenStammPauschaleOrt { get; set; }
    public Reisekosten.DataReisekostenStammReisekostenrichtlinieKostenart ReisekostenStammReisekostenrichtlinieKostenart { get; set; }
    public Reisekosten.DataReisekostenStammReisekostenrichtlinieMain ReisekostenReisekostenrichtlinieMain { get; set; }
    public Reisekosten.DataReisekostenStammSonderpauschale ReisekostenStammSonderpauschale { get; set; }
    public Reisekosten.DataReisekostenStammVerbuchung ReisekostenStammVerbuchung { get; set; }
    /// <summary>
    /// Reset to null and shared by CopyFrom like the other payloads.
    /// </summary>
    public Session.DataUserLoginZusatzdaten UserLoginZusatzdaten { get; set; }
    public Vorlage.DataVorlageFilter VorlageFilter { get; set; }
    /// <summary>
    /// Workflow template payloads, taken partly from norbeVo.Workflows.Templates and partly from
    /// WorkflowsShared.Templates; both groups are handled the same way by Clear and CopyFrom.
    /// </summary>
    public norbeVo.Workflows.Templates.DataWorkflow Workflow { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowA1Bescheinigung WorkflowA1Bescheinigung { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowAbfrageVersicherungsnummer WorkflowAbfrageversicherungsnummer { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowArbeitsunfaehigkeit WorkflowArbeitsunfaehigkeit { get; set; }
    /// <summary>
    /// These two filter payloads come from the Workflow namespace, not from the template namespaces
    /// used around them.
    /// </summary>
    public Workflow.DataWorkflowAufgabeFilter WorkflowAufgabeFilter { get; set; }
    public Workflow.DataWorkflowAufgabeFilterPreset WorkflowAufgabeFilterPreset { get; set; }
    public WorkflowsShared.Templates.DataWorkflowBefristungArbeitserlaubnis WorkflowBefristungArbeitserlaubnis { get; set; }
    public WorkflowsShared.Templates.DataWorkflowBefristungArbeitsverhaeltnis WorkflowBefristungArbeitsverhaeltnis { get; set; }
    public WorkflowsShared.Templates.DataWorkflowDokumentElektronischeUnterschrift WorkflowDokumentElektronischeUnterschrift { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowElternzeitBeginn WorkflowElternzeitBeginn { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowElternzeitEnde WorkflowElternzeitEnde { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowFehlzeiten WorkflowFehlzeiten { get; set; }
    public WorkflowsShared.Templates.DataWorkflowFreieAufgabe WorkflowFreieAufgabe { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowGeburtstag WorkflowGeburtstag { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowJubilaeum WorkflowJubilaeum { get; set; }
    public Workflow.DataWorkflowMandantGruppeAufgabenliste WorkflowMandantGruppeAufgabenliste { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowMonatsfreigabe WorkflowMonatsfreigabe { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowOffboarding WorkflowOffboarding { get; set; }
    public WorkflowsShared.Templates.DataWorkflowOffice365 WorkflowOffice365 { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowOnboarding WorkflowOnboarding { get; set; }
    public WorkflowsShared.Templates.DataWorkflowPosteingang WorkflowPosteingang { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowProbezeit WorkflowProbezeit { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowReisekostenabrechnung WorkflowReisekostenabrechnung { get; set; }
    public norbeVo.Workflows.Templates.DataWorkflowSofortmeldung WorkflowSofortmeldung { get; set; }
    public WorkflowsShared.Templates.DataWorkflowStammdatenSync WorkflowStammdatenSync { get; set; }
    public WorkflowsShared.Templates.DataWorkflowTicket WorkflowTicket { get; set; }
    public WorkflowsShared.Templates.DataWorkflowZeiterfassungGFOS WorkflowZeiterfassungGFOS { get; set; }
    public WorkflowsShared.Templates.DataWorkflowZeiterfassungSync WorkflowZeiterfassungSync { get; set; }
    /// <summary>
    /// Time recording master data payloads; reset to null and shared on copy.
    /// </summary>
    public Zeiterfassung.DataZeiterfassungStammNfcToken ZeiterfassungNfcToken { get; set; }
    public Zeiterfassung.DataZeiterfassungStammTerminal ZeiterfassungTerminal { get; set; }
    public Zeiterfassung.DataZeiterfassungStammTerminalkonfiguration ZeiterfassungTerminalkonfiguration { get; set; }
    public Zeiterfassung.DataZeiterfassungStammVariable ZeiterfassungStammVariable { get; set; }
    public Zugriffsrechte.DataZugriffRolleKopieren ZugriffRolleKopieren { get; set; }
    /// <summary>
    /// List payloads. Clear sets them to null, not to empty lists, and CopyFrom shares the source's
    /// list instance, so adding or removing entries through one request changes the other.
    /// </summary>
    public List<Compliance.DataComplianceStammDokumentMandant> ComplianceStammDokumentMandanten { get; set; }
    public List<Fibu.DataFibuBuchungsbelegSplitVorlaufBuchung> FibuBuchungsbelegSplitVorlaufBuchung { get; set; }
    public List<Auswertungen.Einstellungen.DataLohnAuswertungEinstellungenZugriffsrecht> LohnAuswertungEinstellungenZugriffsrechte { get; set; }
    public List<Onboarding.DataBridalorOnboardingPersonalakteMitarbeiterClient> ListeBridalorOnboardingPersonalakteMitarbeiter { get; set; }
    public List<DataLohnMitarbeiterFilterZeile> LohnMitarbeiterFilterZeile { get; set; }
    public List<DataLohnMonatsdatenVorerfassungVorlaufBuchung> LohnMonatsdatenVorerfassungVorlaufBuchungen { get; set; }
    public List<Monatserfassung.DataMonatserfassungTrackChanges> MonatserfassungTrackChanges { get; set; }
    public List<Vorlage.DataVorlageUnterschriftsmappe> VorlageUnterschriftsmappen { get; set; }
    /// <summary>
    /// A single object, not a list, although it sits after the list properties.
    /// </summary>
    public Zeiterfassung.DataZeiterfassungStammTerminalMitarbeiterZuordnungClient ZeiterfassungStammTerminalMitarbeiterZuordnungClient { get; set; }

    /// <summary>
    /// Personio payloads for compensation and absence; the other Personio payloads are declared
    /// above.
    /// </summary>
    public Integrationen.Personio.DataBridalorIntegrationPersonioCompensation BridalorIntegrationPersonioCompensation { get; set; }
    public Integrationen.Personio.DataBridalorIntegrationPersonioAbsence BridalorIntegrationPersonioAbsence { get; set; }
    
    /// <summary>
    /// Ticket, quality assurance and Vorerfassung payloads, reset and copied like the others.
    /// </summary>
    public Monatsdaten.DataLohnMonatsdatenVorerfassungTicketShort LohnMonatsdatenVorerfassungTicketShort { get; set; }
    public Tickets.DataBridalorTicketFormArbeitsbescheinigung BridalorTicketFormArbeitsbescheinigung { get; set; }
    public Tickets.DataBridalorTicketFormQualitaetssicherung BridalorTicketFormQualitaetssicherung { get; set; }
    public Tickets.DataBridalorTicketProbeabrechnungClient BridalorTicketProbeabrechnungClient { get; set; }
    public Tickets.DataBridalorTicketProbeabrechnungQuery BridalorTicketProbeabrechnungQuery { get; set; }
    public Qualitaetssicherung.DataQsStammRegel QsStammRegel { get; set; }
    public Qualitaetssicherung.DataQsStammDatevMeldungsgruppe QsStammDatevMeldungsgruppe { get; set; }
    public Qualitaetssicherung.DataQsStammDatevMeldungsgruppeMeldung QsStammDatevMeldungsgruppeMeldung { get; set; }
    public Qualitaetssicherung.DataQsMandantStammRegelmatrixMitarbeiter QsMandantStammRegelmatrixMitarbeiter { get; set; }
    public WorkflowsShared.Templates.DataWorkflowQualitaetssicherung WorkflowQualitaetssicherung { get; set; }

    /// <summary>
    /// Calendar payloads for time recording; the Kalender day uses the Client type.
    /// </summary>
    public Zeiterfassung.DataZeiterfassungStammKalender ZeiterfassungStammKalender { get; set; }
    public Zeiterfassung.DataZeiterfassungKalenderMitarbeiterTagClient ZeiterfassungKalenderMitarbeiterTag { get; set; }

    /// <summary>
    /// User settings and company event payloads, plus the time recording model, all reset to null.
    /// </summary>
    public Benutzereinstellungen.DataBridalorBenutzereinstellungen BridalorBenutzereinstellungen { get; set; }
    public Benutzereinstellungen.DataBridalorBenutzereinstellungenMitarbeiter BridalorBenutzereinstellungenMitarbeiter { get; set; }
    public Benutzereinstellungen.DataBridalorBenutzereinstellungenMonatskalender BridalorBenutzereinstellungenMonatskalender { get; set; }
    public Betriebsveranstaltung.DataBridalorBetriebsveranstaltung BridalorBetriebsveranstaltung { get; set; }
    public Betriebsveranstaltung.DataBridalorBetriebsveranstaltungBeleg BridalorBetriebsveranstaltungBeleg { get; set; }
    public Betriebsveranstaltung.DataBridalorBetriebsveranstaltungMitarbeiter BridalorBetriebsveranstaltungMitarbeiter { get; set; }
    public Betriebsveranstaltung.DataBridalorBetriebsveranstaltungPersonExtern BridalorBetriebsveranstaltungPersonExtern { get; set; }
    public Betriebsveranstaltung.DataBridalorBetriebsveranstaltungStammTemplate BridalorBetriebsveranstaltungStammTemplate { get; set; }
    public Betriebsveranstaltung.DataBridalorPersonExtern BridalorPersonExtern { get; set; }
    public Zeiterfassung.DataZeiterfassungStammModell ZeiterfassungStammModell { get; set; }

    /// <summary>
    /// Time recording variables per Mandant, Mitarbeiter, month, day and week; reset and copied
    /// with explicit this. prefixes, which changes nothing in behaviour.
    /// </summary>
    public Zeiterfassung.DataZeiterfassungVariablenMandant ZeiterfassungVariablenMandant { get; set; }
    public Zeiterfassung.DataZeiterfassungVariablenMitarbeiter ZeiterfassungVariablenMitarbeiter { get; set; }
    public Zeiterfassung.DataZeiterfassungVariablenMonat ZeiterfassungVariablenMonat { get; set; }
    public Zeiterfassung.DataZeiterfassungVariablenTag ZeiterfassungVariablenTag { get; set; }
    public Zeiterfassung.DataZeiterfassungVariablenWoche ZeiterfassungVariablenWoche { get; set; }
    #endregion
    /// <summary>
    /// Payloads of the commands for document special functions, absence settings of the portal,
    /// the chatbot question, the LordeNix holiday evaluation, data matching, child absences,
    /// individual fields and time recording transfers.
    /// </summary>
    public DataLohnBridalorDokumenttypSonderfunktion BridalorDokumenttypSonderfunktion { get; set; }
    /// <summary>
    /// Portal absence settings; reset to null and shared on copy.
    /// </summary>
    public Fehlzeiten.DataFehlzeitenStammMitarbeiterportal FehlzeitenStammMitarbeiterportal { get; set; }
    /// <summary>
    /// A plain string, reset to null; copying shares an immutable value.
    /// </summary>
    public string Frage { get; set; }
    /// <summary>
    /// Property LohnAuswertungEinstellungenDaltaLinUrlaub has type
    /// DataLohnAuswertungEinstellungenLordeNixUrlaub.
    /// </summary>
    public Auswertungen.DataLohnAuswertungEinstellungenLordeNixUrlaub LohnAuswertungEinstellungenDaltaLinUrlaub { get; set; }
    public Auswertungen.DataLohnAuswertungLordeNixUrlaub LohnAuswertungLordeNixUrlaub { get; set; }
    /// <summary>
    /// Datenabgleich payloads for external fields and transfer tables and values.
    /// </summary>
    public Datenabgleich.DataLohnDatenabgleichFeldExtern LohnDatenabgleichFeldExtern { get; set; }
    public Datenabgleich.DataLohnDatenabgleichUeberleitungTabelle LohnDatenabgleichUeberleitungTabelle { get; set; }
    public Datenabgleich.DataLohnDatenabgleichUeberleitungWert LohnDatenabgleichUeberleitungWert { get; set; }
    public DataLohnMandantMitarbeiterStammKindFehlzeit LohnMandantMitarbeiterStammKindFehlzeit { get; set; }
    public DataLohnPersonalakteIndividuellesFeld LohnPersonalakteIndividuellesFeld { get; set; }
    /// <summary>
    /// Time recording transfer payloads for Ausfallschluessel and Lohnart.
    /// </summary>
    public Zeiterfassung.DataLohnZeiterfassungUeberleitungAusfallschluessel ZeiterfassungUeberleitungAusfallschluessel { get; set; }
    public Zeiterfassung.DataLohnZeiterfassungUeberleitungLohnart ZeiterfassungUeberleitungLohnart { get; set; }
    /// <summary>
    /// Lists of month and day rows; Clear sets them to null and CopyFrom shares the source's list.
    /// </summary>
    public List<Zeiterfassung.DataLohnZeiterfassungZeileMonat> ZeiterfassungZeileMonat { get; set; }
    public List<Zeiterfassung.DataLohnZeiterfassungZeileTag> ZeiterfassungZeileTag { get; set; }

  }
}
