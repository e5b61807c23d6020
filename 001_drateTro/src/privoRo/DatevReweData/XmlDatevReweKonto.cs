/*
 * Holds one account entry as bindable properties: three account-kind flags, a booked flag, a
 * Herkunft code, the account number, and short and long names. Each setter passes its value
 * through BindableBase.SetProperty for change notification.
 */
using privoRo.Global;

namespace privoRo.DatevReweData
{
    public class XmlDatevReweKonto : BindableBase
    {
        #region Public Properties

        /// <summary>
        /// IsSachkonto, IsDebitor and IsKreditor are separate booleans. This class never sets one
        /// from another, so any combination can be stored, including none of them.
        /// </summary>
        private bool isSachkonto;
        public bool IsSachkonto
        {
            get { return this.isSachkonto; }
            set { SetProperty(ref this.isSachkonto, value); }
        }

        private bool isDebitor;
        public bool IsDebitor
        {
            get { return this.isDebitor; }
            set { SetProperty(ref this.isDebitor, value); }
        }
        private bool isKreditor;
        public bool IsKreditor
        {
            get { return this.isKreditor; }
            set { SetProperty(ref this.isKreditor, value); }
        }
        private bool isBebucht;
        public bool IsBebucht
        {
            get { return this.isBebucht; }
            set { SetProperty(ref this.isBebucht, value); }
        }
        private string herkunft;
        public string Herkunft
        {
            get { return this.herkunft; }
            set { SetProperty(ref this.herkunft, value); }
        }
        private int kontonummer;
        public int Kontonummer
        {
            get { return this.kontonummer; }
            set { SetProperty(ref this.kontonummer, value); }
        }
        private string kontoBezeichnungKurz;
        public string KontoBezeichnungKurz
        {
            get { return this.kontoBezeichnungKurz; }
            set { SetProperty(ref this.kontoBezeichnungKurz, value); }
        }

        private string kontoBezeichnungLang;
        public string KontoBezeichnungLang
        {
            get { return this.kontoBezeichnungLang; }
            set { SetProperty(ref this.kontoBezeichnungLang, value); }
        }
        #endregion

        #region Constructors

        /// <summary>
        /// Starts with all four flags false, Kontonummer 0, empty names and Herkunft set to "S". A
        /// fresh entry therefore counts as none of the three account kinds until a caller sets a
        /// flag.
        /// </summary>
        public XmlDatevReweKonto()
            : base()
        {
            this.IsDebitor = false;
            this.IsKreditor = false;
            this.IsSachkonto = false;
            this.IsBebucht = false;
            this.Herkunft = "S";
            this.Kontonummer = 0;
            this.KontoBezeichnungKurz = "";
            this.KontoBezeichnungLang = "";
        }

        #endregion
    }
}
