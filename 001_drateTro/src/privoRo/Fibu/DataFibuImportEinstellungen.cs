/*
 * Stores import settings made of two integer keys and five optional blocks, each either null or a
 * nested object with its own copy and compare methods. Loading goes through CopyFrom or JSON
 * deserialization, and either path also fills a private snapshot instance with the same values.
 * IsModified later compares the live keys and blocks against that snapshot. Copy serves both
 * directions and ends with CopyImporte, while IsModified ORs in IsModifiedImporte, so both parts
 * of the partial class take part in loading and change detection. Each setter raises a
 * notification for IsModified alongside its own when SetProperty reports a change.
 */
using privoRo.Global;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;

namespace privoRo.Fibu
{
    public partial class DataFibuImportEinstellungen : BindableBase, IDataStammdaten<DataFibuImportEinstellungen>
    {
        /// <summary>
        /// Each of the five block fields is null when that source has no settings, and Copy and
        /// IsModified treat null as its own state, not as a block with default values.
        /// </summary>
        private DataImportAlridor _importAlridor;

        private DataImportTormevan _importTormevan;

        private DataImportJallevia _importJallevia;

        private DataImportEllevan _importEllevan;

        private DataImportTaldania _importTaldania;

        private int _internetFibuImportEinstellungLfdNr;

        private int _fkMandantLfdNr;

        /// <summary>
        /// Baseline of the last loaded values. It stays null until CopyFrom or deserialization
        /// runs, and while it is null IsModified reports false. It is excluded from JSON, so only
        /// the live values are written.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        private DataFibuImportEinstellungen _shadowCopy;

        /// <summary>
        /// Starts with zero keys, no blocks and no snapshot, so a new instance does not report a
        /// change until it has been loaded and then edited.
        /// </summary>
        public DataFibuImportEinstellungen()
        {
            InternetFibuImportEinstellungLfdNr = 0;
            FkMandantLfdNr = 0;

            ImportAlridor = null;
            ImportTormevan = null;
            ImportEllevan = null;
            ImportJallevia = null;
            ImportTaldania = null;
        }

        #region IDataStammdaten-Implementierung

        /// <summary>
        /// Copies source into this instance and into the snapshot, so the values just loaded become
        /// the baseline. The snapshot is created on first use and reused on later calls. The live
        /// copy goes through the property setters, so bound views are notified for every property
        /// whose setter reports a change.
        /// </summary>
        public void CopyFrom(DataFibuImportEinstellungen source)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataFibuImportEinstellungen();

            // Copy gives the snapshot its own block objects, creating them when missing, so later
            // edits to the live blocks do not reach the snapshot.
            Copy(this, source);
            Copy(_shadowCopy, source);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsModified
        {
            get
            {
                if (_shadowCopy == null)
                    return false;

                // Keys are compared first. Each source block then ORs in its own result. A block
                // that exists only here or only in the snapshot counts as modified.
                bool b = !(this.InternetFibuImportEinstellungLfdNr == _shadowCopy.InternetFibuImportEinstellungLfdNr) ||
                    !(this.FkMandantLfdNr == _shadowCopy.FkMandantLfdNr);

                // When the live block exists, its own IsModified decides, and that method returns
                // true for a null snapshot block. When both are null, the line adds false.
                if (ImportAlridor != null) b |= ImportAlridor.IsModified(_shadowCopy.ImportAlridor); else b |= _shadowCopy.ImportAlridor != null;
                if (ImportTormevan != null) b |= ImportTormevan.IsModified(_shadowCopy.ImportTormevan); else b |= _shadowCopy.ImportTormevan != null;
                if (ImportEllevan != null) b |= ImportEllevan.IsModified(_shadowCopy.ImportEllevan); else b |= _shadowCopy.ImportEllevan != null;
                if (ImportJallevia != null) b |= ImportJallevia.IsModified(_shadowCopy.ImportJallevia); else b |= _shadowCopy.ImportJallevia != null;
                if (ImportTaldania != null) b |= ImportTaldania.IsModified(_shadowCopy.ImportTaldania); else b |= _shadowCopy.ImportTaldania != null;
                // Combined last with OR, so this result can add a change but cannot clear one
                // found above.
                b |= IsModifiedImporte(_shadowCopy);

                return b;
            }
        }

