/*
 * Holds one payroll document record for the document management system (DMS), built on the shared
 * DMS document base. It carries integer keys, three display texts, status flags, the date the
 * client printed it and a field status. Clear and CopyFrom both hand off to the base class first
 * and then reset or copy the members declared here. CopyFrom ends by calling CopyDms with the same
 * source. Most properties write through SetProperty. FeldStatus and IsFestgeschrieben use
 * SetPropertyEx and pass the name of the icon property computed from them, and both icon names are
 * kept out of JSON.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn
{
    public partial class DataDmsDocumentLohn : DataDmsDocumentBase, IFeldStatus, IImageDelete, Dms.IDmsDocument
    {
        #region ------------------  Variablen

        /// <summary>
        /// Backing fields for the integer key properties below. They start at zero, and Clear sets
        /// them back to zero.
        /// </summary>
        private int _fkLohnPersonalakteStichwortPostartLfdNr;
        private int _fkLohnMonatsdatenVorerfassungContainerLfdNr;

        private int _mandantMitarbeiterLfdNr;
        /// <summary>
        /// These text fields and _imageGedruckt start as empty strings, which is the same value
        /// Clear writes, so a new instance and a cleared one agree on them.
        /// </summary>
        private string _textBlau = "";
        private string _textSchwarz = "";
        private string _textGrau = "";

        private string _imageGedruckt = "";
        /// <summary>
        /// _imageFreigabe has no initializer, so on a new instance ImageFreigabe returns null until
        /// Clear sets it to an empty string or a value is assigned.
        /// </summary>
        private string _imageFreigabe;

        /// <summary>
        /// The status flags start false, and Clear sets each one back to false. Of these, only
        /// _isFestgeschrieben feeds a computed property, ImageDelete.
        /// </summary>
        private bool _isGedruckt;
        private bool _isFestgeschrieben;
        private bool _isMitarbeiterDokumenteOnline;
        private bool _isAlteVersion;
        private bool _isSchnellstmoeglichBearbeiten;
        private bool _isNichtFuerMonatserfassung;
        /// <summary>
        /// Starts at default(DateTime), which is the same DateTime.MinValue that Clear writes back
        /// to ZeitraumMonatserfassung.
        /// </summary>
        private DateTime _zeitraumMonatserfassung;
        /// <summary>
        /// Starts at the enum's default value. Clear assigns eFeldStatus.Unbekannt explicitly, so
        /// the two states match only if Unbekannt is that default.
        /// </summary>
        private eFeldStatus _feldStatus;
        private int _fkArbeitsmittelStammArbeitsmittelLfdNr;
        private int _fkInternetMandantMitarbeiterStammKindLfdNr;



        #endregion ------------------  Variablen
        /// <summary>
        /// Leaves every field at its initializer or type default. Clear differs from that state by
        /// setting ImageFreigabe to an empty string and FeldStatus to Unbekannt explicitly.
        /// </summary>
        public DataDmsDocumentLohn()
        {

        }

        /// <summary>
        /// Resets the base fields and the fields declared here.
        /// FkArbeitsmittelStammArbeitsmittelLfdNr is not reset and keeps its old value.
        /// </summary>
        public override void Clear()
        {
            // The base part is reset first. The assignments below then cover what this class adds,
            // including the four auto-properties Postart, SortString, IsAktuelleAbrechnung and
            // DatumMandantGedruckt, which have no backing field.
            base.Clear();
            FkLohnPersonalakteStichwortPostartLfdNr = 0;
            FkLohnMonatsdatenVorerfassungContainerLfdNr = 0;
            TextBlau = "";
            TextSchwarz = "";
            TextGrau = "";
            ImageGedruckt = "";
            ImageFreigabe = "";
            IsGedruckt = false;
            IsFestgeschrieben = false;
            IsMitarbeiterDokumenteOnline = false;
            IsAlteVersion = false;
            IsSchnellstmoeglichBearbeiten = false;
            IsNichtFuerMonatserfassung = false;
            MandantMitarbeiterLfdNr = 0;
            // DateTime.MinValue serves as the empty date here, the same value DatumMandantGedruckt
            // uses for "not printed yet".
            ZeitraumMonatserfassung = DateTime.MinValue;
            // Set through SetPropertyEx, so ImageNameFeldStatus falls back to "blank16" after a
            // Clear.
            FeldStatus = eFeldStatus.Unbekannt;
            FkInternetMandantMitarbeiterStammKindLfdNr = 0;
            Postart = "";
            SortString = "";
            IsAktuelleAbrechnung = false;
            DatumMandantGedruckt = DateTime.MinValue;
        }

        /// <summary>
        /// Copies another payroll document into this one. A null source empties this instance
        /// through Clear and returns before anything is copied.
        /// </summary>
        public void CopyFrom(DataDmsDocumentLohn source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            // The base copy runs before the explicit assignments. Where both write a member such
            // as Id or Dateiname, the value assigned here is the one that remains.
            base.CopyFrom(source);
            Id = source.Id;
            FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;
            FkLohnMonatsdatenVorerfassungContainerLfdNr = source.FkLohnMonatsdatenVorerfassungContainerLfdNr;
            TextBlau = source.TextBlau;
            TextSchwarz = source.TextSchwarz;
            TextGrau = source.TextGrau;
            ImageGedruckt = source.ImageGedruckt;
            ImageFreigabe = source.ImageFreigabe;
            DatumDokument = source.DatumDokument;
            Monat = source.Monat;
            Jahr = source.Jahr;
            Zugriff = source.Zugriff;
            Dateiname = source.Dateiname;
            Bemerkung = source.Bemerkung;
            Dateiformat = source.Dateiformat;
            IsGedruckt = source.IsGedruckt;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsMitarbeiterDokumenteOnline = source.IsMitarbeiterDokumenteOnline;
            IsAlteVersion = source.IsAlteVersion;
            IsSchnellstmoeglichBearbeiten = source.IsSchnellstmoeglichBearbeiten;
            IsNichtFuerMonatserfassung = source.IsNichtFuerMonatserfassung;
            MandantMitarbeiterLfdNr = source.MandantMitarbeiterLfdNr;
            ZeitraumMonatserfassung = source.ZeitraumMonatserfassung;
            FeldStatus = source.FeldStatus;
            FkInternetMandantMitarbeiterStammKindLfdNr = source.FkInternetMandantMitarbeiterStammKindLfdNr;
            Postart = source.Postart;
            SortString = source.SortString;
            IsAktuelleAbrechnung = source.IsAktuelleAbrechnung;
            DatumMandantGedruckt = source.DatumMandantGedruckt;
            // Called last, after every property of this class has taken the source's value.
            CopyDms(source);
        }

        #region -------------------  Properties
        /// <summary>
        /// Document type the archive groups the document under, the key lists are sorted by,
        /// whether it is the current version of a payroll, and when the client printed it
        /// (DateTime.MinValue: not yet).
        /// </summary>
        public string Postart { get; set; }
        /// <summary>
        /// These are plain auto-properties, so unlike the properties below they are assigned
        /// without going through SetProperty.
        /// </summary>
        public string SortString { get; set; }
        public bool IsAktuelleAbrechnung { get; set; }
        public DateTime DatumMandantGedruckt { get; set; }

        public int FkLohnPersonalakteStichwortPostartLfdNr
        {
            get { return _fkLohnPersonalakteStichwortPostartLfdNr; }
            set { SetProperty(ref _fkLohnPersonalakteStichwortPostartLfdNr, value); }
        }
        public int FkLohnMonatsdatenVorerfassungContainerLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungContainerLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungContainerLfdNr, value); }
        }
        /// <summary>
        /// Mandantmitarbeiter LfdNr
        /// </summary>
        public int MandantMitarbeiterLfdNr
        {
            get { return _mandantMitarbeiterLfdNr; }
            set { SetProperty(ref _mandantMitarbeiterLfdNr, value); }
        }
        public string TextBlau
        {
            get { return _textBlau; }
            set { SetProperty(ref _textBlau, value); }
        }
        public string TextSchwarz
        {
            get { return _textSchwarz; }
            set { SetProperty(ref _textSchwarz, value); }
        }
        public string TextGrau
        {
            get { return _textGrau; }
            set { SetProperty(ref _textGrau, value); }
        }
        public string ImageGedruckt
        {
            get { return _imageGedruckt; }
            set { SetProperty(ref _imageGedruckt, value); }
        }
        public bool IsGedruckt
        {
            get { return _isGedruckt; }
            set { SetProperty(ref _isGedruckt, value); }
        }
        public bool IsMitarbeiterDokumenteOnline
        {
            get { return _isMitarbeiterDokumenteOnline; }
            set { SetProperty(ref _isMitarbeiterDokumenteOnline, value); }
        }
        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            // ImageDelete is computed from this flag, so its name is handed to SetPropertyEx
            // together with the new value. Setting the flag to true switches that icon name from
            // "delete16" to "blank16".
            set { SetPropertyEx(ref _isFestgeschrieben, value, nameof(ImageDelete)); }
        }
        public bool IsAlteVersion
        {
            get { return _isAlteVersion; }
            set { SetProperty(ref _isAlteVersion, value); }
        }
        public bool IsSchnellstmoeglichBearbeiten
        {
            get { return _isSchnellstmoeglichBearbeiten; }
            set { SetProperty(ref _isSchnellstmoeglichBearbeiten, value); }
        }
        public bool IsNichtFuerMonatserfassung
        {
            get { return _isNichtFuerMonatserfassung; }
            set { SetProperty(ref _isNichtFuerMonatserfassung, value); }
        }
        /// <summary>
        /// Das Bild zeigt an, ob ein Dokument für die Mitarbeiter freigegeben ist,
        /// oder die Dokumente für die Mitarbeiter freigegeben sind
        /// </summary>
        public string ImageFreigabe
        {
            get { return _imageFreigabe; }
            set { SetProperty(ref _imageFreigabe, value); }
        }
        /// <summary>
        /// Zeitraum an dem die Monatserfassung ausgewertet wird.
        /// Im Mitarbeiterdokumenteonline-Manager wird bei Auswahl eines Datums
        /// ein Hinweis angezeigt, dass die Monatserfassung zu diesem Datum ausgewertet wird.
        /// </summary>
        public DateTime ZeitraumMonatserfassung
        {
            get { return _zeitraumMonatserfassung; }
            set { SetProperty(ref _zeitraumMonatserfassung, value); }
        }

        public eFeldStatus FeldStatus
        {
            get { return _feldStatus; }
            // ImageNameFeldStatus is computed from this value, so its name is passed to
            // SetPropertyEx along with the change.
            set { SetPropertyEx(ref _feldStatus, value, nameof(ImageNameFeldStatus)); }
        }

        public int FkArbeitsmittelStammArbeitsmittelLfdNr
        {
            get { return _fkArbeitsmittelStammArbeitsmittelLfdNr; }
            set { SetProperty(ref _fkArbeitsmittelStammArbeitsmittelLfdNr, value); }
        }

        public int FkInternetMandantMitarbeiterStammKindLfdNr
        {
            get { return _fkInternetMandantMitarbeiterStammKindLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterStammKindLfdNr, value); }
        }
        /// <summary>
        /// Ignored by Json.NET because the value always follows from FeldStatus and is not stored
        /// on its own.
        /// </summary>
        [JsonIgnore]
        public string ImageNameFeldStatus
        {
            get
            {
                // Picks an icon name per status. For example, Freigegeben gives
                // "bullet_ball_green16", NichtFreigegeben "bullet_ball_red16", Fehlerhaft
                // "error16" and Verarbeitet "check16".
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
                    // Any enum value not listed above gives the same blank icon as Unbekannt.
                    default:
                        return "blank16";
                }
            }
        }
        [JsonIgnore]
        public string ImageDelete
        {
            get
            {
                // A committed document shows the blank icon instead of "delete16". Because
                // ImageDelete is computed, it is also left out of JSON.
                if (IsFestgeschrieben)
                    return "blank16";
                return "delete16";
            }
        }
        #endregion -------------------  Properties
    }
}
