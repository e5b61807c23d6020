/*
 * Holds one record with a number, two integer keys and eleven text fields, and tracks unsaved
 * edits by comparing the live values against a private snapshot taken when the record is loaded.
 * CopyFrom and deserialization both fill that snapshot, after which IsModified reports whether any
 * of the fourteen stored values now differs from it. Each property setter raises a change
 * notification for itself and, when SetProperty reports a change, also for IsModified, so bound
 * views refresh their modified state. BezeichnungGlobal is a computed text that picks one of the
 * five language fields from the global language setting.
 */
using Newtonsoft.Json;
using System.Runtime.Serialization;
using privoRo.Global;

namespace privoRo.Fibu
{
    public class DataFibuAggregation : BindableBase, IDataStammdaten<DataFibuAggregation>
    {
        /// <summary>
        /// Integer keys; PrimaryKey and ForeignKey are aliases for these two.
        /// </summary>
        int datevFibuAggregationLfdNr;
        int fkMandantLfdNr;

        int nummer;

        /// <summary>
        /// These five texts feed BezeichnungGlobal, so their setters notify it as well.
        /// </summary>
        string bezeichnungDeutsch;
        string bezeichnungEnglisch;
        string bezeichnungNiederlaendisch;
        string bezeichnungFranzoesisch;
        string bezeichnungItalienisch;

        string bezeichnungText01;
        string bezeichnungText02;
        string bezeichnungText03;

        string bezeichnungWert01;
        string bezeichnungWert02;
        string bezeichnungWert03;

        /// <summary>
        /// Baseline for IsModified. It stays null until CopyFrom or deserialization runs, and
        /// JsonIgnore keeps it out of the JSON, so after a load the snapshot is rebuilt from the
        /// loaded values.
        /// </summary>
        [JsonIgnore]
        DataFibuAggregation _shadowCopy = null;

        /// <summary>
        /// Clear assigns through the properties, so the strings start as empty strings rather than
        /// null and every value passes through SetProperty.
        /// </summary>
        public DataFibuAggregation()
        {
            Clear();
        }


        /// <summary>
        /// Resets the fourteen stored values but not _shadowCopy, so calling it on a loaded record
        /// makes IsModified true wherever a loaded value was not the default. A field added to the
        /// class must be added here, in Copy and in IsModified.
        /// </summary>
        public void Clear()
        {
            DatevFibuAggregationLfdNr = 0;
            FkMandantLfdNr = 0;

            Nummer = 0;

            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";

            BezeichnungText01 = "";
            BezeichnungText02 = "";
            BezeichnungText03 = "";

            BezeichnungWert01 = "";
            BezeichnungWert02 = "";
            BezeichnungWert03 = "";

        }


        #region IDataStammdaten Interface

        /// <summary>
        /// Interface alias for DatevFibuAggregationLfdNr; setting it goes through that property, so
        /// it raises the same notifications and counts toward IsModified.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            get { return DatevFibuAggregationLfdNr; }
            set { DatevFibuAggregationLfdNr = value; }
        }

        /// <summary>
        /// Interface alias for FkMandantLfdNr, with the same notification behaviour.
        /// </summary>
        [JsonIgnore]
        public int ForeignKey
        {
            get { return FkMandantLfdNr; }
            set { FkMandantLfdNr = value; }
        }

        /// <summary>
        /// Takes over all values from source and makes them the new baseline, so IsModified is
        /// false right afterwards. Example: after CopyFrom of a record with Nummer 5, setting
        /// Nummer to 6 makes IsModified true, and setting it back to 5 makes it false again,
        /// because the check compares values rather than keeping a dirty flag. A null source makes
        /// Copy throw a NullReferenceException on its first read.
        /// </summary>
        public void CopyFrom(DataFibuAggregation source)
        {
            // The snapshot is created on first use; its own constructor runs Clear and its own
            // _shadowCopy stays null, so no chain of snapshots builds up.
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataFibuAggregation();
            }

            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                // Without a baseline, as on a freshly constructed record, nothing counts as
                // modified even if values were set.
                if (_shadowCopy == null)
                    return false;