        /// <summary>
        /// Runs after JSON deserialization has set the properties, so the values just read become
        /// the baseline, and the key and block comparisons then find no difference.
        /// </summary>
        [System.Runtime.Serialization.OnDeserialized]
        internal void OnDeserializedMethod(System.Runtime.Serialization.StreamingContext context)
        {
            if (_shadowCopy == null)
                _shadowCopy = new DataFibuImportEinstellungen();

            // The direction is into the snapshot from this, the reverse of the first Copy in
            // CopyFrom.
            Copy(_shadowCopy, this);
        }


        /// <summary>
        /// Copies both keys and then each block from source to target. A null source block clears
        /// the target block. Otherwise an existing target block is reused, or a missing one is
        /// created with constructor defaults, before its CopyFrom overwrites the fields it copies.
        /// Example: target Tormevan is null and the source block holds 5 and 12345, so a new block
        /// starts at 0 and 90900 and ends at 5 and 12345.
        /// </summary>
        private void Copy(DataFibuImportEinstellungen target, DataFibuImportEinstellungen source)
        {
            target.InternetFibuImportEinstellungLfdNr = source.InternetFibuImportEinstellungLfdNr;
            target.FkMandantLfdNr = source.FkMandantLfdNr;

            //-------------------------------------
            if (source.ImportAlridor == null)
                target.ImportAlridor = null;
            else
            {
                if (target.ImportAlridor == null)
                    target.ImportAlridor = new DataImportAlridor();

                target.ImportAlridor.CopyFrom(source.ImportAlridor);
            }

            //-------------------------------------
            if (source.ImportTormevan == null)
                target.ImportTormevan = null;
            else
            {
                if (target.ImportTormevan == null)
                    target.ImportTormevan = new DataImportTormevan();

                target.ImportTormevan.CopyFrom(source.ImportTormevan);
            }

            //-------------------------------------
            if (source.ImportJallevia == null)
                target.ImportJallevia = null;
            else
            {
                if (target.ImportJallevia == null)
                    target.ImportJallevia = new DataImportJallevia();

                target.ImportJallevia.CopyFrom(source.ImportJallevia);
            }

            //-------------------------------------
            if (source.ImportEllevan == null)
                target.ImportEllevan = null;
            else
            {
                if (target.ImportEllevan == null)
                    target.ImportEllevan = new DataImportEllevan();

                target.ImportEllevan.CopyFrom(source.ImportEllevan);
            }

            //-------------------------------------
            if (source.ImportTaldania == null)
                target.ImportTaldania = null;
            else
            {
                if (target.ImportTaldania == null)
                    target.ImportTaldania = new DataImportTaldania();

                target.ImportTaldania.CopyFrom(source.ImportTaldania);
            }
            // Called only after all five blocks are in place in the target.
            CopyImporte(target, source);
        }

        /// <summary>
        /// Interface aliases for the two keys. They are ignored for JSON, so each key is written
        /// once, under its own property name.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public int PrimaryKey { get => InternetFibuImportEinstellungLfdNr; set => InternetFibuImportEinstellungLfdNr = value; }
        [Newtonsoft.Json.JsonIgnore]
        public int ForeignKey { get => FkMandantLfdNr; set => FkMandantLfdNr = value; }

        #endregion IDataStammdaten-Implementierung

        /// <summary>
        /// A block setter raises IsModified here only when the block object itself is replaced.
        /// Edits to fields inside a block raise notifications on that block object, not on this
        /// one.
        /// </summary>
        public DataImportAlridor ImportAlridor { get => _importAlridor; set { if (SetProperty(ref _importAlridor, value)) OnPropertyChanged("IsModified"); } }
        public DataImportTormevan ImportTormevan { get => _importTormevan; set { if (SetProperty(ref _importTormevan, value)) OnPropertyChanged("IsModified"); } }

