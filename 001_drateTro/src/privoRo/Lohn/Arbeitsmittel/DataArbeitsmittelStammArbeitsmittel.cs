/*
 * Holds one equipment record as bindable properties on top of BindableBaseBezeichnung. It stores
 * its links to other records as plain integer Fk numbers. The constructor runs Clear, so a new
 * instance starts with empty strings, zero numbers, DateTime.MinValue dates and both enums at
 * Unbekannt. CopyFrom lets the base class copy its own part first and then assigns every field
 * declared here. A null source, or a null or empty list, falls back to Clear instead of throwing.
 * Two static tables turn the members of the two nested enums into combobox entries for selection
 * lists.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;

namespace privoRo.Lohn.Arbeitsmittel
{
    /// <summary>
    /// Every property setter below passes its backing field by ref to the base class's SetProperty,
    /// so each change made by Clear or CopyFrom goes through that same path rather than writing
    /// fields directly.
    /// </summary>
    public class DataArbeitsmittelStammArbeitsmittel : BindableBaseBezeichnung
    {
        /// <summary>
        /// Running Clear from the constructor sends the start values through the setters and
        /// through ClearBezeichnung, so a freshly built object and one cleared later end up in the
        /// same state.
        /// </summary>
        public DataArbeitsmittelStammArbeitsmittel()
        {
            Clear();
        }

        #region Variablen der Klasse DataArbeitsmittelStammArbeitsmittel

        private int _arbeitsmittelStammArbeitsmittelLfdNr;
        /// <summary>
        /// The three Fk numbers are stored as plain integers; Clear sets each to 0 and CopyFrom
        /// copies them unchanged, with no lookup or check of any kind.
        /// </summary>
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkArbeitsmittelStammKategorieLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        /// <summary>
        /// String fields start as empty strings rather than null, and Clear sets them back to
        /// empty, so a new or cleared record has no null strings until a caller assigns one.
        /// </summary>
        private string _fahrzeugkennzeichen = "";
        private string _beschreibung = "";
        private string _seriennummer = "";
        private string _modell = "";
        private string _hersteller = "";
        private string _bemerkung = "";
        private string _vertragspartnerVersicherung = "";
        private string _isbn = "";
        private string _autor = "";
        private string _inventarnummer = "";
        private string _kleidungsgroesse = "";
        private string _kuendigungsfrist = "";
        private string _barcode = "";
        private string _vertragspartnerWartung = "";
        private string _vertragspartnerLeasing = "";
        private string _kostenstelle = "";
        /// <summary>
        /// Amounts are decimal, so values such as 1234.56 keep their exact cents instead of picking
        /// up binary floating-point rounding.
        /// </summary>
        private decimal _anschaffungskosten;
        private string _zusatzfeld01 = "";
        private string _zusatzfeld02 = "";
        private string _zusatzfeld03 = "";
        private string _zusatzfeld04 = "";
        private string _zusatzfeld05 = "";
        private int _nummer;
        private bool _isArbeitsmittelAusleihbar;
        /// <summary>
        /// default(DateTime) is already DateTime.MinValue, the same value Clear assigns, so an
        /// unset validity date reads as MinValue and never as null.
        /// </summary>
        private DateTime _gueltigVon;
        private DateTime _gueltigBis;
        private decimal _bruttolistenpreisVoll;
        private decimal _bruttolistenpreisErtragsteuer;
        /// <summary>
        /// Both enum fields start at Unbekannt, member 0 of each enum, which is also the value
        /// Clear assigns.
        /// </summary>
        private eStatusArbeitsmittel _statusArbeitsmittel;
        private eVersteuerungFahrzeug _versteuerungFahrzeug;

        #endregion

        #region Enumeratoren der Klasse DataArbeitsmittelStammArbeitsmittel

        /// <summary>
        /// Only Unbekannt has an explicit value and the rest count up from it, so Bestellt is 1,
        /// Defekt is 6 and Verfuegbar is 9; inserting a member in the middle shifts the number of
        /// every member after it.
        /// </summary>
        public enum eStatusArbeitsmittel
        {
            Unbekannt = 0,
            Bestellt,
            InBetrieb,
            NichtVerfuegbar,
            Gestohlen,
            Verloren,
            Defekt,
            NichtMehrVorhanden,
            Zugeordnet,
            Verfuegbar
        }

        /// <summary>
        /// Numbered the same way, from BeimMitarbeiter at 1 to SonstigesFahrzeug at 5.
        /// </summary>
        public enum eVersteuerungFahrzeug
        {
            Unbekannt = 0,
            BeimMitarbeiter,
            Poolfahrzeug,
            Sammelbefoerderung,
            Transporter,
            SonstigesFahrzeug,
        }

        #endregion

        #region Methoden der Klasse DataArbeitsmittelStammArbeitsmittel

        /// <summary>
        /// Resets the inherited part through ClearBezeichnung first, then assigns every field
        /// declared in this class. A field added later must also be added here and in CopyFrom, or
        /// it keeps its old value after a reset or a copy.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();

            ArbeitsmittelStammArbeitsmittelLfdNr = 0;
            Autor = "";
            Barcode = "";
            Bemerkung = "";
            Beschreibung = "";
            BruttolistenpreisErtragsteuer = 0;
            BruttolistenpreisVoll = 0;
            Fahrzeugkennzeichen = "";
            FkArbeitsmittelStammKategorieLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            // Both ends of the validity period reset to DateTime.MinValue, the same value
            // default(DateTime) holds.
            GueltigBis = DateTime.MinValue;
            GueltigVon = DateTime.MinValue;
            Hersteller = "";
            Inventarnummer = "";
            IsArbeitsmittelAusleihbar = false;
            Isbn = "";
            Kleidungsgroesse = "";
            Modell = "";
            Kuendigungsfrist = "";
            Nummer = 0;
            Seriennummer = "";
            StatusArbeitsmittel = eStatusArbeitsmittel.Unbekannt;
            VertragspartnerVersicherung = "";
            VersteuerungFahrzeug = eVersteuerungFahrzeug.Unbekannt;
            VertragspartnerLeasing = "";
            VertragspartnerWartung = "";
            Kostenstelle = "";
            Anschaffungskosten = 0;
            Zusatzfeld01 = "";
            Zusatzfeld02 = "";
            Zusatzfeld03 = "";
            Zusatzfeld04 = "";
            Zusatzfeld05 = "";
        }

        /// <summary>
        /// Copies field by field from source. A null source is not an error: it clears this
        /// instance, including its base part through ClearBezeichnung. Strings are copied by
        /// reference, which cannot leak later edits because strings are immutable.
        /// </summary>
        public void CopyFrom(DataArbeitsmittelStammArbeitsmittel? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The base class copies its own data before the fields of this class, so both parts
            // come from the same source object.
            base.CopyFrom(source);

            ArbeitsmittelStammArbeitsmittelLfdNr = source.ArbeitsmittelStammArbeitsmittelLfdNr;
            Autor = source.Autor;
            Barcode = source.Barcode;
            Bemerkung = source.Bemerkung;
            Beschreibung = source.Beschreibung;
            BruttolistenpreisErtragsteuer = source.BruttolistenpreisErtragsteuer;
            BruttolistenpreisVoll = source.BruttolistenpreisVoll;
            Fahrzeugkennzeichen = source.Fahrzeugkennzeichen;
            FkArbeitsmittelStammKategorieLfdNr = source.FkArbeitsmittelStammKategorieLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            GueltigBis = source.GueltigBis;
            GueltigVon = source.GueltigVon;
            Hersteller = source.Hersteller;
            Inventarnummer = source.Inventarnummer;
            IsArbeitsmittelAusleihbar = source.IsArbeitsmittelAusleihbar;
            Isbn = source.Isbn;
            Kleidungsgroesse = source.Kleidungsgroesse;
            Kuendigungsfrist = source.Kuendigungsfrist;
            Modell = source.Modell;
            Nummer = source.Nummer;
            Seriennummer = source.Seriennummer;
            StatusArbeitsmittel = source.StatusArbeitsmittel;
            VertragspartnerVersicherung = source.VertragspartnerVersicherung;
            VersteuerungFahrzeug = source.VersteuerungFahrzeug;
            VertragspartnerLeasing = source.VertragspartnerLeasing;
            VertragspartnerWartung = source.VertragspartnerWartung;
            Anschaffungskosten = source.Anschaffungskosten;
            Kostenstelle = source.Kostenstelle;
            Zusatzfeld01 = source.Zusatzfeld01;
            Zusatzfeld02 = source.Zusatzfeld02;
            Zusatzfeld03 = source.Zusatzfeld03;
            Zusatzfeld04 = source.Zusatzfeld04;
            Zusatzfeld05 = source.Zusatzfeld05;
        }

        /// <summary>
        /// Takes only the first element: for a list of three records, liste[0] is copied and the
        /// other two are ignored. A null or empty list clears this instance, and a null first
        /// element reaches the other overload, which clears it as well.
        /// </summary>
        public void CopyFrom(List<DataArbeitsmittelStammArbeitsmittel> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #endregion

        #region Eigenschaften der Klasse DataArbeitsmittelStammArbeitsmittel

        /// <summary>
        /// This is the record's own number, distinct from the Fk numbers; CopyFrom takes it over
        /// too, so a copy carries the source's number and not a new one.
        /// </summary>
        public int ArbeitsmittelStammArbeitsmittelLfdNr
        {
            set => SetProperty(ref _arbeitsmittelStammArbeitsmittelLfdNr, value);
            get => _arbeitsmittelStammArbeitsmittelLfdNr;
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
            get => _fkBridalorMandantGruppeLfdNr;
        }

        public int FkArbeitsmittelStammKategorieLfdNr
        {
            set => SetProperty(ref _fkArbeitsmittelStammKategorieLfdNr, value);
            get => _fkArbeitsmittelStammKategorieLfdNr;
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
            get => _fkInternetMandantMitarbeiterLfdNr;
        }

        /// <summary>
        /// With Include, the serializer writes this property even when it equals its DefaultValue
        /// of an empty string, whatever the serializer-wide setting is. The same pair of attributes
        /// sits on every string property of this class.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Fahrzeugkennzeichen
        {
            set => SetProperty(ref _fahrzeugkennzeichen, value);
            get => _fahrzeugkennzeichen;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Beschreibung
        {
            set => SetProperty(ref _beschreibung, value);
            get => _beschreibung;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Seriennummer
        {
            set => SetProperty(ref _seriennummer, value);
            get => _seriennummer;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Modell
        {
            set => SetProperty(ref _modell, value);
            get => _modell;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Hersteller
        {
            set => SetProperty(ref _hersteller, value);
            get => _hersteller;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bemerkung
        {
            set => SetProperty(ref _bemerkung, value);
            get => _bemerkung;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VertragspartnerVersicherung
        {
            set => SetProperty(ref _vertragspartnerVersicherung, value);
            get => _vertragspartnerVersicherung;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Isbn
        {
            set => SetProperty(ref _isbn, value);
            get => _isbn;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Autor
        {
            set => SetProperty(ref _autor, value);
            get => _autor;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Inventarnummer
        {
            set => SetProperty(ref _inventarnummer, value);
            get => _inventarnummer;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kleidungsgroesse
        {
            set => SetProperty(ref _kleidungsgroesse, value);
            get => _kleidungsgroesse;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kuendigungsfrist
        {
            set => SetProperty(ref _kuendigungsfrist, value);
            get => _kuendigungsfrist;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Barcode
        {
            set => SetProperty(ref _barcode, value);
            get => _barcode;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VertragspartnerWartung
        {
            set => SetProperty(ref _vertragspartnerWartung, value);
            get => _vertragspartnerWartung;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VertragspartnerLeasing
        {
            set => SetProperty(ref _vertragspartnerLeasing, value);
            get => _vertragspartnerLeasing;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kostenstelle
        {
            set => SetProperty(ref _kostenstelle, value);
            get => _kostenstelle;
        }

        /// <summary>
        /// Unlike the strings, this decimal has no JsonProperty attribute, so whether a 0 gets
        /// written depends on the serializer's own default-value setting; the same holds for the
        /// ints, dates, bool and enums.
        /// </summary>
        public decimal Anschaffungskosten
        {
            set => SetProperty(ref _anschaffungskosten, value);
            get => _anschaffungskosten;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Zusatzfeld01
        {
            set => SetProperty(ref _zusatzfeld01, value);
            get => _zusatzfeld01;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Zusatzfeld02
        {
            set => SetProperty(ref _zusatzfeld02, value);
            get => _zusatzfeld02;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Zusatzfeld03
        {
            set => SetProperty(ref _zusatzfeld03, value);
            get => _zusatzfeld03;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Zusatzfeld04
        {
            set => SetProperty(ref _zusatzfeld04, value);
            get => _zusatzfeld04;
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Zusatzfeld05
        {
            set => SetProperty(ref _zusatzfeld05, value);
            get => _zusatzfeld05;
        }

        public int Nummer
        {
            set => SetProperty(ref _nummer, value);
            get => _nummer;
        }

        public bool IsArbeitsmittelAusleihbar
        {
            set => SetProperty(ref _isArbeitsmittelAusleihbar, value);
            get => _isArbeitsmittelAusleihbar;
        }

        /// <summary>
        /// Set independently of GueltigBis; the setter does not compare the two dates.
        /// </summary>
        public DateTime GueltigVon
        {
            set => SetProperty(ref _gueltigVon, value);
            get => _gueltigVon;
        }

        public DateTime GueltigBis
        {
            set => SetProperty(ref _gueltigBis, value);
            get => _gueltigBis;
        }

        /// <summary>
        /// The two list-price amounts are kept side by side, and nothing in this class derives one
        /// from the other.
        /// </summary>
        public decimal BruttolistenpreisVoll
        {
            set => SetProperty(ref _bruttolistenpreisVoll, value);
            get => _bruttolistenpreisVoll;
        }

        public decimal BruttolistenpreisErtragsteuer
        {
            set => SetProperty(ref _bruttolistenpreisErtragsteuer, value);
            get => _bruttolistenpreisErtragsteuer;
        }

        /// <summary>
        /// Accepts any eStatusArbeitsmittel value, including integers cast to the enum that have no
        /// named member, while TableStatusArbeitsmittel only offers the ten named ones.
        /// </summary>
        public eStatusArbeitsmittel StatusArbeitsmittel
        {
            set => SetProperty(ref _statusArbeitsmittel, value);
            get => _statusArbeitsmittel;
        }

        public eVersteuerungFahrzeug VersteuerungFahrzeug
        {
            set => SetProperty(ref _versteuerungFahrzeug, value);
            get => _versteuerungFahrzeug;
        }

        #endregion

        #region Tables

        /// <summary>
        /// Each read builds a new list through the expression body, so callers may sort or change
        /// the result without affecting later reads. It holds one entry per status member in enum
        /// order, each keyed "Combobox-" plus the member name.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eStatusArbeitsmittel>> TableStatusArbeitsmittel => new()
        {
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.Unbekannt, BezeichnungKey ="Combobox-Unbekannt"},
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.Bestellt, BezeichnungKey ="Combobox-Bestellt"},
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.InBetrieb, BezeichnungKey ="Combobox-InBetrieb"},
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.NichtVerfuegbar, BezeichnungKey ="Combobox-NichtVerfuegbar"},
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.Gestohlen, BezeichnungKey ="Combobox-Gestohlen"},
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.Verloren, BezeichnungKey ="Combobox-Verloren"},
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.Defekt, BezeichnungKey ="Combobox-Defekt"},
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.NichtMehrVorhanden, BezeichnungKey ="Combobox-NichtMehrVorhanden"},
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.Zugeordnet, BezeichnungKey ="Combobox-Zugeordnet"},
            new DataCombobox<eStatusArbeitsmittel>() {Wert = eStatusArbeitsmittel.Verfuegbar, BezeichnungKey ="Combobox-Verfuegbar"},
        };

        /// <summary>
        /// Built anew on each access like the status table. Its six entries cover every
        /// eVersteuerungFahrzeug member, and its Unbekannt entry shares the key
        /// "Combobox-Unbekannt" with the status table.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eVersteuerungFahrzeug>> TableVersteuerungFahrzeug => new()
        {
            new DataCombobox<eVersteuerungFahrzeug>() {Wert = eVersteuerungFahrzeug.Unbekannt, BezeichnungKey ="Combobox-Unbekannt"},
            new DataCombobox<eVersteuerungFahrzeug>() {Wert = eVersteuerungFahrzeug.BeimMitarbeiter, BezeichnungKey ="Combobox-BeimMitarbeiter"},
            new DataCombobox<eVersteuerungFahrzeug>() {Wert = eVersteuerungFahrzeug.Poolfahrzeug, BezeichnungKey ="Combobox-Poolfahrzeug"},
            new DataCombobox<eVersteuerungFahrzeug>() {Wert = eVersteuerungFahrzeug.Sammelbefoerderung, BezeichnungKey ="Combobox-Sammelbefoerderung"},
            new DataCombobox<eVersteuerungFahrzeug>() {Wert = eVersteuerungFahrzeug.Transporter, BezeichnungKey ="Combobox-Transporter"},
            new DataCombobox<eVersteuerungFahrzeug>() {Wert = eVersteuerungFahrzeug.SonstigesFahrzeug, BezeichnungKey ="Combobox-SonstigesFahrzeug"},
        };

        #endregion
    }
}
