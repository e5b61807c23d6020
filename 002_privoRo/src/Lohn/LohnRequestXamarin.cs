/*
 * Bundles one payroll or travel-expense command with every parameter it might need into a single
 * mutable object. A caller sets Command, the session and client identifiers, and whichever date,
 * key, flag or payload fields the chosen command uses, leaving the rest at the defaults the
 * constructor writes. Nothing in the class ties a field to a command or checks that needed fields
 * are filled, so every field is optional at the type level. The class has no methods besides the
 * constructor and holds no shared state.
 */
namespace privoRo.Lohn
{
    public class LohnRequestXamarin
    {
        /// <summary>
        /// Lists the operations a request can ask for. Members carry no explicit values, so each
        /// one's number is its position counted from zero. NoCommand is 0,
        /// InsertLohnAggregationZeile is 1, ErzeugeMittagessen is 63 and the last member,
        /// UpdateReisekostenReiseDatei, is 212, for 213 members in all. If the command ever travels
        /// or is stored as a number, inserting or reordering a member shifts every later value.
        /// Inserting a member just above ErzeugeMittagessen would turn it from 63 into 64 and make
        /// an old 63 mean the new member. Appending at the end keeps every existing number.
        /// </summary>
        public enum eCommand
        {
            /// <summary>
            /// Being the zero member, this is also what default(eCommand) and an unset numeric 0
            /// turn into. That makes it the natural "no operation chosen" marker.
            /// </summary>
            NoCommand,
            InsertLohnAggregationZeile,
            InsertLohnFehlzeitenZeile,
            JahresuebernahmeReisekostenStammPauschale,
            MitarbeiterportalDokumenttypenAbgleichen,
            MitarbeiterportalSelectAllDokumenttypen,
            MitarbeiterportalSelectAllDocuments,
            MonatsdatenInsertDateiMandant,
            MonatsdatenInsertDateiMitarbeiter,
            MonatsdatenLiesMonatszeitraeumeAuswahl,
            MonatsdatenLiesDefaultMonatszeitraum,
            MonatsdatenLiesMonatsdatenMain,
            MonatsdatenLiesMonatsdatenMitarbeiter,
            MonatsdatenLiesVorlaeufe,
            MonatsdatenLiesVorlaufDetails,
            MonatsdatenExportVorlauf,
            MonatsdatenLoescheVorlauf,
            MonatsdatenCreateBearbeitungshinweisMandant,
            MonatsdatenCreateBearbeitungshinweisMitarbeiter,
            MonatsdatenCreateZeitraum,
            MonatsdatenErzeugeLohnvorlauf,
            MonatsdatenFreigeben,
            MonatsdatenFreigabeZuruecksetzen,
            MonatsdatenLoescheZeitraum,
            MonatsdatenRemoveDatei,
            MonatsdatenRemoveWert,
            MonatsdatenSetWertFeldStatus,
            MonatsdatenUpdateDateiFeldStatus,
            MonatsdatenUpdateDateiProperties,
            MonatsdatenUpdateWert,
            MonatsdatenUploadVorlauf,
            RemoveLohnAggregationZeile,
            RemoveLohnFehlzeitenZeile,
            RemoveLohnZahlungsdatei,
            RemoveReisekostenStammPauschale,
            SelectAllLohnAggregationZeile,
            SelectAllLohnFehlzeitenZeile,
            SelectAllMitarbeiterAbrechnungsdaten,
            SelectAllMitarbeiterAbrechnungsdatenMitLohnkonto,
            SelectAllMitarbeiterAlterBetriebszugehoerigkeit,
            SelectAllMitarbeiterEntgeltAggregiert,
            SelectAllMitarbeiterEntgeltAggregiertPersonalakte,
            SelectAllMitarbeiterKalenderbuchungen,
            SelectAllMitarbeiterLohnartenStamm,
            SelectAllMitarbeiterStammdaten,
            SelectAllMitarbeiterStammdatenMitZusatzinfo,
            SelectAllMitarbeiterUrlaub,
            SelectAllReisekostenStammPauschale,
            SelectAllReisekostenStammPauschaleOrt,
            SelectListLabelForDesign,
            SelectListLabelForPrint,
            SelectLohnAggregationZeile,
            SelectLohnFehlzeitenZeile,
            SelectLohnPersonalakteIndividuelleFelder,
            SelectLohnPersonalakteIndividuelleFelderAlleMitarbeiter,
            SelectLohnZahlungsdateien,
            SelectReisekostenStammPauschale,
            UpdateListLabel,
            UpdateLohnAggregationZeile,
            UpdateLohnFehlzeitenZeile,
            UpdateLohnZahlungsdatei,
            UpdateReisekostenStammPauschaleOrt,
            UpdateReisekostenStammPauschale,
            /// <summary>
            /// Members from here on follow no alphabetical or grouped order, which is consistent
            /// with new commands having been appended rather than sorted in. Sorting them would
            /// renumber everything below.
            /// </summary>
            ErzeugeMittagessen,
            MonatsdatenErzeugeReportStandard,
            MonatsdatenLiesMonatsdatenGridDialog,
            MonatsdatenFestschreiben,
            MonatsdatenFestschreibenZuruecksetzen,
            MonatsdatenFreigabeUebersicht,
            SelectAllMitarbeiterlisteFuerFilter,
            UpdateLohnMonatsdatenGridExcelImportEinstellungen,
            MonatsdatenSelectMitarbeiterstammdaten,
            BetriebspruefungDokumenttypenAbgleichen,
            BetriebspruefungSelectAllDokumenttypen,
            MonatsdatenUpdateMitarbeiterstammdaten,
            MonatsdatenSelectMitarbeiterstammdatenAuswahl,
            MonatsdatenSelectMitarbeiterstammdatenWiedereintritt,
            MonatsdatenUpdateMitarbeiterstammdatenWiedereintritt,
            MonatsdatenSelectMitarbeiterstammdatenNeueinstellung,
            MonatsdatenUpdateMitarbeiterstammdatenNeueinstellung,
            MonatsdatenUpdateWertFeldStatus,
            SelectAllDocumentsPrueferzugriff,
            /// <summary>
            /// The names AskLuis and StartLuis are used as they stand. Their meaning is not given
            /// by anything in this class.
            /// </summary>
            AskLuis,
            StartLuis,
            MonatsdatenLiesMonatszeitraumZeitraumAendern,
            MonatsdatenElementZeitraumAendern,
            SelectAllReisekostenKostengruppen,
            SelectReisekostenKostengruppe,
            InsertReisekostenKostengruppe,
            UpdateReisekostenKostengruppe,
            RemoveReisekostenKostengruppe,
            SelectAllReisekostenKostenarten,
            SelectReisekostenKostenart,
            InsertReisekostenKostenart,
            UpdateReisekostenKostenart,
            RemoveReisekostenKostenart,
            SelectAllReisekostenProjekte,
            SelectReisekostenProjekt,
            InsertReisekostenProjekt,
            UpdateReisekostenProjekt,
            RemoveReisekostenProjekt,
            SelectAllReisekostenReiseziele,
            SelectReisekostenReiseziel,
            InsertReisekostenReiseziel,
            UpdateReisekostenReiseziel,
            RemoveReisekostenReiseziel,
            SelectAllReisekostenKost,
            SelectReisekostenKost,
            InsertReisekostenKost,
            UpdateReisekostenKost,
            RemoveReisekostenKost,
            SelectAllReisekostenDebitoren,
            SelectReisekostenDebitor,
            InsertReisekostenDebitor,
            UpdateReisekostenDebitor,
            RemoveReisekostenDebitor,
            SelectAllReisekostenKreditoren,
            SelectReisekostenKreditor,
            InsertReisekostenKreditor,
            UpdateReisekostenKreditor,
            RemoveReisekostenKreditor,
            SelectAllZugriffLizenzen,
            InsertZugriffLizenz,
            RemoveZugriffLizenz,
            SelectAllZugriffDokumenttypgruppen,
            UpdateZugriffDokumenttypgruppe,
            SelectAllZugriffLohnauswertungen,
            UpdateZugriffLohnauswertung,
            SelectAllZugriffProfile,
            UpdateZugriffProfil,
            SelectAllZugriffVorerfassungen,
            UpdateZugriffVorerfassung,
            SelectAllZugriffIndividuelleFelder,
            UpdateZugriffIndividuellesFeld,
            SelectAllBridalorDokumenttypGruppe,
            SelectBridalorDokumenttypGruppe,
            InsertBridalorDokumenttypGruppe,
            UpdateBridalorDokumenttypGruppe,
            RemoveBridalorDokumenttypGruppe,
            SelectAllBridalorDokumenttypGruppeZuordnung,
            InsertBridalorDokumenttypGruppeZuordnung,
            UpdateBridalorDokumenttypGruppeZuordnung,
            RemoveBridalorDokumenttypGruppeZuordnung,
            SelectAllBridalorDokumenttypen,
            BridalorDokumenttypenAbgleichen,
            SelectAllBridalorArchivFolder,
            InsertBridalorArchivFolder,
            UpdateBridalorArchivFolder,
            RemoveBridalorArchivFolder,
            SelectAllBridalorArchivFolderDokumenttypZuordnung,
            InsertBridalorArchivFolderDokumenttypZuordnung,
            RemoveBridalorArchivFolderDokumenttypZuordnung,
            SelectAllBridalorDokumenttypGruppeLizenzZuordnung,
            InsertBridalorDokumenttypGruppeLizenzZuordnung,
            RemoveBridalorDokumenttypGruppeLizenzZuordnung,
            SelectPersonalakteMain,
            SelectMitarbeiterlisteFehlzeiten,
            SelectLohnarchivMain,
            ReadDocumentContent,
            SetDocumentPrintFlag,
            SelectAllReisekostenReiselaender,
            SelectReisekostenReiseland,
            InsertReisekostenReiseland,
            UpdateReisekostenReiseland,
            RemoveReisekostenReiseland,
            SelectReisekostenFibuStamm,
            UpdateReisekostenFibuStamm,
            SelectAllReisekostenrichtlinieMain,
            SelectReisekostenrichtlinieMain,
            InsertReisekostenrichtlinieMain,
            UpdateReisekostenrichtlinieMain,
            RemoveReisekostenrichtlinieMain,
            SelectAllReisekostenrichtlinie,
            SelectReisekostenrichtlinie,
            InsertReisekostenrichtlinie,
            UpdateReisekostenrichtlinie,
            RemoveReisekostenrichtlinie,
            ReisekostenrichtlinieAddKostenart,
            ReisekostenrichtlinieRemoveKostenart,
            SelectAllReisekostenMitarbeiterstammdaten,
            SelectReisekostenMitarbeiterstammdaten,
            UpdateReisekostenMitarbeiterstammdaten,
            CreateReisekostenBetriebMainStandard,
            UpdateReisekostenBetriebMain,
            SelectReisekostenBetriebMain,
            InitReisekostenBetriebMain,
            SelectReisekostenFibuVerbuchung,
            UpdateReisekostenFibuVerbuchung,
            InsertReisekostenFibuVerbuchungLand,
            RemoveReisekostenFibuVerbuchungLand,            
            /// <summary>
            /// The travel-record commands from here on come in sets of Insert, Select, Update and
            /// Remove for hotel, journey, receipt, day and file entries. Each set pairs with the
            /// matching Reisekosten payload field further down.
            /// </summary>
            InsertReisekostenReiseHotel,
            SelectReisekostenReiseHotel,
            UpdateReisekostenReiseHotel,
            RemoveReisekostenReiseHotel,
            InsertReisekostenReiseReise,
            SelectReisekostenReiseReise,
            UpdateReisekostenReiseReise,
            RemoveReisekostenReiseReise,
            InsertReisekostenReiseBeleg,
            SelectReisekostenReiseBeleg,
            UpdateReisekostenReiseBeleg,
            RemoveReisekostenReiseBeleg,
            InsertReisekostenReiseTag,
            SelectReisekostenReiseTag,
            UpdateReisekostenReiseTag,
            RemoveReisekostenReiseTag,
            SelectReisekostenReise,
            RemoveReisekostenReise,
            UpdateReisekostenReise,
            SelectReisekostenReiseDatei,
            RemoveReisekostenReiseDatei,
            InsertReisekostenReiseDatei,
            UpdateReisekostenReiseDatei
        }
        /// <summary>
        /// The constructor starts this at German, so a request that never sets a language still
        /// carries one explicitly.
        /// </summary>
        public Global.MyGlobal.eSprache Sprache;

