using privoRo.Lohn.Monatsdaten;
using System;

namespace privoRo.Lohn
{
    /// <summary>
    /// Links a Guid to one entry (value, file or processing note), together with the mask and
    /// employee it belongs to. ArtVorerfassung shows which of the three references is in use.
    /// </summary>
    public class DataLohnMonatsdatenVorerfassungMapGuid
    {
        // Damit die ListView in der grafischen Ausgabe in der Liste reagieren, müssen immer die Werteklassen übergeben werden.
        // Diese werden dann durch die Guid in der Map verwaltet
        public DataLohnMonatsdatenVorerfassungWert VorerfassungWert;
        public DataLohnMonatsdatenVorerfassungBearbeitungshinweis VorerfassungBearbeitungshinweis;
        public DataLohnMonatsdatenVorerfassungDatei VorerfassungDatei;

        public Guid Id;
        public int FkInternetMandantMitarbeiterLfdNr;
        public eMaske Maske;
        public eArtVorerfassung ArtVorerfassung;

        public DataLohnMonatsdatenVorerfassungMapGuid()
        {
            ArtVorerfassung = eArtVorerfassung.Unbekannt;
            Id = Guid.Empty;
            Maske = eMaske.Unbekannt;
            FkInternetMandantMitarbeiterLfdNr = 0;
            VorerfassungWert = null;
            VorerfassungDatei = null;
            VorerfassungBearbeitungshinweis = null;
        }

        /// <summary>
        /// Writes into the already mapped object instead of replacing it, so the instance shown in
        /// the list stays the same and the view updates. VorerfassungWert must be set beforehand,
        /// otherwise this throws a NullReferenceException.
        /// </summary>
        public void CopyDataFrom(DataLohnMonatsdatenVorerfassungWert source)
        {
            VorerfassungWert.WertBool = source.WertBool;
            VorerfassungWert.WertDateTime = source.WertDateTime;
            VorerfassungWert.WertDecimal = source.WertDecimal;
            VorerfassungWert.WertString = source.WertString;
            VorerfassungWert.WertInt = source.WertInt;
            VorerfassungWert.Bemerkung = source.Bemerkung;
        }
        public void CopyDataFrom(DataLohnMonatsdatenVorerfassungBearbeitungshinweis source)
        {
            // Needs VorerfassungBearbeitungshinweis to be set beforehand. Only the text is taken
            // over.
            VorerfassungBearbeitungshinweis.WertString = source.WertString;
        }
        public enum eArtVorerfassung
        {
            Unbekannt,
            Wert,
            Datei,
            Bearbeitungshinweis
        }
        public enum eMaske
        {
            Unbekannt,              
            VorerfassungMainDialog,     // Global
            VorerfassungMitarbeiterDialog,  // Je Mitarbeiter
            MitarbeiterIndividuelleStammdaten,  // In MA Dialog Stammdaten
            VorerfassungMitarbeiterGrid     // Im Grid für Liste Mitarbeiter (denn Bearbeitung kann direkt im Grid erfolgen, sofern Spalte gerade sichtbar ist)
        }
    }
}
