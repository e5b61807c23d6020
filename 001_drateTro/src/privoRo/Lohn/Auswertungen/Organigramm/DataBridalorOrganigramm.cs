/*
 * Holds the settings of one organisational chart: keys, Nummer and Beschreibung, its Art (Ist or
 * Planszenario), Status, layout, tile spacing, zoom, four attribute slots per tile, display
 * switches and a list of legend entries. Clear defines the defaults, and both classes call it from
 * their constructors, so a new instance starts from them. CopyFrom copies every property declared
 * here from another instance and builds fresh legend entries so the two objects share none; null
 * input falls back to Clear. The nested enums give the allowed values, the static Table properties
 * pair them with text keys, and the JSON attributes shape how Newtonsoft.Json writes and reads the
 * object.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Organigramm
{
    /// <summary>
    /// Klasse DataBridalorOrganigramm
    /// </summary>
    public class DataBridalorOrganigramm : BindableBaseBezeichnung
    {
        /// <summary>
        /// Backing fields for the properties below; every setter passes its field to SetProperty or
        /// SetPropertyEx of the base class, so change values through the properties rather than
        /// these fields.
        /// </summary>
        private int _bridalorOrganigrammLfdNr;
        private int _fkMandantLfdNr;
        private int _nummer;
        /// <summary>
        /// Beschreibung des Organigramms
        /// </summary>
        private string _beschreibung = "";
        /// <summary>
        /// Art
        /// </summary>
        private eArt _art;
        /// <summary>
        /// LfdNr des verknüpften Vorlagen-Organigramms
        /// </summary>
        private int _fkBridalorOrganigrammVorlageLfdNr;
        /// <summary>
        /// Stichtag
        /// </summary>
        private DateTime _stichtag;
        /// <summary>
        /// Status
        /// </summary>
        private eStatus _status;
        /// <summary>
        /// Layout Art
        /// </summary>
        private eLayout _layoutArt;
        /// <summary>
        /// horizontaler Abstand zwischen den Kacheln
        /// </summary>
        private int _abstandHorizontal;
        /// <summary>
        /// vertikaler Abstand zwischen den Kacheln
        /// </summary>
        private int _abstandVertikal;
        /// <summary>
        /// Zoom-Faktor
        /// </summary>
        private decimal _zoomFaktor;
        /// <summary>
        /// Attribut1
        /// </summary>
        private eAttribut _attribut1;
        /// <summary>
        /// Attribut2
        /// </summary>
        private eAttribut _attribut2;
        /// <summary>
        /// Attribut3
        /// </summary>
        private eAttribut _attribut3;
        /// <summary>
        /// Attribut4
        /// </summary>
        private eAttribut _attribut4;
        /// <summary>
        /// Anzeige Name
        /// </summary>
        private bool _isNameAnzeigen;
        /// <summary>
        /// Anzeige Mitarbeiterliste
        /// </summary>
        private bool _isMitarbeiterlisteAnzeigen;
        /// <summary>
        /// Anzeige je Abteilung
        /// </summary>
        private bool _isAnsichtAbteilungen;
        /// <summary>
        /// Anzeige je Standort
        /// </summary>
        private bool _isAnsichtStandorte;
        /// <summary>
        /// Anzeige je Kostenstelle
        /// </summary>
        private bool _isAnsichtKostenstellen;
        /// <summary>
        /// Anzeige der Legende
        /// </summary>
        private bool _isLegende;
        /// <summary>
        /// Legende
        /// </summary>
        private List<DataBridalorOrganigrammLegende> _legende = new List<DataBridalorOrganigrammLegende>();
        /// <summary>
        /// Hervorheben von Vakanzen
        /// </summary>
        private bool _isVakanzHervorheben;
        /// <summary>
        /// Kennzeichnen von Stellen aus übergeordneten Mandanten mit Mitarbeitern aus dem eigenen Mandanten
        /// </summary>
        private bool _isFremdmandantKennzeichnen;
        /// <summary>
        /// Anzeige des Mitarbeiterfotos in den Kacheln
        /// </summary>
        private bool _isMitarbeiterfotoAnzeigen;
        /// <summary>
        /// Übergänge für Änderungen animieren
        /// </summary>
        private bool _isUebergaengeAnimieren;

        #region Daten
        /// <summary>
        /// Runs Clear so a new instance carries the same defaults as a reset one, e.g.
        /// AbstandHorizontal 30 and ZoomFaktor 1 instead of the zero values the fields would
        /// otherwise hold.
        /// </summary>
        public DataBridalorOrganigramm()
        {
            Clear();
        }
        /// <summary>
        /// The defaults set here match the DefaultValue attributes on the properties ("", 30, 50,
        /// 1, Stellenbezeichnung, Abteilung and the true flags); when changing a default, change
        /// both so Newtonsoft.Json and Clear agree on what counts as default.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            BridalorOrganigrammLfdNr = 0;
            FkMandantLfdNr = 0;
            Nummer = 0;
            Beschreibung = "";
            // Ist is also the zero value of eArt, so IsPlanszenario is false after Clear.
            Art = eArt.Ist;
            FkBridalorOrganigrammVorlageLfdNr = 0;
            Stichtag = DateTime.MinValue;
            Status = eStatus.InBearbeitung;
            LayoutArt = eLayout.TreeTopDown;
            AbstandHorizontal = 30;
            AbstandVertikal = 50;
            ZoomFaktor = 1;
            // By default tiles show Stellenbezeichnung and Abteilung; the last two slots are
            // switched off with Keines.
            Attribut1 = eAttribut.Stellenbezeichnung;
            Attribut2 = eAttribut.Abteilung;
            Attribut3 = eAttribut.Keines;
            Attribut4 = eAttribut.Keines;
            IsNameAnzeigen = true;
            IsMitarbeiterlisteAnzeigen = true;
            IsAnsichtAbteilungen = false;
            IsAnsichtStandorte = false;
            IsAnsichtKostenstellen = false;
            IsLegende = false;
            // A new list replaces the old one instead of emptying it, so a list reference handed
            // out earlier keeps its entries.
            Legende = new List<DataBridalorOrganigrammLegende>();
            IsVakanzHervorheben = true;
            IsFremdmandantKennzeichnen = true;
            IsMitarbeiterfotoAnzeigen = false;
            IsUebergaengeAnimieren = true;
        }
        /// <summary>
        /// Copies all values from source into this instance; a null source resets it through Clear
        /// instead of throwing.
        /// </summary>
        public void CopyFrom(DataBridalorOrganigramm source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // Copies the part held by the base class; in Clear, ClearBezeichnung resets that part.
            base.CopyFrom(source);

            BridalorOrganigrammLfdNr = source.BridalorOrganigrammLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Nummer = source.Nummer;
            Beschreibung = source.Beschreibung;
            Art = source.Art;
            FkBridalorOrganigrammVorlageLfdNr = source.FkBridalorOrganigrammVorlageLfdNr;
            Stichtag = source.Stichtag;
            Status = source.Status;
            LayoutArt = source.LayoutArt;
            AbstandHorizontal = source.AbstandHorizontal;
            AbstandVertikal = source.AbstandVertikal;
            ZoomFaktor = source.ZoomFaktor;
            Attribut1 = source.Attribut1;
            Attribut2 = source.Attribut2;
            Attribut3 = source.Attribut3;
            Attribut4 = source.Attribut4;
            IsNameAnzeigen = source.IsNameAnzeigen;
            IsMitarbeiterlisteAnzeigen = source.IsMitarbeiterlisteAnzeigen;
            IsAnsichtAbteilungen = source.IsAnsichtAbteilungen;
            IsAnsichtStandorte = source.IsAnsichtStandorte;
            IsAnsichtKostenstellen = source.IsAnsichtKostenstellen;
            IsLegende = source.IsLegende;
            // Legend entries are copied one by one into a new list, so editing an entry in the
            // copy leaves the source untouched. A null source list yields an empty list, not null.
            Legende = new List<DataBridalorOrganigrammLegende>();
            if (source.Legende != null)
            {
                foreach (DataBridalorOrganigrammLegende item in source.Legende)
                {
                    DataBridalorOrganigrammLegende neu = new DataBridalorOrganigrammLegende();
                    neu.CopyFrom(item);
                    Legende.Add(neu);
                }
            }
            IsVakanzHervorheben = source.IsVakanzHervorheben;
            IsFremdmandantKennzeichnen = source.IsFremdmandantKennzeichnen;
            IsMitarbeiterfotoAnzeigen = source.IsMitarbeiterfotoAnzeigen;
            IsUebergaengeAnimieren = source.IsUebergaengeAnimieren;
        }
        /// <summary>
        /// Takes only the first element: for a list of three organigrams, liste[0] is copied and
        /// the other two are ignored. A null or empty list resets this instance through Clear.
        /// </summary>
        public void CopyFrom(List<DataBridalorOrganigramm> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        public int BridalorOrganigrammLfdNr { get => _bridalorOrganigrammLfdNr; set => SetProperty(ref _bridalorOrganigrammLfdNr, value); }
        public int FkMandantLfdNr { get => _fkMandantLfdNr; set => SetProperty(ref _fkMandantLfdNr, value); }
        public int Nummer { get => _nummer; set => SetProperty(ref _nummer, value); }
        /// <summary>
        /// DefaultValueHandling.Include on the property makes Newtonsoft.Json write and read this
        /// member even when it equals its DefaultValue, overriding a serializer-wide setting that
        /// would skip default values.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Beschreibung{ get => _beschreibung; set => SetProperty(ref _beschreibung, value); }
        /// <summary>
        /// StringEnumConverter writes Art by name, Ist or Planszenario, instead of as a number. The
        /// setter also hands the name IsPlanszenario to SetPropertyEx, because that property is
        /// computed from Art and has no setter of its own.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eArt Art { get => _art; set => SetPropertyEx(ref _art, value, nameof(IsPlanszenario)); }
        public int FkBridalorOrganigrammVorlageLfdNr { get => _fkBridalorOrganigrammVorlageLfdNr; set => SetProperty(ref _fkBridalorOrganigrammVorlageLfdNr, value); }
        public DateTime Stichtag { get => _stichtag; set => SetProperty(ref _stichtag, value); }
        public eStatus Status { get => _status; set => SetProperty(ref _status, value); }
        public eLayout LayoutArt { get => _layoutArt; set => SetProperty(ref _layoutArt, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(30)]
        public int AbstandHorizontal { get => _abstandHorizontal; set => SetProperty(ref _abstandHorizontal, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(50)]
        public int AbstandVertikal { get => _abstandVertikal; set => SetProperty(ref _abstandVertikal, value); }
        /// <summary>
        /// Decimal constants are not allowed as attribute arguments, so DefaultValue takes the type
        /// and the string "1", which is converted to decimal 1.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(typeof(decimal), "1")]
        public decimal ZoomFaktor { get => _zoomFaktor; set => SetProperty(ref _zoomFaktor, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eAttribut.Stellenbezeichnung)]
        public eAttribut Attribut1 { get => _attribut1; set => SetProperty(ref _attribut1, value); }
        /// <summary>
        /// Attribut2 carries DefaultValue but no JsonProperty setting, so whether it is written
        /// when equal to Abteilung follows the serializer's own DefaultValueHandling. Attribut3 and
        /// Attribut4 have neither attribute.
        /// </summary>
        [DefaultValue(eAttribut.Abteilung)]
        public eAttribut Attribut2 { get => _attribut2; set => SetProperty(ref _attribut2, value); }
        public eAttribut Attribut3 { get => _attribut3; set => SetProperty(ref _attribut3, value); }
        public eAttribut Attribut4 { get => _attribut4; set => SetProperty(ref _attribut4, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsNameAnzeigen{ get => _isNameAnzeigen; set => SetProperty(ref _isNameAnzeigen, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsMitarbeiterlisteAnzeigen{ get => _isMitarbeiterlisteAnzeigen; set => SetProperty(ref _isMitarbeiterlisteAnzeigen, value); }
        public bool IsAnsichtAbteilungen{ get => _isAnsichtAbteilungen; set => SetProperty(ref _isAnsichtAbteilungen, value); }
        public bool IsAnsichtStandorte{ get => _isAnsichtStandorte; set => SetProperty(ref _isAnsichtStandorte, value); }
        public bool IsAnsichtKostenstellen{ get => _isAnsichtKostenstellen; set => SetProperty(ref _isAnsichtKostenstellen, value); }
        public bool IsLegende { get => _isLegende; set => SetProperty(ref _isLegende, value); }
        /// <summary>
        /// Setting Legende replaces the list reference; Clear and CopyFrom each assign a fresh list
        /// rather than reusing the current one.
        /// </summary>
        public List<DataBridalorOrganigrammLegende> Legende{ get => _legende; set => SetProperty(ref _legende, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsVakanzHervorheben { get => _isVakanzHervorheben; set => SetProperty(ref _isVakanzHervorheben, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsFremdmandantKennzeichnen { get => _isFremdmandantKennzeichnen; set => SetProperty(ref _isFremdmandantKennzeichnen, value); }
        public bool IsMitarbeiterfotoAnzeigen { get => _isMitarbeiterfotoAnzeigen; set => SetProperty(ref _isMitarbeiterfotoAnzeigen, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsUebergaengeAnimieren { get => _isUebergaengeAnimieren; set => SetProperty(ref _isUebergaengeAnimieren, value); }
        /// <summary>
        /// Computed from Art on every read and excluded from JSON by JsonIgnore, so it is never
        /// serialized and can only change through Art.
        /// </summary>
        [JsonIgnore]
        public bool IsPlanszenario { get => Art == eArt.Planszenario; }
        #endregion

        #region Tabellen
        /// <summary>
        /// Ist is 0, the zero value of the field, and is also the value Clear assigns.
        /// </summary>
        public enum eArt
        {
            Ist, Planszenario
        }
        /// <summary>
        /// Status, LayoutArt and the Attribut properties have no StringEnumConverter, so unless the
        /// serializer adds one they are stored as numbers; inserting or reordering members in these
        /// enums would shift the meaning of stored values.
        /// </summary>
        public enum eStatus
        {
            InBearbeitung, Freigegeben
        }
        /// <summary>
        /// Numeric values follow declaration order, from TreeTopDown 0 to TreeRightLeft 4, which
        /// differs from the order TableLayout presents them in.
        /// </summary>
        public enum eLayout
        {
            TreeTopDown, TreeLeftRight, Organizational, TreeBottomUp, TreeRightLeft
        }
        /// <summary>
        /// Keines is 0, so an attribute slot that was never set reads as Keines; Clear still sets
        /// Attribut1 and Attribut2 explicitly to other members.
        /// </summary>
        public enum eAttribut
        {
            Keines,
            Stellenbezeichnung,
            Abteilung,
            Abteilungsnummer,
            Standort,
            Personalnummer,
            Kostenstellennummer,
            Kostenstellenbezeichnung,
            Eintrittsdatum,
            Austrittsdatum,
            Hinweis,
            Status,
            Wochenarbeitszeit
        }

        /// <summary>
        /// Each access builds a new list, so callers can sort or change the returned list without
        /// affecting later calls. Each entry pairs an enum value with a BezeichnungKey string.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArt>> TableArt { get => new List<DataCombobox<eArt>>() {
                            new DataCombobox<eArt>() { Wert = eArt.Ist, BezeichnungKey = "Combobox-OrganigrammArtIst" },
                            new DataCombobox<eArt>() { Wert = eArt.Planszenario, BezeichnungKey = "Combobox-OrganigrammArtPlanszenario" }}; }

        /// <summary>
        /// Lists both eStatus members in enum order; like TableArt, the list is rebuilt on every
        /// access.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eStatus>> TableStatus { get => new List<DataCombobox<eStatus>>() {
                            new DataCombobox<eStatus>() { Wert = eStatus.InBearbeitung, BezeichnungKey = "Combobox-OrganigrammStatusInBearbeitung" },
                            new DataCombobox<eStatus>() { Wert = eStatus.Freigegeben, BezeichnungKey = "Combobox-OrganigrammStatusFreigegeben" }}; }

        /// <summary>
        /// Lists layouts top-down, bottom-up, left-right, right-left, then Organizational, which is
        /// not the enum order; link entries to eLayout through Wert, not through their position in
        /// the list.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eLayout>> TableLayout => new List<DataCombobox<eLayout>>() {
            new DataCombobox<eLayout>() { Wert = eLayout.TreeTopDown, BezeichnungKey = "Combobox-OrganigrammLayoutTreeTopDown" },
            new DataCombobox<eLayout>() { Wert = eLayout.TreeBottomUp, BezeichnungKey = "Combobox-OrganigrammLayoutTreeBottomUp" },
            new DataCombobox<eLayout>() { Wert = eLayout.TreeLeftRight, BezeichnungKey = "Combobox-OrganigrammLayoutTreeLeftRight" },
            new DataCombobox<eLayout>() { Wert = eLayout.TreeRightLeft, BezeichnungKey = "Combobox-OrganigrammLayoutTreeRightLeft" },
            new DataCombobox<eLayout>() { Wert = eLayout.Organizational, BezeichnungKey = "Combobox-OrganigrammLayoutOrganizational" }}; 

        /// <summary>
        /// Covers all 13 eAttribut members in enum order; a member added to eAttribut is missing
        /// from this list until an entry for it is added here.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eAttribut>> TableAttribut => new List<DataCombobox<eAttribut>>() {
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Keines, BezeichnungKey = "Combobox-OrganigrammAttributKeines" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Stellenbezeichnung, BezeichnungKey = "Combobox-OrganigrammAttributStellenbezeichnung" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Abteilung, BezeichnungKey = "Combobox-OrganigrammAttributAbteilung" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Abteilungsnummer, BezeichnungKey = "Combobox-OrganigrammAttributAbteilungsnummer" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Standort, BezeichnungKey = "Combobox-OrganigrammAttributStandort" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Personalnummer, BezeichnungKey = "Combobox-OrganigrammAttributPersonalnummer" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Kostenstellennummer, BezeichnungKey = "Combobox-OrganigrammAttributKostenstellennummer" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Kostenstellenbezeichnung, BezeichnungKey = "Combobox-OrganigrammAttributKostenstellenbezeichnung" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Eintrittsdatum, BezeichnungKey = "Combobox-OrganigrammAttributEintrittsdatum" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Austrittsdatum, BezeichnungKey = "Combobox-OrganigrammAttributAustrittsdatum" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Hinweis, BezeichnungKey = "Combobox-OrganigrammAttributHinweis" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Status, BezeichnungKey = "Combobox-OrganigrammAttributStatus" },
                            new DataCombobox<eAttribut>() { Wert = eAttribut.Wochenarbeitszeit, BezeichnungKey = "Combobox-OrganigrammAttributWochenarbeitszeit" }}; 
        #endregion
    }

    /// <summary>
    /// One legend entry pairing a designation with an icon and colours. Farbe and FarbeDark are
    /// presumably for light and dark themes, and FkBridalorFarbePaletteLfdNr points to a palette
    /// entry.
    /// </summary>
    public class DataBridalorOrganigrammLegende : BindableBase
    {
        /// <summary>
        /// Backing fields for the legend properties; each is set through SetProperty by its
        /// property.
        /// </summary>
        private int _nummer;  
        private string _bezeichnung = "";  
        private int _fkBridalorFarbePaletteLfdNr;  
        private string _iconKey = "";  
        private string _farbe = "";  
        private string _farbeDark = "";  
        /// <summary>
        /// Runs Clear so a new entry starts with zero numbers and empty strings rather than null.
        /// </summary>
        public DataBridalorOrganigrammLegende()
        {
            Clear();
        }
        /// <summary>
        /// Resets all six values; the empty strings agree with the DefaultValue("") attributes on
        /// Bezeichnung and IconKey.
        /// </summary>
        public void Clear()
        {
            Nummer = 0;
            Bezeichnung = "";
            FkBridalorFarbePaletteLfdNr = 0;
            IconKey = "";
            Farbe = "";
            FarbeDark = "";
        }
        /// <summary>
        /// Copies the six values field by field. DataBridalorOrganigramm.CopyFrom uses this method
        /// to build separate legend entries, and a null source clears this entry.
        /// </summary>
        public void CopyFrom(DataBridalorOrganigrammLegende source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Nummer = source.Nummer;
            Bezeichnung = source.Bezeichnung;
            FkBridalorFarbePaletteLfdNr = source.FkBridalorFarbePaletteLfdNr;
            IconKey = source.IconKey;
            Farbe = source.Farbe;
            FarbeDark = source.FarbeDark;
        }
        public int Nummer { get => _nummer; set => SetProperty(ref _nummer, value); }
        /// <summary>
        /// Bezeichnung and IconKey are written even when empty because of
        /// DefaultValueHandling.Include.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bezeichnung { get => _bezeichnung; set => SetProperty(ref _bezeichnung, value); }
        public int FkBridalorFarbePaletteLfdNr { get => _fkBridalorFarbePaletteLfdNr; set => SetProperty(ref _fkBridalorFarbePaletteLfdNr, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string IconKey { get => _iconKey; set => SetProperty(ref _iconKey, value); }
        /// <summary>
        /// Farbe and FarbeDark carry no JSON default settings and follow the serializer's
        /// configuration; Clear sets both to empty strings.
        /// </summary>
        public string Farbe { get => _farbe; set => SetProperty(ref _farbe, value); }
        public string FarbeDark { get => _farbeDark; set => SetProperty(ref _farbeDark, value); }
    }
}
