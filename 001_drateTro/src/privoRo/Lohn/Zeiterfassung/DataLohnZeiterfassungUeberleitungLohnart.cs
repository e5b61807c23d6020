/*
 * Maps one source Lohnart number from time-recording data onto up to two target Lohnart numbers,
 * each with a label. It also holds five flags and is stored per Mandant under its own running key.
 * Unlike the Ausfallschluessel mapping, the Lohnart values here are ints, so Clear resets them to
 * 0 rather than to the empty string. The constructor calls Clear, and CopyFrom overwrites all
 * thirteen properties in place. When the source is null, CopyFrom clears the record instead.
 */
using privoRo.Global;

namespace privoRo.Lohn.Zeiterfassung
{
    /// <summary>
    /// Setters route through SetProperty of the base class. The flags have no meaning or checks
    /// inside this class.
    /// </summary>
    public class DataLohnZeiterfassungUeberleitungLohnart : BindableBase
    {
        #region Felder
        private int lohnZeiterfassungUeberleitungLohnartLfdNr;
        private int fkMandantLfdNr;
        private int sourceLohnart;
        private string sourceLohnartbezeichnung;
        private int targetLohnart1;
        private string targetLohnartbezeichnung1;
        private int targetLohnart2;
        private string targetLohnartbezeichnung2;
        private bool flag1;
        private bool flag2;
        private bool flag3;
        private bool flag4;
        private bool flag5;
        #endregion
        #region Konstruktor
        public DataLohnZeiterfassungUeberleitungLohnart()
        {
            Clear();
        }
        #endregion
        #region Methoden
        /// <summary>
        /// After Clear the source number and both target numbers are 0, and all three labels are
        /// empty strings. No code here keeps a label in step with its number, so the label has to
        /// be set separately whenever the number changes.
        /// </summary>
        public void Clear()
        {
            LohnZeiterfassungUeberleitungLohnartLfdNr = 0;
            FkMandantLfdNr = 0;
            SourceLohnart = 0;
            SourceLohnartbezeichnung = "";
            TargetLohnart1 = 0;
            TargetLohnartbezeichnung1 = "";
            TargetLohnart2 = 0;
            TargetLohnartbezeichnung2 = "";
            Flag1 = false;
            Flag2 = false;
            Flag3 = false;
            Flag4 = false;
            Flag5 = false;
        }
        /// <summary>
        /// A field-by-field copy keeps this instance. Every property is an int, a string or a bool,
        /// so the copy shares nothing mutable with the source.
        /// </summary>
        public void CopyFrom(DataLohnZeiterfassungUeberleitungLohnart source)
        {
            // Returning right after Clear avoids reading members of a null source.
            if (source == null) { Clear(); return; }
            LohnZeiterfassungUeberleitungLohnartLfdNr = source.LohnZeiterfassungUeberleitungLohnartLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            SourceLohnart = source.SourceLohnart;
            SourceLohnartbezeichnung = source.SourceLohnartbezeichnung;
            TargetLohnart1 = source.TargetLohnart1;
            TargetLohnartbezeichnung1 = source.TargetLohnartbezeichnung1;
            TargetLohnart2 = source.TargetLohnart2;
            TargetLohnartbezeichnung2 = source.TargetLohnartbezeichnung2;
            Flag1 = source.Flag1;
            Flag2 = source.Flag2;
            Flag3 = source.Flag3;
            Flag4 = source.Flag4;
            Flag5 = source.Flag5;
        }
        #endregion
        #region Eigenschaften
        /// <summary>
        /// Die laufende Nummer als Primärschlüssel
        /// </summary>
        public int LohnZeiterfassungUeberleitungLohnartLfdNr
        {
            get { return this.lohnZeiterfassungUeberleitungLohnartLfdNr; }
            set { this.SetProperty(ref this.lohnZeiterfassungUeberleitungLohnartLfdNr, value); }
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
        /// Die zu übertragende Lohnart
        /// </summary>
        public int SourceLohnart
        {
            get { return this.sourceLohnart; }
            set { this.SetProperty(ref this.sourceLohnart, value); }
        }
        /// <summary>
        /// Die dazugehörende Bezeichnung
        /// </summary>
        public string SourceLohnartbezeichnung
        {
            get { return this.sourceLohnartbezeichnung; }
            set { this.SetProperty(ref this.sourceLohnartbezeichnung, value); }
        }
        /// <summary>
        /// Die einzufügende Lohnart1
        /// </summary>
        public int TargetLohnart1
        {
            get { return this.targetLohnart1; }
            set { this.SetProperty(ref this.targetLohnart1, value); }
        }
        /// <summary>
        /// Die dazugehörende Bezeichnung
        /// </summary>
        public string TargetLohnartbezeichnung1
        {
            get { return this.targetLohnartbezeichnung1; }
            set { this.SetProperty(ref this.targetLohnartbezeichnung1, value); }
        }
        /// <summary>
        /// Die einzufügende Lohnart2
        /// </summary>
        public int TargetLohnart2
        {
            get { return this.targetLohnart2; }
            set { this.SetProperty(ref this.targetLohnart2, value); }
        }
        /// <summary>
        /// Die dazugehörende Bezeichnung
        /// </summary>
        public string TargetLohnartbezeichnung2
        {
            get { return this.targetLohnartbezeichnung2; }
            set { this.SetProperty(ref this.targetLohnartbezeichnung2, value); }
        }
        /// <summary>
        /// Flag1 to Flag5 are plain bools; Clear sets all five to false, and CopyFrom takes them
        /// over unchanged.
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
        public bool Flag4
        {
            get { return this.flag4; }
            set { this.SetProperty(ref this.flag4, value); }
        }
        public bool Flag5
        {
            get { return this.flag5; }
            set { this.SetProperty(ref this.flag5, value); }
        }
        #endregion
    }
}
