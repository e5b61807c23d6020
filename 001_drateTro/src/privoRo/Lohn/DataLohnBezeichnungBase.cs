/*
 * Base type that holds five language variants of a label and the logic to pick one.
 * BezeichnungGlobal follows the process-wide MyGlobal.Sprache, while GetBezeichnungGlobal takes
 * the language as an argument. Both use the same mapping: English and US English share one text,
 * and languages without a case fall back to German. Each label setter raises a notification for
 * BezeichnungGlobal. Derived types reset through the virtual Clear and copy labels through the
 * protected CopyFrom.
 */
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    public class DataLohnBezeichnungBase : BindableBase
    {
        #region Properties

        #region Attributes

        private string bezeichnungDeutsch;
        public string BezeichnungDeutsch
        {
            get { return bezeichnungDeutsch; }
            set
            {
                // The derived BezeichnungGlobal is announced again only when the stored text
                // actually changes.
                if (SetProperty(ref bezeichnungDeutsch, value))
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
        /// Excluded from JSON because it holds no data of its own.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                // Evaluated on each get, so it reflects whichever language is active at that
                // moment.
                switch (MyGlobal.Sprache)
                {
                    case MyGlobal.eSprache.deutsch: return BezeichnungDeutsch;
                    case MyGlobal.eSprache.englisch: return BezeichnungEnglisch;
                    case MyGlobal.eSprache.englischUS: return BezeichnungEnglisch;
                    case MyGlobal.eSprache.franzoesisch: return BezeichnungFranzoesisch;
                    case MyGlobal.eSprache.italienisch: return BezeichnungItalienisch;
                    case MyGlobal.eSprache.niederlaendisch: return BezeichnungNiederlaendisch;
                    default: return BezeichnungDeutsch;
                }
            }
            set { }
        }

        /// <summary>
        /// Lets callers read a label in a given language without touching the global setting. For
        /// example, englischUS returns BezeichnungEnglisch, and a value with no case here returns
        /// BezeichnungDeutsch.
        /// </summary>
        public string GetBezeichnungGlobal(MyGlobal.eSprache sprache)
        {
            switch (sprache)
            {
                case MyGlobal.eSprache.deutsch: return BezeichnungDeutsch;
                case MyGlobal.eSprache.englisch: return BezeichnungEnglisch;
                case MyGlobal.eSprache.englischUS: return BezeichnungEnglisch;
                case MyGlobal.eSprache.franzoesisch: return BezeichnungFranzoesisch;
                case MyGlobal.eSprache.italienisch: return BezeichnungItalienisch;
                case MyGlobal.eSprache.niederlaendisch: return BezeichnungNiederlaendisch;
                default: return BezeichnungDeutsch;
            }
        }

        #endregion Attributes

        #endregion Properties

        #region Constructors

        /// <summary>
        /// The constructor does not call Clear, so all five labels stay null until Clear or
        /// CopyFrom runs.
        /// </summary>
        public DataLohnBezeichnungBase()
        {
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Virtual so that derived types can extend the reset. Each assignment goes through a
        /// setter and may raise change notifications.
        /// </summary>
        public virtual void Clear()
        {
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
        }

        #region CopyFrom

        /// <summary>
        /// Protected, so only derived types can copy labels. A null source resets the object
        /// instead of throwing. Because Clear is virtual, that reset runs the most derived override
        /// and may clear more than the five labels.
        /// </summary>
        protected void CopyFrom(DataLohnBezeichnungBase source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BezeichnungDeutsch = source.BezeichnungDeutsch;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
            BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            BezeichnungItalienisch = source.BezeichnungItalienisch;
        }

        #endregion CopyFrom

        #endregion Methods
    }
}
