/*
 * Holds the per-report option blocks of the Fibu report settings, where a null block means that
 * report type has no options. IsModifiedAuswertungen compares the blocks with a shadow copy, and
 * CopyAuswertungen copies a source into a target. Both keep null as null and handle each block in
 * the same way. Blocks that carry values copy and compare through their own CopyFrom and
 * IsModified. The two empty marker classes are compared and copied only by whether they exist.
 * Every property setter also raises IsModified, so a bound view can re-read the modified state
 * after any change.
 */
namespace privoRo.Fibu
{
    /// <summary>
    /// Option objects of the report types that the Fibu report models read (Allelor, Summen- und
    /// Saldenliste, OPOS, the aggregations and the Kost2 barcode check). Like the other option
    /// objects a null object means the report type has no options, and copy and IsModified keep
    /// that null.
    /// </summary>
    public partial class DataFibuAuswertungEinstellungen
    {
        #region Definition

        /// <summary>
        /// One field per report type. A null value means the report type is not set up; the three
        /// aggregation fields share one class.
        /// </summary>
        private DataAllelor allelor;
        private DataSummenSaldenliste summenSaldenliste;
        private DataOpos opos;
        private DataAggregation aggregation;
        private DataAggregation aggregationKost;
        private DataAggregation aggregationKostChefuebersicht;
        private DataAbgleichBarcodesKost2 abgleichBarcodesKost2;

        #endregion

        #region Eigenschaften

        public DataAllelor Allelor
        {
            get => allelor;
            // IsModified is raised only when SetProperty returns true, so assigning the same
            // object again raises nothing extra.
            set { if (SetProperty(ref allelor, value)) { OnPropertyChanged("IsModified"); } }
        }
        public DataSummenSaldenliste SummenSaldenliste
        {
            get => summenSaldenliste;
            set { if (SetProperty(ref summenSaldenliste, value)) { OnPropertyChanged("IsModified"); } }
        }
        public DataOpos Opos
        {
            get => opos;
            set { if (SetProperty(ref opos, value)) { OnPropertyChanged("IsModified"); } }
        }
        public DataAggregation Aggregation
        {
            get => aggregation;
            set { if (SetProperty(ref aggregation, value)) { OnPropertyChanged("IsModified"); } }
        }
        public DataAggregation AggregationKost
        {
            get => aggregationKost;
            set { if (SetProperty(ref aggregationKost, value)) { OnPropertyChanged("IsModified"); } }
        }
        public DataAggregation AggregationKostChefuebersicht
        {
            get => aggregationKostChefuebersicht;
            set { if (SetProperty(ref aggregationKostChefuebersicht, value)) { OnPropertyChanged("IsModified"); } }
        }
        public DataAbgleichBarcodesKost2 AbgleichBarcodesKost2
        {
            get => abgleichBarcodesKost2;
            set { if (SetProperty(ref abgleichBarcodesKost2, value)) { OnPropertyChanged("IsModified"); } }
        }

        #endregion

        #region Copy / IsModified

        /// <summary>
        /// ORs together the result of every non-null block, so all blocks are checked even after
        /// one has already reported a change. A block that is null here is skipped whatever the
        /// shadow copy holds. For a block with values, the block's own IsModified returns true when
        /// the shadow copy lacks that block.
        /// </summary>
        private bool IsModifiedAuswertungen(DataFibuAuswertungEinstellungen shadowCopy)
        {
            bool retValue = false;
            // |= instead of an early return evaluates every block in turn; for example, Allelor
            // unchanged but Opos newly set still gives true.
            if (Allelor != null) { retValue |= Allelor.IsModified(shadowCopy.Allelor); }
            if (SummenSaldenliste != null) { retValue |= SummenSaldenliste.IsModified(shadowCopy.SummenSaldenliste); }
            // DataOpos has no values, so only its presence matters: it counts as modified when it
            // exists here but not in the shadow copy.
            if (Opos != null) { retValue |= shadowCopy.Opos == null; }
            if (Aggregation != null) { retValue |= Aggregation.IsModified(shadowCopy.Aggregation); }
            if (AggregationKost != null) { retValue |= AggregationKost.IsModified(shadowCopy.AggregationKost); }
            if (AggregationKostChefuebersicht != null) { retValue |= AggregationKostChefuebersicht.IsModified(shadowCopy.AggregationKostChefuebersicht); }
            // Same presence-only check as Opos, for the value-less Kost2 barcode block.
            if (AbgleichBarcodesKost2 != null) { retValue |= shadowCopy.AbgleichBarcodesKost2 == null; }
            return retValue;
        }

