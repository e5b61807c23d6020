/*
 * Holds one grid row of login and access-right data for a staff member, with each property setter
 * going through the BindableBase helpers. The constructor calls Clear, which puts every property
 * to its empty value. Both CopyFrom overloads either take over every property from a source row or
 * fall back to Clear when there is nothing to copy. Five status flags feed read-only derived
 * values: four pick an image key and one picks the row background color. The setters of those five
 * flags name the derived property, so it changes together with the flag.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Zugriffsrechte
{
    /// <summary>
    /// Enthält die Daten einer Zeile der GridView im Helpdesk
    /// </summary>
    public class DataZugriffLoginHelpdeskZeile : BindableBase, IGridViewRowColor
    {
        #region consts Enums

        /// <summary>
        /// Clear starts every row at KeinDevice, and CopyFrom copies the value as is; nothing in
        /// this class derives BarcodeAktivierungText from it.
        /// </summary>
        public enum eBarcodeAktivierung
        {
            KeinDevice,
            Nein,
            Teilweise,
            Alle
        }

        #endregion consts Enums

        #region private Felder

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private string _mitarbeiterKurzname = "";
        private int _mitarbeiternummer;
        private int _fkZugriffLoginLfdNr;
        private string _loginName = "";
        /// <summary>
        /// DateTime.MinValue is the empty value Clear gives this field and _lastMobileLogin, so
        /// callers test against it for "no login recorded".
        /// </summary>
        private DateTime _lastLogin;
        private DateTime _lastMobileLogin;
        /// <summary>
        /// Unlike the strings around it, this field and the next have no initializer; the Clear
        /// call in the constructor sets both to an empty string before any caller can read them.
        /// </summary>
        private string _lastMobileAppVersion;
        private string _lastMobileOsVersion;
        private eBarcodeAktivierung _barcodeAktivierung;
        private string _barcodeAktivierungText = "";
        private string _hardwareModel = "";
        private int _fehlerZaehler;
        private bool _isBarcodeVorhanden;
        private bool _isSmsVorhanden;
        private bool _isBenutzerGesperrt;
        private bool _isPasswortVorhanden;
        private bool _isAusgeschieden;

        /// <summary>
        /// Permission flags for the helpdesk actions on this row. Clear starts each at false, and
        /// each holds the value its property shows, except _isZugriffBenutzerEntsperren, which is
        /// stored inverted.
        /// </summary>
        private bool _isZugriffPasswortVergessenCode;
        private bool _isZugriffBarcodeAktivieren;
        private bool _isZugriffHistory;
        private bool _isZugriffBenutzerSperren;
        private bool _isZugriffBenutzerEntsperren;
        private bool _isZugriffPasswortVergessenSms;
        private bool _isZugriffBenutzerLoginInfo;
        /// <summary>
        /// These four are public fields, so code can assign them directly without going through the
        /// property setter and its SetProperty call.
        /// </summary>
        public bool _isZugriffBarcodeLoeschen;
        public bool _isZugriffBarcodeErstellen;
        public bool _isZugriffHandynummerAendern;
        public bool _isZugriffRegistrierungErneutVersenden;
        private bool _isZugriffGeraeteAnzeigen;
        private bool _isZugriffBarcodeDrucken;
        #endregion private Felder

        #region Konstruktoren

        public DataZugriffLoginHelpdeskZeile()
        {
            // Clear is virtual, so an override in a derived class runs here, before that class's
            // own constructor body has run.
            Clear();
        }

        #endregion Konstruktoren

        #region Methoden

        /// <summary>
        /// Initialisiert das Object
        /// </summary>
        public virtual void Clear()
        {
            // Each reset goes through the property setter and not the field, so it passes through
            // SetProperty or SetPropertyEx like any other assignment.
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            FehlerZaehler = 0;
            Mitarbeiternummer = 0;
            MitarbeiterKurzname = "";
            LoginName = "";
            LastLogin = DateTime.MinValue;
            LastMobileLogin = DateTime.MinValue;
            LastMobileAppVersion = "";
            LastMobileOsVersion = "";
            BarcodeAktivierungText = "";
            HardwareModel = "";
            BarcodeAktivierung = eBarcodeAktivierung.KeinDevice;
            IsZugriffBarcodeAktivieren = false;
            IsZugriffHistory = false;
            IsZugriffPasswortVergessenCode = false;
            IsZugriffPasswortVergessenSms = false;
            IsZugriffBenutzerLoginInfo = false;
            IsZugriffBenutzerSperren = false;
            // Assigning false stores true in the inverted backing field, so the getter reads false
            // afterwards, the same as the other permission flags.
            IsZugriffBenutzerEntsperren = false;
            IsZugriffBarcodeLoeschen = false;
            IsZugriffBarcodeErstellen = false;
            IsZugriffHandynummerAendern = false;
            IsZugriffRegistrierungErneutVersenden = false;
            IsZugriffGeraeteAnzeigen = false;
            // These five setters also name a derived property. After the reset, the image keys
            // recompute to blank16 and RowBackground to Transparent.
            IsPasswortVorhanden = false;
            IsBenutzerGesperrt = false;
            IsSmsVorhanden = false;
            IsBarcodeVorhanden = false;
            IsAusgeschieden = false;
            IsZugriffBarcodeDrucken = false;
        }

        /// <summary>
        /// Kopiert die Daten eines DataZugriffLoginHelpdeskZeile- in dieses Object
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataZugriffLoginHelpdeskZeile source)
        {
            // A null source empties this row instead of throwing, so passing null is a way to
            // reset it.
            if (source == null)
            {
                Clear();
                return;
            }

            // Both sides go through the public properties. For IsZugriffBenutzerEntsperren the
            // getter and the setter each invert, so the source's backing value arrives unchanged.
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
            FehlerZaehler = source.FehlerZaehler;
            Mitarbeiternummer = source.Mitarbeiternummer;
            MitarbeiterKurzname = source.MitarbeiterKurzname;
            LoginName = source.LoginName;
            LastLogin = source.LastLogin;
            LastMobileLogin = source.LastMobileLogin;
            LastMobileAppVersion = source.LastMobileAppVersion;
            LastMobileOsVersion = source.LastMobileOsVersion;
            BarcodeAktivierungText = source.BarcodeAktivierungText;
            BarcodeAktivierung = source.BarcodeAktivierung;
            HardwareModel = source.HardwareModel;
            IsZugriffBarcodeAktivieren = source.IsZugriffBarcodeAktivieren;
            IsZugriffHistory = source.IsZugriffHistory;
            IsZugriffPasswortVergessenCode = source.IsZugriffPasswortVergessenCode;
            IsZugriffPasswortVergessenSms = source.IsZugriffPasswortVergessenSms;
            IsZugriffBenutzerLoginInfo = source.IsZugriffBenutzerLoginInfo;
            IsZugriffBenutzerSperren = source.IsZugriffBenutzerSperren;
            IsZugriffBenutzerEntsperren = source.IsZugriffBenutzerEntsperren;
            IsZugriffBarcodeLoeschen = source.IsZugriffBarcodeLoeschen;
            IsZugriffBarcodeErstellen = source.IsZugriffBarcodeErstellen;
            IsZugriffHandynummerAendern = source.IsZugriffHandynummerAendern;
            IsZugriffRegistrierungErneutVersenden = source.IsZugriffRegistrierungErneutVersenden;
            IsZugriffGeraeteAnzeigen = source.IsZugriffGeraeteAnzeigen;
            IsPasswortVorhanden = source.IsPasswortVorhanden;
            IsBenutzerGesperrt = source.IsBenutzerGesperrt;
            IsSmsVorhanden = source.IsSmsVorhanden;
            IsBarcodeVorhanden = source.IsBarcodeVorhanden;
            IsAusgeschieden = source.IsAusgeschieden;
            IsZugriffBarcodeDrucken = source.IsZugriffBarcodeDrucken;
        }

        /// <summary>
        /// Kopiert die Daten des ersten Liste-Element einer List&lt;DataZugriffLoginHelpdeskZeile&gt; in dieses Object
        /// </summary>
        /// <param name="liste">Die zu kopierende Liste</param>
        public void CopyFrom(List<DataZugriffLoginHelpdeskZeile> liste)
        {
            // Only the first element is used: a list of three rows copies row 0 and ignores the
            // other two, and a null or empty list clears this row.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // This delegates to the single-row overload, so a null first element also ends in
            // Clear.
            CopyFrom(liste[0]);
        }

        #endregion Methoden

        #region Properties

        /// <summary>
        /// Each plain property below pairs a getter on its field with a SetProperty call. None of
        /// them validates, so any int is accepted, including zero or negative keys.
        /// </summary>
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterLfdNr;
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkZugriffLoginLfdNr
        {
            get => _fkZugriffLoginLfdNr;
            set { SetProperty(ref _fkZugriffLoginLfdNr, value); }
        }

        /// <summary>
        /// The value is kept as given; nothing in this class counts it up, resets it on its own or
        /// caps it.
        /// </summary>
        public int FehlerZaehler
        {
            get => _fehlerZaehler;
            set { SetProperty(ref _fehlerZaehler, value); }
        }

        public int Mitarbeiternummer
        {
            get => _mitarbeiternummer;
            set { SetProperty(ref _mitarbeiternummer, value); }
        }

        public string MitarbeiterKurzname
        {
            get => _mitarbeiterKurzname;
            set { SetProperty(ref _mitarbeiterKurzname, value); }
        }

        public string LoginName
        {
            get => _loginName;
            set { SetProperty(ref _loginName, value); }
        }

        public DateTime LastLogin
        {
            get { return _lastLogin; }
            set { SetProperty(ref _lastLogin, value); }
        }

        public DateTime LastMobileLogin
        {
            get { return _lastMobileLogin; }
            set { SetProperty(ref _lastMobileLogin, value); }
        }

        public string LastMobileAppVersion
        {
            get => _lastMobileAppVersion;
            set { SetProperty(ref _lastMobileAppVersion, value); }
        }

        public string LastMobileOsVersion
        {
            get { return _lastMobileOsVersion; }
            set { SetProperty(ref _lastMobileOsVersion, value); }
        }

        public string BarcodeAktivierungText
        {
            get => _barcodeAktivierungText;
            set { SetProperty(ref _barcodeAktivierungText, value); }
        }

        public string HardwareModel
        {
            get => _hardwareModel;
            set { SetProperty(ref _hardwareModel, value); }
        }

        /// <summary>
        /// Nothing here keeps BarcodeAktivierungText in step with this value, so a caller that
        /// changes one has to set the other as well.
        /// </summary>
        public eBarcodeAktivierung BarcodeAktivierung
        {
            get => _barcodeAktivierung;
            set { SetProperty(ref _barcodeAktivierung, value); }
        }

        public bool IsZugriffBarcodeAktivieren
        {
            get => _isZugriffBarcodeAktivieren;
            set { SetProperty(ref _isZugriffBarcodeAktivieren, value); }
        }

        public bool IsZugriffGeraeteAnzeigen
        {
            get => _isZugriffGeraeteAnzeigen;
            set { SetProperty(ref _isZugriffGeraeteAnzeigen, value); }
        }

        public bool IsZugriffHistory
        {
            get => _isZugriffHistory;
            set { SetProperty(ref _isZugriffHistory, value); }
        }

        public bool IsZugriffPasswortVergessenCode
        {
            get => _isZugriffPasswortVergessenCode;
            set { SetProperty(ref _isZugriffPasswortVergessenCode, value); }
        }

        public bool IsZugriffPasswortVergessenSms
        {
            get => _isZugriffPasswortVergessenSms;
            set { SetProperty(ref _isZugriffPasswortVergessenSms, value); }
        }

        public bool IsZugriffBenutzerLoginInfo
        {
            get => _isZugriffBenutzerLoginInfo;
            set { SetProperty(ref _isZugriffBenutzerLoginInfo, value); }
        }

        public bool IsZugriffBenutzerSperren
        {
            get => _isZugriffBenutzerSperren;
            set { SetProperty(ref _isZugriffBenutzerSperren, value); }
        }

        /// <summary>
        /// Die Properties IsZugriffBenutzerSperren und IsZugriffBenutzerEntsperren müssen von der UI immer gegensätzlich sein 
        /// </summary>
        public bool IsZugriffBenutzerEntsperren
        {
            // The backing field holds the opposite of the visible value: setting true stores
            // false, and the getter negates it back to true.
            get => !_isZugriffBenutzerEntsperren;
            set { SetProperty(ref _isZugriffBenutzerEntsperren, !value); }
        }

        public bool IsZugriffBarcodeLoeschen
        {
            get => _isZugriffBarcodeLoeschen;
            set { SetProperty(ref _isZugriffBarcodeLoeschen, value); }
        }

        public bool IsZugriffBarcodeErstellen
        {
            get => _isZugriffBarcodeErstellen;
            set { SetProperty(ref _isZugriffBarcodeErstellen, value); }
        }

        public bool IsZugriffBarcodeDrucken
        {
            get => _isZugriffBarcodeDrucken;
            set { SetProperty(ref _isZugriffBarcodeDrucken, value); }
        }

        public bool IsZugriffHandynummerAendern
        {
            get => _isZugriffHandynummerAendern;
            set { SetProperty(ref _isZugriffHandynummerAendern, value); }
        }

        public bool IsZugriffRegistrierungErneutVersenden
        {
            get => _isZugriffRegistrierungErneutVersenden;
            set { SetProperty(ref _isZugriffRegistrierungErneutVersenden, value); }
        }

        public bool IsPasswortVorhanden
        {
            get => _isPasswortVorhanden;
            // SetPropertyEx also receives the name of ImagePasswort, whose result depends on this
            // flag, so a binding on the image can follow the flag.
            set { SetPropertyEx(ref _isPasswortVorhanden, value, nameof(ImagePasswort)); }
        }

        public bool IsBenutzerGesperrt
        {
            get => _isBenutzerGesperrt;
            set { SetPropertyEx(ref _isBenutzerGesperrt, value, nameof(ImageBenutzerGesperrt)); }
        }

        public bool IsSmsVorhanden
        {
            get => _isSmsVorhanden;
            set { SetPropertyEx(ref _isSmsVorhanden, value, nameof(ImageSms)); }
        }

        public bool IsBarcodeVorhanden
        {
            get => _isBarcodeVorhanden;
            set { SetPropertyEx(ref _isBarcodeVorhanden, value, nameof(ImageBarcode)); }
        }

        public bool IsAusgeschieden
        {
            get => _isAusgeschieden;
            // This names RowBackground, so a change of this flag is passed on as a change of the
            // row color too.
            set { SetPropertyEx(ref _isAusgeschieden, value, nameof(RowBackground)); }
        }

        #region Images

        /// <summary>
        /// JsonIgnore keeps these derived image keys out of Newtonsoft.Json output; each get
        /// recomputes them from its flag. For example, IsBarcodeVorhanden false gives blank16 and
        /// true gives barcode16.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string ImageBarcode
        {
            get
            {
                if (!IsBarcodeVorhanden)
                {
                    return "blank16";
                }

                return "barcode16";
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string ImagePasswort
        {
            get
            {
                // A missing password gives blank16, the same empty key used by the other three
                // image properties.
                if (!IsPasswortVorhanden)
                {
                    return "blank16";
                }

                return "key16";
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string ImageBenutzerGesperrt
        {
            get
            {
                // A blocked user gives sign_forbidden16; an unblocked user gives blank16.
                if (!IsBenutzerGesperrt)
                {
                    return "blank16";
                }

                return "sign_forbidden16";
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string ImageSms
        {
            get
            {
                // An SMS flag of true gives sms16; false gives blank16.
                if (!IsSmsVorhanden)
                {
                    return "blank16";
                }

                return "sms16";
            }
        }

        #endregion Images

        #region Test

        /// <summary>
        /// Each get recomputes this from IsAusgeschieden: true gives SchriftGrau and false gives
        /// Transparent. JsonIgnore keeps it out of serialized output.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public MyGlobalEnums.eColor RowBackground
        {
            get
            {
                if (!IsAusgeschieden)
                    return MyGlobalEnums.eColor.Transparent;

                return MyGlobalEnums.eColor.SchriftGrau;
            }
        }

        #endregion Test
        #endregion Properties
    }
}
