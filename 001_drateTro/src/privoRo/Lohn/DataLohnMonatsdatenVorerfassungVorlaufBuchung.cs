/*
 * Holds one booking row that is linked to a Vorlauf record through
 * FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr. The row carries numeric values such as
 * Stundenanzahl, Tagesanzahl and Wert, display texts, an eZuordnungsmonat choice and a row colour.
 * One partial part declares the fields, the setter-routed properties and IGridViewRowColor, and
 * the other holds the reset and copy logic. Clear is the single place that defines default values:
 * the constructor calls it, and CopyFrom falls back to it when given null.
 */
using privoRo.Global;
using static privoRo.Global.MyGlobalEnums;
namespace privoRo.Lohn
{
    #region GridView

    public partial class DataLohnMonatsdatenVorerfassungVorlaufBuchung : BindableBase, IGridViewRowColor
    {
        private int _lohnMonatsdatenVorerfassungLohnVorlaufBuchungLfdNr;
        private int _fkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _personalnummer;
        private int _kalendertag;
        /// <summary>
        /// String fields start as "" at declaration, which runs before the constructor body; Clear
        /// then assigns "" again through the setters.
        /// </summary>
        private string _ausfallschluessel = "";
        private int _lohnart;
        /// <summary>
        /// decimal keeps Stundenanzahl, Tagesanzahl, Wert and the two Abweichend values exact in
        /// base ten, so 7.5 plus 0.1 gives exactly 7.6 with no binary rounding.
        /// </summary>
        private decimal _stundenanzahl;
        private decimal _tagesanzahl;
        private decimal _wert;
        private decimal _abweichenderFaktor;
        private decimal _abweichendeLohnveraenderung;
        private string _kostenstellennummer = "";
        private string _kostentraeger = "";
        private string _ausfallschluesselText = "";
        private string _mitarbeiter = "";
        private string _lohnartText = "";
        private string _bemerkung = "";
        /// <summary>
        /// Backing field for RowBackground; Clear sets it to eColor.Standard, and CopyFrom takes
        /// the colour from the source as well.
        /// </summary>
        private eColor _rowBackground;
        /// <summary>
        /// Bindings and code that use this property must write the name exactly as Zuordnugnsmonat,
        /// the spelling that the field and the property share.
        /// </summary>
        private DataLohnMonatsdatenVorerfassungStamm.eZuordnungsmonat _zuordnugnsmonat;

