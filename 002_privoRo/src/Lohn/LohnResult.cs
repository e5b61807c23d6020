/*
 * Defines one result object that can carry any of many payroll, travel-expense, document, licence
 * and access-right payloads, each in its own property, so a single type can answer many different
 * requests. The constructor sets the properties it lists to null, IsInvalidSessionId to false and
 * Status to eStatus.Unbekannt. Callers then fill only the payload that applies to their request.
 * Status, IsInvalidSessionId, LohnOrdnerTreeZeile and DmsDocuments are assigned here but not
 * declared here, so they come from the base class LohnResultXamarin.
 */
namespace privoRo.Lohn
{
    using privoRo.Extras;
    using privoRo.Lohn.Auswertungen;
    using privoRo.Lohn.Reisekosten;
    using System.Collections.Generic;

    /// <summary>
    /// Adds only auto-properties to LohnResultXamarin, with no validation or logic, so any
    /// combination of payloads may be set at once, and any property nobody sets stays null.
    /// </summary>
    public class LohnResult : LohnResultXamarin
    {
        /// <summary>
        /// Each null or false written here is also the value a new object already holds by default,
        /// so for those properties the list records the starting state rather than changing it.
        /// ReisekostenStammReiseziel and LohnResultDebug have no entry and start as null all the
        /// same.
        /// </summary>
        public LohnResult()
        {
            LohnMandant = null;
            LohnAggregationZeilen = null;
            LohnAggregationZeile = null;
            LohnFehlzeitenZeilen = null;
            LohnFehlzeitenZeile = null;
            MitarbeiterEntgeltAggregiert = null;
            LohnExportLohnarten = null;
            // Starts the result as not flagged for an invalid session; only code outside this
            // class changes it.
            IsInvalidSessionId = false;
            ListLabel = null;
            Hash256 = null;
            LohnVorlauf = null;
            LohnMonatsdatenVorerfassungDatei = null;
            LohnMonatsdatenVorerfassungWert = null;
            LohnUrlaubZeilen = null;
            LohnZahlungsdateien = null;
            ReisekostenStammPauschaleOrt = null;
            LohnMonatsdatenVorerfassungMainShort = null;
            LohnMonatsdatenVorerfassungMainDialog = null;
            LohnMonatsdatenVorerfassungMitarbeiterDialog = null;
            LohnMonatsdatenVorerfassungReportResult = null;
            LohnPersonalakteIndividuelleFelder = null;
            LohnMonatsdatenVorerfassungVorlaufBuchungen = null;
            LohnMonatsdatenVorerfassungVorlaeufe = null;
            LohnMitarbeiterportalDokumenttypen = null;
            LohnBetriebspruefungDokumenttypen = null;
            LohnMonatsdatenVorerfassungGridDialog = null;
            LohnMonatsdatenVorerfassungFreigabe = null;
            LohnMitarbeiterFilterZeilen = null;
            LohnMonatsdatenVorerfassungMitarbeiterStammdaten = null;
            LohnMitarbeiterstammdatenAuswahl = null;
            LohnMitarbeiterliste = null;
            ReisekostenStammOrt = null;
            ReisekostenStammPauschale = null;
            ReisekostenStammProjekt = null;
            DmsFolder = null;
            DmsDocumentLohn = null;
            Postarten = null;
            LohnChatbotAntwort = null;
            ReisekostenStammKostengruppe = null;
            ReisekostenStammKostenart = null;
            ReisekostenStammKost = null;
            ReisekostenStammFibukonto = null;
            ListeInteger = null;
            Lizenzen = null;
            LohnZugriffsrechte = null;
            BridalorDokumenttypGruppe = null;
            BridalorDokumenttypGruppeZuordnung = null;
            BridalorDokumenttypGruppeLizenzZuordnung = null;
            BridalorDokumenttypen = null;
            BridalorArchivFolder = null;
            BridalorArchivFolderDokumenttypZuordnung = null;
            BridalorZugriffExecute = null;
            BridalorStammFibuLohn = null;
            LohnMitarbeiterlisteFehlzeiten = null;
            ReisekostenReisekostenrichtlinieMain = null;
            ReisekostenReisekostenrichtlinie = null;
            ReisekostenMitarbeiterstammdaten = null;
            ReisekostenMitarbeiterliste = null;
            ReisekostenStammVerbuchung = null;
            ReisekostenLaenderUst = null;
            ReisekostenReisen = null;
            LohnOrdnerTreeZeile = null;
            DmsDocuments = null;

            // Set last, after the payloads are cleared, so a result handed back without further
            // work reads as Unbekannt until a caller assigns another status.
            Status = eStatus.Unbekannt;
        }
        /// <summary>
        /// Single aggregated object rather than a list; null means no aggregation was supplied.
        /// </summary>
        public DataMitarbeiterEntgeltAggregiert MitarbeiterEntgeltAggregiert { get; set; }

