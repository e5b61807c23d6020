/*
 * Holds one mapping row that carries a source Ausfallschluessel with its label over to up to two
 * target keys with their labels, together with the row's own running number and a second number.
 * Change tracking rests on a private shadow copy. CopyFrom and deserialization fill both the row
 * and the shadow with the same values, and IsModified then compares all eight fields against that
 * snapshot. Copy is the single field-by-field transfer used for both purposes. PrimaryKey and
 * ForeignKey are aliases for the two numbers and are kept out of JSON.
 */
using System.ComponentModel;
using System.Runtime.Serialization;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using privoRo.Global;

namespace privoRo.Lohn
{
    /// <summary>
    /// Klasse mit Positionen, auf welche die Ausfallschlüsselobjekte für die Übernahme in die Folgemonate überleitet werden.
    /// </summary>
    public class DataLohnAusfallschluesselUeberleitungZeile : BindableBase, IDataStammdaten<DataLohnAusfallschluesselUeberleitungZeile>
    {
        #region members
        private int _datevLohnAusfallschluesselUeberleitungZeileLfdNr;

        private int _datevLohnAusfallschluesselUeberleitungLfdNr;

        private string _sourceAusfallschluessel;

        private string _sourceAusfallschluesselBezeichnung;

        private string _targetAusfallschluessel1;

        private string _targetAusfallschluesselBezeichnung1;

        private string _targetAusfallschluessel2;

        private string _targetAusfallschluesselBezeichnung2;

        /// <summary>
        /// Snapshot of the last loaded values. It stays null until CopyFrom or deserialization
        /// runs, and JsonIgnore keeps it out of the serialized row.
        /// </summary>
        [JsonIgnore]
        private DataLohnAusfallschluesselUeberleitungZeile _shadowCopy;
        #endregion

        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataLohnAusfallschluesselUeberleitungZeile() : base()
        {
            // The string fields start as null, so Clear is what turns them into empty strings. The
            // constructor creates no shadow copy, so a new row reports IsModified as false.
            this.Clear();
        }

        #endregion

        #region public methods

        /// <summary>
        /// alle Werte in den Defaultzustand zurücksetzen
        /// </summary>
        public void Clear()
        {
            // Clear leaves _shadowCopy untouched. After CopyFrom followed by Clear, the row
            // reports IsModified as true whenever the loaded values were not already the defaults.
            DatevLohnAusfallschluesselUeberleitungZeileLfdNr = 0;
            DatevLohnAusfallschluesselUeberleitungLfdNr = 0;
            SourceAusfallschluessel = "";
            SourceAusfallschluesselBezeichnung = "";
            TargetAusfallschluessel1 = "";
            TargetAusfallschluesselBezeichnung1 = "";
            TargetAusfallschluessel2 = "";
            TargetAusfallschluesselBezeichnung2 = "";
        }


        /// <summary>
        /// Schlüssel
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            // Reads and writes the same field as DatevLohnAusfallschluesselUeberleitungZeileLfdNr,
            // so setting PrimaryKey also goes through SetPropertyEx.
            get { return this.DatevLohnAusfallschluesselUeberleitungZeileLfdNr; }
            set { this.DatevLohnAusfallschluesselUeberleitungZeileLfdNr = value; }
        }

        /// <summary>
        /// Schlüssel
        /// </summary>
        [JsonIgnore]
        public int ForeignKey
        {
            // Alias for DatevLohnAusfallschluesselUeberleitungLfdNr. JsonIgnore on both aliases
            // stops the same numbers from appearing twice in the JSON.
            get { return this.DatevLohnAusfallschluesselUeberleitungLfdNr; }
            set { this.DatevLohnAusfallschluesselUeberleitungLfdNr = value; }
        }


