/*
 * Holds one editable record made of integer keys, labels in five languages and many generic
 * caption strings, for binding in a UI and for JSON. Every property setter raises change
 * notifications for itself and for IsModified, so bound views can show edit state as soon as a
 * value changes. A private snapshot of the same type acts as the baseline for IsModified. CopyFrom
 * sets the baseline when data is loaded from another instance, and the deserialization callback
 * sets it when the record comes from JSON. Clear, Copy and IsModified each name the same set of
 * properties, so a new property has to be added to all three.
 */
using System.Windows;
using System.Runtime.Serialization;
using Newtonsoft.Json;

namespace privoRo.Global
{
    /// <summary>
    /// Every public property is backed by a private field and written through SetProperty, so code
    /// that writes the fields directly skips the notifications and the IsModified refresh.
    /// </summary>
    public class DataKeyValueKategorie : BindableBase, IDataStammdaten<DataKeyValueKategorie>
    {
        #region constructor

        /// <summary>
        /// Calling Clear here means the string properties start as empty strings rather than null.
        /// This matters for IsModified, which compares strings with !=, where null and "" count as
        /// different.
        /// </summary>
        public DataKeyValueKategorie()
        {
            Clear();
        }
        /// <summary>
        /// Resets every data property to zero or an empty string through the setters, so each
        /// change raises its notifications. It leaves _shadowCopy alone. After CopyFrom with Nummer
        /// 5, a later Clear sets Nummer to 0 while the snapshot still holds 5, so IsModified turns
        /// true.
        /// </summary>
        public void Clear()
        {
            KeyValueKategorieLfdNr = 0;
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
            BezeichnungText04 = "";
            BezeichnungText05 = "";
            BezeichnungInt01 = "";
            BezeichnungInt02 = "";
            BezeichnungInt03 = "";
            BezeichnungInt04 = "";
            BezeichnungInt05 = "";
            BezeichnungDecimal01 = "";
            BezeichnungDecimal02 = "";
            BezeichnungDecimal03 = "";
            BezeichnungDecimal04 = "";
            BezeichnungDecimal05 = "";
            BezeichnungDate01 = "";
            BezeichnungDate02 = "";
            BezeichnungDate03 = "";
            BezeichnungDate04 = "";
            BezeichnungDate05 = "";
            BezeichnungBool01 = "";
            BezeichnungBool02 = "";
            BezeichnungBool03 = "";
            BezeichnungBool04 = "";
            BezeichnungBool05 = "";
            FkKeyValueKategorie01 = 0;
            FkKeyValueKategorie02 = 0;
            FkKeyValueKategorie03 = 0;
        }

        /// <summary>
        /// Generic access to the record's own key through KeyValueKategorieLfdNr. JsonIgnore keeps
        /// the value from being written to JSON a second time under this name.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            get { return KeyValueKategorieLfdNr; }
            set { KeyValueKategorieLfdNr = value; }
        }

        /// <summary>
        /// Generic access to the parent key through FkMandantLfdNr. The setter goes through the
        /// FkMandantLfdNr property, so the change notification carries that name and not
        /// ForeignKey.
        /// </summary>
        [JsonIgnore]
        public int ForeignKey
        {
            get { return FkMandantLfdNr; }
            set { FkMandantLfdNr = value; }
        }

        #endregion

        #region shadow copy