        /// <summary>
        /// For each block: a null source makes the target null. Otherwise the target's existing
        /// object is reused if it has one, or a new one is created, and CopyFrom fills it. CopyFrom
        /// returns the same object, which is then assigned back through the property setter.
        /// </summary>
        private static void CopyAuswertungen(DataFibuAuswertungEinstellungen target, DataFibuAuswertungEinstellungen source)
        {
            target.Allelor = source.Allelor == null ? null : (target.Allelor ?? new DataAllelor()).CopyFrom(source.Allelor);
            target.SummenSaldenliste = source.SummenSaldenliste == null ? null : (target.SummenSaldenliste ?? new DataSummenSaldenliste()).CopyFrom(source.SummenSaldenliste);
            // The value-less block is never filled from the source; the target only gets an
            // object, either its own or a new one, so that presence matches.
            target.Opos = source.Opos == null ? null : (target.Opos ?? new DataOpos());
            target.Aggregation = source.Aggregation == null ? null : (target.Aggregation ?? new DataAggregation()).CopyFrom(source.Aggregation);
            target.AggregationKost = source.AggregationKost == null ? null : (target.AggregationKost ?? new DataAggregation()).CopyFrom(source.AggregationKost);
            target.AggregationKostChefuebersicht = source.AggregationKostChefuebersicht == null ? null : (target.AggregationKostChefuebersicht ?? new DataAggregation()).CopyFrom(source.AggregationKostChefuebersicht);
            // Like Opos, only presence is copied, because DataAbgleichBarcodesKost2 holds no
            // values.
            target.AbgleichBarcodesKost2 = source.AbgleichBarcodesKost2 == null ? null : (target.AbgleichBarcodesKost2 ?? new DataAbgleichBarcodesKost2());
        }

        #endregion

        #region Extension

        /// <summary>
        /// Options of the ALLELOR report: form number, language, cost centre input and whether
        /// the report runs by booking date instead of the DATEV batch date.
        /// </summary>
        public class DataAllelor : Global.BindableBase
        {
            /// <summary>
            /// Backing fields of the ALLELOR options. Each is set only through its property, so
            /// SetProperty and the IsModified notification run on change.
            /// </summary>
            private int allelorForm;
            private Global.MyGlobal.eSprache sprache;
            private bool isEingabeKostenstelle;
            private string kostenstelle;
            private bool isLeerzeilenAusblenden;
            private bool isAuswertungNachBuchungsdatum;

            /// <summary>
            /// Defaults are form 1, German and an empty cost centre; the three flags start as
            /// false. A fresh block therefore differs from a shadow copy only when the shadow copy
            /// holds other values.
            /// </summary>
            public DataAllelor()
            {
                AllelorForm = 1;
                Sprache = Global.MyGlobal.eSprache.deutsch;
                Kostenstelle = "";
            }

            /// <summary>
            /// A missing shadow block counts as a change. Otherwise all six values are compared,
            /// and Kostenstelle is compared as a string, so "" and null count as different.
            /// </summary>
            internal bool IsModified(DataAllelor shadowCopy)
            {
                if (shadowCopy == null) { return true; }
                return
                    AllelorForm != shadowCopy.AllelorForm ||
                    Sprache != shadowCopy.Sprache ||
                    IsEingabeKostenstelle != shadowCopy.IsEingabeKostenstelle ||
                    Kostenstelle != shadowCopy.Kostenstelle ||
                    IsLeerzeilenAusblenden != shadowCopy.IsLeerzeilenAusblenden ||
                    IsAuswertungNachBuchungsdatum != shadowCopy.IsAuswertungNachBuchungsdatum;
            }

            /// <summary>
            /// Copies all six values through the setters and returns this, which lets
            /// CopyAuswertungen create, fill and assign the block in one expression.
            /// </summary>
            internal DataAllelor CopyFrom(DataAllelor source)
            {
                AllelorForm = source.AllelorForm;
                Sprache = source.Sprache;
                IsEingabeKostenstelle = source.IsEingabeKostenstelle;
                Kostenstelle = source.Kostenstelle;
                IsLeerzeilenAusblenden = source.IsLeerzeilenAusblenden;
                IsAuswertungNachBuchungsdatum = source.IsAuswertungNachBuchungsdatum;
                return this;
            }