        public DataImportJallevia ImportJallevia { get => _importJallevia; set { if (SetProperty(ref _importJallevia, value)) OnPropertyChanged("IsModified"); } }

        public DataImportEllevan ImportEllevan { get => _importEllevan; set { if (SetProperty(ref _importEllevan, value)) OnPropertyChanged("IsModified"); } }

        public DataImportTaldania ImportTaldania { get => _importTaldania; set { if (SetProperty(ref _importTaldania, value)) OnPropertyChanged("IsModified"); } }

        /// <summary>
        /// The key setters also raise IsModified, because IsModified compares both keys with the
        /// snapshot.
        /// </summary>
        public int InternetFibuImportEinstellungLfdNr { get => _internetFibuImportEinstellungLfdNr; set { if (SetProperty(ref _internetFibuImportEinstellungLfdNr, value)) OnPropertyChanged("IsModified"); } }
        public int FkMandantLfdNr { get => _fkMandantLfdNr; set { if (SetProperty(ref _fkMandantLfdNr, value)) OnPropertyChanged("IsModified"); } }

        /// <summary>
        /// Block with one integer and two lists. The lists are plain auto-properties without
        /// notification, so adding or removing entries raises no event.
        /// </summary>
        public class DataImportTaldania : BindableBase
        {
            /// <summary>
            /// The lists start empty because CopyFrom calls Clear and AddRange on them and
            /// IsModified sorts them, with no null check.
            /// </summary>
            public DataImportTaldania()
            {
                KontonummerRabatt = 0;
                KontenlisteUmsatzsteuer = [];
                KontenlisteUeberleitung = [];
            }

            /// <summary>
            /// Returns false only when KontonummerRabatt and both lists match the snapshot. Each
            /// list is sorted by its key before SequenceEqual, so entry order does not matter.
            /// Example: live Int01 keys 2, 1 and snapshot keys 1, 2 compare as equal if the entries
            /// themselves are equal under the element type's default equality.
            /// </summary>
            internal bool IsModified(DataImportTaldania shadowCopy)
            {
                // A missing snapshot block counts as a change.
                if (shadowCopy == null)
                    return true;

                if (KontonummerRabatt == shadowCopy.KontonummerRabatt)
                {
                    if (this.KontenlisteUeberleitung.OrderBy(t => t.Int01).SequenceEqual(shadowCopy.KontenlisteUeberleitung.OrderBy(t => t.Int01)))
                    {
                        if (this.KontenlisteUmsatzsteuer.OrderBy(t => t.SourceKonto).SequenceEqual(shadowCopy.KontenlisteUmsatzsteuer.OrderBy(t => t.SourceKonto)))
                        {
                            return false;
                        }
                    }
                }
                return true;
            }

            /// <summary>
            /// Replaces the list contents rather than the list objects, so this block keeps its own
            /// two List instances, filled with the source entries in source order.
            /// </summary>
            internal void CopyFrom(DataImportTaldania source)
            {
                KontonummerRabatt = source.KontonummerRabatt;

                KontenlisteUeberleitung.Clear();
                KontenlisteUeberleitung.AddRange(source.KontenlisteUeberleitung);

                KontenlisteUmsatzsteuer.Clear();
                KontenlisteUmsatzsteuer.AddRange(source.KontenlisteUmsatzsteuer);
            }

            private int _kontonummerRabatt;
            public int KontonummerRabatt { get => _kontonummerRabatt; set { if (SetProperty(ref _kontonummerRabatt, value)) OnPropertyChanged("IsModified"); } }

