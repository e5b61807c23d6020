/*
 * Represents one aggregation category: a numbered entry with five language labels, three free
 * texts and three decimal values, and it tracks edits against a shadow snapshot. The snapshot is
 * taken through Copy, either by CopyFrom or after deserialization, and IsModified compares all
 * fifteen persisted fields against it. Each property setter raises its own change notification and
 * an IsModified notification when the value really changes. The label setters also notify
 * BezeichnungGlobal, which resolves the label for the current program language.
 */
using System.Runtime.Serialization;
using Newtonsoft.Json;
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Fibu
{
    /**
     * @class DataFibuAggregationKategorie
     * @brief Datenklasse für die SQLTabelle "Tab_Fibu_Aggregation_Kategorie"
     *
     * - Wert01 bis Wert03: Dezimal-Werte
     * - Text01 bis Text03: Text-Werte.
     */
    public class DataFibuAggregationKategorie : BindableBase, IDataStammdaten<DataFibuAggregationKategorie>
    {
        /// <summary>
        /// Declaration order gives the underlying values 0, 1 and 2; Clear sets SummeKonten, and
        /// Arten supplies display labels for all three.
        /// </summary>
        public enum eArt
        {
            SummeKonten,
            SummeZeilen,
            Text
        }

        private int datevFibuAggregationKategorieLfdNr;
        private int datevFibuAggregationLfdNr;
        private eArt art;
        private int nummer;
        private string bezeichnungDeutsch;
        private string bezeichnungEnglisch;
        private string bezeichnungNiederlaendisch;
        private string bezeichnungFranzoesisch;
        private string bezeichnungItalienisch;
        private string text01;
        private string text02;
        private string text03;
        private decimal wert01;
        private decimal wert02;
        private decimal wert03;

        //-----------------------------------------------------

        [JsonIgnore]
        private DataFibuAggregationKategorie _shadowCopy; //Original mit Änderungen von Client

        //-----------------------------------------------------
        //Konstruktor
        //-----------------------------------------------------

        public DataFibuAggregationKategorie()
        {
            // Clear runs while _shadowCopy is still null, so a freshly constructed instance reads
            // as unmodified even though its setters raised IsModified notifications.
            Clear();
        }
        /// <summary>
        /// Resets through the property setters, so change notifications fire. The shadow snapshot
        /// is left alone, so clearing an instance that already has one makes IsModified true
        /// wherever the old values differed from these defaults.
        /// </summary>
        public void Clear()
        {
            DatevFibuAggregationKategorieLfdNr = 0;
            DatevFibuAggregationLfdNr = 0;
            Art = eArt.SummeKonten;
            Nummer = 0;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
            Text01 = "";
            Text02 = "";
            Text03 = "";
            Wert01 = 0m;
            Wert02 = 0m;
            Wert03 = 0m;
        }

        #region Implementierung IData-Interface

        /// <summary>
        /// PrimaryKey and ForeignKey are aliases for the two LfdNr properties and are excluded from
        /// JSON, so each key is serialized once under its own name.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            get => DatevFibuAggregationKategorieLfdNr;
            set => DatevFibuAggregationKategorieLfdNr = value;
        }
        [JsonIgnore]
        public int ForeignKey
        {
            get => DatevFibuAggregationLfdNr;
            set => DatevFibuAggregationLfdNr = value;
        }
        /// <summary>
        /// Loads values from another instance and snapshots them in the same step, so IsModified is
        /// false right after the call. Example: a source with Nummer 10 gives this.Nummer 10 and
        /// shadow Nummer 10; setting Nummer to 12 makes IsModified true, and setting it back to 10
        /// makes it false again, because the check compares values rather than keeping a dirty
        /// flag.
        /// </summary>
        public void CopyFrom(DataFibuAggregationKategorie source)
        {
            if (_shadowCopy == null)
            {
                // The shadow is a separate instance created lazily on first use; its own
                // _shadowCopy stays null, so it does not track changes itself.
                _shadowCopy = new DataFibuAggregationKategorie();
            }
            Copy(this, source);
            Copy(_shadowCopy, source);
        }
        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                // Without a snapshot, as on an instance that was only constructed, there is
                // nothing to compare against and the object counts as unmodified.
                if (_shadowCopy == null)
                {
                    return false;
                }
                // Strings are compared with the != operator, which compares content, so an equal
                // string from another source is not a change; null and an empty string do count as
                // different.
                return (
                       (DatevFibuAggregationKategorieLfdNr != _shadowCopy.DatevFibuAggregationKategorieLfdNr)
                    || (DatevFibuAggregationLfdNr != _shadowCopy.DatevFibuAggregationLfdNr)
                    || (Art != _shadowCopy.Art)
                    || (Nummer != _shadowCopy.Nummer)
                    || (BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch)
                    || (BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch)
                    || (BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch)
                    || (BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch)
                    || (BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch)
                    || (Text01 != _shadowCopy.Text01)
                    || (Text02 != _shadowCopy.Text02)
                    || (Text03 != _shadowCopy.Text03)
                    || (Wert01 != _shadowCopy.Wert01)
                    || (Wert02 != _shadowCopy.Wert02)
                    || (Wert03 != _shadowCopy.Wert03)
                    );
            }
        }
        /// <summary>
        /// Runs after Newtonsoft.Json has filled the object, so the freshly loaded state becomes
        /// the baseline and a deserialized object starts unmodified.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataFibuAggregationKategorie();
            }
            Copy(_shadowCopy, this);
        }
        /// <summary>
        /// Copies all fifteen persisted fields through the setters of target and does not touch
        /// target's shadow snapshot. Calling it directly on this instance, unlike CopyFrom,
        /// therefore leaves IsModified reporting the copied values as edits.
        /// </summary>
        public void Copy(DataFibuAggregationKategorie target, DataFibuAggregationKategorie source)
        {
            target.DatevFibuAggregationKategorieLfdNr = source.DatevFibuAggregationKategorieLfdNr;
            target.DatevFibuAggregationLfdNr = source.DatevFibuAggregationLfdNr;
            target.Art = source.Art;
            target.Nummer = source.Nummer;
            target.BezeichnungDeutsch = source.BezeichnungDeutsch;
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            target.BezeichnungItalienisch = source.BezeichnungItalienisch;
            target.Text01 = source.Text01;
            target.Text02 = source.Text02;
            target.Text03 = source.Text03;
            target.Wert01 = source.Wert01;
            target.Wert02 = source.Wert02;
            target.Wert03 = source.Wert03;
        }

        /// <summary>
        /// Assignments are discarded, and the getter follows MyGlobal.Sprache at the time of
        /// reading; a change of that language raises no notification from this class.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get => GetBezeichnungGlobal(MyGlobal.Sprache);

            set
            {
            }
        }

        /// <summary>
        /// Maps each language to its label: englischUS shares the English label, and any language
        /// without its own case falls back to German.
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
                default:
                    return BezeichnungDeutsch;
            }
        }

        /// <summary>
        /// Builds a new list on every access, so a caller can modify the result without affecting
        /// other callers; only German and English labels are filled.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArt>> Arten => new List<DataCombobox<eArt>>()
        {
            new DataCombobox<eArt>() { Wert = eArt.SummeKonten, BezeichnungDeutsch = "Summe Konten", BezeichnungEnglisch = "Aggregate Accounts" },
            new DataCombobox<eArt>() { Wert = eArt.SummeZeilen, BezeichnungDeutsch = "Summe Zeilen", BezeichnungEnglisch = "Aggregate Rows" },
            new DataCombobox<eArt>() { Wert = eArt.Text, BezeichnungDeutsch = "Text", BezeichnungEnglisch = "Text" }
        };
        #endregion

        public int DatevFibuAggregationKategorieLfdNr
        {
            get => datevFibuAggregationKategorieLfdNr;
            set
            {
                // SetProperty reports whether the stored value changed, and only then is
                // IsModified also announced; the other non-label setters follow the same pattern.
                if (SetProperty(ref datevFibuAggregationKategorieLfdNr, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        public int DatevFibuAggregationLfdNr
        {
            get => datevFibuAggregationLfdNr;
            set
            {
                if (SetProperty(ref datevFibuAggregationLfdNr, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        public eArt Art
        {
            get => art;
            set
            {
                if (SetProperty(ref art, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        public int Nummer
        {
            get => nummer;
            set
            {
                if (SetProperty(ref nummer, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        public string BezeichnungDeutsch
        {
            get => bezeichnungDeutsch;
            set
            {
                if (SetProperty(ref bezeichnungDeutsch, value))
                {
                    OnPropertyChanged("IsModified");
                    // The label setters also announce BezeichnungGlobal, because its getter may
                    // return this label depending on the current language.
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }

        public string BezeichnungEnglisch
        {
            get => bezeichnungEnglisch;
            set
            {
                if (SetProperty(ref bezeichnungEnglisch, value))
                {
                    OnPropertyChanged("IsModified");
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }

        public string BezeichnungNiederlaendisch
        {
            get => bezeichnungNiederlaendisch;
            set
            {
                if (SetProperty(ref bezeichnungNiederlaendisch, value))
                {
                    OnPropertyChanged("IsModified");
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }

        public string BezeichnungFranzoesisch
        {
            get => bezeichnungFranzoesisch;
            set
            {
                if (SetProperty(ref bezeichnungFranzoesisch, value))
                {
                    OnPropertyChanged("IsModified");
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }
        public string BezeichnungItalienisch
        {
            get => bezeichnungItalienisch;
            set
            {
                if (SetProperty(ref bezeichnungItalienisch, value))
                {
                    OnPropertyChanged("IsModified");
                    OnPropertyChanged("BezeichnungGlobal");
                }
            }
        }

        public string Text01
        {
            get => text01;
            set
            {
                if (SetProperty(ref text01, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        public string Text02
        {
            get => text02;
            set
            {
                if (SetProperty(ref text02, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        public string Text03
        {
            get => text03;
            set
            {
                if (SetProperty(ref text03, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        public decimal Wert01
        {
            get => wert01;
            set
            {
                if (SetProperty(ref wert01, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        public decimal Wert02
        {
            get => wert02;
            set
            {
                if (SetProperty(ref wert02, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        public decimal Wert03
        {
            get => wert03;
            set
            {
                if (SetProperty(ref wert03, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }
    }
}
