/*
 * Two bindable master-data records: one mirrors a LohnPersonalakteStichwortGruppe row with a
 * Gruppenart and names in five languages, and the other links such a group to a Postart key. Each
 * tracks unsaved edits against a private shadow copy. The shadow is filled in one of two ways:
 * CopyFrom writes the source into both the object and its shadow, and after JSON deserialization
 * the OnDeserialized callback snapshots the freshly read values. IsModified then compares every
 * persisted field with that snapshot and stays false until one of these two paths has run. Setters
 * go through SetProperty from BindableBase, so every assignment, including those in Clear and
 * Copy, can raise change notifications.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.ObjectModel;
using System.Runtime.Serialization;

namespace privoRo.Dms
{
    public class DataDmsLohnStichwortGruppe : BindableBase, IDataStammdaten<DataDmsLohnStichwortGruppe>
    {
        #region Tabelle.LohnPersonalakteStichwortGruppe
        /// <summary>
        /// Backing fields; the public properties write them only through SetProperty.
        /// </summary>
        private int lohnPersonalakteStichwortGruppeLfdNr;
        private int fkMandantLfdNr;
        private eGruppenart gruppenart;
        private string bezeichnungDeutsch;
        private string bezeichnungEnglisch;
        private string bezeichnungNiederlaendisch;
        private string bezeichnungFranzoesisch;
        private string bezeichnungItalienisch;
        #endregion

        public enum eGruppenart
        {
            Unbekannt = 0,
            LohnBetrieb = 1,
            LohnMitarbeiter = 2,
        }

        #region shadowCopy (sCopy)
        /// <summary>
        /// Snapshot of the last loaded or deserialized state. It is null on a new object, which
        /// makes IsModified report false. Clear does not touch it, so clearing a loaded object
        /// shows as modified unless the loaded values already equalled the cleared ones.
        /// </summary>
        [JsonIgnore]
        private DataDmsLohnStichwortGruppe _shadowCopy;
        #endregion

        // Default Constructor
        public DataDmsLohnStichwortGruppe()
        {
            Clear();
        }

        /// <summary>
        /// Resets every field through its property setter. Gruppenart resets to LohnBetrieb, not
        /// Unbekannt, so a new record starts as LohnBetrieb.
        /// </summary>
        public void Clear()
        {
            LohnPersonalakteStichwortGruppeLfdNr = 0;
            FkMandantLfdNr = 0;
            Gruppenart = eGruppenart.LohnBetrieb;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
        }

        #region IDataStammdaten<..>
        /// <summary>
        /// Generic key access for IDataStammdaten. PrimaryKey maps to
        /// LohnPersonalakteStichwortGruppeLfdNr and ForeignKey to FkMandantLfdNr; both are kept out
        /// of JSON so each value is serialized once, under its own name.
        /// </summary>
        [JsonIgnore]
        public int PrimaryKey
        {
            get { return LohnPersonalakteStichwortGruppeLfdNr; }
            set { LohnPersonalakteStichwortGruppeLfdNr = value; }
        }

        [JsonIgnore]
        public int ForeignKey
        {
            get { return FkMandantLfdNr; }
            set { FkMandantLfdNr = value; }
        }

        /// <summary>
        /// Loads source into this object and into the shadow, creating the shadow on first use, so
        /// IsModified is false right afterwards. The order of the two copies doesn't matter because
        /// both come from source, not from each other.
        /// </summary>
        public void CopyFrom(DataDmsLohnStichwortGruppe source)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataDmsLohnStichwortGruppe();
            }
            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        /// <summary>
        /// Compares each persisted field with the shadow; BezeichnungGlobal is not compared since
        /// it only reads one of the five name fields. Example: after CopyFrom with
        /// BezeichnungDeutsch "A", setting it to "B" makes this true, and setting it back to "A"
        /// makes it false again.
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

                return ((this.LohnPersonalakteStichwortGruppeLfdNr != this._shadowCopy.LohnPersonalakteStichwortGruppeLfdNr) ||
                        (this.FkMandantLfdNr != this._shadowCopy.FkMandantLfdNr) ||
                        (this.Gruppenart != this._shadowCopy.Gruppenart) ||
                        (this.BezeichnungDeutsch != this._shadowCopy.BezeichnungDeutsch) ||
                        (this.BezeichnungEnglisch != this._shadowCopy.BezeichnungEnglisch) ||
                        (this.BezeichnungNiederlaendisch != this._shadowCopy.BezeichnungNiederlaendisch) ||
                        (this.BezeichnungFranzoesisch != this._shadowCopy.BezeichnungFranzoesisch) ||
                        (this.BezeichnungItalienisch != this._shadowCopy.BezeichnungItalienisch));
            }
        }
        #endregion

        /// <summary>
        /// Runs after the JSON serializer has filled this object and snapshots those values, so a
        /// freshly received record starts unmodified. The shadow itself is left out of
        /// serialization because it is marked JsonIgnore.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataDmsLohnStichwortGruppe();
            }
            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Copies the eight persisted fields through the target's setters; BezeichnungGlobal is not
        /// copied because it has no storage of its own. A new persisted field must be added here,
        /// in Clear and in IsModified, or edits to it are lost or go unnoticed.
        /// </summary>
        private void Copy(DataDmsLohnStichwortGruppe target, DataDmsLohnStichwortGruppe source)
        {
            target.LohnPersonalakteStichwortGruppeLfdNr = source.LohnPersonalakteStichwortGruppeLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;
            target.Gruppenart = source.Gruppenart;
            target.BezeichnungDeutsch = source.BezeichnungDeutsch;
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            target.BezeichnungItalienisch = source.BezeichnungItalienisch;
        }

        public int LohnPersonalakteStichwortGruppeLfdNr
        {
            get { return this.lohnPersonalakteStichwortGruppeLfdNr; }
            set { SetProperty(ref this.lohnPersonalakteStichwortGruppeLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return this.fkMandantLfdNr; }
            set { SetProperty(ref this.fkMandantLfdNr, value); }
        }

        public eGruppenart Gruppenart
        {
            get { return this.gruppenart; }
            set { SetProperty(ref this.gruppenart, value); }
        }

        public string BezeichnungDeutsch
        {
            get { return this.bezeichnungDeutsch; }
            set
            {
                // BezeichnungGlobal is reported as changed only when SetProperty returns true
                // here. The four other name setters follow the same pattern, since any of them may
                // be the field BezeichnungGlobal currently shows.
                if (SetProperty(ref this.bezeichnungDeutsch, value))
                    OnPropertyChanged(nameof(BezeichnungGlobal));
            }
        }

        public string BezeichnungEnglisch
        {
            get { return this.bezeichnungEnglisch; }
            set
            {
                if (SetProperty(ref this.bezeichnungEnglisch, value))
                    OnPropertyChanged(nameof(BezeichnungGlobal));
            }
        }

        public string BezeichnungNiederlaendisch
        {
            get { return this.bezeichnungNiederlaendisch; }
            set
            {
                if (SetProperty(ref this.bezeichnungNiederlaendisch, value))
                    OnPropertyChanged(nameof(BezeichnungGlobal));
            }
        }

        public string BezeichnungFranzoesisch
        {
            get { return this.bezeichnungFranzoesisch; }
            set
            {
                if (SetProperty(ref this.bezeichnungFranzoesisch, value))
                    OnPropertyChanged(nameof(BezeichnungGlobal));
            }
        }

        public string BezeichnungItalienisch
        {
            get { return this.bezeichnungItalienisch; }
            set
            {
                if (SetProperty(ref this.bezeichnungItalienisch, value))
                    OnPropertyChanged(nameof(BezeichnungGlobal));
            }
        }

        /// <summary>
        /// The getter picks the name for the global MyGlobal.Sprache: englisch and englischUS both
        /// read BezeichnungEnglisch, and any language without its own case reads
        /// BezeichnungDeutsch.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                switch (MyGlobal.Sprache)
                {
                    default:
                    case MyGlobal.eSprache.deutsch:
                        return this.BezeichnungDeutsch;

                    case MyGlobal.eSprache.englisch:
                        return this.BezeichnungEnglisch;

                    case MyGlobal.eSprache.englischUS:
                        return this.BezeichnungEnglisch;

                    case MyGlobal.eSprache.franzoesisch:
                        return this.BezeichnungFranzoesisch;

                    case MyGlobal.eSprache.italienisch:
                        return this.BezeichnungItalienisch;

                    case MyGlobal.eSprache.niederlaendisch:
                        return this.BezeichnungNiederlaendisch;
                }
            }
            set
            {
            }
        }

        /// <summary>
        /// Builds a new collection on every read, listing all three Gruppenart values with German
        /// and English labels, for example LohnMitarbeiter labelled Mitarbeiter and Employee; edits
        /// to one returned collection do not affect the next.
        /// </summary>
        [JsonIgnore]
        static public ObservableCollection<DataCombobox<DataDmsLohnStichwortGruppe.eGruppenart>> TableGruppenart
        {
            get
            {
                var table = new ObservableCollection<DataCombobox<DataDmsLohnStichwortGruppe.eGruppenart>>() {
                               new DataCombobox<DataDmsLohnStichwortGruppe.eGruppenart>() {
                                Wert = DataDmsLohnStichwortGruppe.eGruppenart.Unbekannt,
                                BezeichnungDeutsch = "Unbekannt",
                                BezeichnungEnglisch = "Unknown"
                            },
                                new DataCombobox<DataDmsLohnStichwortGruppe.eGruppenart>() {
                                Wert = DataDmsLohnStichwortGruppe.eGruppenart.LohnBetrieb,
                                BezeichnungDeutsch = "Betrieb",
                                BezeichnungEnglisch = "Firm"
                            },
                                new DataCombobox<DataDmsLohnStichwortGruppe.eGruppenart>() {
                                Wert = DataDmsLohnStichwortGruppe.eGruppenart.LohnMitarbeiter,
                                BezeichnungDeutsch = "Mitarbeiter",
                                BezeichnungEnglisch = "Employee"
                            }
                 };
                return table;
            }
        }
    }

    /// <summary>
    /// Same shadow-copy pattern for the LohnPersonalakteStichwortGruppeZuordnung row. PrimaryKey is
    /// LohnPersonalakteStichwortGruppeZuordnungLfdNr and ForeignKey is the group key
    /// FkLohnPersonalakteStichwortGruppeLfdNr; FkLohnPersonalakteStichwortPostartLfdNr is compared
    /// and copied but not exposed through the generic keys.
    /// </summary>
    public class DataDmsLohnStichwortGruppeZuordnung : BindableBase, IDataStammdaten<DataDmsLohnStichwortGruppeZuordnung>
    {
        #region Tabelle.LohnPersonalakteStichwortGruppeZuordnung
        private int lohnPersonalakteStichwortGruppeZuordnungLfdNr;
        private int fkLohnPersonalakteStichwortGruppeLfdNr;
        private int fkLohnPersonalakteStichwortPostartLfdNr;
        #endregion

        #region shadowCopy (sCopy)
        /// <summary>
        /// Null until CopyFrom or deserialization fills it; until then IsModified is false.
        /// </summary>
        [JsonIgnore]
        private DataDmsLohnStichwortGruppeZuordnung _shadowCopy;
        #endregion

        // Default Constructor
        public DataDmsLohnStichwortGruppeZuordnung()
        {
            Clear();
        }

        /// <summary>
        /// All three keys go back to 0 through their setters; the shadow is kept.
        /// </summary>
        public void Clear()
        {
            LohnPersonalakteStichwortGruppeZuordnungLfdNr = 0;
            FkLohnPersonalakteStichwortGruppeLfdNr = 0;
            FkLohnPersonalakteStichwortPostartLfdNr = 0;
        }

        #region IDataStammdaten<..>
        [JsonIgnore]
        public int PrimaryKey
        {
            get { return LohnPersonalakteStichwortGruppeZuordnungLfdNr; }
            set { LohnPersonalakteStichwortGruppeZuordnungLfdNr = value; }
        }

        [JsonIgnore]
        public int ForeignKey
        {
            get { return FkLohnPersonalakteStichwortGruppeLfdNr; }
            set { FkLohnPersonalakteStichwortGruppeLfdNr = value; }
        }

        /// <summary>
        /// Writes source into both this object and the shadow, so the record reads as unmodified
        /// afterwards.
        /// </summary>
        public void CopyFrom(DataDmsLohnStichwortGruppeZuordnung source)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataDmsLohnStichwortGruppeZuordnung();
            }
            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        [JsonIgnore]
        public bool IsModified
        {
            get
            {
                if (_shadowCopy == null)
                {
                    return false;
                }

                // Compares all three persisted keys with the snapshot.
                return ((this.LohnPersonalakteStichwortGruppeZuordnungLfdNr != this._shadowCopy.LohnPersonalakteStichwortGruppeZuordnungLfdNr) ||
                        (this.FkLohnPersonalakteStichwortGruppeLfdNr != this._shadowCopy.FkLohnPersonalakteStichwortGruppeLfdNr) ||
                        (this.FkLohnPersonalakteStichwortPostartLfdNr != this._shadowCopy.FkLohnPersonalakteStichwortPostartLfdNr));
            }
        }
        #endregion

        /// <summary>
        /// Snapshots the values just read from JSON, so a received link starts unmodified.
        /// </summary>
        [OnDeserialized]
        internal void OnDeserializedMethod(StreamingContext context)
        {
            if (_shadowCopy == null)
            {
                _shadowCopy = new DataDmsLohnStichwortGruppeZuordnung();
            }
            Copy(_shadowCopy, this);
        }

        /// <summary>
        /// Any new persisted field needs a line here as well as in Clear and IsModified.
        /// </summary>
        private void Copy(DataDmsLohnStichwortGruppeZuordnung target, DataDmsLohnStichwortGruppeZuordnung source)
        {
            target.LohnPersonalakteStichwortGruppeZuordnungLfdNr = source.LohnPersonalakteStichwortGruppeZuordnungLfdNr;
            target.FkLohnPersonalakteStichwortGruppeLfdNr = source.FkLohnPersonalakteStichwortGruppeLfdNr;
            target.FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;
        }

        public int LohnPersonalakteStichwortGruppeZuordnungLfdNr
        {
            get { return this.lohnPersonalakteStichwortGruppeZuordnungLfdNr; }
            set { SetProperty(ref this.lohnPersonalakteStichwortGruppeZuordnungLfdNr, value); }
        }

        public int FkLohnPersonalakteStichwortGruppeLfdNr
        {
            get { return this.fkLohnPersonalakteStichwortGruppeLfdNr; }
            set { SetProperty(ref this.fkLohnPersonalakteStichwortGruppeLfdNr, value); }
        }

        public int FkLohnPersonalakteStichwortPostartLfdNr
        {
            get { return this.fkLohnPersonalakteStichwortPostartLfdNr; }
            set { SetProperty(ref this.fkLohnPersonalakteStichwortPostartLfdNr, value); }
        }
    }
}
