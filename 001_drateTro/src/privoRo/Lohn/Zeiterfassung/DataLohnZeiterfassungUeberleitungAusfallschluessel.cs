/*
 * Maps one Ausfallschluessel from imported time-recording data onto up to two target keys, each
 * with its own label. It also holds three flags and is stored per Mandant under its own running
 * key. The constructor calls Clear for defaults, and CopyFrom overwrites each of the eleven
 * properties in place. When the source is null, CopyFrom clears the record instead. No code here
 * reads the flags or validates the keys; the class only carries the values.
 */
using privoRo.Global;


namespace privoRo.Lohn.Zeiterfassung
{
    /// <summary>
    /// Each setter passes through the base class's SetProperty instead of writing its field
    /// directly, so Clear and CopyFrom take the same route as any single assignment.
    /// </summary>
    public class DataLohnZeiterfassungUeberleitungAusfallschluessel : BindableBase
    {
        #region Felder
        private int lohnZeiterfassungUeberleitungAusfallschluesselLfdNr;
        private int fkMandantLfdNr;
        private string sourceAusfallschluessel;
        private string sourceAusfallschluesselBezeichnung;
        private string targetAusfallschluessel1;
        private string targetAusfallschluesselBezeichnung1;
        private string targetAusfallschluessel2;
        private string targetAusfallschluesselBezeichnung2;
        private bool flag1;
        private bool flag2;
        private bool flag3;
        #endregion
        #region Konstruktor
        public DataLohnZeiterfassungUeberleitungAusfallschluessel()
        {
            Clear();
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Leaves every string as the empty string rather than null, every flag false and both keys
        /// at 0. A newly constructed instance is in exactly this state.
        /// </summary>
        public void Clear()
        {
            LohnZeiterfassungUeberleitungAusfallschluesselLfdNr = 0;
            FkMandantLfdNr = 0;
            SourceAusfallschluessel = "";
            SourceAusfallschluesselBezeichnung = "";
            TargetAusfallschluessel1 = "";
            TargetAusfallschluesselBezeichnung1 = "";
            TargetAusfallschluessel2 = "";
            TargetAusfallschluesselBezeichnung2 = "";
            Flag1 = false;
            Flag2 = false;
            Flag3 = false;
        }
        /// <summary>
        /// Copies values and does not replace the object, so bindings and references to this
        /// instance keep pointing at it. A null source gives the same state as a freshly
        /// constructed object.
        /// </summary>
        public void CopyFrom(DataLohnZeiterfassungUeberleitungAusfallschluessel source)
        {
            // The null check must come first, because every following line reads from the source.
            if (source == null) { Clear(); return; }
            LohnZeiterfassungUeberleitungAusfallschluesselLfdNr = source.LohnZeiterfassungUeberleitungAusfallschluesselLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            SourceAusfallschluessel = source.SourceAusfallschluessel;
            SourceAusfallschluesselBezeichnung = source.SourceAusfallschluesselBezeichnung;
            TargetAusfallschluessel1 = source.TargetAusfallschluessel1;
            TargetAusfallschluesselBezeichnung1 = source.TargetAusfallschluesselBezeichnung1;
            TargetAusfallschluessel2 = source.TargetAusfallschluessel2;
            TargetAusfallschluesselBezeichnung2 = source.TargetAusfallschluesselBezeichnung2;
            Flag1 = source.Flag1;
            Flag2 = source.Flag2;
            Flag3 = source.Flag3;
        }
        #endregion
        #region Eigenschaften
        /// <summary>
        /// Die laufende Nummer als Primärschlüssel
        /// </summary>
        public int LohnZeiterfassungUeberleitungAusfallschluesselLfdNr
        {
            get { return this.lohnZeiterfassungUeberleitungAusfallschluesselLfdNr; }
            set { this.SetProperty(ref this.lohnZeiterfassungUeberleitungAusfallschluesselLfdNr, value); }
        }
        /// <summary>
        /// Der Fremdschlüssel zum Mandanten
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return this.fkMandantLfdNr; }
            set { this.SetProperty(ref this.fkMandantLfdNr, value); }
        }
        /// <summary>
        /// Der Ausfallschlüssel in den Importdaten
        /// </summary>
        public string SourceAusfallschluessel
        {
            get { return this.sourceAusfallschluessel; }
            set { this.SetProperty(ref this.sourceAusfallschluessel, value); }
        }
        public string SourceAusfallschluesselBezeichnung
        {
            get { return this.sourceAusfallschluesselBezeichnung; }
            set { this.SetProperty(ref this.sourceAusfallschluesselBezeichnung, value); }
        }
        /// <summary>
        /// The two target slots are independent. The class does not require the second slot to be
        /// filled, or to differ from the first.
        /// </summary>
        public string TargetAusfallschluessel1
        {
            get { return this.targetAusfallschluessel1; }
            set { this.SetProperty(ref this.targetAusfallschluessel1, value); }
        }
        public string TargetAusfallschluesselBezeichnung1
        {
            get { return this.targetAusfallschluesselBezeichnung1; }
            set { this.SetProperty(ref this.targetAusfallschluesselBezeichnung1, value); }
        }
        public string TargetAusfallschluessel2
        {
            get { return this.targetAusfallschluessel2; }
            set { this.SetProperty(ref this.targetAusfallschluessel2, value); }
        }
        public string TargetAusfallschluesselBezeichnung2
        {
            get { return this.targetAusfallschluesselBezeichnung2; }
            set { this.SetProperty(ref this.targetAusfallschluesselBezeichnung2, value); }
        }
        /// <summary>
        /// Flag1 to Flag3 are plain bools with no logic attached in this class.
        /// </summary>
        public bool Flag1
        {
            get { return this.flag1; }
            set { this.SetProperty(ref this.flag1, value); }
        }
        public bool Flag2
        {
            get { return this.flag2; }
            set { this.SetProperty(ref this.flag2, value); }
        }
        public bool Flag3
        {
            get { return this.flag3; }
            set { this.SetProperty(ref this.flag3, value); }
        }
        #endregion
    }
}