        /// <summary>
        /// Übernahme einer Kopie des übergebenen Source-Objektes
        /// </summary>
        /// <param name="source">Original Objekt, welches kopiert werden soll</param>
        public void CopyFrom(DataLohnAusfallschluesselUeberleitungZeile source)
        {
            // A null source clears the row but keeps the old snapshot, so IsModified afterwards
            // shows the difference from the last loaded values.
            if (source == null)
            {
                this.Clear();
                return;
            }

            // The shadow is created on the first load only and is reused on later calls.
            if ( _shadowCopy == null)
            {
                _shadowCopy = new DataLohnAusfallschluesselUeberleitungZeile();
            }
            // Both copies take the same source values, so IsModified is false right after
            // CopyFrom. The order of the two calls does not matter because neither reads the
            // other.
            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        /// <summary>
        /// true, wenn Daten geändert wurden
        /// </summary>
        [JsonIgnore]
        public bool IsModified
        {
            get {
                // Without a snapshot there is nothing to compare against, so a row that was never
                // loaded counts as unchanged.
                if (_shadowCopy == null)
                {
                    return false;
                }
                // Compares current values rather than reading a dirty flag. Changing
                // SourceAusfallschluessel from "A" to "B" makes this true, and setting it back to
                // "A" makes it false again. The string comparison here is by value.
                return DatevLohnAusfallschluesselUeberleitungZeileLfdNr != _shadowCopy.DatevLohnAusfallschluesselUeberleitungZeileLfdNr || DatevLohnAusfallschluesselUeberleitungLfdNr != _shadowCopy.DatevLohnAusfallschluesselUeberleitungLfdNr || SourceAusfallschluessel != _shadowCopy.SourceAusfallschluessel || SourceAusfallschluesselBezeichnung != _shadowCopy.SourceAusfallschluesselBezeichnung || TargetAusfallschluessel1 != _shadowCopy.TargetAusfallschluessel1 || TargetAusfallschluesselBezeichnung1 != _shadowCopy.TargetAusfallschluesselBezeichnung1 || TargetAusfallschluessel2 != _shadowCopy.TargetAusfallschluessel2 || TargetAusfallschluesselBezeichnung2 != _shadowCopy.TargetAusfallschluesselBezeichnung2;
            }
        }

        /// <summary>
        /// Newtonsoft.Json calls this after filling the row from JSON. Taking the snapshot at that
        /// point means a freshly deserialized row reports IsModified as false.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataLohnAusfallschluesselUeberleitungZeile();
            }
            Copy(_shadowCopy, this);
        }

        public void Copy(DataLohnAusfallschluesselUeberleitungZeile target, DataLohnAusfallschluesselUeberleitungZeile source)
        {

            // Copy does no null checks, so a null target or source throws. It writes through the
            // target's setters and does not touch the target's own _shadowCopy.
            target.DatevLohnAusfallschluesselUeberleitungZeileLfdNr = source.DatevLohnAusfallschluesselUeberleitungZeileLfdNr;
            target.DatevLohnAusfallschluesselUeberleitungLfdNr = source.DatevLohnAusfallschluesselUeberleitungLfdNr;
            target.SourceAusfallschluessel = source.SourceAusfallschluessel;
            target.SourceAusfallschluesselBezeichnung = source.SourceAusfallschluesselBezeichnung;
            target.TargetAusfallschluessel1 = source.TargetAusfallschluessel1;
            target.TargetAusfallschluesselBezeichnung1 = source.TargetAusfallschluesselBezeichnung1;
            target.TargetAusfallschluessel2 = source.TargetAusfallschluessel2;
            target.TargetAusfallschluesselBezeichnung2 = source.TargetAusfallschluesselBezeichnung2;
        }

        #endregion

        #region gettter

        public int DatevLohnAusfallschluesselUeberleitungZeileLfdNr
        {
            get { return this._datevLohnAusfallschluesselUeberleitungZeileLfdNr; }
            // Every setter passes "IsModified" to SetPropertyEx, because IsModified is derived
            // from these eight fields.
            set { this.SetPropertyEx(ref _datevLohnAusfallschluesselUeberleitungZeileLfdNr, value, "IsModified", null, null, nameof(DatevLohnAusfallschluesselUeberleitungZeileLfdNr)); }
        }

        public int DatevLohnAusfallschluesselUeberleitungLfdNr
        {
            get { return this._datevLohnAusfallschluesselUeberleitungLfdNr; }
            set { this.SetPropertyEx(ref _datevLohnAusfallschluesselUeberleitungLfdNr, value, "IsModified", null, null, nameof(DatevLohnAusfallschluesselUeberleitungLfdNr)); }
        }

        /// <summary>
        /// DefaultValue("") with DefaultValueHandling.Include keeps empty strings in the JSON
        /// output. The same pair of attributes is on each of the six string properties.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string SourceAusfallschluessel
        {
            get { return this._sourceAusfallschluessel; }
            set { this.SetPropertyEx(ref _sourceAusfallschluessel, value, "IsModified", null, null, nameof(SourceAusfallschluessel)); }
        }

        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string SourceAusfallschluesselBezeichnung
        {
            get { return this._sourceAusfallschluesselBezeichnung; }
            set { this.SetPropertyEx(ref _sourceAusfallschluesselBezeichnung, value, "IsModified", null, null, nameof(SourceAusfallschluesselBezeichnung)); }
        }

        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string TargetAusfallschluessel1
        {
            get { return this._targetAusfallschluessel1; }
            set { this.SetPropertyEx(ref _targetAusfallschluessel1, value, "IsModified", null, null, nameof(TargetAusfallschluessel1)); }
        }

        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string TargetAusfallschluesselBezeichnung1
        {
            get { return this._targetAusfallschluesselBezeichnung1; }
            set { this.SetPropertyEx(ref _targetAusfallschluesselBezeichnung1, value, "IsModified", null, null, nameof(TargetAusfallschluesselBezeichnung1)); }
        }

        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string TargetAusfallschluessel2
        {
            get { return this._targetAusfallschluessel2; }
            set { this.SetPropertyEx(ref _targetAusfallschluessel2, value, "IsModified", null, null, nameof(TargetAusfallschluessel2)); }
        }

        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string TargetAusfallschluesselBezeichnung2
        {
            get { return this._targetAusfallschluesselBezeichnung2; }
            set { this.SetPropertyEx(ref _targetAusfallschluesselBezeichnung2, value, "IsModified", null, null, nameof(TargetAusfallschluesselBezeichnung2)); }
        }
        #endregion

        #region setter

        #endregion
    }
}
