/*
 * Holds the settings of one evaluation as bindable properties, plus optional option objects for
 * three evaluation kinds, and tracks unsaved edits against a private snapshot. CopyFrom fills both
 * the live values and the snapshot from a source. After JSON deserialization, OnDeserializedMethod
 * copies the loaded values into the snapshot, so after either path the record starts out matching
 * its snapshot. IsModified compares every scalar value, both int lists regardless of order, and
 * each option object through its own IsModified, then ORs in IsModifiedAuswertungen. Property
 * setters announce IsModified, and the name setters also announce BezeichnungGlobal, so bound
 * views re-read them.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static privoRo.Fibu.DataFibuAuswertungEinstellungen;

namespace privoRo.Fibu
{
    public partial class DataFibuAuswertungEinstellungen : Global.BindableBase, Global.IDataStammdaten<DataFibuAuswertungEinstellungen>
    {
        #region Enumeration

        /// <summary>
        /// Kind of evaluation a settings record describes. The numbers are explicit, so changing
        /// one changes which kind a stored integer maps to.
        /// </summary>
        public enum eAuswertung : int
        {
            Unbekannt = 0,
            AggregationKostChefuebersicht = 1,
            AggregationKost = 2,
            Aggregation = 3,
            DatevBelegtransfer = 4,
            SummenSaldenliste = 5,
            Allelor = 6,
            Opos = 7,
            Reserved01 = 8,
            Reserved02 = 9,
            KasseQuorion = 10,
            Volltextsuche = 11,
        }

        /// <summary>
        /// Kind of register evaluation, chosen in DataKasseQuorion.Auswertungstyp. NachStunden is
        /// the only value for which IsWochentageEnabled is true.
        /// </summary>
        public enum eAuswertungQuorion : int
        {
            Unbekannt = 0,
            NachStunden = 1,
            NachWochentagen = 2,
            Zeitreihe = 3,
            ZeitreiheKummuliert = 4,
            Warengruppen = 5,
        }
        #endregion

        #region Definition

        /// <summary>
        /// Backing fields. The constructor and Copy write them only through their properties, so
        /// change notifications fire on every real change.
        /// </summary>
        private int internetFibuAuswertungEinstellungLfdNr;
        private int fkMandantLfdNr;
        private eAuswertung auswertung;

        private DateTime datumVon;
        private DateTime datumBis;
        private bool isNichtAusgeziffert;

        private string bezeichnungDeutsch;
        private string bezeichnungNiederlaendisch;
        private string bezeichnungEnglisch;
        private string bezeichnungFranzoesisch;
        private string bezeichnungItalienisch;

        /// <summary>
        /// Option objects. Null means the record has no options of that kind, and Copy and
        /// IsModified treat null and non-null as different states.
        /// </summary>
        private DataDatevBelegtransfer datevBelegtransfer;
        private DataVolltextsuche volltextsuche;

        private DataKasseQuorion kasseQuorion;

        /// <summary>
        /// Snapshot of the last loaded or copied state, which IsModified compares against. It is
        /// excluded from JSON and is only created by CopyFrom or OnDeserializedMethod, so a record
        /// built only with the constructor reports IsModified as false.
        /// </summary>
        [JsonIgnore] private DataFibuAuswertungEinstellungen _shadowCopy;

        #endregion

        #region Konstruktor

        /// <summary>
        /// A new record starts with key 0, empty names, both dates at DateTime.MinValue, empty
        /// lists and no option objects. KasseQuorion is not assigned and keeps its default null.
        /// </summary>
        public DataFibuAuswertungEinstellungen()
        {
            InternetFibuAuswertungEinstellungLfdNr = 0;
            FkMandantLfdNr = 0;
            Auswertung = eAuswertung.Unbekannt;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            BezeichnungNiederlaendisch = "";
            BezeichnungFranzoesisch = "";
            BezeichnungItalienisch = "";
            IsNichtAusgeziffert = false;
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MinValue;

            // Both lists must stay non-null, because Copy calls Clear on them and IsModified sorts
            // them.
            ZugriffRollen = new List<int>();
            Bereiche = new List<int>();

            DatevBelegtransfer = null;
            Volltextsuche = null;
        }
        #endregion


        #region Schnittstellendefinition

        /// <summary>
        /// Der Schlüsselwert der Daten. Bei einem neuen Datensatz startet der Wert mit 0.
        /// </summary>
        [JsonIgnore]public int PrimaryKey { get => InternetFibuAuswertungEinstellungLfdNr; set => InternetFibuAuswertungEinstellungLfdNr = value; }

        /// <summary>
        /// Foreign-Key ist der Schlüsselwert des übergeordneten Datensatzes.
        /// </summary>
        [JsonIgnore] public int ForeignKey { get => FkMandantLfdNr; set => FkMandantLfdNr = value; }


        /// <summary>
        /// Zuweisung der Daten mittels CopyFrom.
        /// Es werden alle Daten aus der source kopiert, auch in die ShadowCopy.
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataFibuAuswertungEinstellungen source)
        {
            // The snapshot is created on first use. Both targets are then filled from the same
            // source, so the live values and the snapshot agree afterwards. source must not be
            // null, because Copy reads its members directly.
            if (_shadowCopy == null) { _shadowCopy = new DataFibuAuswertungEinstellungen(); }
            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        /// <summary>
        /// Ist der Datensatz verändert?
        /// </summary>
        [JsonIgnore] public bool IsModified
        {
            // A change in one of the option objects also counts, and so does setting one to null
            // while the shadow copy still holds it.
            get
            {
                // Without a snapshot there is nothing to compare against, so a record that was
                // neither copied into nor deserialized is never reported as modified.
                if (_shadowCopy == null) { return false; }
                // The two lists are compared after sorting, so order is ignored but duplicates
                // count. For example, [2, 1] equals [1, 2], while [1, 1, 2] differs from [1, 2].
                bool retValue =
                   InternetFibuAuswertungEinstellungLfdNr != _shadowCopy.InternetFibuAuswertungEinstellungLfdNr ||
                   FkMandantLfdNr != _shadowCopy.FkMandantLfdNr ||
                   Auswertung != _shadowCopy.Auswertung ||

                   BezeichnungDeutsch != _shadowCopy.BezeichnungDeutsch ||
                   BezeichnungEnglisch != _shadowCopy.BezeichnungEnglisch ||
                   BezeichnungNiederlaendisch != _shadowCopy.BezeichnungNiederlaendisch ||
                   BezeichnungFranzoesisch != _shadowCopy.BezeichnungFranzoesisch ||
                   BezeichnungItalienisch != _shadowCopy.BezeichnungItalienisch ||

                   DatumVon != _shadowCopy.DatumVon ||
                   DatumBis != _shadowCopy.DatumBis ||
                   IsNichtAusgeziffert != _shadowCopy.IsNichtAusgeziffert ||

                   !ZugriffRollen.OrderBy(t => t).SequenceEqual(_shadowCopy.ZugriffRollen.OrderBy(t => t)) ||
                   !Bereiche.OrderBy(t => t).SequenceEqual(_shadowCopy.Bereiche.OrderBy(t => t));

                // If the live option object exists, its own IsModified decides, and that method
                // returns true when the snapshot has no counterpart. If both are null, nothing is
                // added.
                if (DatevBelegtransfer != null) { retValue |= DatevBelegtransfer.IsModified(_shadowCopy.DatevBelegtransfer); }
                else if (_shadowCopy.DatevBelegtransfer != null) { retValue = true; }
                if (KasseQuorion != null) { retValue |= KasseQuorion.IsModified(_shadowCopy.KasseQuorion); }
                else if (_shadowCopy.KasseQuorion != null) { retValue = true; }
                if (Volltextsuche != null) { retValue |= Volltextsuche.IsModified(_shadowCopy.Volltextsuche); }
                else if (_shadowCopy.Volltextsuche != null) { retValue = true; }
                // IsModifiedAuswertungen is ORed in last, so its result can only turn the answer
                // to true, never back to false.
                retValue |= IsModifiedAuswertungen(_shadowCopy);


                return retValue;
            }
        }






        /// <summary>
        /// Wird benötigt um das ShadowCopy an die echten Internetdaten zu veranlassen.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            // Newtonsoft.Json calls this after it has filled the object. Copying this into the
            // snapshot makes a freshly loaded record compare equal to its snapshot.
            if (_shadowCopy == null) { _shadowCopy = new DataFibuAuswertungEinstellungen(); }
            Copy(_shadowCopy, this);
        }


        /// <summary>
        /// Copies every persisted value from source to target through the properties, so the target
        /// raises a notification for each value that differs. The lists are refilled in place,
        /// keeping the target's own list instances. Option objects are copied into the target's own
        /// instance (created when missing) instead of taking the source's reference, or set to null
        /// when the source has none. CopyAuswertungen runs last.
        /// </summary>
        private void Copy(DataFibuAuswertungEinstellungen target, DataFibuAuswertungEinstellungen source)
        {
            target.InternetFibuAuswertungEinstellungLfdNr = source.InternetFibuAuswertungEinstellungLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;
            target.Auswertung = source.Auswertung;
            target.BezeichnungDeutsch = source.BezeichnungDeutsch;
            target.BezeichnungEnglisch = source.BezeichnungEnglisch;
            target.BezeichnungNiederlaendisch = source.BezeichnungNiederlaendisch;
            target.BezeichnungFranzoesisch = source.BezeichnungFranzoesisch;
            target.BezeichnungItalienisch = source.BezeichnungItalienisch;

            target.DatumVon = source.DatumVon;
            target.DatumBis = source.DatumBis;
            target.IsNichtAusgeziffert = source.IsNichtAusgeziffert;

            target.ZugriffRollen.Clear();
            target.ZugriffRollen.AddRange(source.ZugriffRollen);
            target.Bereiche.Clear();
            target.Bereiche.AddRange(source.Bereiche);

            if (source.DatevBelegtransfer == null) { target.DatevBelegtransfer = null; }
            else
            {
                if (target.DatevBelegtransfer == null) { target.DatevBelegtransfer = new DataDatevBelegtransfer(); }
                target.DatevBelegtransfer.CopyFrom(source.DatevBelegtransfer);
            }


            if (source.KasseQuorion == null) { target.KasseQuorion = null; }
            else
            {
                if (target.KasseQuorion == null) { target.KasseQuorion = new DataKasseQuorion(); }
                target.KasseQuorion.CopyFrom(source.KasseQuorion);
            }



            if (source.Volltextsuche == null) { target.Volltextsuche = null; }
            else
            {
                if (target.Volltextsuche == null) { target.Volltextsuche = new DataVolltextsuche(); }
                target.Volltextsuche.CopyFrom(source.Volltextsuche);
            }
            CopyAuswertungen(target, source);
        }


        #endregion



        #region Eigenschaften

        /// <summary>
        /// Builds a new collection on every read, so each combobox gets its own items. Each entry
        /// pairs a value with a BezeichnungKey string rather than with display text.
        /// </summary>
        [JsonIgnore]public static ObservableCollection<Global.DataCombobox<eAuswertungQuorion>> TableAuswertungQuorion =>
            new ObservableCollection<Global.DataCombobox<eAuswertungQuorion>>()
            {
                new Global.DataCombobox<eAuswertungQuorion>() {Wert = eAuswertungQuorion.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                new Global.DataCombobox<eAuswertungQuorion>() {Wert = eAuswertungQuorion.NachStunden, BezeichnungKey = "Combobox-NachStunden" },
                new Global.DataCombobox<eAuswertungQuorion>() {Wert = eAuswertungQuorion.NachWochentagen, BezeichnungKey = "Combobox-NachWochentagen" },
                new Global.DataCombobox<eAuswertungQuorion>() {Wert = eAuswertungQuorion.Zeitreihe, BezeichnungKey = "Combobox-Zeitreihe" },
                new Global.DataCombobox<eAuswertungQuorion>() {Wert = eAuswertungQuorion.ZeitreiheKummuliert, BezeichnungKey = "Combobox-ZeitreiheKummuliert" },
                new Global.DataCombobox<eAuswertungQuorion>() {Wert = eAuswertungQuorion.Warengruppen, BezeichnungKey = "Combobox-Warengruppen" }
            };
        /// <summary>
        /// Liefert eine globale Bezeichnung, welche je nach der Einstellung in den Mandanteneinstellungen
        /// die Bezeichnung in der gewünschten Sprache liefert
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal 
        {
            // Picks the name for the current MyGlobal.Sprache. Both englisch and englischUS return
            // BezeichnungEnglisch, and any language without its own case falls back to
            // BezeichnungDeutsch.
            get
            {
                switch (Global.MyGlobal.Sprache)
                {
                    case Global.MyGlobal.eSprache.deutsch: return BezeichnungDeutsch;
                    case Global.MyGlobal.eSprache.englisch: return BezeichnungEnglisch;
                    case Global.MyGlobal.eSprache.englischUS: return BezeichnungEnglisch;
                    case Global.MyGlobal.eSprache.franzoesisch: return BezeichnungFranzoesisch;
                    case Global.MyGlobal.eSprache.italienisch: return BezeichnungItalienisch;
                    case Global.MyGlobal.eSprache.niederlaendisch: return BezeichnungNiederlaendisch;
                    default: return BezeichnungDeutsch;
                }
            }
            // Assigned values are discarded. The name changes only through the language-specific
            // properties, whose setters announce BezeichnungGlobal.
            set
            {
                //Für diese Liste ist nichts zu tun
            }
        }



        public int InternetFibuAuswertungEinstellungLfdNr
        {
            get => internetFibuAuswertungEinstellungLfdNr;
            // Every setter follows this pattern: IsModified is announced only when SetProperty
            // reports that the value really changed, so assigning an equal value raises nothing
            // extra.
            set { if (SetProperty(ref internetFibuAuswertungEinstellungLfdNr, value)) { OnPropertyChanged("IsModified"); } }
        }
        public int FkMandantLfdNr
        {
            get => fkMandantLfdNr;
            set { if (SetProperty(ref fkMandantLfdNr, value)) { OnPropertyChanged("IsModified"); } }
        }
        public eAuswertung Auswertung
        {
            get => auswertung; 
            set { if (SetProperty(ref auswertung, value)) { OnPropertyChanged("IsModified"); } }
        }

        public DateTime DatumVon
        {
            get => datumVon;
            set { if (SetProperty(ref datumVon, value)) { OnPropertyChanged("IsModified"); } }
        }
        public DateTime DatumBis
        {
            get => datumBis;
            set { if (SetProperty(ref datumBis, value)) { OnPropertyChanged("IsModified"); } }
        }

        public bool IsNichtAusgeziffert
        {
            get => isNichtAusgeziffert;
            set { if (SetProperty(ref isNichtAusgeziffert, value)) { OnPropertyChanged("IsModified"); } }
        }

        public string BezeichnungDeutsch
        {
            get => bezeichnungDeutsch;
            // The language names also announce BezeichnungGlobal, since its value is read from one
            // of them.
            set { if (SetProperty(ref bezeichnungDeutsch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }
        public string BezeichnungNiederlaendisch
        {
            get => bezeichnungNiederlaendisch;
            set { if (SetProperty(ref bezeichnungNiederlaendisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }
        public string BezeichnungEnglisch
        {
            get => bezeichnungEnglisch;
            set { if (SetProperty(ref bezeichnungEnglisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }
        public string BezeichnungFranzoesisch
        {
            get => bezeichnungFranzoesisch;
            set { if (SetProperty(ref bezeichnungFranzoesisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }
        public string BezeichnungItalienisch
        {
            get => bezeichnungItalienisch;
            set { if (SetProperty(ref bezeichnungItalienisch, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("BezeichnungGlobal"); } }
        }


        /// <summary>
        /// Replacing or clearing an option object announces IsModified here. Edits inside a nested
        /// object raise notifications only on that nested object.
        /// </summary>
        public DataDatevBelegtransfer DatevBelegtransfer
        {
            get => datevBelegtransfer; 
            set { if (SetProperty(ref datevBelegtransfer, value)) { OnPropertyChanged("IsModified"); } }
        }
        public DataVolltextsuche Volltextsuche
        {
            get => volltextsuche;
            set { if (SetProperty(ref volltextsuche, value)) { OnPropertyChanged("IsModified"); } }
        }

        public DataKasseQuorion KasseQuorion
        {
            get => kasseQuorion;
            set { if (SetProperty(ref kasseQuorion, value)) { OnPropertyChanged("IsModified"); } }
        }



        /// <summary>
        /// These are plain auto-properties, so adding, removing or replacing items raises no
        /// notification here. IsModified still sees such changes the next time it is read.
        /// </summary>
        public List<int> Bereiche { get; set; }
        public List<int> ZugriffRollen { get; set; }

        #endregion

        #region Extension

        /// <summary>
        /// Carries no settings of its own. CopyFrom does nothing, and IsModified is true only when
        /// the snapshot lacks the object, so only its presence matters.
        /// </summary>
        public class DataVolltextsuche
        {
            public DataVolltextsuche()
            {

            }
            internal bool IsModified(DataVolltextsuche shadowCopy)
            {
                if (shadowCopy == null) { return true; }

                return false;
            }

            internal void CopyFrom(DataVolltextsuche source)
            {
            }
        }



        /// <summary>
        /// Options for the register evaluation. Every field takes part in both IsModified and
        /// CopyFrom, and a new instance has all seven weekdays selected and both display flags off.
        /// </summary>
        public class DataKasseQuorion : Global.BindableBase
        {
            #region Konstruktor
            public DataKasseQuorion()
            {
                IsMontag = true;
                IsDienstag = true;
                IsMittwoch = true;
                IsDonnerstag = true;
                IsFreitag = true;
                IsSamstag = true;
                IsSonntag = true;
                Auswertungstyp = eAuswertungQuorion.Unbekannt;
                IsAnzahlKundenAnzeigen = false;
                IsMitVorjahr = false;
            }

            /// <summary>
            /// A missing snapshot object counts as a change. Otherwise, any differing weekday flag,
            /// evaluation type or display flag makes the result true.
            /// </summary>
            internal bool IsModified(DataKasseQuorion shadowCopy)
            {
                if (shadowCopy == null) { return true; }
                return
                    IsMontag != shadowCopy.IsMontag ||
                    IsDienstag != shadowCopy.IsDienstag ||
                    IsMittwoch != shadowCopy.IsMittwoch ||
                    IsDonnerstag != shadowCopy.IsDonnerstag ||
                    IsFreitag != shadowCopy.IsFreitag ||
                    IsSamstag != shadowCopy.IsSamstag ||
                    IsSonntag != shadowCopy.IsSonntag ||
                    Auswertungstyp != shadowCopy.Auswertungstyp ||
                    IsAnzahlKundenAnzeigen != shadowCopy.IsAnzahlKundenAnzeigen ||
                    IsMitVorjahr != shadowCopy.IsMitVorjahr;
            }

            /// <summary>
            /// Copies field by field through the properties, so each changed value raises its
            /// notification. source must not be null.
            /// </summary>
            internal void CopyFrom(DataKasseQuorion source)
            {
                IsMontag = source.IsMontag;
                IsDienstag = source.IsDienstag;
                IsMittwoch = source.IsMittwoch;
                IsDonnerstag = source.IsDonnerstag;
                IsFreitag = source.IsFreitag;
                IsSamstag = source.IsSamstag;
                IsSonntag = source.IsSonntag;
                Auswertungstyp = source.Auswertungstyp;
                IsAnzahlKundenAnzeigen = source.IsAnzahlKundenAnzeigen;
                IsMitVorjahr = source.IsMitVorjahr;
            }

            #endregion Konstruktor

            #region Definition

            private bool isMontag;
            private bool isDienstag;
            private bool isMittwoch;
            private bool isDonnerstag;
            private bool isFreitag;
            private bool isSamstag;
            private bool isSonntag;
            private eAuswertungQuorion auswertungstyp;
            private bool isAnzahlKundenAnzeigen;
            private bool isMitVorjahr;
            #endregion Definition

            #region Eigenschaften
            public bool IsMontag
            {
                get => isMontag;
                set { if (SetProperty(ref isMontag, value)) { OnPropertyChanged("IsModified"); } }
            }


            public bool IsDienstag
            {
                get => isDienstag;
                set { if (SetProperty(ref isDienstag, value)) { OnPropertyChanged("IsModified"); } }
            }


            public bool IsMittwoch
            {
                get => isMittwoch;
                set { if (SetProperty(ref isMittwoch, value)) { OnPropertyChanged("IsModified"); } }
            }


            public bool IsDonnerstag
            {
                get => isDonnerstag;
                set { if (SetProperty(ref isDonnerstag, value)) { OnPropertyChanged("IsModified"); } }
            }


            public bool IsFreitag
            {
                get => isFreitag;
                set { if (SetProperty(ref isFreitag, value)) { OnPropertyChanged("IsModified"); } }
            }


            public bool IsSamstag
            {
                get => isSamstag;
                set { if (SetProperty(ref isSamstag, value)) { OnPropertyChanged("IsModified"); } }
            }


            public bool IsSonntag
            {
                get => isSonntag;
                set { if (SetProperty(ref isSonntag, value)) { OnPropertyChanged("IsModified"); } }
            }

            public eAuswertungQuorion Auswertungstyp
            {
                get => auswertungstyp;
                // IsWochentageEnabled is computed from this type, so it is announced together with
                // IsModified whenever the type changes.
                set { if (SetProperty(ref auswertungstyp, value)) { OnPropertyChanged("IsModified"); OnPropertyChanged("IsWochentageEnabled"); } }
            }

            public bool IsAnzahlKundenAnzeigen
            {
                get => isAnzahlKundenAnzeigen;
                set { if (SetProperty(ref isAnzahlKundenAnzeigen, value)) { OnPropertyChanged("IsModified"); } }
            }
            public bool IsMitVorjahr
            {
                get => isMitVorjahr;
                set { if (SetProperty(ref isMitVorjahr, value)) { OnPropertyChanged("IsModified"); } }
            }

            /// <summary>
            /// Computed and therefore excluded from JSON. For example, NachStunden yields true and
            /// Zeitreihe yields false.
            /// </summary>
            [JsonIgnore]
            public bool IsWochentageEnabled => Auswertungstyp == eAuswertungQuorion.NachStunden;

            #endregion

        }








        /// <summary>
        /// Options holding only a directory name, which starts as an empty string. Verzeichnisname
        /// is the only value that IsModified and CopyFrom look at.
        /// </summary>
        public class DataDatevBelegtransfer : Global.BindableBase
        {
            #region Konstruktor

            public DataDatevBelegtransfer()
            {
                Verzeichnisname = "";
            }
            internal bool IsModified(DataDatevBelegtransfer shadowCopy)
            {
                // A missing snapshot counts as a change. Otherwise a plain string comparison
                // decides, so null and an empty string count as different.
                if (shadowCopy == null) { return true; }
                return
                    Verzeichnisname != shadowCopy.Verzeichnisname;
            }

            internal void CopyFrom(DataDatevBelegtransfer source)
            {
                Verzeichnisname = source.Verzeichnisname;
            }

            #endregion Konstruktor

            #region Definition

            private string verzeichnisname;

            #endregion Definition

            #region Eigenschaften
            public string Verzeichnisname
            {
                get => verzeichnisname;
                set { if (SetProperty(ref verzeichnisname, value)) { OnPropertyChanged("IsModified"); } }
            }



            #endregion
        }







        #endregion Extension
    }
}
