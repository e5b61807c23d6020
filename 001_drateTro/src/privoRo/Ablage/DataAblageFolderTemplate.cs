/*
 * Stores one folder template with a running number, a folder area, a folder type and a label in
 * five languages, and tracks unsaved edits through a private snapshot. CopyFrom and JSON
 * deserialization both refresh that snapshot, and IsModified compares each field against it, so a
 * freshly constructed object reports no changes until one of those has run. BezeichnungGlobal
 * reads and writes the label that belongs to the language in MyGlobal.Sprache.
 */
using privoRo.Global;
using Newtonsoft.Json;
namespace privoRo.Ablage
{
    public class DataAblageFolderTemplate : IDataStammdaten<DataAblageFolderTemplate>
    {
        /// <summary>
        /// Baseline for IsModified; it stays null until CopyFrom or deserialization creates it, and
        /// JsonIgnore keeps it out of the serialized output.
        /// </summary>
        [JsonIgnore] private DataAblageFolderTemplate _shadowCopy = null;

        public int AblageFolderTemplateLfdNr { get; set; }

        public DataAblageFolder.eFolderBereich FolderBereich { get; set; }

        public DataAblageFolder.eFolderType FolderType { get; set; }

        public string BezeichnungDeutsch { get; set; }
        public string BezeichnungNiederlaendisch { get; set; }
        public string BezeichnungEnglisch { get; set; }
        public string BezeichnungFranzoesisch { get; set; }
        public string BezeichnungItalienisch { get; set; }

        public DataAblageFolderTemplate()
        {
            Clear();
        }

        /// <summary>
        /// Resets every field to 0, Unbekannt or an empty string but leaves the snapshot alone, so
        /// calling Clear after a CopyFrom makes IsModified true whenever the loaded values
        /// differed.
        /// </summary>
        public void Clear()
        {
            AblageFolderTemplateLfdNr = 0;
            FolderBereich = DataAblageFolder.eFolderBereich.Unbekannt;
            FolderType  = DataAblageFolder.eFolderType.Unbekannt;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
            BezeichnungNiederlaendisch = "";
        }

        /// <summary>
        /// PrimaryKey is an alias for AblageFolderTemplateLfdNr and is ignored by JSON, so the
        /// number is serialized only under the LfdNr name.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            get { return AblageFolderTemplateLfdNr; }
            set { AblageFolderTemplateLfdNr = value; }
        }
        /// <summary>
        /// ForeignKey stands on its own: neither Copy nor IsModified looks at it, and it is not
        /// serialized.
        /// </summary>
        [JsonIgnore]
        public int ForeignKey { get; set; }

        /// <summary>
        /// Takes over all values from source and stores the same values as the new baseline, so
        /// IsModified is false right afterwards; passing the object itself just accepts its current
        /// values as the baseline.
        /// </summary>
        public void CopyFrom(DataAblageFolderTemplate source)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataAblageFolderTemplate();
            }
            Copy(this, source);
            Copy(_shadowCopy, source);
        }
        [JsonIgnore]
        public bool IsModified
        {
            // Returns false while no baseline exists; the result is computed on every read and no
            // change notification is raised for it.
            get
            {
                if (_shadowCopy == null)
                    return false;

                return AblageFolderTemplateLfdNr != _shadowCopy.AblageFolderTemplateLfdNr || FolderBereich != _shadowCopy.FolderBereich || FolderType != _shadowCopy.FolderType ||
                    BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch || BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch || BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch ||
                    BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch || BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch;
            }
        }

        /// <summary>
        /// Json.NET calls this after filling the object, so the values read from JSON become the
        /// baseline and a loaded template starts unmodified.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataAblageFolderTemplate();

            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Copies exactly the fields that IsModified compares, leaving ForeignKey untouched.
        /// </summary>
        private void Copy(DataAblageFolderTemplate target, DataAblageFolderTemplate source)
        {
            target.AblageFolderTemplateLfdNr = source.AblageFolderTemplateLfdNr;
            target.FolderBereich = source.FolderBereich;
            target.FolderType = source.FolderType;
            target.BezeichnungDeutsch = source.BezeichnungDeutsch;
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch= source.BezeichnungFranzoesisch;
            target.BezeichnungItalienisch= source.BezeichnungItalienisch;
        }

        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                // englisch and englischUS share BezeichnungEnglisch; any language not listed falls
                // back to the German label, and the setter below writes to German in the same
                // cases.
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        return BezeichnungDeutsch;
                    case MyGlobal.eSprache.englisch:
                        return BezeichnungEnglisch;
                    case MyGlobal.eSprache.englischUS:
                        return BezeichnungEnglisch;
                    case MyGlobal.eSprache.franzoesisch:
                        return BezeichnungFranzoesisch;
                    case MyGlobal.eSprache.italienisch:
                        return BezeichnungItalienisch;
                    case MyGlobal.eSprache.niederlaendisch:
                        return BezeichnungNiederlaendisch;
                }

                return BezeichnungDeutsch;
            }
            set
            {
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch:
                        BezeichnungDeutsch = value;
                        break;
                    case MyGlobal.eSprache.englisch:
                        BezeichnungEnglisch = value;
                        break;
                    case MyGlobal.eSprache.englischUS:
                        BezeichnungEnglisch = value;
                        break;
                    case MyGlobal.eSprache.franzoesisch:
                        BezeichnungFranzoesisch = value;
                        break;
                    case MyGlobal.eSprache.italienisch:
                        BezeichnungItalienisch = value;
                        break;
                    case MyGlobal.eSprache.niederlaendisch:
                        BezeichnungNiederlaendisch = value;
                        break;
                    default:
                        BezeichnungDeutsch = value;
                        break;
                };
            }
        }
    }
}
