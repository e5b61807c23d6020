/*
 * Holds one monthly payroll pre-entry value together with its keys, labels and status flags, and
 * turns the raw value into display text. The value lives in several typed slots, and Einheit
 * selects which slot WertFormatiert, IsWertFormatiertAlignRight and IsEmpty read. Setters go
 * through SetProperty or SetPropertyEx from BindableBase. The value and status setters also pass
 * the names of the computed properties that read them. The constructor captures the thread culture
 * and then calls Clear, so every new instance starts from the same reset values. CopyFrom
 * overwrites every property that Clear resets, and the culture as well, from another instance.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    public partial class DataLohnMonatsdatenVorerfassungWert : BindableBase, IFeldStatus
    {
        #region Member
        /// <summary>
        /// String fields start as empty strings, and the constructor's Clear call sets them to ""
        /// again through the properties.
        /// </summary>
        private string _variablenname = "";
        private string _beschreibung = "";
        private string _bezeichnung = "";
        private string _kost = "";
        private string _wertString = "";
        private string _bemerkung = "";
        private bool _isFestgeschrieben;
        private bool _isFreigegeben;
        private bool _isZugriffReadOnly;
        private bool _wertBool;
        private bool _isBemerkungAnzeigen;
        private bool _isWertLeer;
        private bool _isManuellErledigen;
        private DateTime? _wertDateTime;
        private decimal _wertDecimal;
        private MyGlobalEnums.eEinheit _einheit;
        private MyGlobalEnums.eFeldStatus _feldStatus;
        private Guid _id;
        private Guid _idFeld;
        private int _fkLohnMonatsdatenVorerfassungStammLfdNr;
        /// <summary>
        /// Backs LohnPersonalakteIndividuellesFeldLfdNr, whose name differs from this field's.
        /// </summary>
        private int _individuellesFeldLfdNr;
        private int _internetMandantMitarbeiterLfdNr;
        private int _reihenfolge;
        private int _fkMandantLfdNr;
        private int _wertInt;
        private int _lohnMonatsdatenVorerfassungMitarbeiterLfdNr;
        private int _fkLohnMonatsdatenVorerfassungMappeLfdNr;

        /// <summary>
        /// This is the culture for the number, currency and date formats in WertFormatiert. It is
        /// taken from the creating thread, copied by CopyFrom and left untouched by Clear, and
        /// JsonIgnore keeps it out of serialized JSON.
        /// </summary>
        [JsonIgnore]
        private CultureInfo _culture;
        /// <summary>
        /// Unlike the other strings this has no initializer. It holds null only until the
        /// constructor's Clear sets it to an empty string.
        /// </summary>
        private string _formel;
        private MyGlobalEnums.eFeldStammdaten _feldExportMonatswert;
        #endregion

        #region Konstruktor
        /// <summary>
        /// The culture is read before Clear runs, and Clear never changes it, so it stays that of
        /// the thread that created the instance.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungWert()
        {
            _culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            Clear();
        }

        #endregion

        #region Methoden
        /// <summary>
        /// Resets every value, key and flag to a neutral state: numbers to zero, strings to empty,
        /// Guids to empty and the date to null. Zuordnungsmonat goes to DateTime.MinValue, Einheit
        /// to Anzahl and FeldStatus to Unbekannt. Each reset goes through the same setter logic as
        /// a normal assignment, and _culture keeps its value.
        /// </summary>
        public void Clear()
        {
            LohnMonatsdatenVorerfassungMitarbeiterLfdNr = 0;
            Id = Guid.Empty;
            IdFeld = Guid.Empty;
            Zuordnungsmonat = DateTime.MinValue;
            Bezeichnung = "";
            Beschreibung = "";
            Bemerkung = "";
            Variablenname = "";
            Formel = "";
            FeldExportMonatswert = MyGlobalEnums.eFeldStammdaten.Unbekannt;
            WertDecimal = 0;
            WertString = "";
            WertInt = 0;
            WertBool = false;
            WertDateTime = null;
            Kost = "";
            Einheit = MyGlobalEnums.eEinheit.Anzahl;
            Reihenfolge = 0;
            InternetMandantMitarbeiterLfdNr = 0;
            LohnPersonalakteIndividuellesFeldLfdNr = 0;
            FkLohnMonatsdatenVorerfassungStammLfdNr = 0;
            FkMandantLfdNr = 0;
            FkLohnMonatsdatenVorerfassungMappeLfdNr = 0;
            FeldStatus = MyGlobalEnums.eFeldStatus.Unbekannt;
            IsFestgeschrieben = false;
            IsFreigegeben = false;
            IsZugriffReadOnly = false;
            IsBemerkungAnzeigen = false;
            IsWertLeer = false;
            IsManuellErledigen = false;
        }
        /// <summary>
        /// A null source clears this instance instead of copying. Otherwise each property is
        /// assigned through its setter, in the order shown, so dependent computed properties are
        /// named to SetPropertyEx just as on a normal edit.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungWert source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            Id = source.Id;
            IdFeld = source.IdFeld;
            Zuordnungsmonat = source.Zuordnungsmonat;
            Bezeichnung = source.Bezeichnung;
            Beschreibung = source.Beschreibung;
            Variablenname = source.Variablenname;
            Formel = source.Formel;
            FeldExportMonatswert = source.FeldExportMonatswert;
            Bemerkung = source.Bemerkung;
            WertDecimal = source.WertDecimal;
            WertString = source.WertString;
            WertInt = source.WertInt;
            WertBool = source.WertBool;
            WertDateTime = source.WertDateTime;
            Kost = source.Kost;
            Einheit = source.Einheit;
            Reihenfolge = source.Reihenfolge;
            InternetMandantMitarbeiterLfdNr = source.InternetMandantMitarbeiterLfdNr;
            LohnPersonalakteIndividuellesFeldLfdNr = source.LohnPersonalakteIndividuellesFeldLfdNr;
            LohnMonatsdatenVorerfassungMitarbeiterLfdNr = source.LohnMonatsdatenVorerfassungMitarbeiterLfdNr;
            FkLohnMonatsdatenVorerfassungStammLfdNr = source.FkLohnMonatsdatenVorerfassungStammLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkLohnMonatsdatenVorerfassungMappeLfdNr = source.FkLohnMonatsdatenVorerfassungMappeLfdNr;
            FeldStatus = source.FeldStatus;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsFreigegeben = source.IsFreigegeben;
            IsZugriffReadOnly = source.IsZugriffReadOnly;
            IsBemerkungAnzeigen = source.IsBemerkungAnzeigen;
            IsWertLeer = source.IsWertLeer;
            IsManuellErledigen = source.IsManuellErledigen;
            // The culture is copied by field rather than through a setter. From here on,
            // WertFormatiert formats with the source's separators, currency and date layout.
            _culture = source._culture;
        }
        /// <summary>
        /// Only the first element is used: a list of three values copies element 0 and ignores the
        /// other two. A null or empty list clears this instance, and a null first element also ends
        /// in Clear through the single-item overload.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungWert> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion

        #region Properties

        public Guid Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        public Guid IdFeld
        {
            get { return _idFeld; }
            set { SetProperty(ref _idFeld, value); }
        }
        public int LohnMonatsdatenVorerfassungMitarbeiterLfdNr
        {
            get { return _lohnMonatsdatenVorerfassungMitarbeiterLfdNr; }
            set { SetProperty(ref _lohnMonatsdatenVorerfassungMitarbeiterLfdNr, value); }
        }
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }
        public int FkLohnMonatsdatenVorerfassungMappeLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungMappeLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMappeLfdNr, value); }
        }
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }

        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }
        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }

        /// <summary>
        /// WertFormatiert reads this value. Its name and IsWertFormatiertAlignRight's go to
        /// SetPropertyEx ahead of the property's own name, and the other value slots below follow
        /// the same pattern.
        /// </summary>
        public decimal WertDecimal
        {
            get { return _wertDecimal; }
            set { SetPropertyEx(ref _wertDecimal, value, "WertFormatiert", "IsWertFormatiertAlignRight", null, "WertDecimal"); }
        }
        public string WertString
        {
            get { return _wertString; }
            set { SetPropertyEx(ref _wertString, value, "WertFormatiert", "IsWertFormatiertAlignRight", null, "WertString"); }
        }
        public DateTime? WertDateTime
        {
            get { return _wertDateTime; }
            set { SetPropertyEx(ref _wertDateTime, value, "WertFormatiert", "IsWertFormatiertAlignRight", null, "WertDateTime"); }
        }
        public bool WertBool
        {
            get { return _wertBool; }
            set { SetPropertyEx(ref _wertBool, value, "WertFormatiert", "IsWertFormatiertAlignRight", null, "WertBool"); }
        }
        public int WertInt
        {
            get { return _wertInt; }
            set { SetPropertyEx(ref _wertInt, value, "WertFormatiert", "IsWertFormatiertAlignRight", null, "WertInt"); }
        }
        /// <summary>
        /// Einheit drives the switches in WertFormatiert, IsWertFormatiertAlignRight and IsEmpty.
        /// Changing it can change which slot is shown and how it aligns without any value changing.
        /// </summary>
        public MyGlobalEnums.eEinheit Einheit
        {
            get { return _einheit; }
            set { SetPropertyEx(ref _einheit, value, "WertFormatiert", "IsWertFormatiertAlignRight", null, "Einheit"); }
        }
        /// <summary>
        /// A stored flag set from outside. It is separate from the computed IsEmpty, which never
        /// reads it.
        /// </summary>
        public bool IsWertLeer
        {
            get { return _isWertLeer; }
            set { SetPropertyEx(ref _isWertLeer, value, "WertFormatiert", "IsWertFormatiertAlignRight", null, "IsWertLeer"); }
        }
        /// <summary>
        /// IsReadOnly and ImageNameFeldStatus read FeldStatus directly, and ImageNameDelete reads
        /// it through IsReadOnly, so all three names travel with a change.
        /// </summary>
        public MyGlobalEnums.eFeldStatus FeldStatus
        {
            get { return _feldStatus; }
            set { SetPropertyEx(ref _feldStatus, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete", "FeldStatus"); }
        }

        public string Kost
        {
            get { return _kost; }
            set { SetProperty(ref _kost, value); }
        }

        public string Variablenname
        {
            get { return _variablenname; }
            set { SetProperty(ref _variablenname, value); }
        }

        public string Formel
        {
            get { return _formel; }
            set { SetProperty(ref _formel, value); }
        }

        /// <summary>
        /// When this is set, a non-blank Bemerkung makes IsEmpty return false whatever the value
        /// is.
        /// </summary>
        public bool IsBemerkungAnzeigen
        {
            get { return _isBemerkungAnzeigen; }
            set { SetProperty(ref _isBemerkungAnzeigen, value); }
        }

        /// <summary>
        /// This flag and IsZugriffReadOnly feed IsReadOnly and, through it, ImageNameDelete, so
        /// their setters name those properties.
        /// </summary>
        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            set { SetPropertyEx(ref _isFestgeschrieben, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete", "IsFestgeschrieben"); }
        }

        public bool IsFreigegeben
        {
            get { return _isFreigegeben; }
            set { SetPropertyEx(ref _isFreigegeben, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete", "IsFreigegeben"); }
        }

        public bool IsZugriffReadOnly
        {
            get { return _isZugriffReadOnly; }
            set { SetPropertyEx(ref _isZugriffReadOnly, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete", "IsZugriffReadOnly"); }
        }

        public int InternetMandantMitarbeiterLfdNr
        {
            get { return _internetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _internetMandantMitarbeiterLfdNr, value); }
        }

        public int LohnPersonalakteIndividuellesFeldLfdNr
        {
            get { return _individuellesFeldLfdNr; }
            set { SetProperty(ref _individuellesFeldLfdNr, value); }
        }

        public int FkLohnMonatsdatenVorerfassungStammLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungStammLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungStammLfdNr, value); }
        }

        public int Reihenfolge
        {
            get { return _reihenfolge; }
            set { SetProperty(ref _reihenfolge, value); }
        }

        public bool IsManuellErledigen
        {
            get { return _isManuellErledigen; }
            set { SetProperty(ref _isManuellErledigen, value); }
        }

        public MyGlobalEnums.eFeldStammdaten FeldExportMonatswert
        {
            get { return _feldExportMonatswert; }
            set { SetProperty(ref _feldExportMonatswert, value); }
        }

        /// <summary>
        /// JsonIgnore keeps this property and the computed ones below out of JSON, because they are
        /// derived on each read from stored values. A Verarbeitet status alone is enough to make
        /// the entry read-only.
        /// </summary>
        [JsonIgnore]
        public bool IsReadOnly
        {
            // festgeschrieben, Zugriff readonly oder schon mal erfolgreich übertragen
            get { return IsFestgeschrieben || IsZugriffReadOnly || FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet; }
        }

        /// <summary>
        /// Builds display text from the slot chosen by Einheit, using _culture for separators,
        /// currency symbol and date layout. A zero number shows as an empty string rather than 0,
        /// and units without a case, such as Auswahl, also give an empty string.
        /// </summary>
        [JsonIgnore]
        public string WertFormatiert
        {
            get
            {
                switch (Einheit)
                {
                    case MyGlobalEnums.eEinheit.Anzahl:
                        // The #,##0 format rounds to whole numbers and adds group separators, so
                        // 1234.6 becomes "1.235" in a German culture.
                        return System.Math.Abs(WertDecimal) == 0.0M ? "" : WertDecimal.ToString("#,##0", _culture);
                    case MyGlobalEnums.eEinheit.Bearbeitungshinweis:
                        return WertString;
                    case MyGlobalEnums.eEinheit.Betrag:
                        // The C format takes symbol, decimals and placement from _culture: 1500 in
                        // a German culture gives "1.500,00 €".
                        return System.Math.Abs(WertDecimal) == 0.0M ? "" : WertDecimal.ToString("C", _culture);
                    case MyGlobalEnums.eEinheit.Datum:
                        // Null, the default DateTime (equal to DateTime.MinValue) and
                        // DateTime.MaxValue all display as an empty string.
                        return WertDateTime != null
                            && WertDateTime != new DateTime()
                            && WertDateTime != DateTime.MaxValue
                                ? WertDateTime.FormatToCultureDateString("{0:dd.MM.yyyy}", _culture) : "";
                    case MyGlobalEnums.eEinheit.DatumFristenueberwachung:
                        return WertDateTime != null
                            && WertDateTime != new DateTime()
                            && WertDateTime != DateTime.MaxValue
                                ? WertDateTime.FormatToCultureDateString("{0:dd.MM.yyyy}", _culture) : "";
                    case MyGlobalEnums.eEinheit.FormelBetrag:
                        return System.Math.Abs(WertDecimal) == 0.0M ? "" : WertDecimal.ToString("C", _culture);
                    case MyGlobalEnums.eEinheit.Hinweistext:
                        return WertString;
                    case MyGlobalEnums.eEinheit.Inaktiv:
                        return "";
                    case MyGlobalEnums.eEinheit.Prozent:
                        // The quoted '%' is literal text, so the value is not multiplied by 100:
                        // 12.5 shows as "12,50 %" in a German culture.
                        return System.Math.Abs(WertDecimal) == 0.0M ? "" : WertDecimal.ToString("#,##0.00 '%'", _culture);
                    case MyGlobalEnums.eEinheit.JaNein:
                        // Unlike the numeric units, a false value still shows text ("nein")
                        // instead of an empty string.
                        return WertBool ? "ja" : "nein";
                    case MyGlobalEnums.eEinheit.Kilometer:
                        // The letters after the number are copied as literal text, so 3.2 becomes
                        // "3,20 km" in a German culture. The Stunden case does the same with "h".
                        return System.Math.Abs(WertDecimal) == 0.0M ? "" : WertDecimal.ToString("#,##0.00 km", _culture);
                    case MyGlobalEnums.eEinheit.Kost:
                        return WertString;
                    case MyGlobalEnums.eEinheit.Stunden:
                        return System.Math.Abs(WertDecimal) == 0.0M ? "" : WertDecimal.ToString("#,##0.00 h", _culture);
                    case MyGlobalEnums.eEinheit.StundenMinuten:
                        // Splits decimal hours into whole hours and truncated minutes: 7.75 gives
                        // 7 and 45, and 1.999 gives 1 and 59. A negative value keeps its sign in
                        // both parts, so -1.5 becomes TimeSpan(-1, -30, 0). A value outside the
                        // int range makes the cast throw OverflowException.
                        int hrs = (int)WertDecimal; // Stunden
                        int min = (int)((WertDecimal - hrs) * 60); // Minuten
                        var ts = new TimeSpan(hrs, min, 0); // TimeSpan bilden
                        // Duration drops the sign so hours and minutes print as positive numbers,
                        // and a single "-" is put in front: -1.5 shows as "-01:30". TotalHours can
                        // exceed 24, so 30.5 shows as "30:30".
                        string wertFormatiert = (ts < TimeSpan.Zero ? "-" : "") + ((int)ts.Duration().TotalHours).ToString("00", _culture) + ts.Duration().ToString(@"\:mm", _culture);

                        // The text is built even for zero, but zero still returns an empty string.
                        return System.Math.Abs(WertDecimal) == 0.0M ? "" : wertFormatiert;
                    case MyGlobalEnums.eEinheit.Tage:
                        // Only exactly one takes the singular: 1 shows "1,00 Tag" and 1.5 shows
                        // "1,50 Tage" in a German culture.
                        var einheit = WertDecimal == 1 ? "Tag" : "Tage";
                        return System.Math.Abs(WertDecimal) == 0.0M ? "" : WertDecimal.ToString("#,##0.00 " + einheit, _culture);
                    case MyGlobalEnums.eEinheit.Text:
                        return WertString;
                    case MyGlobalEnums.eEinheit.Wert2:
                        return System.Math.Abs(WertDecimal) == 0.0M ? "" : WertDecimal.ToString("#,##0.00", _culture);
                    case MyGlobalEnums.eEinheit.Integer:
                        // Formatted without _culture, and the "0" format adds no group separators,
                        // so 12345 shows as "12345".
                        return System.Math.Abs(WertInt) == 0 ? "" : WertInt.ToString("0");
                    default:
                        return "";
                }
            }
        }

        /// <summary>
        /// Text, date, yes/no, inactive and hint units return false. Every other unit, including
        /// Auswahl, Integer and units missing from this switch, returns true.
        /// </summary>
        [JsonIgnore]
        public bool IsWertFormatiertAlignRight
        {
            get
            {
                switch (Einheit)
                {
                    case MyGlobalEnums.eEinheit.Bearbeitungshinweis:
                        return false;
                    case MyGlobalEnums.eEinheit.Datum:
                        return false;
                    case MyGlobalEnums.eEinheit.DatumFristenueberwachung:
                        return false;
                    case MyGlobalEnums.eEinheit.Hinweistext:
                        return false;
                    case MyGlobalEnums.eEinheit.Inaktiv:
                        return false;
                    case MyGlobalEnums.eEinheit.JaNein:
                        return false;
                    case MyGlobalEnums.eEinheit.Text:
                        return false;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Decides emptiness from the slot that Einheit selects, and a visible remark takes
        /// priority over it. Zero checks compare directly, so any non-zero value, positive or
        /// negative, counts as filled. DateTime.MaxValue also counts as filled, although
        /// WertFormatiert shows it blank.
        /// </summary>
        [JsonIgnore]
        public bool IsEmpty
        {
            get
            {
                if (IsBemerkungAnzeigen && !string.IsNullOrWhiteSpace(Bemerkung))
                {
                    return false;
                }
                switch (Einheit)
                {
                    case MyGlobalEnums.eEinheit.Anzahl:
                        return WertDecimal == 0.0M;
                    case MyGlobalEnums.eEinheit.Auswahl:
                        return WertInt == 0;
                    case MyGlobalEnums.eEinheit.Bearbeitungshinweis:
                        return string.IsNullOrWhiteSpace(WertString);
                    case MyGlobalEnums.eEinheit.Betrag:
                        return WertDecimal == 0.0M;
                    case MyGlobalEnums.eEinheit.Datum:
                        // A null WertDateTime and MinValue both count as empty here.
                        return WertDateTime == null || WertDateTime == DateTime.MinValue;
                    case MyGlobalEnums.eEinheit.DatumFristenueberwachung:
                        return WertDateTime == null || WertDateTime == DateTime.MinValue;
                    case MyGlobalEnums.eEinheit.Hinweistext:
                        return string.IsNullOrWhiteSpace(WertString);
                    case MyGlobalEnums.eEinheit.Inaktiv:
                        // Inaktiv entries count as empty, as do units without a case below.
                        return true;
                    case MyGlobalEnums.eEinheit.JaNein:
                        // A false yes/no value counts as empty even though WertFormatiert shows
                        // "nein" for it.
                        return !this._wertBool;
                    case MyGlobalEnums.eEinheit.Kilometer:
                        return WertDecimal == 0.0M;
                    case MyGlobalEnums.eEinheit.Kost:
                        // This unit checks the Kost property, while WertFormatiert shows
                        // WertString for the same unit.
                        return string.IsNullOrWhiteSpace(Kost);
                    case MyGlobalEnums.eEinheit.Stunden:
                        return WertDecimal == 0.0M;
                    case MyGlobalEnums.eEinheit.StundenMinuten:
                        return WertDecimal == 0.0M;
                    case MyGlobalEnums.eEinheit.Tage:
                        return WertDecimal == 0.0M;
                    case MyGlobalEnums.eEinheit.Text:
                        return string.IsNullOrWhiteSpace(WertString);
                    case MyGlobalEnums.eEinheit.Wert2:
                        return WertDecimal == 0.0M;
                    case MyGlobalEnums.eEinheit.Integer:
                        return WertInt == 0;
                    case MyGlobalEnums.eEinheit.Prozent:
                        return WertDecimal == 0.0M;
                    case MyGlobalEnums.eEinheit.FormelBetrag:
                        return WertDecimal == 0.0M;
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// Maps FeldStatus to an image key. Unbekannt and any status without a case both give
        /// "blank16".
        /// </summary>
        [JsonIgnore]
        public string ImageNameFeldStatus
        {
            get
            {
                switch (FeldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        return "error16";
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        return "bullet_ball_green16";
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        return "bullet_ball_red16";
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        return "blank16";
                    case MyGlobalEnums.eFeldStatus.Verarbeitet:
                        return "check16";
                    default:
                        return "blank16";
                }
            }
        }

        /// <summary>
        /// Returns no image name whenever IsReadOnly holds. An entry that is festgeschrieben,
        /// read-only by access or already Verarbeitet therefore offers no delete image.
        /// </summary>
        [JsonIgnore]
        public string ImageNameDelete
        {
            get
            {
                if (IsReadOnly)
                {
                    return "";
                }

                return "delete16";
            }

        }

        #endregion

    }
}