        /// <summary>
        /// Guid.Empty after construction. A caller has to supply the real session value, because
        /// nothing here creates one.
        /// </summary>
        public System.Guid SessionId;
        /// <summary>
        /// This is the only auto-property. Every other member is a public field, so code that looks
        /// members up by property alone would see only this one.
        /// </summary>
        public eCommand Command { get; set; }

        /// <summary>
        /// Jahr, MandantLfdNr and InternetMandantMitarbeiterLfdNr all start at 0 from the
        /// constructor. Zero is therefore indistinguishable from "not set" unless the caller keeps
        /// to nonzero values.
        /// </summary>
        public int Jahr;
        public int MandantLfdNr;
        public int InternetMandantMitarbeiterLfdNr;
        /// <summary>
        /// Starts as null rather than an empty list. A caller must assign a new list before adding
        /// filter rows, or Add will throw a NullReferenceException. The field keeps a reference to
        /// the caller's list and does not copy it.
        /// </summary>
        public System.Collections.Generic.List<DataLohnMitarbeiterFilterZeile> LohnMitarbeiterFilterZeile;
        /// <summary>
        /// Both bounds start at DateTime.MinValue, which is also default(DateTime). A date range
        /// left untouched therefore reads as starting and ending at the earliest representable
        /// date.
        /// </summary>
        public System.DateTime DatumVon;
        public System.DateTime DatumBis;
        public bool IsAlleVkzAnzeigen;
        public bool IsCreateExcelFile;
        public bool IsKeineBenachrichtigung;
        /// <summary>
        /// These are generic keys and a Guid whose meaning depends on the command. All start at 0
        /// or Guid.Empty.
        /// </summary>
        public int QueryParamKey1;
        public int QueryParamKey2;
        public System.Guid QueryParamGuid;
        /// <summary>
        /// Each of these payload fields holds at most one travel-expense object. It pairs with the
        /// Insert or Update commands of the same entity, and all start null.
        /// </summary>
        public privoRo.Lohn.Reisekosten.DataReisekostenClientReiseBase ReisekostenInsertReise;
        public privoRo.Lohn.Reisekosten.DataReisekostenReiseHotel ReisekostenReiseHotel;
        public privoRo.Lohn.Reisekosten.DataReisekostenReiseReise ReisekostenReiseReise;
        public privoRo.Lohn.Reisekosten.DataReisekostenClientReiseTag ReisekostenReiseTag;
        public privoRo.Lohn.Reisekosten.DataReisekostenReiseBeleg ReisekostenReiseBeleg;
        public privoRo.Lohn.Reisekosten.DataReisekostenReiseStamm ReisekostenReiseStamm;
        public DataDmsDocumentReise ReisekostenReiseDatei;
        /// <summary>
        /// Raw bytes, null until set. Assigning an array stores the reference, so changes the
        /// caller makes to that array afterwards are visible through this field.
        /// </summary>
        public byte[] Content;

