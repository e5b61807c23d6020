/*
 * Holds one manually entered absence booking as a bindable record. It carries several integer keys
 * (FkMandantLfdNr and others), a date range with two half-day flags, hours and days, a remark, two
 * display names and status flags. The constructor runs Clear, and CopyFrom overwrites every field
 * from another instance or from the first entry of a list. IsReadOnly is computed from
 * IsFestgeschrieben, IsZugriffReadOnly and FeldStatus, and ImageNameDelete is in turn computed
 * from IsReadOnly, so the setters of those three inputs pass the derived property names to
 * SetPropertyEx. TableArtBuchung supplies the selection entries for ArtBuchung.
 */
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;
using System;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenBuchungManuell : BindableBase, IFeldStatus
    {
        /// <summary>
        /// Running Clear here matters because several string backing fields have no initializer, so
        /// Bemerkung, BezeichnungMitarbeiter and BezeichnungVertretung would otherwise start as
        /// null.
        /// </summary>
        public DataFehlzeitenBuchungManuell()
        {
            Clear();
        }
        /// <summary>
        /// Resets every property through its setter rather than the backing fields, so each reset
        /// goes through SetProperty like any other change. Keys and amounts go to zero, strings to
        /// empty, both dates to DateTime.MinValue and all flags to false. With FeldStatus Unbekannt
        /// and both flags false, IsReadOnly is false, ImageNameFeldStatus yields blank16 and
        /// ImageNameDelete yields delete16.
        /// </summary>
        public void Clear()
        {
            FehlzeitenBuchungManuellLfdNr = 0;
            // Tage is the enum member with value 0 and also the first row of TableArtBuchung.
            ArtBuchung = eArtBuchung.Tage;
            ArtBeschaeftigungsverbot = eArtBeschaeftigungsverbot.Unbekannt;
            Bemerkung = "";
            BezeichnungMitarbeiter = "";
            BezeichnungVertretung = "";
            DatumBis = DateTime.MinValue;
            DatumVon = DateTime.MinValue;
            FehlzeitStunden = 0M;
            FehlzeitTage = 0M;
            FeldStatus = eFeldStatus.Unbekannt;
            FkFehlzeitenStammAusfallschluesselLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkInternetMandantMitarbeiterVertretungLfdNr = 0;
            FkMandantLfdNr = 0;
            IsErsterTagNachmittag = false;
            IsFestgeschrieben = false;
            IsLetzterTagVormittag = false;
            IsZugriffReadOnly = false;
            FkInternetMandantMitarbeiterStammKindLfdNr = 0;
        }

        /// <summary>
        /// Copies field by field, and a null source clears this instance instead of throwing. Every
        /// copied value is an int, bool, enum, decimal, DateTime or immutable string, so the two
        /// instances share no mutable state afterwards. A property added to the class must be added
        /// both here and in Clear, or a copy keeps the target's old value for it.
        /// </summary>
        public void CopyFrom(DataFehlzeitenBuchungManuell source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            FehlzeitenBuchungManuellLfdNr = source.FehlzeitenBuchungManuellLfdNr;
            ArtBuchung = source.ArtBuchung;
            ArtBeschaeftigungsverbot = source.ArtBeschaeftigungsverbot;
            Bemerkung = source.Bemerkung;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            BezeichnungVertretung = source.BezeichnungVertretung;
            DatumBis = source.DatumBis;
            DatumVon = source.DatumVon;
            FehlzeitStunden = source.FehlzeitStunden;
            FehlzeitTage = source.FehlzeitTage;
            FeldStatus = source.FeldStatus;
            FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkInternetMandantMitarbeiterVertretungLfdNr = source.FkInternetMandantMitarbeiterVertretungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            IsErsterTagNachmittag = source.IsErsterTagNachmittag;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsLetzterTagVormittag = source.IsLetzterTagVormittag;
            IsZugriffReadOnly = source.IsZugriffReadOnly;
            FkInternetMandantMitarbeiterStammKindLfdNr = source.FkInternetMandantMitarbeiterStammKindLfdNr;
        }

        /// <summary>
        /// Only liste[0] is used, so a list of three bookings copies just the first and ignores the
        /// rest. For a null or empty list, isClearOnEmpty decides the outcome: true (the default)
        /// clears this instance, and false leaves every current value unchanged.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenBuchungManuell> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    Clear();
                    return;
                }
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }
        
        /// <summary>
        /// Each property has its own private backing field, declared at various places in the
        /// class. Of these fields, only the flags behind IsFestgeschrieben and IsZugriffReadOnly,
        /// together with _feldStatus, feed IsReadOnly.
        /// </summary>
        private bool _isErsterTagNachmittag;
        private bool _isFestgeschrieben;
        private bool _isLetzterTagVormittag;
        private bool _isZugriffReadOnly;
        public int FehlzeitenBuchungManuellLfdNr
        {
            get { return _fehlzeitenBuchungManuellLfdNr; }
            set { SetProperty(ref _fehlzeitenBuchungManuellLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        private DateTime _datumBis;
        private DateTime _datumVon;

        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value); }
        }

        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value); }
        }

        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }

        public eFeldStatus FeldStatus
        {
            get { return _feldStatus; }
            // IsReadOnly, ImageNameFeldStatus and ImageNameDelete are named alongside FeldStatus
            // because all three read it, either directly or through IsReadOnly. For example, a
            // change to Verarbeitet switches the status icon to check16 and turns ImageNameDelete
            // into an empty string.
            set { SetPropertyEx(ref _feldStatus, value, nameof(IsReadOnly), nameof(ImageNameFeldStatus), nameof(ImageNameDelete), nameof(FeldStatus)); }
        }

        private eArtBuchung _artBuchung;
        public eArtBuchung ArtBuchung
        {
            get { return _artBuchung; }
            set { SetProperty(ref _artBuchung, value); }
        }

        public eArtBeschaeftigungsverbot ArtBeschaeftigungsverbot
        {
            get { return _artBeschaeftigungsverbot; }
            set { SetProperty(ref _artBeschaeftigungsverbot, value); }
        }
        public bool IsZugriffReadOnly
        {
            get { return _isZugriffReadOnly; }
            // Passes the same derived names as FeldStatus, because IsReadOnly reads this flag and
            // ImageNameDelete reads IsReadOnly.
            set { SetPropertyEx(ref _isZugriffReadOnly, value, nameof(IsReadOnly), nameof(ImageNameFeldStatus), nameof(ImageNameDelete), nameof(IsZugriffReadOnly)); }
        }

        /// <summary>
        /// Info ob der Zeitraum für die manuelle Buchung festgeschrieben ist oder nicht
        /// </summary>
        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            // Setting this flag to true makes IsReadOnly true whatever FeldStatus is, which
            // empties ImageNameDelete. That is why the derived names are passed here.
            set { SetPropertyEx(ref _isFestgeschrieben, value, nameof(IsReadOnly), nameof(ImageNameFeldStatus), nameof(ImageNameDelete), nameof(IsFestgeschrieben)); }
        }

        public bool IsErsterTagNachmittag
        {
            get { return _isErsterTagNachmittag; }
            set { SetProperty(ref _isErsterTagNachmittag, value); }
        }
        public bool IsLetzterTagVormittag
        {
            get { return _isLetzterTagVormittag; }
            set { SetProperty(ref _isLetzterTagVormittag, value); }
        }
        public int FkFehlzeitenStammAusfallschluesselLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value); }
        }
        public int FkInternetMandantMitarbeiterVertretungLfdNr
        {
            get { return _fkInternetMandantMitarbeiterVertretungLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterVertretungLfdNr, value); }
        }

        private decimal _fehlzeitStunden;
        public decimal FehlzeitStunden
        {
            get { return _fehlzeitStunden; }
            set { SetProperty(ref _fehlzeitStunden, value); }
        }
        private decimal _fehlzeitTage;
        public decimal FehlzeitTage
        {
            get { return _fehlzeitTage; }
            set { SetProperty(ref _fehlzeitTage, value); }
        }
        private string _bezeichnungMitarbeiter;
        public string BezeichnungMitarbeiter
        {
            get { return _bezeichnungMitarbeiter; }
            set { SetProperty(ref _bezeichnungMitarbeiter, value); }
        }
        private string _bezeichnungVertretung;
        public string BezeichnungVertretung
        {
            get { return _bezeichnungVertretung; }
            set { SetProperty(ref _bezeichnungVertretung, value); }
        }
        
        private int _fkInternetMandantMitarbeiterStammKindLfdNr;
        private int _fehlzeitenBuchungManuellLfdNr;
        private int _fkFehlzeitenStammAusfallschluesselLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkInternetMandantMitarbeiterVertretungLfdNr;
        private int _fkMandantLfdNr;
        private string _bemerkung;
        public int FkInternetMandantMitarbeiterStammKindLfdNr
        {
            get { return _fkInternetMandantMitarbeiterStammKindLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterStammKindLfdNr, value); }
        }

        private eArtBeschaeftigungsverbot _artBeschaeftigungsverbot;
        /// <summary>
        /// Computed from FeldStatus on every read and excluded from Json serialization, so it is
        /// never stored and needs no entry in Clear or CopyFrom. Each status maps to an image key:
        /// for example, Fehlerhaft gives error16 and Freigegeben gives bullet_ball_green16.
        /// </summary>
        [JsonIgnore]
        public string ImageNameFeldStatus
        {
            get
            {
                switch (FeldStatus)
                {
                    case eFeldStatus.Fehlerhaft:
                        return "error16";
                    case eFeldStatus.Freigegeben:
                        return "bullet_ball_green16";
                    case eFeldStatus.NichtFreigegeben:
                        return "bullet_ball_red16";
                    case eFeldStatus.Unbekannt:
                        return "blank16";
                    case eFeldStatus.Verarbeitet:
                        return "check16";
                    default:
                        // Any status value outside the five listed cases falls back to blank16,
                        // the same key that Unbekannt returns.
                        return "blank16";
                }
            }
        }
        /// <summary>
        /// Yields delete16 while the record is editable and an empty string while IsReadOnly is
        /// true. For example, IsFestgeschrieben set to true gives an empty name.
        /// </summary>
        [JsonIgnore]
        public string ImageNameDelete
        {
            get
            {
                if (!IsReadOnly)
                {
                    return "delete16";
                }
                return "";
            }
        }
        /// <summary>
        /// True as soon as any one of three conditions holds: IsFestgeschrieben, IsZugriffReadOnly,
        /// or FeldStatus equal to Verarbeitet. Example: status Freigegeben with both flags false is
        /// editable, while the same record with IsZugriffReadOnly true is not.
        /// </summary>
        [JsonIgnore]
        public bool IsReadOnly
        {
            get
            {
                return IsFestgeschrieben || IsZugriffReadOnly || FeldStatus == eFeldStatus.Verarbeitet;
            }
        }

        private eFeldStatus _feldStatus;
        /// <summary>
        /// Art der Buchung: 
        /// Achtung:
        /// Die Enum-Kasse im Combobox TableArtBuchung muss auch die gleichen wert wie diese Enum haben
        /// </summary>
        public enum eArtBuchung : int
        {
            Tage = 0,
            Kalkulatorisch = 1,
            KorrekturGrundurlaubsanspruch = 2,
            KorrekturZusatzurlaubsanspruch = 3,
            KorrekturSchwerbehindertenurslaubsanspruch = 4,
            Uebersteuerung = 5,
            UebersteuerungGesund = 6
        }
        /// <summary>
        /// Static and rebuilt on every read, so each caller gets a fresh list and changes made to
        /// one list never reach another. It lists each of the seven eArtBuchung members once, in
        /// enum order, and pairs each with a text key in BezeichnungKey. A new enum member appears
        /// in the selection only after a row is added here.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtBuchung>> TableArtBuchung
        {
            get
            {
                return new List<DataCombobox<eArtBuchung>> 
                {
                    new DataCombobox<eArtBuchung>{Wert = eArtBuchung.Tage, BezeichnungKey = "Combobox-TageText"},
                    new DataCombobox<eArtBuchung>{Wert = eArtBuchung.Kalkulatorisch, BezeichnungKey = "Combobox-Kalkulatorisch"},
                    new DataCombobox<eArtBuchung>{Wert = eArtBuchung.KorrekturGrundurlaubsanspruch, BezeichnungKey = "Combobox-KorrekturGrundurlaubsanspruch"},
                    new DataCombobox<eArtBuchung>{Wert = eArtBuchung.KorrekturZusatzurlaubsanspruch, BezeichnungKey = "Combobox-KorrekturZusatzurlaubsanspruch"},
                    new DataCombobox<eArtBuchung>{Wert = eArtBuchung.KorrekturSchwerbehindertenurslaubsanspruch, BezeichnungKey = "Combobox-KorrekturSchwerbehindertenurlaubsanspruch"},
                    new DataCombobox<eArtBuchung>{Wert = eArtBuchung.Uebersteuerung, BezeichnungKey = "Combobox-Uebersteuerung"},
                    new DataCombobox<eArtBuchung>{Wert = eArtBuchung.UebersteuerungGesund, BezeichnungKey = "Combobox-UebersteuerungGesund"},
                };
            }
        }
    }
}