            /// <summary>
            /// Every setter follows one pattern: store through SetProperty, and raise IsModified
            /// only when SetProperty returns true.
            /// </summary>
            public int AllelorForm { get => allelorForm; set { if (SetProperty(ref allelorForm, value)) { OnPropertyChanged("IsModified"); } } }
            public Global.MyGlobal.eSprache Sprache { get => sprache; set { if (SetProperty(ref sprache, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsEingabeKostenstelle { get => isEingabeKostenstelle; set { if (SetProperty(ref isEingabeKostenstelle, value)) { OnPropertyChanged("IsModified"); } } }
            public string Kostenstelle { get => kostenstelle; set { if (SetProperty(ref kostenstelle, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsLeerzeilenAusblenden { get => isLeerzeilenAusblenden; set { if (SetProperty(ref isLeerzeilenAusblenden, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsAuswertungNachBuchungsdatum { get => isAuswertungNachBuchungsdatum; set { if (SetProperty(ref isAuswertungNachBuchungsdatum, value)) { OnPropertyChanged("IsModified"); } } }
        }

        /// <summary>
        /// Options of the Summen- und Saldenliste: cost centre input and signed Excel export.
        /// </summary>
        public class DataSummenSaldenliste : Global.BindableBase
        {
            private bool isEingabeKostenstelle;
            private string kostenstelle;
            private bool isExcelExportMitVorzeichen;

            /// <summary>
            /// Only Kostenstelle needs a start value; the two flags default to false.
            /// </summary>
            public DataSummenSaldenliste()
            {
                Kostenstelle = "";
            }

            /// <summary>
            /// Returns true for a missing shadow block; otherwise it compares the cost centre input
            /// flag, the cost centre text and the signed export flag.
            /// </summary>
            internal bool IsModified(DataSummenSaldenliste shadowCopy)
            {
                if (shadowCopy == null) { return true; }
                return
                    IsEingabeKostenstelle != shadowCopy.IsEingabeKostenstelle ||
                    Kostenstelle != shadowCopy.Kostenstelle ||
                    IsExcelExportMitVorzeichen != shadowCopy.IsExcelExportMitVorzeichen;
            }

            /// <summary>
            /// Copies the three values through the setters and returns this for use in
            /// CopyAuswertungen.
            /// </summary>
            internal DataSummenSaldenliste CopyFrom(DataSummenSaldenliste source)
            {
                IsEingabeKostenstelle = source.IsEingabeKostenstelle;
                Kostenstelle = source.Kostenstelle;
                IsExcelExportMitVorzeichen = source.IsExcelExportMitVorzeichen;
                return this;
            }

            public bool IsEingabeKostenstelle { get => isEingabeKostenstelle; set { if (SetProperty(ref isEingabeKostenstelle, value)) { OnPropertyChanged("IsModified"); } } }
            public string Kostenstelle { get => kostenstelle; set { if (SetProperty(ref kostenstelle, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsExcelExportMitVorzeichen { get => isExcelExportMitVorzeichen; set { if (SetProperty(ref isExcelExportMitVorzeichen, value)) { OnPropertyChanged("IsModified"); } } }
        }

        /// <summary>
        /// Options of an aggregation report (plain, by cost centre, executive overview): the
        /// aggregation scheme and whether the DATEV batch date is used.
        /// </summary>
        public class DataAggregation : Global.BindableBase
        {
            /// <summary>
            /// There is no constructor, so a new block starts with scheme number 0 and the flag
            /// false.
            /// </summary>
            private int fibuAggregationLfdNr;
            private bool isUseDatevVorlaufdatum;

            /// <summary>
            /// One comparison serves all three aggregation blocks; a missing shadow block counts as
            /// a change.
            /// </summary>
            internal bool IsModified(DataAggregation shadowCopy)
            {
                if (shadowCopy == null) { return true; }
                return
                    FibuAggregationLfdNr != shadowCopy.FibuAggregationLfdNr ||
                    IsUseDatevVorlaufdatum != shadowCopy.IsUseDatevVorlaufdatum;
            }

            /// <summary>
            /// Copies the scheme number and the flag; returns this so CopyAuswertungen can assign
            /// the result directly.
            /// </summary>
            internal DataAggregation CopyFrom(DataAggregation source)
            {
                FibuAggregationLfdNr = source.FibuAggregationLfdNr;
                IsUseDatevVorlaufdatum = source.IsUseDatevVorlaufdatum;
                return this;
            }

            public int FibuAggregationLfdNr { get => fibuAggregationLfdNr; set { if (SetProperty(ref fibuAggregationLfdNr, value)) { OnPropertyChanged("IsModified"); } } }
            public bool IsUseDatevVorlaufdatum { get => isUseDatevVorlaufdatum; set { if (SetProperty(ref isUseDatevVorlaufdatum, value)) { OnPropertyChanged("IsModified"); } } }
        }

        /// <summary>
        /// Holds no values: it only tells that the OPOS report is set up.
        /// </summary>
        public class DataOpos
        {
        }

        /// <summary>
        /// Holds no values: it only tells that the Kost2 barcode check is set up.
        /// </summary>
        public class DataAbgleichBarcodesKost2
        {
        }

        #endregion
    }
}