            /// <summary>
            /// Compared after sorting by SourceKonto.
            /// </summary>
            public List<DataFibuKontenueberleitungZeile> KontenlisteUmsatzsteuer { get; set; }
            /// <summary>
            /// Compared after sorting by Int01.
            /// </summary>
            public List<DataKeyValueZeile> KontenlisteUeberleitung { get; set; }
        }
        /// <summary>
        /// Block with one integer, reported as changed exactly when that integer differs from the
        /// snapshot's value.
        /// </summary>
        public class DataImportJallevia : BindableBase
        {
            public DataImportJallevia()
            {
                DatevFibuKontenueberleitungLfdNr = 0;
            }
            private int _datevFibuKontenueberleitungLfdNr;
            public int DatevFibuKontenueberleitungLfdNr { get => _datevFibuKontenueberleitungLfdNr; set { if (SetProperty(ref _datevFibuKontenueberleitungLfdNr, value)) OnPropertyChanged("IsModified"); } }

            internal bool IsModified(DataImportJallevia shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                return !(this.DatevFibuKontenueberleitungLfdNr == shadowCopy.DatevFibuKontenueberleitungLfdNr);
            }
            internal void CopyFrom(DataImportJallevia source)
            {
                this.DatevFibuKontenueberleitungLfdNr = source.DatevFibuKontenueberleitungLfdNr;
            }
        }
        /// <summary>
        /// Block with a path string and an integer. The string comparison is ordinal and
        /// case-sensitive, so a path that differs only in letter case, or null against an empty
        /// string, counts as a change.
        /// </summary>
        public class DataImportEllevan : BindableBase
        {
            public DataImportEllevan()
            {
                // Starts with an empty string, not null, so two new blocks compare as equal.
                DatenpfadImportdateien = "";
                DatevFibuKontenueberleitungLfdNr = 0;
            }

            private string _datenpfadImportdateien;
            public string DatenpfadImportdateien { get => _datenpfadImportdateien; set { if (SetProperty(ref _datenpfadImportdateien, value)) OnPropertyChanged("IsModified"); } }

            private int _datevFibuKontenueberleitungLfdNr;
            public int DatevFibuKontenueberleitungLfdNr { get => _datevFibuKontenueberleitungLfdNr; set { if (SetProperty(ref _datevFibuKontenueberleitungLfdNr, value)) OnPropertyChanged("IsModified"); } }

            internal bool IsModified(DataImportEllevan shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                return this.DatevFibuKontenueberleitungLfdNr != shadowCopy.DatevFibuKontenueberleitungLfdNr ||
                    this.DatenpfadImportdateien != shadowCopy.DatenpfadImportdateien;
            }
            internal void CopyFrom(DataImportEllevan source)
            {
                this.DatevFibuKontenueberleitungLfdNr = source.DatevFibuKontenueberleitungLfdNr;
                this.DatenpfadImportdateien = source.DatenpfadImportdateien;
            }
        }

        /// <summary>
        /// Block with two integers. Both are compared in IsModified and both are copied in
        /// CopyFrom.
        /// </summary>
        public class DataImportTormevan : BindableBase
        {
            public DataImportTormevan()
            {
                DatevFibuKontenueberleitungLfdNr = 0;
                // This non-zero default remains only in a block created outside Copy, because Copy
                // always overwrites it from the source block.
                DatevKontoJahresverkehrszahlen = 90900;
            }

            private int _datevFibuKontenueberleitungLfdNr;
            public int DatevFibuKontenueberleitungLfdNr { get => _datevFibuKontenueberleitungLfdNr; set { if (SetProperty(ref _datevFibuKontenueberleitungLfdNr, value)) OnPropertyChanged("IsModified"); } }

            private int _datevKontoJahresverkehrszahlen;
            public int DatevKontoJahresverkehrszahlen { get => _datevKontoJahresverkehrszahlen; set { if (SetProperty(ref _datevKontoJahresverkehrszahlen, value)) OnPropertyChanged("IsModified"); } }

            internal bool IsModified(DataImportTormevan shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                return this.DatevFibuKontenueberleitungLfdNr != shadowCopy.DatevFibuKontenueberleitungLfdNr ||
                    !(this.DatevKontoJahresverkehrszahlen == shadowCopy.DatevKontoJahresverkehrszahlen);
            }

