/*
 * Holds one assignment row that links a LohnBetriebspruefungDokumenttypGruppe to a
 * LohnBetriebspruefungDokumenttyp, together with the IsDauerakte flag. It uses the same change
 * tracking as the group record. CopyFrom or the OnDeserialized callback fills a private shadow
 * copy, and IsModified compares the four stored fields against it. PrimaryKey and ForeignKey
 * expose the row number and the group reference under the generic IDataStammdaten names.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace privoRo.Lohn
{
    public class DataLohnBetriebspruefungDokumenttypGruppeZuordnung : BindableBase, IDataStammdaten<DataLohnBetriebspruefungDokumenttypGruppeZuordnung>
    {
        #region Properties

        #region PrimaryKey

        private int lohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr;
        public int LohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr
        {
            get { return lohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr; }
            set { SetProperty(ref lohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr, value); }
        }

        #endregion PrimaryKey

        #region ForeignKeys

        /// <summary>
        /// Reference to the group; this is the value exposed as ForeignKey.
        /// </summary>
        private int fkLohnBetriebspruefungDokumenttypGruppeLfdNr;
        public int FkLohnBetriebspruefungDokumenttypGruppeLfdNr
        {
            get { return fkLohnBetriebspruefungDokumenttypGruppeLfdNr; }
            set { SetProperty(ref fkLohnBetriebspruefungDokumenttypGruppeLfdNr, value); }
        }

        /// <summary>
        /// Second reference, which ForeignKey does not cover; it is read and written only through
        /// this property, Clear and Copy.
        /// </summary>
        private int fkLohnBetriebspruefungDokumenttypLfdNr;
        public int FkLohnBetriebspruefungDokumenttypLfdNr
        {
            get { return fkLohnBetriebspruefungDokumenttypLfdNr; }
            set { SetProperty(ref fkLohnBetriebspruefungDokumenttypLfdNr, value); }
        }

        #endregion ForeignKeys

        #region Attributes

        /// <summary>
        /// Per-assignment flag; Clear sets it to false, and IsModified tracks it like the key
        /// fields.
        /// </summary>
        private bool isDauerakte;
        public bool IsDauerakte
        {
            get { return isDauerakte; }
            set { SetProperty(ref isDauerakte, value); }
        }

        #endregion Attributes

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Clear gives zero keys and false, and the shadow copy stays null, so IsModified is false
        /// until values are loaded.
        /// </summary>
        public DataLohnBetriebspruefungDokumenttypGruppeZuordnung()
        {
            Clear();
        }

        #endregion Constructors

        #region Methods

        public void Clear()
        {
            LohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr = 0;
            FkLohnBetriebspruefungDokumenttypGruppeLfdNr = 0;
            FkLohnBetriebspruefungDokumenttypLfdNr = 0;
            IsDauerakte = false;
        }

        #region IDataStammdaten

        [JsonIgnore]
        public int PrimaryKey
        {
            get { return LohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr; }
            set { LohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr = value; }
        }

        /// <summary>
        /// Returns the group reference, not the Dokumenttyp reference.
        /// </summary>
        [JsonIgnore]
        public int ForeignKey
        {
            get { return FkLohnBetriebspruefungDokumenttypGruppeLfdNr; }
            set { FkLohnBetriebspruefungDokumenttypGruppeLfdNr = value; }
        }

        #region CopyFrom + IsModified

        [JsonIgnore]
        private DataLohnBetriebspruefungDokumenttypGruppeZuordnung _shadowCopy;

        /// <summary>
        /// Sets both the instance and the snapshot from source, so IsModified is false afterwards.
        /// source must be non-null, because Copy reads it directly.
        /// </summary>
        public void CopyFrom(DataLohnBetriebspruefungDokumenttypGruppeZuordnung source)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataLohnBetriebspruefungDokumenttypGruppeZuordnung();
            }

            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                // No snapshot yet means no baseline, so the row is reported as unchanged.
                if (_shadowCopy == null)
                {
                    return false;
                }
                return (
                  LohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr != _shadowCopy.LohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr ||
                  FkLohnBetriebspruefungDokumenttypGruppeLfdNr != _shadowCopy.FkLohnBetriebspruefungDokumenttypGruppeLfdNr ||
                  FkLohnBetriebspruefungDokumenttypLfdNr != _shadowCopy.FkLohnBetriebspruefungDokumenttypLfdNr ||
                  IsDauerakte != _shadowCopy.IsDauerakte);
            }
        }

        /// <summary>
        /// Runs after Json.NET has populated the row, so the snapshot records the loaded values and
        /// IsModified starts as false.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnBetriebspruefungDokumenttypGruppeZuordnung();
            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Lists every persisted field; keep it in step with Clear and IsModified when fields are
        /// added.
        /// </summary>
        private void Copy(DataLohnBetriebspruefungDokumenttypGruppeZuordnung target, DataLohnBetriebspruefungDokumenttypGruppeZuordnung source)
        {
            target.LohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr = source.LohnBetriebspruefungDokumenttypGruppeZuordnungLfdNr;
            target.FkLohnBetriebspruefungDokumenttypGruppeLfdNr = source.FkLohnBetriebspruefungDokumenttypGruppeLfdNr;
            target.FkLohnBetriebspruefungDokumenttypLfdNr = source.FkLohnBetriebspruefungDokumenttypLfdNr;
            target.IsDauerakte = source.IsDauerakte;
        }

        #endregion CopyFrom + IsModified

        #endregion IDataStammdaten

        #endregion Methods
    }
}