        /// <summary>
        /// This list and the singular LohnAggregationZeile below are independent properties.
        /// Setting one does not fill the other, so a reader must know which of the two a given
        /// request populates.
        /// </summary>
        public List<DataLohnAggregationZeile> LohnAggregationZeilen { get; set; }

        public DataLohnAggregationZeile LohnAggregationZeile { get; set; }

        /// <summary>
        /// Same pairing as the aggregation rows: a list and a single row that do not mirror each
        /// other.
        /// </summary>
        public List<DataLohnFehlzeitenZeile> LohnFehlzeitenZeilen { get; set; }
        public DataLohnFehlzeitenZeile LohnFehlzeitenZeile { get; set; }

        public Global.DataListLabelReport ListLabel { get; set; }

        public List<DataLohnExportLohnarten> LohnExportLohnarten { get; set; }

        public DataLohnLuGMandant LohnMandant { get; set; }

        public Dms.DataDmsFolder DmsFolder { get; set; }

        public DataLohnMonatsdatenVorerfassungDatei LohnMonatsdatenVorerfassungDatei { get; set; }
        public DataLohnMonatsdatenVorerfassungWert LohnMonatsdatenVorerfassungWert { get; set; }

        /// <summary>
        /// Elements are of type DataLohnAbwesendheitZeile, so code reading this list works with
        /// that type.
        /// </summary>
        public List<DataLohnAbwesendheitZeile> LohnUrlaubZeilen { get; set; }

        public List<DataLohnZahlungsdatei> LohnZahlungsdateien { get; set; }

        public List<Reisekosten.DataReisekostenStammPauschaleOrt> ReisekostenStammPauschaleOrt { get; set; }

        public List<DataLohnMonatsdatenVorerfassungMainShort> LohnMonatsdatenVorerfassungMainShort { get; set; }

        public DataLohnMonatsdatenVorerfassungMainDialog LohnMonatsdatenVorerfassungMainDialog { get; set; }

        public DataLohnMonatsdatenVorerfassungGridDialog LohnMonatsdatenVorerfassungGridDialog { get; set; }

        public DataLohnMonatsdatenVorerfassungMitarbeiterDialog LohnMonatsdatenVorerfassungMitarbeiterDialog { get; set; }

        public DataLohnPersonalakteIndividuelleFelder LohnPersonalakteIndividuelleFelder { get; set; }

        public DataLohnMonatsdatenVorerfassungReportResult LohnMonatsdatenVorerfassungReportResult { get; set; }

        public DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten LohnMonatsdatenVorerfassungMitarbeiterStammdaten { get; set; }

        public DataLohnMitarbeiterstammdatenAuswahl LohnMitarbeiterstammdatenAuswahl { get; set; }