            internal void CopyFrom(DataImportTormevan source)
            {
                this.DatevFibuKontenueberleitungLfdNr = source.DatevFibuKontenueberleitungLfdNr;
                this.DatevKontoJahresverkehrszahlen = source.DatevKontoJahresverkehrszahlen;
            }
        }
        /// <summary>
        /// Block of 17 integers: KontoErloese07 and KontoErloese19, plus five groups of three
        /// numbered 01 to 03.
        /// </summary>
        public class DataImportAlridor : BindableBase
        {
            /// <summary>
            /// The Geldtransit, Ausgaben, EcCash and Gutscheine groups get one shared value for 01
            /// to 03, while the Kasse group gets three distinct values.
            /// </summary>
            public DataImportAlridor()
            {
                KontoErloese07 = 43000;
                KontoErloese19 = 44000;
                KontoKasse01 = 16001;
                KontoKasse02 = 16002;
                KontoKasse03 = 16003;
                KontoGeldtransitKasse01 = 14608;
                KontoGeldtransitKasse02 = 14608;
                KontoGeldtransitKasse03 = 14608;
                KontoAusgabenKasse01 = 14609;
                KontoAusgabenKasse02 = 14609;
                KontoAusgabenKasse03 = 14609;
                KontoEcCashKasse01 = 14601;
                KontoEcCashKasse02 = 14601;
                KontoEcCashKasse03 = 14601;
                KontoGutscheineKasse01 = 35001;
                KontoGutscheineKasse02 = 35001;
                KontoGutscheineKasse03 = 35001;
            }
            private int _kontoErloese07;
            public int KontoErloese07 { get => _kontoErloese07; set { if (SetProperty(ref _kontoErloese07, value)) OnPropertyChanged("IsModified"); } }


