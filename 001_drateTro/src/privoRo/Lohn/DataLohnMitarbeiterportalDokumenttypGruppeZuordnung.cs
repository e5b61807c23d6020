/*
 * Links one portal document type to one document type group and carries an IsDauerakte flag.
 * Change tracking works as in the group class: CopyFrom or deserialization takes a snapshot of the
 * four stored fields, and IsModified compares against it. IsModified stays false until one of them
 * has run. The group number serves as the generic foreign key.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace privoRo.Lohn
{
    public class DataLohnMitarbeiterportalDokumenttypGruppeZuordnung : BindableBase, IDataStammdaten<DataLohnMitarbeiterportalDokumenttypGruppeZuordnung>
    {
        /// <summary>
        /// Snapshot of the last loaded values; it is null until CopyFrom or OnDeserializedMethod
        /// runs.
        /// </summary>
        [JsonIgnore()]
        private DataLohnMitarbeiterportalDokumenttypGruppeZuordnung _shadowCopy;

        public DataLohnMitarbeiterportalDokumenttypGruppeZuordnung()
        {
            Clear();
        }

        /// <summary>
        /// Resets the four stored fields without touching the snapshot. After a load, any field
        /// that was nonzero or true now reads as modified.
        /// </summary>
        public void Clear()
        {
            LohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr = 0;
            FkLohnMitarbeiterportalDokumenttypGruppeLfdNr = 0;
            FkLohnMitarbeiterportalDokumenttypLfdNr = 0;
            IsDauerakte = false;
        }

        [JsonIgnore()]
        public int PrimaryKey
        {
            get { return LohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr; }
            set { LohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr = value; }
        }

        /// <summary>
        /// The generic foreign key is the group number, not the document type number.
        /// </summary>
        [JsonIgnore()]
        public int ForeignKey
        {
            get { return FkLohnMitarbeiterportalDokumenttypGruppeLfdNr; }

            set { FkLohnMitarbeiterportalDokumenttypGruppeLfdNr = value; }
        }

        /// <summary>
        /// Source must not be null. Copying into both this object and the snapshot leaves
        /// IsModified false afterwards.
        /// </summary>
        public void CopyFrom(DataLohnMitarbeiterportalDokumenttypGruppeZuordnung source)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnMitarbeiterportalDokumenttypGruppeZuordnung();

            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        [JsonIgnore()]
        public bool IsModified
        {
            get
            {
                if (_shadowCopy == null)
                    return false;

                // Any difference in the four fields, including the IsDauerakte flag, counts as a
                // change.
                return (LohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr != _shadowCopy.LohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr
                    || FkLohnMitarbeiterportalDokumenttypGruppeLfdNr != _shadowCopy.FkLohnMitarbeiterportalDokumenttypGruppeLfdNr
                    || FkLohnMitarbeiterportalDokumenttypLfdNr != _shadowCopy.FkLohnMitarbeiterportalDokumenttypLfdNr
                    || (IsDauerakte != _shadowCopy.IsDauerakte)
                );
            }
        }

        /// <summary>
        /// Called by the serializer once the properties are filled, so the snapshot matches the
        /// loaded values.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnMitarbeiterportalDokumenttypGruppeZuordnung();

            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Copies field by field through the setters, so the target may raise change notices. Any
        /// stored field added to the class must also be added here and in IsModified, or its
        /// changes go untracked.
        /// </summary>
        private void Copy(DataLohnMitarbeiterportalDokumenttypGruppeZuordnung target, DataLohnMitarbeiterportalDokumenttypGruppeZuordnung source)
        {
            target.LohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr = source.LohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr;
            target.FkLohnMitarbeiterportalDokumenttypGruppeLfdNr = source.FkLohnMitarbeiterportalDokumenttypGruppeLfdNr;
            target.FkLohnMitarbeiterportalDokumenttypLfdNr = source.FkLohnMitarbeiterportalDokumenttypLfdNr;
            target.IsDauerakte = source.IsDauerakte;
        }

        private int lohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr;
        public int LohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr
        {
            get { return lohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr; }
            set { SetProperty(ref lohnMitarbeiterportalDokumenttypGruppeZuordnungLfdNr, value); }
        }

        private int fkLohnMitarbeiterportalDokumenttypGruppeLfdNr;
        public int FkLohnMitarbeiterportalDokumenttypGruppeLfdNr
        {
            get { return fkLohnMitarbeiterportalDokumenttypGruppeLfdNr; }
            set { SetProperty(ref fkLohnMitarbeiterportalDokumenttypGruppeLfdNr, value); }
        }

        private int fkLohnMitarbeiterportalDokumenttypLfdNr;
        public int FkLohnMitarbeiterportalDokumenttypLfdNr
        {
            get { return fkLohnMitarbeiterportalDokumenttypLfdNr; }
            set { SetProperty(ref fkLohnMitarbeiterportalDokumenttypLfdNr, value); }
        }

        private bool isDauerakte;
        public bool IsDauerakte
        {
            get { return isDauerakte; }
            set { SetProperty(ref isDauerakte, value); }
        }
    }
}
