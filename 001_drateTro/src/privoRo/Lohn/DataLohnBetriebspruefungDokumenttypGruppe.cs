/*
 * Holds one LohnBetriebspruefungDokumenttypGruppe record for a Mandant with five language labels,
 * and tracks whether it has been edited since it was loaded. CopyFrom and the OnDeserialized
 * callback both fill a private shadow copy with the loaded values. IsModified then compares every
 * stored field against that copy. BezeichnungGlobal picks one label according to the global
 * MyGlobal.Sprache setting, and each label setter announces it so bound views refresh. PrimaryKey
 * and ForeignKey expose the record number and Mandant number under the generic names of
 * IDataStammdaten.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Runtime.Serialization;

namespace privoRo.Lohn
{
    public class DataLohnBetriebspruefungDokumenttypGruppe : BindableBase, IDataStammdaten<DataLohnBetriebspruefungDokumenttypGruppe>
    {
        #region Properties

        #region PrimaryKey

        /// <summary>
        /// Record number; Clear sets it to 0, so a freshly constructed instance also holds 0.
        /// </summary>
        private int lohnBetriebspruefungDokumenttypGruppeLfdNr;
        public int LohnBetriebspruefungDokumenttypGruppeLfdNr
        {
            get { return lohnBetriebspruefungDokumenttypGruppeLfdNr; }
            set { SetProperty(ref lohnBetriebspruefungDokumenttypGruppeLfdNr, value); }
        }

        #endregion PrimaryKey

        #region ForeignKeys

        /// <summary>
        /// Mandant reference, also reachable through ForeignKey.
        /// </summary>
        private int fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { SetProperty(ref fkMandantLfdNr, value); }
        }

        #endregion ForeignKeys

        #region Attributes

        private string bezeichnungDeutsch;
        public string BezeichnungDeutsch
        {
            get { return bezeichnungDeutsch; }
            set
            {
                // BezeichnungGlobal is announced only when SetProperty reports a changed value, so
                // assigning the same text again sends no extra notification for the derived label.
                if (SetProperty(ref bezeichnungDeutsch, value))
                {
                    OnPropertyChanged(nameof(BezeichnungGlobal));
                }
            }
        }

        private string bezeichnungEnglisch;
        public string BezeichnungEnglisch
        {
            get { return bezeichnungEnglisch; }
            set
            {
                if (SetProperty(ref bezeichnungEnglisch, value))
                {
                    OnPropertyChanged(nameof(BezeichnungGlobal));
                }
            }
        }

        private string bezeichnungNiederlaendisch;
        public string BezeichnungNiederlaendisch
        {
            get { return bezeichnungNiederlaendisch; }
            set
            {
                if (SetProperty(ref bezeichnungNiederlaendisch, value))
                {
                    OnPropertyChanged(nameof(BezeichnungGlobal));
                }
            }
        }

        private string bezeichnungFranzoesisch;
        public string BezeichnungFranzoesisch
        {
            get { return bezeichnungFranzoesisch; }
            set
            {
                if (SetProperty(ref bezeichnungFranzoesisch, value))
                {
                    OnPropertyChanged(nameof(BezeichnungGlobal));
                }
            }
        }

        private string bezeichnungItalienisch;
        public string BezeichnungItalienisch
        {
            get { return bezeichnungItalienisch; }
            set
            {
                if (SetProperty(ref bezeichnungItalienisch, value))
                {
                    OnPropertyChanged(nameof(BezeichnungGlobal));
                }
            }
        }

        /// <summary>
        /// Not serialized, because it holds no data of its own and is always computed from the five
        /// stored labels.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                // Reads MyGlobal.Sprache on every get, so the result follows whatever language is
                // active at that moment.
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch: return BezeichnungDeutsch;
                    case MyGlobal.eSprache.englisch: return BezeichnungEnglisch;
                    case MyGlobal.eSprache.englischUS: return BezeichnungEnglisch;
                    case MyGlobal.eSprache.franzoesisch: return BezeichnungFranzoesisch;
                    case MyGlobal.eSprache.italienisch: return BezeichnungItalienisch;
                    case MyGlobal.eSprache.niederlaendisch: return BezeichnungNiederlaendisch;
                    // Example: with Sprache set to englischUS the English label is returned, and
                    // any language without its own case falls back to German.
                    default: return BezeichnungDeutsch;
                }
            }
            set { }
        }

        #endregion Attributes

        #endregion Properties

        #region Constructors

        /// <summary>
        /// Clear makes the strings start empty instead of null and the numbers start at 0. The
        /// shadow copy stays null, so IsModified is false until CopyFrom or deserialization runs.
        /// </summary>
        public DataLohnBetriebspruefungDokumenttypGruppe()
        {
            Clear();
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Resets only the visible fields and keeps the shadow copy. Calling Clear on a loaded
        /// record therefore makes IsModified true whenever any loaded field was non-empty or
        /// non-zero.
        /// </summary>
        public void Clear()
        {
            LohnBetriebspruefungDokumenttypGruppeLfdNr = 0;
            FkMandantLfdNr = 0;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
        }

        #region IDataStammdaten

        /// <summary>
        /// Maps the generic IDataStammdaten key onto the record number; both names read and write
        /// the same field.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            get { return LohnBetriebspruefungDokumenttypGruppeLfdNr; }
            set { LohnBetriebspruefungDokumenttypGruppeLfdNr = value; }
        }

        [JsonIgnore]
        public int ForeignKey
        {
            get { return FkMandantLfdNr; }
            set { FkMandantLfdNr = value; }
        }

        #region CopyFrom + IsModified

        /// <summary>
        /// Snapshot of the last loaded state, used only for change tracking; it is created on first
        /// need and is not exposed.
        /// </summary>
        [JsonIgnore]
        private DataLohnBetriebspruefungDokumenttypGruppe _shadowCopy;

        /// <summary>
        /// Loads both this instance and the snapshot from the same source, so IsModified is false
        /// right after the call. source must be non-null, because Copy reads its properties
        /// directly.
        /// </summary>
        public void CopyFrom(DataLohnBetriebspruefungDokumenttypGruppe source)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataLohnBetriebspruefungDokumenttypGruppe();
            }

            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                // Without a snapshot there is no baseline, so an object that was only constructed
                // or cleared counts as unchanged.
                if (_shadowCopy == null)
                {
                    return false;
                }
                // Strings compare by value, so restoring the original text counts as unchanged.
                // For example, changing BezeichnungEnglisch from empty to a text and back to empty
                // makes this false again.
                return (
                  LohnBetriebspruefungDokumenttypGruppeLfdNr != _shadowCopy.LohnBetriebspruefungDokumenttypGruppeLfdNr ||
                  FkMandantLfdNr != _shadowCopy.FkMandantLfdNr ||
                  BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch ||
                  BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch ||
                  BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch ||
                  BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch ||
                  BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch);
            }
        }

        /// <summary>
        /// Json.NET invokes this after filling the properties, so the snapshot takes the
        /// deserialized values and a freshly loaded object starts with IsModified false.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnBetriebspruefungDokumenttypGruppe();
            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Copies every persisted field. A new field must also be added here, in Clear and in
        /// IsModified, or it will be neither loaded nor tracked.
        /// </summary>
        private void Copy(DataLohnBetriebspruefungDokumenttypGruppe target, DataLohnBetriebspruefungDokumenttypGruppe source)
        {
            target.LohnBetriebspruefungDokumenttypGruppeLfdNr = source.LohnBetriebspruefungDokumenttypGruppeLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;
            target.BezeichnungDeutsch = source.BezeichnungDeutsch;
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            target.BezeichnungItalienisch = source.BezeichnungItalienisch;
        }

        #endregion CopyFrom + IsModified

        #endregion IDataStammdaten

        #endregion Methods
    }
}
