/*
 * Holds one interest group with a running number and labels in five languages, raising change
 * notifications through BindableBase so bound views refresh. Each setter that actually changes a
 * value also announces IsModified, and the label setters announce BezeichnungGlobal as well.
 * Unsaved edits are detected against a private snapshot that CopyFrom and JSON deserialization
 * refresh; until one of them has run, IsModified is false.
 */
using privoRo.Global;
using Newtonsoft.Json;
namespace privoRo.Ablage
{
    public class DataAblageInteresseGruppe : BindableBase, IDataStammdaten<DataAblageInteresseGruppe>
    {
        private int ablageInteresseGruppeLfdNr;
        public int AblageInteresseGruppeLfdNr
        {
            get { return ablageInteresseGruppeLfdNr; }
            set
            {
                // SetProperty's result gates the extra notification, so assigning the same number
                // again raises nothing.
                if (SetProperty(ref ablageInteresseGruppeLfdNr, value)) OnPropertyChanged(nameof(IsModified));
            }
        }

        private string bezeichnungDeutsch;
        public string BezeichnungDeutsch
        {
            get { return bezeichnungDeutsch; }
            set
            {
                // A label change can alter the text shown for the current language, hence the
                // BezeichnungGlobal notification alongside IsModified.
                if (SetProperty(ref bezeichnungDeutsch, value))
                {
                    OnPropertyChanged(nameof(IsModified));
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
                    OnPropertyChanged(nameof(IsModified));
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
                    OnPropertyChanged(nameof(IsModified));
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
                    OnPropertyChanged(nameof(IsModified));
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
                    OnPropertyChanged(nameof(IsModified));
                    OnPropertyChanged(nameof(BezeichnungGlobal));
                }
            }
        }

        /// <summary>
        /// The getter resolves the label for MyGlobal.Sprache and the setter discards assignments;
        /// edits go through the language-specific properties.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get { return GetBezeichnungGlobal(MyGlobal.Sprache); }
            set { }
        }
        /// <summary>
        /// Maps a language to its label; englisch and englischUS both use BezeichnungEnglisch, and
        /// any value not listed returns the German label. Example: niederlaendisch returns
        /// BezeichnungNiederlaendisch.
        /// </summary>
        public string GetBezeichnungGlobal(MyGlobal.eSprache sprache)
        {
            switch (sprache)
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

        /// <summary>
        /// Baseline for IsModified, excluded from JSON; as a field initializer it is set to null
        /// before the constructor body runs, so the Clear call in the constructor sees no baseline
        /// and IsModified stays false.
        /// </summary>
        [JsonIgnore] private DataAblageInteresseGruppe _shadowCopy = null;

        public DataAblageInteresseGruppe()
        {
            Clear();
        }

        /// <summary>
        /// Goes through the setters, so each field that changes raises its notifications.
        /// </summary>
        public void Clear()
        {
            AblageInteresseGruppeLfdNr = 0;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
        }

        [JsonIgnore]
        public int PrimaryKey
        {
            get { return AblageInteresseGruppeLfdNr; }
            set { AblageInteresseGruppeLfdNr = value; }
        }
        /// <summary>
        /// Not part of Copy, IsModified or the JSON output.
        /// </summary>
        [JsonIgnore]
        public int ForeignKey { get; set; }

        /// <summary>
        /// During Copy(this, source) the setters fire IsModified while the snapshot still holds the
        /// old values, so those interim notifications may report true; the final notification after
        /// the snapshot is synced lets bound views see false.
        /// </summary>
        public void CopyFrom(DataAblageInteresseGruppe source)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataAblageInteresseGruppe();
            }
            Copy(this, source);
            Copy(_shadowCopy, source);
            OnPropertyChanged(nameof(IsModified));
        }
        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                if (_shadowCopy == null)
                    return false;

                return AblageInteresseGruppeLfdNr != _shadowCopy.AblageInteresseGruppeLfdNr ||
                    BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch ||
                    BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch ||
                    BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch ||
                    BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch ||
                    BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch;
            }
        }

        /// <summary>
        /// Json.NET invokes this after populating the object, making the loaded values the
        /// baseline.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataAblageInteresseGruppe();

            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Works only on target and source, not on the instance it is called on; when target is a
        /// live instance, its setters raise notifications for each changed field.
        /// </summary>
        public void Copy(DataAblageInteresseGruppe target, DataAblageInteresseGruppe source)
        {
            target.AblageInteresseGruppeLfdNr = source.AblageInteresseGruppeLfdNr;
            target.BezeichnungDeutsch = source.BezeichnungDeutsch;
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            target.BezeichnungItalienisch = source.BezeichnungItalienisch;
        }
    }
}