                // Compares exactly the fields that Copy transfers; strings use value equality, so
                // an equal text in a new string instance is not a change.
                return ((DatevFibuAggregationLfdNr != _shadowCopy.DatevFibuAggregationLfdNr)
                       || (FkMandantLfdNr != _shadowCopy.FkMandantLfdNr)
                       || (Nummer != _shadowCopy.Nummer)

                       || (BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch)
                       || (BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch)
                       || (BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch)
                       || (BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch)
                       || (BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch)

                       || (BezeichnungText01 != _shadowCopy.BezeichnungText01)
                       || (BezeichnungText02 != _shadowCopy.BezeichnungText02)
                       || (BezeichnungText03 != _shadowCopy.BezeichnungText03)

                       || (BezeichnungWert01 != _shadowCopy.BezeichnungWert01)
                       || (BezeichnungWert02 != _shadowCopy.BezeichnungWert02)
                       || (BezeichnungWert03 != _shadowCopy.BezeichnungWert03)
                       );
            }
        }

        /// <summary>
        /// Runs after deserialization has filled the properties, so the loaded values become the
        /// baseline and a freshly read record reports IsModified false.
        /// </summary>
        [OnDeserialized()]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataFibuAggregation();
            }

            // The direction matters: the snapshot receives this object's values, not the other way
            // round.
            Copy(_shadowCopy, this);
        }

        #endregion

        /// <summary>
        /// Transfers the fourteen stored values through the target's property setters, so the
        /// target raises its own change notifications; it never touches either object's
        /// _shadowCopy.
        /// </summary>
        void Copy(DataFibuAggregation target, DataFibuAggregation source)
        {
            target.DatevFibuAggregationLfdNr = source.DatevFibuAggregationLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;
            target.Nummer = source.Nummer;

            target.BezeichnungDeutsch = source.BezeichnungDeutsch;
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            target.BezeichnungItalienisch = source.BezeichnungItalienisch;

            target.BezeichnungText01 = source.BezeichnungText01;
            target.BezeichnungText02 = source.BezeichnungText02;
            target.BezeichnungText03 = source.BezeichnungText03;

            target.BezeichnungWert01 = source.BezeichnungWert01;
            target.BezeichnungWert02 = source.BezeichnungWert02;
            target.BezeichnungWert03 = source.BezeichnungWert03;
        }


        #region Properties

        /// <summary>
        /// Computed text in the current global language, recalculated on each read and excluded
        /// from JSON.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch: return BezeichnungDeutsch;
                    case MyGlobal.eSprache.englisch: return BezeichnungEnglisch;
                    // US English shares the English text; there is no separate field for it.
                    case MyGlobal.eSprache.englischUS: return BezeichnungEnglisch;
                    case MyGlobal.eSprache.franzoesisch: return BezeichnungFranzoesisch;
                    case MyGlobal.eSprache.italienisch: return BezeichnungItalienisch;
                    case MyGlobal.eSprache.niederlaendisch: return BezeichnungNiederlaendisch;
                    // Any other language value falls back to the German text.
                    default: return BezeichnungDeutsch;
                }
            }
            // Assignments are accepted and discarded; the shown text changes only through the five
            // language properties.
            set
            {
            }
        }

        public int DatevFibuAggregationLfdNr
        {
            get { return datevFibuAggregationLfdNr; }
            // IsModified is notified only when SetProperty reports that the value changed, so
            // assigning the same value raises nothing extra.
            set { if (SetProperty(ref datevFibuAggregationLfdNr, value, nameof(DatevFibuAggregationLfdNr))) OnPropertyChanged(nameof(IsModified)); }
        }

        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set { if (SetProperty(ref fkMandantLfdNr, value, nameof(FkMandantLfdNr))) OnPropertyChanged(nameof(IsModified)); }
        }

        public int Nummer
        {
            get { return nummer; }
            set { if (SetProperty(ref nummer, value, nameof(Nummer))) OnPropertyChanged(nameof(IsModified)); }
        }

        public string BezeichnungDeutsch
        {
            get { return bezeichnungDeutsch; }
            // Language texts also notify BezeichnungGlobal, since the displayed text may be the
            // one just changed.
            set { if (SetProperty(ref bezeichnungDeutsch, value, nameof(BezeichnungDeutsch))) { OnPropertyChanged(nameof(IsModified)); OnPropertyChanged(nameof(BezeichnungGlobal)); } }
        }

        public string BezeichnungEnglisch
        {
            get { return bezeichnungEnglisch; }
            set { if (SetProperty(ref bezeichnungEnglisch, value, nameof(BezeichnungEnglisch))) { OnPropertyChanged(nameof(IsModified)); OnPropertyChanged(nameof(BezeichnungGlobal)); } }
        }

        public string BezeichnungNiederlaendisch
        {
            get { return bezeichnungNiederlaendisch; }
            set { if (SetProperty(ref bezeichnungNiederlaendisch, value, nameof(BezeichnungNiederlaendisch))) { OnPropertyChanged(nameof(IsModified)); OnPropertyChanged(nameof(BezeichnungGlobal)); } }
        }

        public string BezeichnungFranzoesisch
        {
            get { return bezeichnungFranzoesisch; }
            set { if (SetProperty(ref bezeichnungFranzoesisch, value, nameof(BezeichnungFranzoesisch))) { OnPropertyChanged(nameof(IsModified)); OnPropertyChanged(nameof(BezeichnungGlobal)); } }
        }

        public string BezeichnungItalienisch
        {
            get { return bezeichnungItalienisch; }
            set { if (SetProperty(ref bezeichnungItalienisch, value, nameof(BezeichnungItalienisch))) { OnPropertyChanged(nameof(IsModified)); OnPropertyChanged(nameof(BezeichnungGlobal)); } }
        }

        /// <summary>
        /// Text and Wert fields take part in IsModified but not in BezeichnungGlobal.
        /// </summary>
        public string BezeichnungText01
        {
            get { return bezeichnungText01; }
            set { if (SetProperty(ref bezeichnungText01, value, nameof(BezeichnungText01))) OnPropertyChanged(nameof(IsModified)); }
        }

        public string BezeichnungText02
        {
            get { return bezeichnungText02; }
            set { if (SetProperty(ref bezeichnungText02, value, nameof(BezeichnungText02))) OnPropertyChanged(nameof(IsModified)); }
        }

        public string BezeichnungText03
        {
            get { return bezeichnungText03; }
            set { if (SetProperty(ref bezeichnungText03, value, nameof(BezeichnungText03))) OnPropertyChanged(nameof(IsModified)); }
        }

        public string BezeichnungWert01
        {
            get { return bezeichnungWert01; }
            set { if (SetProperty(ref bezeichnungWert01, value, nameof(BezeichnungWert01))) OnPropertyChanged(nameof(IsModified)); }
        }

        public string BezeichnungWert02
        {
            get { return bezeichnungWert02; }
            set { if (SetProperty(ref bezeichnungWert02, value, nameof(BezeichnungWert02))) OnPropertyChanged(nameof(IsModified)); }
        }

        public string BezeichnungWert03
        {
            get { return bezeichnungWert03; }
            set { if (SetProperty(ref bezeichnungWert03, value, nameof(BezeichnungWert03))) OnPropertyChanged(nameof(IsModified)); }
        }
        #endregion


    }
}
