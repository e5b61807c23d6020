/*
 * Holds two lists of DataLohnAuswertungAttributeAuswertung, AuswertungsFelder and
 * AuswertungsFilter. The constructor fills both with new empty lists.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungParameter : BindableBase
    {
        public DataLohnAuswertungParameter()
        {
            //Konstruktor
            Clear();
        }

        /// <summary>
        /// Clear assigns new lists rather than emptying the old ones, so lists handed out earlier
        /// keep their items.
        /// </summary>
        private void Clear()
        {
            AuswertungsFelder = new List<DataLohnAuswertungAttributeAuswertung>();
            AuswertungsFilter = new List<DataLohnAuswertungAttributeAuswertung>();
        }

        public void CopyFrom(DataLohnAuswertungParameter source)
        {
            if (source == null) { Clear(); return; }

            // Each new List holds its own copy of the entries, so adding or removing here leaves
            // the source lists untouched. If either source list is null, the List constructor
            // throws ArgumentNullException.
            AuswertungsFelder = new List<DataLohnAuswertungAttributeAuswertung>(source.AuswertungsFelder);
            AuswertungsFilter = new List<DataLohnAuswertungAttributeAuswertung>(source.AuswertungsFilter);
        }

        public List<DataLohnAuswertungAttributeAuswertung> AuswertungsFilter { get; set; }
        public List<DataLohnAuswertungAttributeAuswertung> AuswertungsFelder { get; set; }
    }
}