            private int _kontoErloese19;
            public int KontoErloese19 { get => _kontoErloese19; set { if (SetProperty(ref _kontoErloese19, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoGeldtransitKasse01;
            public int KontoGeldtransitKasse01 { get => _kontoGeldtransitKasse01; set { if (SetProperty(ref _kontoGeldtransitKasse01, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoGeldtransitKasse02;
            public int KontoGeldtransitKasse02 { get => _kontoGeldtransitKasse02; set { if (SetProperty(ref _kontoGeldtransitKasse02, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoGeldtransitKasse03;
            public int KontoGeldtransitKasse03 { get => _kontoGeldtransitKasse03; set { if (SetProperty(ref _kontoGeldtransitKasse03, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoKasse01;
            public int KontoKasse01 { get => _kontoKasse01; set { if (SetProperty(ref _kontoKasse01, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoKasse02;
            public int KontoKasse02 { get => _kontoKasse02; set { if (SetProperty(ref _kontoKasse02, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoKasse03;
            public int KontoKasse03 { get => _kontoKasse03; set { if (SetProperty(ref _kontoKasse03, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoAusgabenKasse01;
            public int KontoAusgabenKasse01 { get => _kontoAusgabenKasse01; set { if (SetProperty(ref _kontoAusgabenKasse01, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoAusgabenKasse02;
            public int KontoAusgabenKasse02 { get => _kontoAusgabenKasse02; set { if (SetProperty(ref _kontoAusgabenKasse02, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoAusgabenKasse03;
            public int KontoAusgabenKasse03 { get => _kontoAusgabenKasse03; set { if (SetProperty(ref _kontoAusgabenKasse03, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoEcCashKasse01;
            public int KontoEcCashKasse01 { get => _kontoEcCashKasse01; set { if (SetProperty(ref _kontoEcCashKasse01, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoEcCashKasse02;
            public int KontoEcCashKasse02 { get => _kontoEcCashKasse02; set { if (SetProperty(ref _kontoEcCashKasse02, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoEcCashKasse03;
            public int KontoEcCashKasse03 { get => _kontoEcCashKasse03; set { if (SetProperty(ref _kontoEcCashKasse03, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoGutscheineKasse01;
            public int KontoGutscheineKasse01 { get => _kontoGutscheineKasse01; set { if (SetProperty(ref _kontoGutscheineKasse01, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoGutscheineKasse02;
            public int KontoGutscheineKasse02 { get => _kontoGutscheineKasse02; set { if (SetProperty(ref _kontoGutscheineKasse02, value)) OnPropertyChanged("IsModified"); } }

            private int _kontoGutscheineKasse03;
            public int KontoGutscheineKasse03 { get => _kontoGutscheineKasse03; set { if (SetProperty(ref _kontoGutscheineKasse03, value)) OnPropertyChanged("IsModified"); } }

            /// <summary>
            /// Compares the same 17 fields that CopyFrom copies. A field added to this block must
            /// go into both methods, or it will neither reach the snapshot nor be detected as
            /// changed.
            /// </summary>
            internal bool IsModified(DataImportAlridor shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                return KontoErloese07 != shadowCopy.KontoErloese07
                    || KontoErloese19 != shadowCopy.KontoErloese19
                    || KontoKasse01 != shadowCopy.KontoKasse01
                    || KontoKasse02 != shadowCopy.KontoKasse02
                    || KontoKasse03 != shadowCopy.KontoKasse03
                    || KontoGeldtransitKasse01 != shadowCopy.KontoGeldtransitKasse01
                    || KontoGeldtransitKasse02 != shadowCopy.KontoGeldtransitKasse02
                    || KontoGeldtransitKasse03 != shadowCopy.KontoGeldtransitKasse03
                    || KontoAusgabenKasse01 != shadowCopy.KontoAusgabenKasse01
                    || KontoAusgabenKasse02 != shadowCopy.KontoAusgabenKasse02
                    || KontoAusgabenKasse03 != shadowCopy.KontoAusgabenKasse03
                    || KontoEcCashKasse01 != shadowCopy.KontoEcCashKasse01
                    || KontoEcCashKasse02 != shadowCopy.KontoEcCashKasse02
                    || KontoEcCashKasse03 != shadowCopy.KontoEcCashKasse03
                    || KontoGutscheineKasse01 != shadowCopy.KontoGutscheineKasse01
                    || KontoGutscheineKasse02 != shadowCopy.KontoGutscheineKasse02
                    || !(KontoGutscheineKasse03 == shadowCopy.KontoGutscheineKasse03)
                    ;
            }
            /// <summary>
            /// Overwrites every field, so the constructor defaults of a block created in Copy never
            /// remain.
            /// </summary>
            internal void CopyFrom(DataImportAlridor source)
            {
                this.KontoErloese07 = source.KontoErloese07;
                this.KontoErloese19 = source.KontoErloese19;
                this.KontoGeldtransitKasse01 = source.KontoGeldtransitKasse01;
                this.KontoGeldtransitKasse02 = source.KontoGeldtransitKasse02;
                this.KontoGeldtransitKasse03 = source.KontoGeldtransitKasse03;
                this.KontoKasse01 = source.KontoKasse01;
                this.KontoKasse02 = source.KontoKasse02;
                this.KontoKasse03 = source.KontoKasse03;
                this.KontoAusgabenKasse01 = source.KontoAusgabenKasse01;
                this.KontoAusgabenKasse02 = source.KontoAusgabenKasse02;
                this.KontoAusgabenKasse03 = source.KontoAusgabenKasse03;
                this.KontoEcCashKasse01 = source.KontoEcCashKasse01;
                this.KontoEcCashKasse02 = source.KontoEcCashKasse02;
                this.KontoEcCashKasse03 = source.KontoEcCashKasse03;
                this.KontoGutscheineKasse01 = source.KontoGutscheineKasse01;
                this.KontoGutscheineKasse02 = source.KontoGutscheineKasse02;

                this.KontoGutscheineKasse03 = source.KontoGutscheineKasse03;
            }

        }
    }
}
