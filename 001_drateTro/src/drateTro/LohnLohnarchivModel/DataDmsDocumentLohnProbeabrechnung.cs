using privoRo.Lohn;

namespace drateTro.LohnLohnarchivModel
{
    /// <summary>
    /// Client-side document type for the trial payroll grid; it adds no data of its own to
    /// DataDmsDocumentLohn.
    /// </summary>
    public class DataDmsDocumentLohnProbeabrechnung : DataDmsDocumentLohn
    {
        public override void Clear()
        {
            base.Clear();
        }


        /// <summary>
        /// Kopiert alle Daten von einem Beleg im Objekt
        /// </summary>
        /// <param name="source">Beleg, von dem die Daten kopiert werden sollen</param>
        public void CopyFrom(DataDmsDocumentLohnProbeabrechnung source)
        {
            // A null source resets this object instead of throwing.
            if (source == null) { Clear(); return; }
            base.CopyFrom(source);
        }

        /// <summary>
        /// Kopiert alle Daten von einem Beleg im Objekt
        /// </summary>
        /// <param name="source">Beleg, von dem die Daten kopiert werden sollen</param>
        public void CopyFromBase(DataDmsDocumentLohn source)
        {
            if (source == null) { Clear(); return; }
            base.CopyFrom(source);
        }


        /// <summary>
        /// Erzeugt ein neues Objekt, kopiert alle Daten hinein und gibt das Objekt zurück.
        /// </summary>
        /// <param name="source">Zu kopierendes Objekt</param>
        /// <returns>Neues Objekt</returns>
        public static DataDmsDocumentLohnProbeabrechnung CreateFrom(DataDmsDocumentLohn source)
        {
            // An object that is already of this type is returned as is, not copied, so the grid
            // and the source list share that instance.
            if (source == null) return null;

            var dataBase = source as DataDmsDocumentLohnProbeabrechnung;
            if (dataBase != null) return source as DataDmsDocumentLohnProbeabrechnung;

            var target = new DataDmsDocumentLohnProbeabrechnung();
            target.CopyFromBase(source);
            return target;
        }

        /// <summary>
        /// Always builds a new instance, unlike CreateFrom.
        /// </summary>
        public new DataDmsDocumentLohnProbeabrechnung Clone()
        {
            var clone = new DataDmsDocumentLohnProbeabrechnung();
            clone.CopyFromBase(this);
            return clone;
        }
    }
}
