/*
 * Holds one row of a wage type mapping (one source wage type to up to two target wage types) and
 * tracks whether it has been edited since it was loaded. A private shadow copy keeps the state
 * from the last load: CopyFrom fills both the object and the snapshot, and the deserialization
 * callback snapshots the values just read. IsModified compares all eight values with that
 * snapshot. Every setter passes nameof(IsModified) to SetPropertyEx. PrimaryKey and ForeignKey map
 * the two numbers onto the IDataStammdaten interface.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.ComponentModel;
using System.Runtime.Serialization;

namespace privoRo.Lohn
{
    public class DataLohnLohnartenUeberleitungZeile : BindableBase, IDataStammdaten<DataLohnLohnartenUeberleitungZeile>
    {
        #region Constructors
        public DataLohnLohnartenUeberleitungZeile()
        {
            Clear();
        }
        public void Clear()
        {
            DatevLohnLohnartenueberleitungZeileLfdNr = 0;
            DatevLohnLohnartenueberleitungLfdNr = 0;
            SourceLohnart = 0;
            SourceLohnartbezeichnung = "";
            TargetLohnart1 = 0;
            TargetLohnartbezeichnung1 = "";
            TargetLohnart2 = 0;
            TargetLohnartbezeichnung2 = "";
        }
        /// <summary>
        /// PrimaryKey and ForeignKey are aliases for the two number properties, so setting one goes
        /// through the same setter. JsonIgnore keeps the values from being written twice.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            get { return DatevLohnLohnartenueberleitungZeileLfdNr; }
            set { DatevLohnLohnartenueberleitungZeileLfdNr = value; }
        }
        [JsonIgnore]
        public int ForeignKey
        {
            get { return DatevLohnLohnartenueberleitungLfdNr; }
            set { DatevLohnLohnartenueberleitungLfdNr = value; }
        }

        /// <summary>
        /// After this call the object and its snapshot hold the same values, so IsModified is
        /// false. A null source runs Clear and leaves the snapshot as it was.
        /// </summary>
        public void CopyFrom(DataLohnLohnartenUeberleitungZeile source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The snapshot is created lazily. An object that was only constructed and edited has
            // no snapshot, so it reports IsModified as false.
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnLohnartenUeberleitungZeile();

            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        /// <summary>
        /// Compares each of the eight values with the snapshot. For example, after CopyFrom with
        /// SourceLohnart 100, setting it to 200 makes this true; setting it back to 100 makes it
        /// false again. Clear also counts as a change when the snapshot held non-default values.
        /// </summary>
        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                // No snapshot means nothing was loaded, and that case counts as unmodified.
                if (_shadowCopy == null) return false;
                return
                    this.DatevLohnLohnartenueberleitungZeileLfdNr != _shadowCopy.DatevLohnLohnartenueberleitungZeileLfdNr ||
                    this.DatevLohnLohnartenueberleitungLfdNr != _shadowCopy.DatevLohnLohnartenueberleitungLfdNr ||
                    this.SourceLohnart != _shadowCopy.SourceLohnart ||
                    this.SourceLohnartbezeichnung != _shadowCopy.SourceLohnartbezeichnung ||
                    this.TargetLohnart1 != _shadowCopy.TargetLohnart1 ||
                    this.TargetLohnartbezeichnung1 != _shadowCopy.TargetLohnartbezeichnung1 ||
                    this.TargetLohnart2 != _shadowCopy.TargetLohnart2 ||
                    this.TargetLohnartbezeichnung2 != _shadowCopy.TargetLohnartbezeichnung2;
            }
        }

        /// <summary>
        /// Newtonsoft.Json calls methods marked OnDeserialized after filling the properties, so the
        /// loaded values become the snapshot and a freshly read row reports unmodified.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataLohnLohnartenUeberleitungZeile();

            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Copies the eight values through the target's setters. When the target is the snapshot,
        /// its own _shadowCopy stays null, so copying never recurses.
        /// </summary>
        public void Copy(DataLohnLohnartenUeberleitungZeile target, DataLohnLohnartenUeberleitungZeile source)
        {

            target.DatevLohnLohnartenueberleitungZeileLfdNr = source.DatevLohnLohnartenueberleitungZeileLfdNr;
            target.DatevLohnLohnartenueberleitungLfdNr = source.DatevLohnLohnartenueberleitungLfdNr;
            target.SourceLohnart = source.SourceLohnart;
            target.SourceLohnartbezeichnung = source.SourceLohnartbezeichnung;
            target.TargetLohnart1 = source.TargetLohnart1;
            target.TargetLohnartbezeichnung1 = source.TargetLohnartbezeichnung1;
            target.TargetLohnart2 = source.TargetLohnart2;
            target.TargetLohnartbezeichnung2 = source.TargetLohnartbezeichnung2;
        }
        #endregion
        #region Properties
        int _datevLohnLohnartenueberleitungZeileLfdNr;
        public int DatevLohnLohnartenueberleitungZeileLfdNr
        {
            get { return _datevLohnLohnartenueberleitungZeileLfdNr; }
            // The same pattern holds for all eight setters: the extra argument links each change
            // to IsModified, whose value depends on every field.
            set { SetPropertyEx(ref _datevLohnLohnartenueberleitungZeileLfdNr, value, nameof(IsModified)); }
        }
        int _datevLohnLohnartenueberleitungLfdNr;
        public int DatevLohnLohnartenueberleitungLfdNr
        {
            get { return _datevLohnLohnartenueberleitungLfdNr; }
            set { SetPropertyEx(ref _datevLohnLohnartenueberleitungLfdNr, value, nameof(IsModified)); }
        }
        int _sourceLohnart;
        public int SourceLohnart
        {
            get { return _sourceLohnart; }
            set { SetPropertyEx(ref _sourceLohnart, value, nameof(IsModified)); }
        }
        string _sourceLohnartbezeichnung;
        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string SourceLohnartbezeichnung
        {
            get { return _sourceLohnartbezeichnung; }
            set { SetPropertyEx(ref _sourceLohnartbezeichnung, value, nameof(IsModified)); }
        }
        int _targetLohnart1;
        public int TargetLohnart1
        {
            get { return _targetLohnart1; }
            set { SetPropertyEx(ref _targetLohnart1, value, nameof(IsModified)); }
        }
        string _targetLohnartbezeichnung1;
        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string TargetLohnartbezeichnung1
        {
            get { return _targetLohnartbezeichnung1; }
            set { SetPropertyEx(ref _targetLohnartbezeichnung1, value, nameof(IsModified)); }
        }
        int _targetLohnart2;
        public int TargetLohnart2
        {
            get { return _targetLohnart2; }
            set { SetPropertyEx(ref _targetLohnart2, value, nameof(IsModified)); }
        }
        string _targetLohnartbezeichnung2;
        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string TargetLohnartbezeichnung2
        {
            get { return _targetLohnartbezeichnung2; }
            set { SetPropertyEx(ref _targetLohnartbezeichnung2, value, nameof(IsModified)); }
        }
        /// <summary>
        /// The snapshot is only in-memory state. JsonIgnore keeps it out of the JSON, and
        /// OnDeserializedMethod rebuilds it after reading.
        /// </summary>
        [JsonIgnore]
        DataLohnLohnartenUeberleitungZeile _shadowCopy;
        #endregion
    }
}
