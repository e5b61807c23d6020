/*
 * Short summary of a pre-entry header, used where an entry is picked from a list before the full
 * data is loaded. Clear defines the empty state. It serves both the constructor and the CopyFrom
 * overloads when there is nothing to copy, so a null source or an empty list resets the object
 * instead of throwing. ImageNameDelete derives an icon name from the two status dates.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    // Dies wird benötigt, da zur Auswahl bereits erste Basisdaten vorgegeben werden

    public class DataLohnMonatsdatenVorerfassungMainShort
    {
        public DataLohnMonatsdatenVorerfassungMainShort()
        {
            // Delegating to Clear keeps the defaults in one place for both construction and reset.
            Clear();
        }
        public void Clear()
        {
            LohnMonatsdatenVorerfassungMainLfdNr = 0;
            FkMandantLfdNr = 0;
            Zeitraum = DateTime.MinValue;
            DatumFestgeschrieben = DateTime.MinValue;
            DatumFreigegeben = DateTime.MinValue;
            Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Unbekannt;
            AbrechnungsartBezeichnung = "";
            TextStatus = "";
            IsAngelegt = false;
        }
        /// <summary>
        /// A null source resets the object via Clear. Otherwise every stored member is copied one
        /// by one.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungMainShort source)
        {
            if (source is null)
            {
                Clear();
                return;
            }
            LohnMonatsdatenVorerfassungMainLfdNr = source.LohnMonatsdatenVorerfassungMainLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Zeitraum = source.Zeitraum;
            DatumFestgeschrieben = source.DatumFestgeschrieben;
            DatumFreigegeben = source.DatumFreigegeben;
            Abrechnungsart = source.Abrechnungsart;
            AbrechnungsartBezeichnung = source.AbrechnungsartBezeichnung;
            TextStatus = source.TextStatus;
            IsAngelegt = source.IsAngelegt;
        }
        /// <summary>
        /// Only the first element is used. Example: a list of three summaries copies liste[0] and
        /// ignores the other two. A null or empty list calls Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungMainShort> liste)
        {
            if (liste is null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int LohnMonatsdatenVorerfassungMainLfdNr { get; set; }
        public int FkMandantLfdNr { get; set; }
        public DateTime Zeitraum { get; set; }
        public DateTime DatumFestgeschrieben { get; set; }
        public DateTime DatumFreigegeben { get; set; }
        public string TextStatus { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string ImageNameDelete
        {
            get
            {
                // Example: DatumFreigegeben set and DatumFestgeschrieben at MinValue returns "".
                // Both dates at MinValue returns "delete16".
                if ((DatumFestgeschrieben != DateTime.MinValue) || (DatumFreigegeben != DateTime.MinValue))
                {
                    // Wenn festgeschrieben oder freigegeben dürfen diese nicht gelöscht werden
                    return "";
                }
                return "delete16";
            }
            // Assignments are accepted and discarded. The getter always recomputes the name from
            // the two dates.
            set { }
        }
        public bool IsAngelegt { get; set; }
        public MyGlobalEnums.eAbrechnungsart Abrechnungsart { get; set; }
        public string AbrechnungsartBezeichnung { get; set; }
    }
}