        /// <summary>
        /// Writes a starting value into every field. All of them except Sprache receive exactly
        /// what the runtime would give anyway: 0, false, null, Guid.Empty, DateTime.MinValue, and
        /// NoCommand as the zero member. So removing those lines changes nothing, while removing
        /// the Sprache line would leave whichever eSprache member has the value 0.
        /// </summary>
        public LohnRequestXamarin()
        {
            // A new request does nothing until a caller picks a command.
            Command = eCommand.NoCommand;

            SessionId = System.Guid.Empty;

            DatumBis = System.DateTime.MinValue;
            DatumVon = System.DateTime.MinValue;
            InternetMandantMitarbeiterLfdNr = 0;
            IsAlleVkzAnzeigen = false;
            IsCreateExcelFile = false;
            IsKeineBenachrichtigung = false;
            Jahr = 0;
            MandantLfdNr = 0;
            QueryParamGuid = System.Guid.Empty;
            QueryParamKey1 = 0;
            QueryParamKey2 = 0;
            // The only default that the runtime's zero value does not necessarily already supply.
            Sprache = Global.MyGlobal.eSprache.deutsch;

            // The reference fields are cleared as a group, so a fresh request carries no filter
            // list, travel payload, document or content. Whatever sends it must cope with all of
            // these being null.
            LohnMitarbeiterFilterZeile = null;
            ReisekostenReiseStamm = null;
            ReisekostenInsertReise = null;
            ReisekostenReiseHotel = null;
            ReisekostenReiseBeleg = null;
            ReisekostenReiseTag = null;
            ReisekostenReiseReise = null;
            ReisekostenReiseDatei = null;
            Content = null;
        }
    }
}
