/*
 * Holds the import source blocks of the Fibu import settings, where a null block means the source
 * is not configured. IsModifiedImporte compares each non-null block with the block in a shadow
 * copy. CopyImporte copies a source into a target, reusing the target's block objects and nulling
 * those the source lacks. Each block class supplies its own CopyFrom and IsModified, and they
 * compare or copy every stored value. The Delta block also carries three lists that are replaced
 * on copy and compared element by element.
 */
using privoRo.Global;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Fibu
{
    /// <summary>
    /// The source blocks of the Delta, Evravan and Bralatra imports. Like the other blocks a null
    /// block means the source is not configured.
    /// </summary>
    public partial class DataFibuImportEinstellungen
    {
        /// <summary>
        /// One block per import source; null means the source is not configured.
        /// </summary>
        private DataImportDelta _importDelta;
        private DataImportEvravan _importEvravan;
        private DataImportBralatra _importBralatra;

        /// <summary>
        /// Each setter raises IsModified only when SetProperty returns true.
        /// </summary>
        public DataImportDelta ImportDelta { get => _importDelta; set { if (SetProperty(ref _importDelta, value)) OnPropertyChanged("IsModified"); } }
        public DataImportEvravan ImportEvravan { get => _importEvravan; set { if (SetProperty(ref _importEvravan, value)) OnPropertyChanged("IsModified"); } }
        public DataImportBralatra ImportBralatra { get => _importBralatra; set { if (SetProperty(ref _importBralatra, value)) OnPropertyChanged("IsModified"); } }

        /// <summary>
        /// ORs the result of each non-null block, so every block is checked. A block that is null
        /// here is skipped, and a block present here but missing in the shadow copy reports true
        /// through its own IsModified.
        /// </summary>
        private bool IsModifiedImporte(DataFibuImportEinstellungen shadowCopy)
        {
            bool b = false;
            if (ImportDelta != null) b |= ImportDelta.IsModified(shadowCopy.ImportDelta);
            if (ImportEvravan != null) b |= ImportEvravan.IsModified(shadowCopy.ImportEvravan);
            if (ImportBralatra != null) b |= ImportBralatra.IsModified(shadowCopy.ImportBralatra);
            return b;
        }

        /// <summary>
        /// A null source block nulls the target block. Otherwise the target's block is reused, or a
        /// new one is created, then filled by CopyFrom and assigned back through the setter.
        /// </summary>
        private static void CopyImporte(DataFibuImportEinstellungen target, DataFibuImportEinstellungen source)
        {
            target.ImportDelta = source.ImportDelta == null ? null : (target.ImportDelta ?? new DataImportDelta()).CopyFrom(source.ImportDelta);
            target.ImportEvravan = source.ImportEvravan == null ? null : (target.ImportEvravan ?? new DataImportEvravan()).CopyFrom(source.ImportEvravan);
            target.ImportBralatra = source.ImportBralatra == null ? null : (target.ImportBralatra ?? new DataImportBralatra()).CopyFrom(source.ImportBralatra);
        }

        /// <summary>
        /// Source block of the Delta import: the booking filter, the goods-purchase transfer rules,
        /// the tax split rules of divided invoices, the factoring and split accounts and the
        /// export folder of the documents. The lists are created empty and never null.
        /// </summary>
        public class DataImportDelta : BindableBase
        {
            /// <summary>
            /// Both account numbers start at 0, the path as "", and the three lists empty. This
            /// lets IsModified and CopyFrom use the lists without a null check.
            /// </summary>
            public DataImportDelta()
            {
                KontonummerFactoringbank = 0;
                KontonummerAufteilungRechnungen = 0;
                PfadDokumenteExport = "";
                FibuKontenfilterZeile = [];
                FibuKontenueberleitungWareneinkaufZeile = [];
                FibuKontenueberleistungAufteilungUSt = [];
            }

            private int _kontonummerFactoringbank;
            public int KontonummerFactoringbank { get => _kontonummerFactoringbank; set { if (SetProperty(ref _kontonummerFactoringbank, value)) OnPropertyChanged("IsModified"); } }

            private int _kontonummerAufteilungRechnungen;
            public int KontonummerAufteilungRechnungen { get => _kontonummerAufteilungRechnungen; set { if (SetProperty(ref _kontonummerAufteilungRechnungen, value)) OnPropertyChanged("IsModified"); } }

            private string _pfadDokumenteExport;
            public string PfadDokumenteExport { get => _pfadDokumenteExport; set { if (SetProperty(ref _pfadDokumenteExport, value)) OnPropertyChanged("IsModified"); } }

            /// <summary>
            /// These lists are plain auto-properties without change notification. Edits to them
            /// show up only through IsModified, and a new list replaces them on copy.
            /// </summary>
            public List<DataFibuKontenfilterZeile> FibuKontenfilterZeile { get; set; }
            public List<DataFibuKontenfilterZeile> FibuKontenueberleitungWareneinkaufZeile { get; set; }
            public List<DataFibuKontenfilterZeile> FibuKontenueberleistungAufteilungUSt { get; set; }

            /// <summary>
            /// A missing shadow block counts as a change.
            /// </summary>
            internal bool IsModified(DataImportDelta shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                // The lists are compared with SequenceEqual, element by element and in order. A
                // list with the same entries in a different order, or with one extra entry,
                // therefore counts as modified.
                return KontonummerFactoringbank != shadowCopy.KontonummerFactoringbank ||
                    KontonummerAufteilungRechnungen != shadowCopy.KontonummerAufteilungRechnungen ||
                    PfadDokumenteExport != shadowCopy.PfadDokumenteExport ||
                    !FibuKontenfilterZeile.SequenceEqual(shadowCopy.FibuKontenfilterZeile) ||
                    !FibuKontenueberleitungWareneinkaufZeile.SequenceEqual(shadowCopy.FibuKontenueberleitungWareneinkaufZeile) ||
                    !FibuKontenueberleistungAufteilungUSt.SequenceEqual(shadowCopy.FibuKontenueberleistungAufteilungUSt);
            }

            /// <summary>
            /// The scalar values go through the setters, and the lists are rebuilt as new lists
            /// holding the source's elements. Later adding or removing entries in one block's list
            /// does not change the other block's list.
            /// </summary>
            internal DataImportDelta CopyFrom(DataImportDelta source)
            {
                KontonummerFactoringbank = source.KontonummerFactoringbank;
                KontonummerAufteilungRechnungen = source.KontonummerAufteilungRechnungen;
                PfadDokumenteExport = source.PfadDokumenteExport;
                // New lists, so the saved sorted lists of the settings page replace the old ones.
                FibuKontenfilterZeile = [.. source.FibuKontenfilterZeile];
                FibuKontenueberleitungWareneinkaufZeile = [.. source.FibuKontenueberleitungWareneinkaufZeile];
                FibuKontenueberleistungAufteilungUSt = [.. source.FibuKontenueberleistungAufteilungUSt];
                return this;
            }
        }

        /// <summary>
        /// Source block of the Evravan import holding only a reference to an account mapping,
        /// where 0 means none is set.
        /// </summary>
        public class DataImportEvravan : BindableBase
        {
            /// <summary>
            /// The only value of this block; a new block starts at 0.
            /// </summary>
            private int _datevFibuKontenueberleitungLfdNr;
            public int DatevFibuKontenueberleitungLfdNr { get => _datevFibuKontenueberleitungLfdNr; set { if (SetProperty(ref _datevFibuKontenueberleitungLfdNr, value)) OnPropertyChanged("IsModified"); } }

            /// <summary>
            /// Returns true for a missing shadow block; otherwise it compares the single mapping
            /// number.
            /// </summary>
            internal bool IsModified(DataImportEvravan shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                return DatevFibuKontenueberleitungLfdNr != shadowCopy.DatevFibuKontenueberleitungLfdNr;
            }

            /// <summary>
            /// Copies the mapping number and returns this, so CopyImporte can assign it directly.
            /// </summary>
            internal DataImportEvravan CopyFrom(DataImportEvravan source)
            {
                DatevFibuKontenueberleitungLfdNr = source.DatevFibuKontenueberleitungLfdNr;
                return this;
            }
        }

        /// <summary>
        /// Source block of the Bralatra import (AlteRex invoice list): revenue accounts for 7 and
        /// 19 percent, the debtor base that the customer number is added to, and the cost centre.
        /// </summary>
        public class DataImportBralatra : BindableBase
        {
            /// <summary>
            /// Only the cost centre text needs a start value; the three account numbers start at 0.
            /// </summary>
            public DataImportBralatra()
            {
                KostAlteRex = "";
            }

            /// <summary>
            /// Revenue account for the 7 percent rate.
            /// </summary>
            private int _kontoAlteRexErloese07;
            public int KontoAlteRexErloese07 { get => _kontoAlteRexErloese07; set { if (SetProperty(ref _kontoAlteRexErloese07, value)) OnPropertyChanged("IsModified"); } }

            /// <summary>
            /// Revenue account for the 19 percent rate.
            /// </summary>
            private int _kontoAlteRexErloese19;
            public int KontoAlteRexErloese19 { get => _kontoAlteRexErloese19; set { if (SetProperty(ref _kontoAlteRexErloese19, value)) OnPropertyChanged("IsModified"); } }

            /// <summary>
            /// Debtor base account.
            /// </summary>
            private int _kontoAlteRexDebitoren;
            public int KontoAlteRexDebitoren { get => _kontoAlteRexDebitoren; set { if (SetProperty(ref _kontoAlteRexDebitoren, value)) OnPropertyChanged("IsModified"); } }

            /// <summary>
            /// Cost centre as text; starts as "" so comparison with a fresh shadow block does not
            /// meet null.
            /// </summary>
            private string _kostAlteRex;
            public string KostAlteRex { get => _kostAlteRex; set { if (SetProperty(ref _kostAlteRex, value)) OnPropertyChanged("IsModified"); } }

            /// <summary>
            /// A missing shadow block counts as a change; otherwise the three accounts and the cost
            /// centre text are compared.
            /// </summary>
            internal bool IsModified(DataImportBralatra shadowCopy)
            {
                if (shadowCopy == null)
                    return true;

                return KontoAlteRexErloese07 != shadowCopy.KontoAlteRexErloese07 ||
                    KontoAlteRexErloese19 != shadowCopy.KontoAlteRexErloese19 ||
                    KontoAlteRexDebitoren != shadowCopy.KontoAlteRexDebitoren ||
                    KostAlteRex != shadowCopy.KostAlteRex;
            }

            /// <summary>
            /// Copies all four values through the setters and returns this.
            /// </summary>
            internal DataImportBralatra CopyFrom(DataImportBralatra source)
            {
                KontoAlteRexErloese07 = source.KontoAlteRexErloese07;
                KontoAlteRexErloese19 = source.KontoAlteRexErloese19;
                KontoAlteRexDebitoren = source.KontoAlteRexDebitoren;
                KostAlteRex = source.KostAlteRex;
                return this;
            }
        }
    }
}