        public int LohnMonatsdatenVorerfassungLohnVorlaufBuchungLfdNr { get => _lohnMonatsdatenVorerfassungLohnVorlaufBuchungLfdNr; set => this.SetProperty(ref _lohnMonatsdatenVorerfassungLohnVorlaufBuchungLfdNr, value, nameof (LohnMonatsdatenVorerfassungLohnVorlaufBuchungLfdNr)); }
        public int FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr { get => _fkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr; set => this.SetProperty(ref _fkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr, value, nameof (FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr)); }
        public int FkMandantLfdNr { get => _fkMandantLfdNr; set => this.SetProperty(ref _fkMandantLfdNr, value, nameof (FkMandantLfdNr)); }
        public int FkInternetMandantLohnMitarbeiterLfdNr { get => _fkInternetMandantLohnMitarbeiterLfdNr; set => this.SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, nameof (FkInternetMandantLohnMitarbeiterLfdNr)); }
        public int Personalnummer { get => _personalnummer; set => this.SetProperty(ref _personalnummer, value, nameof (Personalnummer)); }
        public int Kalendertag { get => _kalendertag; set => this.SetProperty(ref _kalendertag, value, nameof (Kalendertag)); }
        public string Ausfallschluessel { get => _ausfallschluessel; set => this.SetProperty(ref _ausfallschluessel, value, nameof (Ausfallschluessel)); }
        public int Lohnart { get => _lohnart; set => this.SetProperty(ref _lohnart, value, nameof (Lohnart)); }
        public decimal Stundenanzahl { get => _stundenanzahl; set => this.SetProperty(ref _stundenanzahl, value, nameof (Stundenanzahl)); }
        public decimal Tagesanzahl { get => _tagesanzahl; set => this.SetProperty(ref _tagesanzahl, value, nameof (Tagesanzahl)); }
        public decimal Wert { get => _wert; set => this.SetProperty(ref _wert, value, nameof (Wert)); }
        public decimal AbweichenderFaktor { get => _abweichenderFaktor; set => this.SetProperty(ref _abweichenderFaktor, value, nameof (AbweichenderFaktor)); }
        public decimal AbweichendeLohnveraenderung { get => _abweichendeLohnveraenderung; set => this.SetProperty(ref _abweichendeLohnveraenderung, value, nameof (AbweichendeLohnveraenderung)); }
        public string Kostenstellennummer { get => _kostenstellennummer; set => this.SetProperty(ref _kostenstellennummer, value, nameof (Kostenstellennummer)); }
        public string Kostentraeger { get => _kostentraeger; set => this.SetProperty(ref _kostentraeger, value, nameof (Kostentraeger)); }
        public string AusfallschluesselText { get => _ausfallschluesselText; set => this.SetProperty(ref _ausfallschluesselText, value, nameof (AusfallschluesselText)); }
        public string Mitarbeiter { get => _mitarbeiter; set => this.SetProperty(ref _mitarbeiter, value, nameof (Mitarbeiter)); }
        public string LohnartText { get => _lohnartText; set => this.SetProperty(ref _lohnartText, value, nameof (LohnartText)); }
        public string Bemerkung { get => _bemerkung; set => this.SetProperty(ref _bemerkung, value, nameof (Bemerkung)); }
        public DataLohnMonatsdatenVorerfassungStamm.eZuordnungsmonat Zuordnugnsmonat { get => _zuordnugnsmonat; set => this.SetProperty(ref _zuordnugnsmonat, value, nameof (Zuordnugnsmonat)); }
        public eColor RowBackground { get => _rowBackground; set => this.SetProperty(ref _rowBackground, value, nameof (RowBackground)); }
    }

    #endregion

    #region PublicClass

    public partial class DataLohnMonatsdatenVorerfassungVorlaufBuchung : BindableBase
    {
        /// <summary>
        /// Delegates to Clear so that construction and reset share one set of defaults; a default
        /// changed in Clear changes new instances too.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungVorlaufBuchung()
        {
            this.Clear();
            return;
        }

        /// <summary>
        /// Returns every property to its start value: keys and numbers to 0, strings to "",
        /// RowBackground to eColor.Standard and Zuordnugnsmonat to AktuellerMonat. Each reset runs
        /// through SetProperty, just as an ordinary assignment would.
        /// </summary>
        public void Clear()
        {
            this.LohnMonatsdatenVorerfassungLohnVorlaufBuchungLfdNr = 0;
            this.FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.FkInternetMandantLohnMitarbeiterLfdNr = 0;

            this.Personalnummer = 0;
            this.Kalendertag = 0;
            this.Ausfallschluessel = "";
            this.Lohnart = 0;
            this.Stundenanzahl = 0;
            this.Tagesanzahl = 0;
            this.Wert = 0;
            this.AbweichenderFaktor = 0;
            this.AbweichendeLohnveraenderung = 0;
            this.Kostenstellennummer = "";
            this.Kostentraeger = "";

            this.AusfallschluesselText = "";
            this.Mitarbeiter = "";
            this.LohnartText = "";
            this.Bemerkung = "";
            this.RowBackground = eColor.Standard;
            this.Zuordnugnsmonat = DataLohnMonatsdatenVorerfassungStamm.eZuordnungsmonat.AktuellerMonat;

            return;
        }

        public void CopyFrom(DataLohnMonatsdatenVorerfassungVorlaufBuchung source)
        {
            // A null source resets this instance instead of throwing. For example, a row with
            // Personalnummer 1234 and Wert 80.00 ends with both at 0 and RowBackground at
            // Standard.
            if (source == null)
            {
                Clear();
                return;
            }

            // Every one of the 21 properties is copied, keys and display fields alike, so the
            // target becomes a full copy of source, including its row colour. A new property must
            // be added both here and in Clear.
            this.LohnMonatsdatenVorerfassungLohnVorlaufBuchungLfdNr = source.LohnMonatsdatenVorerfassungLohnVorlaufBuchungLfdNr;
            this.FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr = source.FkLohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            this.Personalnummer = source.Personalnummer;
            this.Kalendertag = source.Kalendertag;
            this.Ausfallschluessel = source.Ausfallschluessel;
            this.Lohnart = source.Lohnart;
            this.Stundenanzahl = source.Stundenanzahl;
            this.Tagesanzahl = source.Tagesanzahl;
            this.Wert = source.Wert;
            this.AbweichenderFaktor = source.AbweichenderFaktor;
            this.AbweichendeLohnveraenderung = source.AbweichendeLohnveraenderung;
            this.Kostenstellennummer = source.Kostenstellennummer;
            this.Kostentraeger = source.Kostentraeger;
            this.AusfallschluesselText = source.AusfallschluesselText;
            this.Mitarbeiter = source.Mitarbeiter;
            this.LohnartText = source.LohnartText;
            this.Bemerkung = source.Bemerkung;
            this.RowBackground = source.RowBackground;
            this.Zuordnugnsmonat = source.Zuordnugnsmonat;

            return;
        }
    }
    #endregion
}