        //! <summary>
        //! Shadow copy of the data objekt. This shadow copy is used to check if this it is modified.
        //! Thus it is not allowed to change the values of this private shadow copy.
        //! </summary>
        [JsonIgnore]
        private DataKeyValueKategorie _shadowCopy;
        /// <summary>
        /// Loads all values from source and makes them the new baseline, so IsModified reads false
        /// right after loading. Copying into this first raises the per-property notifications while
        /// the old snapshot is still in place. The snapshot is then overwritten, and IsModified is
        /// raised once more so bindings read the final state.
        /// </summary>
        public void CopyFrom(DataKeyValueKategorie source)
        {
            // The snapshot is created on first use only. Until then IsModified reports false, so a
            // record that has never been loaded or deserialized never counts as modified.
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataKeyValueKategorie();
            }
            // Copy writes through the public setters, so each changed value raises its own
            // notification on this instance.
            Copy(this, source);
            // The snapshot is a separate instance whose own _shadowCopy stays null. Its
            // notifications go to its own listeners, and it never reports itself as modified.
            Copy(_shadowCopy, source);
            // Raised explicitly because the per-property notifications fired before the snapshot
            // matched. Without this, a binding could keep showing modified after a reload.
            OnPropertyChanged("IsModified");
        }

        /// <summary>
        /// Compares the current values with the snapshot each time instead of keeping a dirty flag.
        /// An edit that is undone therefore clears the state again. For example, loaded Nummer 5,
        /// set to 7 gives true, set back to 5 gives false.
        /// </summary>
        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                if (_shadowCopy == null)
                {
                    return false;
                }
                // Any single differing property makes the result true. Strings are compared by
                // value, so two separate instances holding equal text count as equal.
                return this.KeyValueKategorieLfdNr != _shadowCopy.KeyValueKategorieLfdNr ||
                 this.FkMandantLfdNr != _shadowCopy.FkMandantLfdNr ||
                 this.Nummer != _shadowCopy.Nummer ||
                 this.BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch ||
                 this.BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch ||
                 this.BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch ||
                 this.BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch ||
                 this.BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch ||
                 this.BezeichnungText01 != _shadowCopy.BezeichnungText01 ||
                 this.BezeichnungText02 != _shadowCopy.BezeichnungText02 ||
                 this.BezeichnungText03 != _shadowCopy.BezeichnungText03 ||
                 this.BezeichnungText04 != _shadowCopy.BezeichnungText04 ||
                 this.BezeichnungText05 != _shadowCopy.BezeichnungText05 ||
                 this.BezeichnungInt01 != _shadowCopy.BezeichnungInt01 ||
                 this.BezeichnungInt02 != _shadowCopy.BezeichnungInt02 ||
                 this.BezeichnungInt03 != _shadowCopy.BezeichnungInt03 ||
                 this.BezeichnungInt04 != _shadowCopy.BezeichnungInt04 ||
                 this.BezeichnungInt05 != _shadowCopy.BezeichnungInt05 ||
                 this.BezeichnungDecimal01 != _shadowCopy.BezeichnungDecimal01 ||
                 this.BezeichnungDecimal02 != _shadowCopy.BezeichnungDecimal02 ||
                 this.BezeichnungDecimal03 != _shadowCopy.BezeichnungDecimal03 ||
                 this.BezeichnungDecimal04 != _shadowCopy.BezeichnungDecimal04 ||
                 this.BezeichnungDecimal05 != _shadowCopy.BezeichnungDecimal05 ||
                 this.BezeichnungBool01 != _shadowCopy.BezeichnungBool01 ||
                 this.BezeichnungBool02 != _shadowCopy.BezeichnungBool02 ||
                 this.BezeichnungBool03 != _shadowCopy.BezeichnungBool03 ||
                 this.BezeichnungBool04 != _shadowCopy.BezeichnungBool04 ||
                 this.BezeichnungBool05 != _shadowCopy.BezeichnungBool05 ||
                 this.BezeichnungDate01 != _shadowCopy.BezeichnungDate01 ||
                 this.BezeichnungDate02 != _shadowCopy.BezeichnungDate02 ||
                 this.BezeichnungDate03 != _shadowCopy.BezeichnungDate03 ||
                 this.BezeichnungDate04 != _shadowCopy.BezeichnungDate04 ||
                 this.BezeichnungDate05 != _shadowCopy.BezeichnungDate05 ||
                 this.FkKeyValueKategorie01 != _shadowCopy.FkKeyValueKategorie01 ||
                 this.FkKeyValueKategorie02 != _shadowCopy.FkKeyValueKategorie02 ||
                 this.FkKeyValueKategorie03 != _shadowCopy.FkKeyValueKategorie03;
            }
        }

        /// <summary>
        /// Newtonsoft.Json calls methods marked with this attribute after it fills the object. The
        /// values just read from JSON become the baseline, so a freshly deserialized record reads
        /// as unmodified.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized()]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            // Deserialization does not go through CopyFrom, so the snapshot may not exist yet and
            // is created here.
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataKeyValueKategorie();
            }
            // The direction is the reverse of CopyFrom: the snapshot takes this instance's values,
            // and this instance is left as deserialized.
            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Copies property by property through the setters, with no null check on either argument.
        /// It is shared by CopyFrom, which fills both this and the snapshot, and by the
        /// deserialization callback, which fills only the snapshot.
        /// </summary>
        private void Copy(DataKeyValueKategorie target, DataKeyValueKategorie source)
        {
            target.KeyValueKategorieLfdNr = source.KeyValueKategorieLfdNr;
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
            target.BezeichnungText04 = source.BezeichnungText04;
            target.BezeichnungText05 = source.BezeichnungText05;
            target.BezeichnungInt01 = source.BezeichnungInt01;
            target.BezeichnungInt02 = source.BezeichnungInt02;
            target.BezeichnungInt03 = source.BezeichnungInt03;
            target.BezeichnungInt04 = source.BezeichnungInt04;
            target.BezeichnungInt05 = source.BezeichnungInt05;
            target.BezeichnungDecimal01 = source.BezeichnungDecimal01;
            target.BezeichnungDecimal02 = source.BezeichnungDecimal02;
            target.BezeichnungDecimal03 = source.BezeichnungDecimal03;
            target.BezeichnungDecimal04 = source.BezeichnungDecimal04;
            target.BezeichnungDecimal05 = source.BezeichnungDecimal05;
            target.BezeichnungDate01 = source.BezeichnungDate01;
            target.BezeichnungDate02 = source.BezeichnungDate02;
            target.BezeichnungDate03 = source.BezeichnungDate03;
            target.BezeichnungDate04 = source.BezeichnungDate04;
            target.BezeichnungDate05 = source.BezeichnungDate05;
            target.BezeichnungBool01 = source.BezeichnungBool01;
            target.BezeichnungBool02 = source.BezeichnungBool02;
            target.BezeichnungBool03 = source.BezeichnungBool03;
            target.BezeichnungBool04 = source.BezeichnungBool04;
            target.BezeichnungBool05 = source.BezeichnungBool05;
            target.FkKeyValueKategorie01 = source.FkKeyValueKategorie01;
            target.FkKeyValueKategorie02 = source.FkKeyValueKategorie02;
            target.FkKeyValueKategorie03 = source.FkKeyValueKategorie03;
        }

        #endregion

        /// <summary>
        /// Returns the label for the language currently set in MyGlobal.Sprache. It is not stored
        /// and is skipped in JSON.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                switch (MyGlobal.Sprache)
                {
                    // The match is made on each read, so a read after the language changes returns
                    // the other label. Only the five language setters in this class raise a
                    // BezeichnungGlobal notification.
                    case MyGlobal.eSprache.deutsch:
                        return BezeichnungDeutsch;
                    case MyGlobal.eSprache.englisch:
                        return BezeichnungEnglisch;
                    // US English has no label of its own and shares BezeichnungEnglisch with
                    // englisch.
                    case MyGlobal.eSprache.englischUS:
                        return BezeichnungEnglisch;
                    case MyGlobal.eSprache.franzoesisch:
                        return BezeichnungFranzoesisch;
                    case MyGlobal.eSprache.italienisch:
                        return BezeichnungItalienisch;
                    case MyGlobal.eSprache.niederlaendisch:
                        return BezeichnungNiederlaendisch;
                    // Any language value not listed above falls back to the German label.
                    default:
                        return BezeichnungDeutsch;
                }
            }
            // An empty setter lets a two-way binding write to this property without error. Written
            // values are thrown away, so edits have to go to the language-specific properties.
            set { }
        }


        #region properties

        /// <summary>
        /// Backing fields for the notify properties below. Assign them only through those
        /// properties, so notifications and the IsModified refresh are not skipped.
        /// </summary>
        private int keyValueKategorieLfdNr;
        private int fkMandantLfdNr;
        private int nummer;
        private string bezeichnungDeutsch;
        private string bezeichnungEnglisch;
        private string bezeichnungNiederlaendisch;
        private string bezeichnungFranzoesisch;
        private string bezeichnungItalienisch;
        private string bezeichnungText01;
        private string bezeichnungText02;
        private string bezeichnungText03;
        private string bezeichnungText04;
        private string bezeichnungText05;
        private string bezeichnungInt01;
        private string bezeichnungInt02;
        private string bezeichnungInt03;
        private string bezeichnungInt04;
        private string bezeichnungInt05;
        private string bezeichnungDecimal01;
        private string bezeichnungDecimal02;
        private string bezeichnungDecimal03;
        private string bezeichnungDecimal04;
        private string bezeichnungDecimal05;
        private string bezeichnungDate01;
        private string bezeichnungDate02;
        private string bezeichnungDate03;
        private string bezeichnungDate04;
        private string bezeichnungDate05;

        private string bezeichnungBool01;
        private string bezeichnungBool02;       
        private string bezeichnungBool03;
        private string bezeichnungBool04;
        private string bezeichnungBool05;

        /// <summary>
        /// Integer fields, zero after Clear, and compared and copied like the other values.
        /// </summary>
        private int fkKeyValueKategorie01;
        private int fkKeyValueKategorie02;
        private int fkKeyValueKategorie03;





        #endregion

        #region notify properties

        /// <summary>
        /// Each setter raises IsModified only when SetProperty returns true, so writing a value
        /// that equals the current one raises nothing extra.
        /// </summary>
        public int KeyValueKategorieLfdNr { get { return keyValueKategorieLfdNr; } set { if (SetProperty(ref keyValueKategorieLfdNr, value)) { OnPropertyChanged("IsModified"); } } }
        public int FkMandantLfdNr { get { return fkMandantLfdNr; } set { if (SetProperty(ref fkMandantLfdNr, value)) { OnPropertyChanged("IsModified"); } } }

        public int Nummer { get { return nummer; } set { if (SetProperty(ref nummer, value)) { OnPropertyChanged("IsModified"); } } }

        /// <summary>
        /// The language setters also raise BezeichnungGlobal, because the computed label may now
        /// return this new text.
        /// </summary>
        public string BezeichnungDeutsch { get { return bezeichnungDeutsch; } set { if (SetProperty(ref bezeichnungDeutsch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } } }
        public string BezeichnungEnglisch { get { return bezeichnungEnglisch; } set { if (SetProperty(ref bezeichnungEnglisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } } }
        public string BezeichnungNiederlaendisch { get { return bezeichnungNiederlaendisch; } set { if (SetProperty(ref bezeichnungNiederlaendisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } } }
        public string BezeichnungFranzoesisch { get { return bezeichnungFranzoesisch; } set { if (SetProperty(ref bezeichnungFranzoesisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } } }
        public string BezeichnungItalienisch { get { return bezeichnungItalienisch; } set { if (SetProperty(ref bezeichnungItalienisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } } }
        /// <summary>
        /// The numbered Text, Int, Decimal, Date and Bool captions below are all plain strings.
        /// They raise IsModified but not BezeichnungGlobal, since the computed label never reads
        /// them.
        /// </summary>
        public string BezeichnungText01 { get { return bezeichnungText01; } set { if (SetProperty(ref bezeichnungText01, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungText02 { get { return bezeichnungText02; } set { if (SetProperty(ref bezeichnungText02, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungText03 { get { return bezeichnungText03; } set { if (SetProperty(ref bezeichnungText03, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungText04 { get { return bezeichnungText04; } set { if (SetProperty(ref bezeichnungText04, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungText05 { get { return bezeichnungText05; } set { if (SetProperty(ref bezeichnungText05, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungInt01 { get { return bezeichnungInt01; } set { if (SetProperty(ref bezeichnungInt01, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungInt02 { get { return bezeichnungInt02; } set { if (SetProperty(ref bezeichnungInt02, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungInt03 { get { return bezeichnungInt03; } set { if (SetProperty(ref bezeichnungInt03, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungInt04 { get { return bezeichnungInt04; } set { if (SetProperty(ref bezeichnungInt04, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungInt05 { get { return bezeichnungInt05; } set { if (SetProperty(ref bezeichnungInt05, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDecimal01 { get { return bezeichnungDecimal01; } set { if (SetProperty(ref bezeichnungDecimal01, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDecimal02 { get { return bezeichnungDecimal02; } set { if (SetProperty(ref bezeichnungDecimal02, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDecimal03 { get { return bezeichnungDecimal03; } set { if (SetProperty(ref bezeichnungDecimal03, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDecimal04 { get { return bezeichnungDecimal04; } set { if (SetProperty(ref bezeichnungDecimal04, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDecimal05 { get { return bezeichnungDecimal05; } set { if (SetProperty(ref bezeichnungDecimal05, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDate01 { get { return bezeichnungDate01; } set { if (SetProperty(ref bezeichnungDate01, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDate02 { get { return bezeichnungDate02; } set { if (SetProperty(ref bezeichnungDate02, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDate03 { get { return bezeichnungDate03; } set { if (SetProperty(ref bezeichnungDate03, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDate04 { get { return bezeichnungDate04; } set { if (SetProperty(ref bezeichnungDate04, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungDate05 { get { return bezeichnungDate05; } set { if (SetProperty(ref bezeichnungDate05, value)) { OnPropertyChanged("IsModified"); } } }


        public string BezeichnungBool01 { get { return bezeichnungBool01; } set { if (SetProperty(ref bezeichnungBool01, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungBool02 { get { return bezeichnungBool02; } set { if (SetProperty(ref bezeichnungBool02, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungBool03 { get { return bezeichnungBool03; } set { if (SetProperty(ref bezeichnungBool03, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungBool04 { get { return bezeichnungBool04; } set { if (SetProperty(ref bezeichnungBool04, value)) { OnPropertyChanged("IsModified"); } } }
        public string BezeichnungBool05 { get { return bezeichnungBool05; } set { if (SetProperty(ref bezeichnungBool05, value)) { OnPropertyChanged("IsModified"); } } }

        /// <summary>
        /// Stored and compared like the keys above, and zero after Clear.
        /// </summary>
        public int FkKeyValueKategorie01 { get { return fkKeyValueKategorie01; } set { if (SetProperty(ref fkKeyValueKategorie01, value)) { OnPropertyChanged("IsModified"); } } }
        public int FkKeyValueKategorie02 { get { return fkKeyValueKategorie02; } set { if (SetProperty(ref fkKeyValueKategorie02, value)) { OnPropertyChanged("IsModified"); } } }
        public int FkKeyValueKategorie03 { get { return fkKeyValueKategorie03; } set { if (SetProperty(ref fkKeyValueKategorie03, value)) { OnPropertyChanged("IsModified"); } } }


        #endregion
    }
}
