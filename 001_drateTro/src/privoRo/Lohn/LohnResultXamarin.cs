using privoRo.Global;
using privoRo.Lohn.Arbeitsmittel;
using privoRo.Lohn.Compliance;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Solratia;
using privoRo.Lohn.Zugriffsrechte;
using System;
using System.Collections.Generic;
using privoRo.Extras;
using privoRo.Lohn.Benutzereinstellungen;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Dokumente;
using privoRo.Lohn.Dokumentvorlagen;
using privoRo.Lohn.Integrationen.Gfos;
using privoRo.Lohn.Monatserfassung;
using privoRo.Lohn.Onboarding;
using norbeVo.Workflows.Templates;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn.Monatswerte;
using privoRo.Lohn.Reisekosten;
using privoRo.Lohn.Workflow;
using privoRo.Lohn.Zeiterfassung;
using privoRo.Lohn.ZeiterfassungGateway;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace privoRo.Lohn {
    /// <summary>
    /// Response returned to the client for every request. Result properties stay null unless the
    /// handled command fills them, so the client should check Fehlermeldung first and then read
    /// only the properties that belong to CallbackCommand.
    /// </summary>
    public class LohnResultXamarin {

        #region public construktoren
        /// <summary>
        /// The constructor sets the neutral state: no command, KeinFehler, zero ids, an empty
        /// SessionId and null results. Properties not listed here are still null, because that is
        /// the default for reference types.
        /// </summary>
        public LohnResultXamarin() {
            // NoCommand means the response names no callback, so the client must not route it to
            // any command handler.
            CallbackCommand = LohnRequestXamarin.eCommand.NoCommand;
            // KeinFehler is also the first enum member, value 0, so a response without this field
            // in the JSON still reads as error-free.
            Fehlermeldung = eFehlermeldung.KeinFehler;
            InternetMandantMitarbeiterLfdNr = 0;
            IsInvalidSessionId = false;
            Content = null;
            DmsDocuments = null;
            ComplianceDokumentAblageFile = null;
            DashboardMain = null;
            DmsDocumentBase = null;
            ExtrasEinstellungenLohnMandant = null;
            FehlzeitenAntragFehlzeit = null;
            FehlzeitenAntragFehlzeitZusatzinfo = null;
            FehlzeitenArbeitsunfaehig = null;
            FehlzeitenArbeitsunfaehigClient = null;
            FehlzeitenArbeitsunfaehigEauRueckmeldung = null;
            FehlzeitenArbeitsunfaehigZeileClient = null;
            FehlzeitenArbeitsunfaehigZusatzinfo = null;
            FehlzeitenBuchungVertretung = null;
            FehlzeitenDashboardMitarbeiter = null;
            FehlzeitenKalenderMitarbeiter = null;
            FehlzeitenKalenderMitarbeiterMobile = null;
            FehlzeitenKalenderTag = null;
            FehlzeitenMitarbeiterAbwesend = null;
            FehlzeitenStammAusfallschluessel = null;
            FehlzeitenStammFehlzeitenart = null;
            FehlzeitenVorerkrankungRueckmeldungClient = null;
            Hash256 = null;
            SolratiaA1ClientEntsendung = null;
            SolratiaZusatzinfo = null;
            LandUstSteuerschluessel = null;
            ListeZeitraum = null;
            LohnAutosuggest = null;
            BridalorHilfe = null;
            BridalorOnboardingMitarbeiter = null;
            LohnMandantenliste = null;
            LohnMandantMitarbeiterStammKind = null;
            LohnMitarbeiterliste = null;
            LohnMonatsdatenVorerfassungBearbeitungshinweis = null;
            LohnMonatsdatenVorerfassungMainShort = null;
            LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate = null;
            LohnOrdnerTreeZeile = null;
            MandantLfdNr = 0;
            MandantMitarbeiterStamm = null;
            MandantMitarbeiterStammClient = null;
            MandantMitarbeiterStammDatev = null;
            MitarbeiterlisteEnterprise = null;
            MitarbeiterportalDokumentPosteingang = null;
            MitarbeiterportalMitarbeiterstammdaten = null;
            PasswortAendernSelect = null;
            ReisekostenDashboard = null;
            ReisekostenDashboardFilter = null;
            ReisekostenDatei = null;
            ReisekostenInsertReise = null;
            ReisekostenMitarbeiterstammdaten = null;
            ReisekostenReiseBeleg = null;
            ReisekostenReiseHotel = null;
            ReisekostenReisekostenrichtlinie = null;
            ReisekostenReisen = null;
            ReisekostenReiseReise = null;
            ReisekostenReiseStamm = null;
            ReisekostenReiseTage = null;
            ReisekostenStammDebitoren = null;
            ReisekostenStammKost = null;
            ReisekostenStammKostenart = null;
            ReisekostenStammKostengruppe = null;
            ReisekostenStammKreditoren = null;
            ReisekostenStammLohnart = null;
            ReisekostenStammOrt = null;
            ReisekostenStammProjekt = null;
            ReisekostenStammReiseart = null;
            ReisekostenStammReisezielgruppe = null;
            ReisekostenStammSonderpauschale = null;
            ReisekostenStammWaehrung = null;
            ReisekostenWechselkurs = null;
            // Guid.Empty stands for "no session issued". A real session id is never empty.
            SessionId = Guid.Empty;
            Tooltips = null;
            WertString01 = null;
            WertString02 = null;
            WorkflowAufgabe = null;
            WorkflowStammMandant = null;
            WorkflowStammMandantMitarbeiter = null;
            ZeiterfassungAuswertungZeitraum = null;
            ZeiterfassungFehlzeitenAuswertung = null;
            ZeiterfassungFehlzeitenStammRemote = null;
            ZeiterfassungMitarbeiterStamm = null;
            Zugriffsrechte = null;
            LohnMandantMitarbeiterMonatClient = null;
            GfosZusatzinformation = null;
            UebersichtA1ZeileClient = null;
            BridalorFreieAufgabe = null;
            ZeiterfassungTagZusatzinfo = null;
            ZeiterfassungAntragBuchung = null;
            BridalorStaticText = null;
            ZeiterfassungStammZeitkorrektur = null;
            LohnSessionMain = null;
            BridalorMonatskalenderMitarbeiterTag = null;
            BridalorBenutzereinstellungenStammdatenApp = null;
            BridalorBenutzereinstellungenMonatskalender = null;
        }

        #endregion public construktoren

        #region public properties

        /// <summary>
        /// Json.NET writes a byte array as a Base64 string, so large files grow by about a third in
        /// the JSON payload. For example, 3 bytes become 4 characters.
        /// </summary>
        public byte[] Content { get; set; }
        public List<DataDmsDocumentLohn> DmsDocuments { get; set; }

        /// <summary>
        /// This flag is separate from the obsolete eFehlermeldung.InvalidSessionId, so an expired
        /// session is reported here and not through Fehlermeldung.
        /// </summary>
        public bool IsInvalidSessionId { get; set; }


        /// <summary>
        /// Echoes the command that produced this response, so the client can match the response to
        /// its request.
        /// </summary>
        public LohnRequestXamarin.eCommand CallbackCommand { get; set; }

        /// <summary>
        /// Zero means no Mandant is set.
        /// </summary>
        public int MandantLfdNr { get; set; }

        /// <summary>
        /// Zero means no employee is set.
        /// </summary>
        public int InternetMandantMitarbeiterLfdNr { get; set; }


        public List<DataLohnOrdnerTreeZeile> LohnOrdnerTreeZeile { get; set; }


        /// <summary>
        /// Die Liste enthält <string (secureToken), eZugriff>, mit welchem festgestellt werden kann, auf einen Datensatz der Benutzer eine bestimmte Zugriffsart hat.
        /// 
        /// WICHTIG: Das Feld wird nur befüllt, wenn ein DataSecureToken als fest definierte Eigenschaft der Klasse enthalten ist!
        /// </summary>
        public Dictionary<string, MyGlobalEnums.eZugriff> Zugriffsrechte { get; set; }



        /// <summary>
        /// Dieses Feld enthält variablen Informationen zum Krankenkassentarif des Mitarbeiters
        /// 
        /// Ein Tarif ist in diesem Feld nur enthalten, wenn der Mitarbeiter eine C1 Ausprägung hat.
        /// 
        /// In der Regel sind hier nur Krankenkassen mit Tarif 3,7 ,8 oder 9 enthalten.
        /// 
        /// Eine Tarif 0 wird nicht zurückgegeben.
        /// </summary>
        public string WertString01 { get; set; }

        /// <summary>
        /// Dieses Feld enthält variablen Informationen zum Krankenkassentarif des Mitarbeiters
        /// 
        /// Ein Tarif ist in diesem Feld nur enthalten, wenn der Mitarbeiter eine C1 Ausprägung hat.
        /// 
        /// In der Regel sind hier nur Krankenkassen mit Tarif 3,7 ,8 oder 9 enthalten.
        /// 
        /// Eine Tarif 0 wird nicht zurückgegeben.
        /// </summary>
        public string WertString02 { get; set; }

        /// <summary>
        /// Guid.Empty means no session. See the constructor.
        /// </summary>
        public Guid SessionId { get; set; }

        /// <summary>
        /// Serialized as Base64, like Content. Null means no hash was sent.
        /// </summary>
        public byte[] Hash256 { get; set; }


        /// <summary>
        /// The enum is written by member name, not by number, so a member name is part of the wire
        /// contract. Renaming a member breaks clients that still use the old name. Adding a member
        /// only works for clients whose enum already knows that name.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eFehlermeldung Fehlermeldung { get; set; }
        #endregion public properties

        #region public static methods ...

        /// <summary>
        /// Json.NET skips static members anyway. The attribute makes it explicit that this display
        /// list never travels in the response.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eFehlermeldung>> TableFehlermeldungen {
            // The getter builds a new list on every access. Callers may sort or change their copy
            // without affecting others. Only nine of the codes have an entry here, so a lookup for
            // any other code finds nothing. BezeichnungKey is a resource key, not display text.
            get =>
                new List<DataCombobox<eFehlermeldung>> {
                    new DataCombobox<eFehlermeldung> {Wert = eFehlermeldung.KeinFehler, BezeichnungKey = "Combobox-KeinFehler"},
                    new DataCombobox<eFehlermeldung> {Wert = eFehlermeldung.AufrufparameterUngueltig, BezeichnungKey = "Combobox-AufrufparameterUngueltig"},
                    new DataCombobox<eFehlermeldung> {Wert = eFehlermeldung.BenutzerNichtGefunden, BezeichnungKey = "Combobox-BenutzerNichtGefunden"},
                    new DataCombobox<eFehlermeldung> {Wert = eFehlermeldung.DoppelterLoginName, BezeichnungKey = "Combobox-DoppelterLoginName"},
                    new DataCombobox<eFehlermeldung> {Wert = eFehlermeldung.KeinZugriff, BezeichnungKey = "Combobox-KeinZugriff"},
                    new DataCombobox<eFehlermeldung> {Wert = eFehlermeldung.MandantNichtVorhanden, BezeichnungKey = "Combobox-MandantNichtVorhanden"},
                    new DataCombobox<eFehlermeldung> {Wert = eFehlermeldung.MitarbeiterNichtVorhanden, BezeichnungKey = "Combobox-MitarbeiterNichtVorhanden"},
                    new DataCombobox<eFehlermeldung> {Wert = eFehlermeldung.VertretungFuerZeitraumUebernommen, BezeichnungKey = "Combobox-VertretungFuerZeitraumUebernommen"},
                    new DataCombobox<eFehlermeldung> {Wert = eFehlermeldung.VertretungIstAbwesend, BezeichnungKey = "Combobox-VertretungIstAbwesend"},
                };

        }


        #endregion static methods ...

        #region feste definierte properties

        /// <summary>
        /// The properties in this region each hold a single object, not a list. Null means the
        /// command did not return this object.
        /// </summary>
        public DataDashboardMain DashboardMain { get; set; }
        /// <summary>
        /// Holds one travel-expense file, while ReisekostenReiseBeleg holds the list of receipts.
        /// </summary>
        public DataDmsDocumentReise ReisekostenDatei { get; set; }
        public DataExtrasEinstellungenLohnMandant ExtrasEinstellungenLohnMandant { get; set; }
        public DataFehlzeitenAntragFehlzeitZusatzinfo FehlzeitenAntragFehlzeitZusatzinfo { get; set; }
        public DataFehlzeitenArbeitsunfaehigZusatzinfo FehlzeitenArbeitsunfaehigZusatzinfo { get; set; }
        public DataFehlzeitenKalenderMitarbeiter FehlzeitenKalenderMitarbeiter { get; set; }
        public DataFehlzeitenKalenderMitarbeiterMobile FehlzeitenKalenderMitarbeiterMobile { get; set; }
        /// <summary>
        /// The constructor does not list this property, so it starts out null like any other unset
        /// reference.
        /// </summary>
        public DataEmployeesCalendarResponse EmployeesCalendarResponse { get; set; }
        public DataSolratiaZusatzinfo SolratiaZusatzinfo { get; set; }

        /// <summary>
        /// Enthält die Stammdaten der CBIS-Datenbank für den aktuell angemeldeten Mitarbeiter, falls ein Datensatz bei fehlerfreier Prüfung etc. gefunden wird.
        /// 
        /// Fehlermeldung auf -> eFehlermeldung.KeinFehler
        /// 
        /// Wird sonst NULL zurückgegeben.
        /// </summary>
        public DataLohnMandantMitarbeiterDatevStamm MandantMitarbeiterStammDatev { get; set; }

        /// <summary>
        /// Three forms of the employee master data exist: this one, the Client variant below and
        /// the Datev variant above. A command fills only the form it needs.
        /// </summary>
        public DataLohnMandantMitarbeiterStamm MandantMitarbeiterStamm { get; set; }

        public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient { get; set; }


        public DataMitarbeiterportalMitarbeiterstammdatenZusatzinfo MitarbeiterportalMitarbeiterstammdatenZusatzinfo { get; set; }

        public DataPasswortAendernSelect PasswortAendernSelect { get; set; }

        /// <summary>
        /// Uses the same base type as the entries in ReisekostenReisen. This property holds the
        /// single newly inserted trip.
        /// </summary>
        public DataReisekostenClientReiseBase ReisekostenInsertReise { get; set; }

        public DataReisekostenDashboard ReisekostenDashboard { get; set; }


        /// <summary>
        /// Ein DataReisekostenReiseStamm wenn es eine gibt und wenn der Zugriff stimmt
        /// </summary>
        public DataReisekostenReiseStamm ReisekostenReiseStamm { get; set; }


        public DataReisekostenStammMitarbeiterstammdaten ReisekostenMitarbeiterstammdaten { get; set; }
        public DataReisekostenWechselkurs ReisekostenWechselkurs { get; set; }

        public DataWorkflowStammdatenpflegeMitarbeiter WorkflowStammdatenpflegeMitarbeiter { get; set; }

        public DataWorkflowStammMandant WorkflowStammMandant { get; set; }

        public DataWorkflowStammMandantMitarbeiter WorkflowStammMandantMitarbeiter { get; set; }

        public DataDmsDocumentBase DmsDocumentBase { get; set; }

        public DataDmsDocumentLohn LohnPersonalakteDatei { get; set; }

        #endregion feste definierte properties

        #region results in lists ...

        /// <summary>
        /// The properties in this region each hold a list. Null means the command did not fill the
        /// list. An empty list means the command ran and found no entries.
        /// </summary>
        public List<DataArbeitsmittelStammArbeitsmittel> ArbeitsmittelStammArbeitsmittel { get; set; }


        public List<DataComboboxZeitraum> ListeZeitraum { get; set; }


        public List<DataComplianceDokumentAblageFile> ComplianceDokumentAblageFile { get; set; }

        public List<DataAblageFileElektronischeUnterschrift> AblageFileElektronischeUnterschrift { get; set; }

        public List<DataDokumentvorlage> Dokumentvorlagen { get; set; }

        public List<DataFehlzeitenAntragFehlzeit> FehlzeitenAntragFehlzeit { get; set; }

        public List<DataFehlzeitenArbeitsunfaehig> FehlzeitenArbeitsunfaehig { get; set; }

        public List<DataFehlzeitenArbeitsunfaehigClient> FehlzeitenArbeitsunfaehigClient { get; set; }

        public List<DataFehlzeitenArbeitsunfaehigEauRueckmeldung> FehlzeitenArbeitsunfaehigEauRueckmeldung { get; set; }

        public List<DataFehlzeitenArbeitsunfaehigZeileClient> FehlzeitenArbeitsunfaehigZeileClient { get; set; }

        public List<DataUebersichtA1ZeileClient> UebersichtA1ZeileClient { get; set; }


        public List<DataFehlzeitenBuchungVertretung> FehlzeitenBuchungVertretung { get; set; }

        public List<DataFehlzeitenDashboardMitarbeiter> FehlzeitenDashboardMitarbeiter { get; set; }

        public List<DataFehlzeitenKalenderTag> FehlzeitenKalenderTag { get; set; }

        public List<DataFehlzeitenLegendeAusfallschluessel> FehlzeitenLegendeAusfallschluessel { get; set; }


        public List<DataFehlzeitenMitarbeiterAbwesend> FehlzeitenMitarbeiterAbwesend { get; set; }

        public List<DataFehlzeitenStammAusfallschluessel> FehlzeitenStammAusfallschluessel { get; set; }

        public List<DataFehlzeitenStammFehlzeitenart> FehlzeitenStammFehlzeitenart { get; set; }

        public List<DataFehlzeitenVorerkrankungRueckmeldungClient> FehlzeitenVorerkrankungRueckmeldungClient { get; set; }

        public List<DataSolratiaA1ClientEntsendung> SolratiaA1ClientEntsendung { get; set; }

        public List<DataLohnAutosuggest> LohnAutosuggest { get; set; }

        public List<DataBridalorHilfe> BridalorHilfe { get; set; }

        public List<DataBridalorOnboardingMitarbeiter> BridalorOnboardingMitarbeiter { get; set; }

        public List<DataLohnDokumentZurUnterschrift> LohnDokumentZurUnterschrift { get; set; }

        public List<DataLohnMandant> LohnMandantenliste { get; set; }

        public List<DataLohnMandantMitarbeiterStammKind> LohnMandantMitarbeiterStammKind { get; set; }


        public List<DataLohnMitarbeiterliste> LohnMitarbeiterliste { get; set; }

        public List<DataLohnMitarbeiterlisteEnterprise> MitarbeiterlisteEnterprise { get; set; }


        public List<DataLohnMonatsdatenVorerfassungBearbeitungshinweis> LohnMonatsdatenVorerfassungBearbeitungshinweis { get; set; }

        public List<DataLohnMonatsdatenVorerfassungMainShort> LohnMonatsdatenVorerfassungMainShort { get; set; }

        public List<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate> LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate { get; set; }

        public List<DataLohnTooltip> Tooltips { get; set; }


        public List<DataMitarbeiterportalDokumentPosteingang> MitarbeiterportalDokumentPosteingang { get; set; }

        public List<DataMitarbeiterportalMitarbeiterstammdaten> MitarbeiterportalMitarbeiterstammdaten { get; set; }


        public List<DataReisekostenClientReiseBase> ReisekostenReisen { get; set; }

        public List<DataReisekostenClientReiseTag> ReisekostenReiseTage { get; set; }


        public List<DataReisekostenDashboardFilter> ReisekostenDashboardFilter { get; set; }

        public List<DataReisekostenReiseBeleg> ReisekostenReiseBeleg { get; set; }

        public List<DataReisekostenReiseHotel> ReisekostenReiseHotel { get; set; }

        public List<DataReisekostenReiseReise> ReisekostenReiseReise { get; set; }


        /// <summary>
        /// Debitoren and Kreditoren use the same element type DataReisekostenStammFibukonto. Only
        /// the property they are stored in tells them apart.
        /// </summary>
        public List<DataReisekostenStammFibukonto> ReisekostenStammDebitoren { get; set; }

        public List<DataReisekostenStammFibukonto> ReisekostenStammKreditoren { get; set; }

        public List<DataReisekostenStammKost> ReisekostenStammKost { get; set; }

        public List<DataReisekostenStammKostenart> ReisekostenStammKostenart { get; set; }

        public List<DataReisekostenStammKostengruppe> ReisekostenStammKostengruppe { get; set; }

        /// <summary>
        /// The property name has no Reisekosten prefix, but its element type is a Reisekosten
        /// master-data type.
        /// </summary>
        public List<DataReisekostenStammLandUstSteuerschluessel> LandUstSteuerschluessel { get; set; }


        public List<DataReisekostenStammLohnart> ReisekostenStammLohnart { get; set; }

        public List<DataReisekostenStammOrt> ReisekostenStammOrt { get; set; }

        public List<DataReisekostenStammProjekt> ReisekostenStammProjekt { get; set; }

        public List<DataReisekostenStammReiseart> ReisekostenStammReiseart { get; set; }

        public List<DataReisekostenStammReisekostenrichtlinie> ReisekostenReisekostenrichtlinie { get; set; }

        public List<DataReisekostenStammReiseziel> ReisekostenStammReiseziel { get; set; }

        public List<DataReisekostenStammReisezielgruppe> ReisekostenStammReisezielgruppe { get; set; }

        public List<DataReisekostenStammSonderpauschale> ReisekostenStammSonderpauschale { get; set; }

        public List<DataReisekostenStammWaehrung> ReisekostenStammWaehrung { get; set; }


        public List<DataWorkflowAufgabeClient> WorkflowAufgabe { get; set; }


        /// <summary>
        /// Enthält die Informationen, ob Vorgesetze Dokumente an bestimmte Zieladressen senden sollen bzw. könen.
        /// 
        /// Wird sonst NULL zurückgegeben
        /// </summary>
        public DataGfosZusatzinformation GfosZusatzinformation { get; set; }

        public List<DataBridalorFreieAufgabe> BridalorFreieAufgabe { get; set; }
        /// <summary>
        /// The constructor does not list this property, so it starts out null.
        /// </summary>
        public List<DataAufgabeThema> FreieAufgabeThemen { get; set; }
        #region bridalor

        

        /// <summary>
        /// This property holds one object, not a list.
        /// </summary>
        public DataZeiterfassungTagZusatzinfo ZeiterfassungTagZusatzinfo { get; set; }

        public List<DataZeiterfassungAntragBuchung> ZeiterfassungAntragBuchung { get; set; }

        public List<DataBridalorStaticText> BridalorStaticText { get; set; }
        public List<DataZeiterfassungStammZeitkorrektur> ZeiterfassungStammZeitkorrektur { get; set; }

        /// <summary>
        /// This property holds one object. Session data in it is separate from the SessionId above.
        /// </summary>
        public DataLohnSessionMain LohnSessionMain { get; set; }

        public List<DataBridalorMonatskalenderMitarbeiterTag> BridalorMonatskalenderMitarbeiterTag { get; set; }

        public List<DataBridalorBenutzereinstellungenStammdatenApp> BridalorBenutzereinstellungenStammdatenApp { get; set; }
        public List<DataBridalorBenutzereinstellungenMonatskalender> BridalorBenutzereinstellungenMonatskalender { get; set; }
        public List<DataLohnMandantMitarbeiterMonatClient> LohnMandantMitarbeiterMonatClient { get; set; }

        #region gateway

        
        /// <summary>
        /// Results in this region come from the time-tracking gateway. See the gateway codes
        /// KeinZeiterfassungsgatewayDefinitert and ZeiterfassungsgatewayNichtOnline.
        /// </summary>
        public List<DataZeiterfassungAuswertungZeitraum> ZeiterfassungAuswertungZeitraum { get; set; }

        public List<DataZeiterfassungFehlzeitenAuswertung> ZeiterfassungFehlzeitenAuswertung { get; set; }

        public List<DataZeiterfassungFehlzeitenStammRemote> ZeiterfassungFehlzeitenStammRemote { get; set; }

        public List<DataZeiterfassungMitarbeiterStamm> ZeiterfassungMitarbeiterStamm { get; set; }

        #endregion gateway


        #endregion bridalor
        #endregion results in lists ...

        #region enums ...
        /// <summary>
        /// Members have implicit numeric values in declaration order, for example KeinFehler = 0
        /// and KeinZugriff = 1. JSON uses the names, but any code that stores or casts the numbers
        /// depends on this order. New members should therefore be appended at the end, and no
        /// member should be removed or moved.
        /// </summary>
        public enum eFehlermeldung {
            /// <summary>
            /// Must stay first, so that default(eFehlermeldung) means "no error".
            /// </summary>
            KeinFehler,

            /// <summary>
            /// Es ist ein Login erforderlich, um diesen Vorgang durchzuführen.
            /// </summary>
            KeinZugriff,

            /// <summary>
            /// Die an die Datenschnittstelle gesendeten Aufrufparameter sind unvollständig.
            /// </summary>
            AufrufparameterUngueltig,

            /// <summary>
            /// Die Reisekostenrichtlinie ist nicht mehr verfügbar
            /// </summary>
            ReisekostenrichtlinieNichtVorhanden,

            /// <summary>
            /// Die Reisekostenrichtlinie ist bereits zugeordnet.
            /// </summary>
            ReisekostenrichtlinieZuordnungBereitsVorhanden,

            /// <summary>
            /// Die Reisekostenrichtlinie ist nicht zugeordnet.
            /// </summary>
            ReisekostenrichtlinieZuordnungNichtVorhanden,

            /// <summary>
            /// Die übermittelte Lohnartnummer wurde im System nicht gefunden.
            /// </summary>
            LohnartNichtVorhanden,

            /// <summary>
            /// Die übermittelte Mandantnummer is im System nicht gefunden worden.
            /// </summary>
            MandantNichtVorhanden,

            /// <summary>
            /// Es wurde keine Reise gefunden.
            /// </summary>
            ReiseNichtVorhanden,

            /// <summary>
            /// Der Mandantenzugriff der Aktion ist nicht zulässig.
            /// </summary>
            MandantPasstNicht,

            /// <summary>
            /// Der Mitarbeiterzugriff der Aktion ist nicht zulässig.
            /// </summary>
            MitarbeiterPasstNicht,

            /// <summary>
            /// Da die Datenbestände in der Vergangenheit Festgeschrieben wurden, ist keine weitere Bearbeitung möglich.
            /// </summary>
            DatenSindFestgeschrieben,

            /// <summary>
            /// Die Angabe des Datums ist nicht korrekt.
            /// </summary>
            DatumUngueltig,

            /// <summary>
            /// Für den Mitarbeiter wurde keine Reisekostenabrechnung eingerichtet.
            /// </summary>
            MitarbeiterHatKeineReisekostenabrechnung,

            /// <summary>
            /// Es wurde im System keine Reisekostenabrechnung Abrechnungsbestandteil-Ausprägung gefunden.
            /// </summary>
            ReisebestandteilNichtVorhanden,

            /// <summary>
            /// Es wurde kein Ausfallschlüssel gefunden.
            /// </summary>
            AusfallschluesselNichtVorhanden,

            /// <summary>
            /// Die Reise wurde nicht festgeschrieben.
            /// </summary>
            ReiseNichtFestgeschrieben,

            /// <summary>
            /// Die Reise wurde bereits abgerechnet.
            /// </summary>
            ReiseBereitsVerbucht,

            /// <summary>
            /// Die Reise wurde bereits freigegeben.
            /// </summary>
            ReiseBereitsFreigegeben,

            /// <summary>
            /// Die Reise ist bereits festgeschrieben.
            /// </summary>
            ReiseBereitsFestgeschrieben,

            /// <summary>
            /// Die Reise ist noch nicht freigegeben.
            /// </summary>
            ReiseNichtFreigegeben,

            /// <summary>
            /// Die abgerufene Mandanten- oder Mitarbeitereinstellung wurde im System nicht gefunden.
            /// </summary>
            EinstellungNichtVorhanden,

            /// <summary>
            /// Die kombination von Land und Bundesland ist unplausibel.
            /// </summary>
            BundeslaendUngueltig,

            /// <summary>
            /// Der Mitarbeiters, der aktiv ist und kein Login benötigt, wurde nicht gefunden.
            /// </summary>
            MitarbeiterNichtVorhanden,

            /// <summary>
            /// Der übermittelte Primarykey (SecureToken) steht für keinen Datensatz im System
            /// </summary>
            DatensatzNichtVorhanden,

            /// <summary>
            /// Es wurde keine Erste Tätigkeitsstätte bei dem Mitarbeiter hinterlegt.
            /// </summary>
            MitarbeiterHatKeineErsteTaetigkeitsstaette,

            /// <summary>
            /// Die übermittelte Excel-Datei konnte nicht verarbeiten werden (Ungültiger Dateiformat).
            /// </summary>
            ExcelDateiFehlerhaft,

            /// <summary>
            /// Es liegt bereits ein FibuVorlauf mit Buchungsdatum vor.
            /// </summary>
            FibuVorlaufBereitsVorhanden,

            /// <summary>
            /// Es wurde im System keine Reisekostenabrechnung gefunden.
            /// </summary>
            KeineReisenVorhanden,

            /// <summary>
            /// Falls der Lohnvorlauf noch nicht vorliegt, wird kein automatische FibuVorlauf erzeugt.
            /// </summary>
            LohnVorlaufNichtVorhanden,

            /// <summary>
            /// Ein gefunden äquivalent zu den Anmeldeinformationen wurde im System nicht gefunden.
            /// </summary>
            BenutzerNichtGefunden,

            /// <summary>
            /// Der übergebene Mandant ist im erwarteten DATEV-FIBU-Mandantenbestand nicht vorhanden.
            /// </summary>
            MandantNichtInDatevFibuVorhanden,

            /// <summary>
            /// Es wurde ein Datensatz gesendet, wo eine Schlüsselregel ab erstnutzung nicht gilt. D.h. es würde zu einem Doppelten Datensatz kommen.
            /// </summary>
            DoppelterDatensatz,

            /// <summary>
            /// Sie können das erste Land, Deutschland in der Liste, nicht löschen.
            /// </summary>
            DeutschlandKannNichtGeloeschtWerden,

            /// <summary>
            /// Dieser Mitarbeiter hat keine oder keine weiteren zulässigen Reisekosten.
            /// </summary>
            KeineReisekostenZulaessig,

            /// <summary>
            /// Der Tootiptext wurde im System nicht gefunden.
            /// </summary>
            TooltipNichtVorhanden,

            /// <summary>
            /// Das Dokument wurde im System nicht gefunden.
            /// </summary>
            DokumentNichtVorhanden,

            /// <summary>
            /// Der Reisetag wurde nicht gefunden.
            /// </summary>
            ReisetagNichtVorhanden,


            /// <summary>
            /// Die Eingabe wurde vom Benutzer abgeschlossen. Der alte Datensatz wurde inzwischen von einem anderen Benutzer geändert.
            /// 
            /// Dieser Datensatz wurde Enddatiert und der gewünschte Datensatz mit einem neuen Enddatum versehen.
            /// 
            /// Um eine erstellen zu kännen, muss über ein EW > ändern der originale Datensatz kopiert werden.
            /// </summary>
            EingabeWurdeAbgeschlossen,

            /// <summary>
            /// Es wurde kein MonatserfassungContainer gefunden.
            /// </summary>
            MonatserfassungNichtVorhanden,

            /// <summary>
            /// Der Benutzer hat nur Lesezugriff auf die Informationen.
            /// </summary>
            NurLesezugriff,

            /// <summary>
            /// Das Dokument kann nicht gelöscht werden. 
            /// </summary>
            DokumentKannNichtGeloeschtWerden,

            /// <summary>
            /// Das Reiseziel wurde nicht im System nicht gefunden.
            /// </summary>
            ReisezielNichtvorhanden,

            /// <summary>
            /// Used when no Vorerfassung record exists for the Lohn data.
            /// </summary>
            LohnVorerfassungNichtVorhanden,

            /// <summary>
            /// Für dieses Konto wurde bereits ein Mitarbeiter angelegt.
            /// </summary>
            MitarbeiterBereitsRegistriert,

            /// <summary>
            /// Zum Beispiel wird ein Mitarbeiter angelegt und in der Monatserfassung gibt es keine Datenbasis um eine Anlage zu forcieren.
            /// </summary>
            DatenquelleNichtGefunden,

            /// <summary>
            /// Die Mandanten-Mitarbeiter-Kombination ist fehlerhaft.
            /// 
            /// Ein Mandant in einer Gruppe darf z.B. nicht auf Mitarbeiter in einer anderen Gruppe wirken.
            /// </summary>
            MandantGruppePasstNicht,

            /// <summary>
            /// Der fokusierte Datensatz darf nicht geändert werden.
            /// </summary>
            DatensatzDarfNichtGeaendertWerden,

            /// <summary>
            /// Der verlinkte Datensatz ist nicht ohne Ersatz zu stornieren.
            /// </summary>
            StornoNichtMoeglich,

            /// <summary>
            /// Der Zeitraum des Datensatzes, der angelegt Werden soll, überschneidet sich mit einem/mehreren vorhandensen Datensätzen.
            /// </summary>
            ZeitraumUeberschneidetSich,

            /// <summary>
            /// Dieser Code entspricht nicht dem der Vorgabe in der Startseite Verzeichnisorganisation und Dienstnummer Anzahl.
            /// </summary>
            RegistrierungUngueltig,

            /// <summary>
            /// Der Datenstamm wurde im System nicht gefunden.
            /// </summary>
            ElementNichtVorhanden,

            /// <summary>
            /// Der Datenstamm kann nicht geändert werden.
            /// </summary>
            AenderungNichtMoeglich,


            /// <summary>
            /// In der Datenbank ist eine Parent-Child-Beziehung nicht plausibel.
            /// 
            /// Z.B. hat ein Entsendung zwei parents Mitarbeiter und Mandant, 
            /// wobei die Objekte auf der Datenbank im Mitarbeiter anders als im parent- Child-Mitarbeiter hinterlegt ist.
            /// 
            /// Oder die Zuordnung von Mandanten-Mappen ist inkonsistent.
            /// </summary>
            ParentChildPasstNicht,

            /// <summary>
            /// Die Aufgabe wurde im System nicht gefunden.
            /// </summary>
            AufgabeNichtGefunden,

            /// <summary>
            /// Für den aufrufenden Benutzer ist die Aufgabe nicht zuständig.
            /// </summary>
            AufgabeNichtZustaendig,

            /// <summary>
            /// Ungültige AufgabenID
            /// </summary>
            AufgabenartFehlerhaft,

            /// <summary>
            /// Statuswechel zum gewünschten Status bzw. Aktiondefinition ist nicht definiert.
            /// </summary>
            WorkflowStatusUngueltig,

            /// <summary>
            /// The requested Ablage file record was not found.
            /// </summary>
            AblageFileNichtVorhanden,

            /// <summary>
            /// Beim Auslesen der Monatsvorerfassung liegt der Anfangsmonat nach dem Endmonat.
            /// </summary>
            ZeitraumUngueltig,

            /// <summary>
            /// Lohnund Gehaltmonatsdaten für den vom Client aufgerufenen Monat liegen noch nicht vor.
            /// </summary>
            MonatserfassungNichtAngelegt,

            /// <summary>
            /// The employee number already exists for this Mandant.
            /// </summary>
            DoppelteMitarbeiternummer,

            /// <summary>
            /// Kept despite being obsolete, because removing it would change the numeric values of
            /// all later members and break clients that still send or read the name.
            /// IsInvalidSessionId reports this case now.
            /// </summary>
            [Obsolete]
            InvalidSessionId,

            /// <summary>
            /// The Mandant group named in the request was not found.
            /// </summary>
            MandantGruppeNichtVorhanden,

            /// <summary>
            /// Two separate cases: the API could not be reached at all, or it was reached but
            /// returned an exception.
            /// </summary>
            BridalorApiNichtErreichbar,

            BridalorApiException,


            /// <summary>
            /// The public key sent by the client is not known to the system.
            /// </summary>
            PublicKeyUnbekannt,

            KeineMonatsfreigabeMoeglich,

            /// <summary>
            /// One of the nine codes that TableFehlermeldungen can show.
            /// </summary>
            DoppelterLoginName,

            MonatserfassungContainerNichtVorhanden,

            /// <summary>
            /// Unlike NurLesezugriff, this names the missing write right for the action itself.
            /// </summary>
            KeinSchreibzugriff,

            VorerfassungContainerPasstNicht,

            BenutzerDarfNichtGeloeschtWerden,

            /// <summary>
            /// Two separate cases: no gateway is set up at all, or one is set up but currently
            /// offline.
            /// </summary>
            KeinZeiterfassungsgatewayDefinitert,

            ZeiterfassungsgatewayNichtOnline,

            AuswertungsartPasstNicht,


            /// <summary>
            /// Die Aufgabe ist gar nicht vom Mitarbeiter freigabepflichtig.
            /// </summary>
            AufgabeGenehmigungNichtErforderlich,
            /// <summary>
            /// The members from here on have no descriptions. Their meaning comes only from the
            /// code that sets them.
            /// </summary>
            MappeNichtVorhanden,
            WertNichtVorhanden,
            DatevStammdatenserverNichtAktiv,
            MitarbeiterIsGesund,
            VorlageNichtVorhanden,
            DateiformatUngueltig,
            CommandUngueltig,
            DateiFehlerhaft,
            OnboardingDatensatzNichtVorhanden,
            DeviceNichtGefunden,
            /// <summary>
            /// Login failures have separate codes: too many attempts, wrong password, blocked user.
            /// The client can react to each one differently.
            /// </summary>
            TooManyIncorrectLogins,
            InvalidPassword,
            PasswortZuKurz,

            /// <summary>
            /// Kept for the same reason as InvalidSessionId, so that later numeric values stay the
            /// same.
            /// </summary>
            [Obsolete]
            InvalidBarcode,

            AltesPasswortIstNeuesPasswort,
            KeineTelefonnummerHinterlegt,
            BenutzerGesperrt,
            LohnartUeberleitungNichtVorhanden,
            MappentypUngueltig,

            /// <summary>
            /// Der Speicherplatzkontingent des Mandanten ist aufgebraucht.
            /// </summary>
            SpeicherplatzUeberschritten, 
            /// <summary>
            /// Two separate onboarding cases: the submitted data is faulty, or the template itself
            /// is invalid.
            /// </summary>
            OnboardingDatenFehlerhaft,
            OnboardingTemplateUngueltig,
            MitarbeiternummerUngueltig,
            UrlaubskontingentUeberschritten,
            IntegrationenNichtEingerichtet,
            KeineBuchungslisteVorhanden,
            RolleNichtVorhanden,
            KeinZugriffAufPlandayMoeglich,
            MappenTemplateNichtVorhanden,

            /// <summary>
            /// Die Datenfelder der Individuellen Stammdaten stimmen nicht in der Definition von Mandant im Vergleich zu Mitarbeiter überein
            /// </summary>
            IndividuelleStammdatenFehlerhaft,
            /// <summary>
            /// Two separate cases: no topic is available at all, or one specific topic was not
            /// found.
            /// </summary>
            KeinFreieAufgabeThemaVerfuegbar,
            FreieAufgabeThemaNichtGefunden,
            FunktionsMatrixGruppeNichtGefunden,
            VariableNichtVorhanden,
            MitarbeiterInGfosVorhanden,
            EmailAdresseNichtVorhanden,
            EmailAdresseNichtErlaubt,

            /// <summary>
            /// Es wurde kein Mitarbeiter mit einer Login-Kennung zugordnet.
            /// </summary>
            LoginKennungWurdeKeinMitarbeiterZugeordnet,

            /// <summary>
            /// Der Mitarbeiter ist in DATEV bereits vorhanden.
            /// </summary>
            MitarbeiterInDatevVorhanden,

            /// <summary>
            /// Die Login-Kennung ist bereits zugeordnet.
            /// </summary>
            LoginKennungBereitsZugeordnet,

            /// <summary>
            /// Die Mitarbeiterinfo in IntegrationenStammdatenMitarbeiter Personio Id fehlt oder ist NULL
            /// </summary>
            PersonioIdNichtGesetzt,
            /// <summary>
            /// Two separate cases: the ticket is closed, or it does not exist.
            /// </summary>
            TicketGeschlossen,
            TicketNichtVorhanden,
            ParentDatensatzNichtVorhanden,
            ZeiterfassungskalenderNichtVorhanden,
            KeineZeiterfassungsintegrationAusgewaehlt,
            /// <summary>
            /// Both substitution codes are listed in TableFehlermeldungen, so the client can show
            /// them to the user.
            /// </summary>
            VertretungFuerZeitraumUebernommen,
            VertretungIstAbwesend,
            ModellNichtVorhanden,

            /// <summary>
            /// Der Cache für DataStammdatenseiteFamilie wurde noch nicht erstellt
            /// </summary>
            StammdatenSeiteFamilieCacheNichtVorhanden,
            /// <summary>
            /// The record is still in use, so it cannot be deleted or changed. New codes should be
            /// added after this one.
            /// </summary>
            DatensatzWirdVerwendet,
            /// <summary>
            /// Nothing was changed by the request; no error to show.
            /// </summary>
            NichtsGeaendert,
        }

        #endregion enums
    }
}