        public List<DataLohnMonatsdatenVorerfassungVorlaufBuchung> LohnMonatsdatenVorerfassungVorlaufBuchungen { get; set; }
        public List<DataLohnMonatsdatenVorerfassungVorlauf> LohnMonatsdatenVorerfassungVorlaeufe { get; set; }
        public List<DataLohnMitarbeiterportalDokumenttyp> LohnMitarbeiterportalDokumenttypen { get; set; }
        public List<DataLohnBetriebspruefungDokumenttyp> LohnBetriebspruefungDokumenttypen { get; set; }
        /// <summary>
        /// Declared as a list although its name is singular, so readers must iterate it rather than
        /// read one object.
        /// </summary>
        public List<DataLohnMonatsdatenVorerfassungFreigabe> LohnMonatsdatenVorerfassungFreigabe { get; set; }
        public List<DataLohnMitarbeiterFilterZeile> LohnMitarbeiterFilterZeilen { get; set; }
        public List<Reisekosten.DataReisekostenStammOrt> ReisekostenStammOrt { get; set; }
        public List<DataReisekostenStammVerbuchung> ReisekostenStammVerbuchung { get; set; }
        public List<DataLohnMitarbeiterliste> LohnMitarbeiterliste { get; set; }
        public List<privoRo.Dms.DataDmsDocumentLohn> DmsDocumentLohn { get; set; }
        public List<Dms.DataDmsLohnPostart> Postarten { get; set; }
        public List<DataReisekostenStammPauschale> ReisekostenStammPauschale { get; set; }
        public List<DataReisekostenStammKostenart> ReisekostenStammKostenart { get; set; }
        public List<DataReisekostenStammKostengruppe> ReisekostenStammKostengruppe { get; set; }
        public List<DataReisekostenStammProjekt> ReisekostenStammProjekt { get; set; }
        /// <summary>
        /// Not reset in the constructor, but as a reference-type auto-property it still starts as
        /// null.
        /// </summary>
        public List<DataReisekostenStammReiseziel> ReisekostenStammReiseziel { get; set; }
        public List<DataReisekostenStammKost> ReisekostenStammKost { get; set; }
        public List<DataReisekostenStammFibukonto> ReisekostenStammFibukonto { get; set; }
        public List<DataLohnBridalorDokumenttypGruppe> BridalorDokumenttypGruppe { get; set; }
        public List<DataLohnBridalorDokumenttypGruppeZuordnung> BridalorDokumenttypGruppeZuordnung { get; set; }
        /// <summary>
        /// Element type is DataLohnBridalorDokumenttypLizenzZuordnung, which differs from the
        /// property name; match on the type when filling it.
        /// </summary>
        public List<DataLohnBridalorDokumenttypLizenzZuordnung> BridalorDokumenttypGruppeLizenzZuordnung { get; set; }
        public List<DataLohnBridalorDokumenttyp> BridalorDokumenttypen { get; set; }
        public List<DataExtrasLizenz> Lizenzen { get; set; }

        /// <summary>
        /// LohnVorlauf and ListeInteger carry bare values with no surrounding data type, so any
        /// meaning of each entry is agreed between the code that fills and the code that reads
        /// them.
        /// </summary>
        public List<string> LohnVorlauf { get; set; }
        public List<int> ListeInteger { get; set; }
        public List<DataLohnBridalorArchivFolder> BridalorArchivFolder { get; set; }
        public List<DataLohnBridalorArchivFolderDokumenttypZuordnung> BridalorArchivFolderDokumenttypZuordnung { get; set; }
        public DataLohnZugriffsrechte LohnZugriffsrechte { get; set; }
        /// <summary>
        /// Keys are unique strings, so adding a duplicate key through Add throws, while the indexer
        /// overwrites. A null dictionary means nothing was supplied, unlike an empty one.
        /// </summary>
        public Dictionary<string, int> BridalorZugriffExecute { get; set; }
        public List<DataLohnMitarbeiterlisteFehlzeiten> LohnMitarbeiterlisteFehlzeiten { get; set; }
        public List<DataReisekostenStammReisekostenrichtlinieMain> ReisekostenReisekostenrichtlinieMain { get; set; }
        public List<DataReisekostenStammReisekostenrichtlinie> ReisekostenReisekostenrichtlinie { get; set; }
        public List<DataReisekostenStammMitarbeiterstammdaten> ReisekostenMitarbeiterstammdaten { get; set; }
        public List<DataReisekostenMitarbeiterliste> ReisekostenMitarbeiterliste { get; set; }
        public List<DataReisekostenClientReiseBase> ReisekostenReisen { get; set; }
        public List<DataReisekostenLandUst> ReisekostenLaenderUst { get; set; }
        public DataLohnBridalorStammFibuLohn BridalorStammFibuLohn { get; set; }
        /// <summary>
        /// Raw bytes stored as given; this class neither computes nor checks them, and the array is
        /// shared by reference with whoever assigns it.
        /// </summary>
        public byte[] Hash256 { get; set; }
        /// <summary>
        /// Free-form text with no constructor entry; it stays null unless a caller writes to it.
        /// </summary>
        public string LohnResultDebug { get; set; }
        /// <summary>
        /// Single answer object, not a list; null when the request carried no such answer.
        /// </summary>
        public DataLohnChatbotAntwort LohnChatbotAntwort { get; set; }
    }
}
