/*
 * Holds one set of general absence settings as bindable properties: entitlement amounts, employee
 * permission flags, sick-note thresholds and five quotas that each carry their own name. Every
 * property is written through the base class's SetProperty. The constructor calls Clear, so a new
 * object starts with the defaults set there rather than C# zero values. CopyFrom(list) passes its
 * first entry to CopyFrom(source), which copies the base part and then every property of this
 * class; a null or empty source resets to the Clear defaults instead. The combobox lists are
 * excluded from JSON and are built anew on every read, and TableSalden reads the five quota names,
 * so its entries always follow the names currently set.
 */
namespace privoRo.Lohn.Fehlzeiten
{
    /// <summary>
    /// Settings object that derives from BindableBaseBezeichnung, so its own Clear and CopyFrom
    /// first handle the base part (ClearBezeichnung, base.CopyFrom) and then the properties
    /// declared here.
    /// </summary>
    public class DataFehlzeitenStammAllgemeineEinstellungen : privoRo.Global.BindableBaseBezeichnung
    {
        #region Properties
        private int _fehlzeitenStammAllgemeineEinstellungenLfdNr;
        /// <summary>
        /// Every property in this region has the same shape: the getter returns the private field
        /// and the setter goes through SetProperty. Assignments made by Clear and CopyFrom
        /// therefore pass through SetProperty too, not straight into the fields.
        /// </summary>
        public int FehlzeitenStammAllgemeineEinstellungenLfdNr
        {
            get { return _fehlzeitenStammAllgemeineEinstellungenLfdNr; }
            set { this.SetProperty(ref _fehlzeitenStammAllgemeineEinstellungenLfdNr, value); }
        }
        private int _fkBridalorMandantGruppeLfdNr;
        /// <summary>
        /// Clear sets this to 0, and CopyFrom copies it unchanged like every other property.
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { this.SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        /// <summary>
        /// All permission and behaviour flags in this group start as false, through Clear, until a
        /// caller or CopyFrom sets them.
        /// </summary>
        private bool _isMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten;
        public bool IsMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten
        {
            get { return _isMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten; }
            set { this.SetProperty(ref _isMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten, value); }
        }
        private bool _isMitarbeiterDuerfenAbwesenheitenLoeschen;
        public bool IsMitarbeiterDuerfenAbwesenheitenLoeschen
        {
            get { return _isMitarbeiterDuerfenAbwesenheitenLoeschen; }
            set { this.SetProperty(ref _isMitarbeiterDuerfenAbwesenheitenLoeschen, value); }
        }
        private bool _isResttagKrankmeldenMoeglich;
        public bool IsResttagKrankmeldenMoeglich
        {
            get { return _isResttagKrankmeldenMoeglich; }
            set { this.SetProperty(ref _isResttagKrankmeldenMoeglich, value); }
        }
        private bool _isHalberTagKrankmeldenMoeglich;
        public bool IsHalberTagKrankmeldenMoeglich
        {
            get { return _isHalberTagKrankmeldenMoeglich; }
            set { this.SetProperty(ref _isHalberTagKrankmeldenMoeglich, value); }
        }
        private bool _isLangzeiterkrankungBeiExportFortschreiben;
        public bool IsLangzeiterkrankungBeiExportFortschreiben
        {
            get { return _isLangzeiterkrankungBeiExportFortschreiben; }
            set { this.SetProperty(ref _isLangzeiterkrankungBeiExportFortschreiben, value); }
        }

        /// <summary>
        /// Decimal, so fractional amounts can be held. Clear sets it to 0 and sets the period
        /// property below to Unbekannt.
        /// </summary>
        private decimal _anspruchHomeoffice;
        public decimal AnspruchHomeoffice
        {
            get { return _anspruchHomeoffice; }
            set { this.SetProperty(ref _anspruchHomeoffice, value); }
        }
        /// <summary>
        /// Uses the nested enum, whose 0 member is Unbekannt, so the field's C# default and the
        /// Clear default are the same value.
        /// </summary>
        private eAnspruchHomeofficeZeitraum _anspruchHomeofficeZeitraum;
        public eAnspruchHomeofficeZeitraum AnspruchHomeofficeZeitraum
        {
            get { return _anspruchHomeofficeZeitraum; }
            set { this.SetProperty(ref _anspruchHomeofficeZeitraum, value); }
        }

        /// <summary>
        /// Whole days, unlike the weekly hours below, which are decimal; Clear sets 5 days and 40
        /// hours.
        /// </summary>
        private int _woechentlicheVollzeitRegelarbeitstage;
        public int WoechentlicheVollzeitRegelarbeitstage
        {
            get { return _woechentlicheVollzeitRegelarbeitstage; }
            set { this.SetProperty(ref _woechentlicheVollzeitRegelarbeitstage, value); }
        }
        private decimal _woechentlicheVollzeitRegelarbeitszeit;
        public decimal WoechentlicheVollzeitRegelarbeitszeit
        {
            get { return _woechentlicheVollzeitRegelarbeitszeit; }
            set { this.SetProperty(ref _woechentlicheVollzeitRegelarbeitszeit, value); }
        }

        /// <summary>
        /// An int with a Clear default of 3. TageArbeitsunfaehigkeitOhneBescheinigung also defaults
        /// to 3 but is decimal, so the two can hold different kinds of value.
        /// </summary>
        private int _arbeitsunfaehigkeitErforderlichNachTagen;
        public int ArbeitsunfaehigkeitErforderlichNachTagen
        {
            get { return _arbeitsunfaehigkeitErforderlichNachTagen; }
            set { this.SetProperty(ref _arbeitsunfaehigkeitErforderlichNachTagen, value); }
        }

        /// <summary>
        /// Clear gives the two tolerance values different defaults: 3 here and 1 for
        /// ToleranztageErsterkrankung.
        /// </summary>
        private int _toleranztageFolgeerkrankung;
        public int ToleranztageFolgeerkrankung
        {
            get { return _toleranztageFolgeerkrankung; }
            set { this.SetProperty(ref _toleranztageFolgeerkrankung, value); }
        }
        private int _toleranztageErsterkrankung;
        public int ToleranztageErsterkrankung
        {
            get { return _toleranztageErsterkrankung; }
            set { this.SetProperty(ref _toleranztageErsterkrankung, value); }
        }

        /// <summary>
        /// Decimal entitlement with a Clear default of 0; whether it is shown to employees is a
        /// separate flag, IsBildungsurlaubBeiMitarbeiterAnzeigen.
        /// </summary>
        private decimal _anspruchBildungsurlaub;
        public decimal AnspruchBildungsurlaub
        {
            get { return _anspruchBildungsurlaub; }
            set { this.SetProperty(ref _anspruchBildungsurlaub, value); }
        }

        /// <summary>
        /// First of four child-sick entitlements with non-zero defaults in Clear: 35 here, 70 for
        /// Alleinerziehend, 15 JeKind and 30 AlleinerziehendJeKind, so each Alleinerziehend default
        /// is exactly twice its counterpart.
        /// </summary>
        private decimal _anspruchKindKrank;
        public decimal AnspruchKindKrank
        {
            get { return _anspruchKindKrank; }
            set { this.SetProperty(ref _anspruchKindKrank, value); }
        }
        private decimal _anspruchKindKrankAlleinerziehend;
        public decimal AnspruchKindKrankAlleinerziehend
        {
            get { return _anspruchKindKrankAlleinerziehend; }
            set { this.SetProperty(ref _anspruchKindKrankAlleinerziehend, value); }
        }
        private decimal _anspruchKindKrankJeKind;
        public decimal AnspruchKindKrankJeKind
        {
            get { return _anspruchKindKrankJeKind; }
            set { this.SetProperty(ref _anspruchKindKrankJeKind, value); }
        }
        private decimal _anspruchKindKrankAlleinerziehendJeKind;
        public decimal AnspruchKindKrankAlleinerziehendJeKind
        {
            get { return _anspruchKindKrankAlleinerziehendJeKind; }
            set { this.SetProperty(ref _anspruchKindKrankAlleinerziehendJeKind, value); }
        }

        /// <summary>
        /// The continued-pay variants, including the Minijob, Pkv and KeineSvPflicht ones, all
        /// default to 0 in Clear, unlike the four entitlements above.
        /// </summary>
        private decimal _anspruchKindKrankLohnfortzahlung;
        public decimal AnspruchKindKrankLohnfortzahlung
        {
            get { return _anspruchKindKrankLohnfortzahlung; }
            set { this.SetProperty(ref _anspruchKindKrankLohnfortzahlung, value); }
        }
        private decimal _anspruchKindKrankLohnfortzahlungAlleinerziehend;
        public decimal AnspruchKindKrankLohnfortzahlungAlleinerziehend
        {
            get { return _anspruchKindKrankLohnfortzahlungAlleinerziehend; }
            set { this.SetProperty(ref _anspruchKindKrankLohnfortzahlungAlleinerziehend, value); }
        }
        private decimal _anspruchKindKrankLohnfortzahlungJeKind;
        public decimal AnspruchKindKrankLohnfortzahlungJeKind
        {
            get { return _anspruchKindKrankLohnfortzahlungJeKind; }
            set { this.SetProperty(ref _anspruchKindKrankLohnfortzahlungJeKind, value); }
        }
        private decimal _anspruchKindKrankLohnfortzahlungAlleinerziehendJeKind;
        public decimal AnspruchKindKrankLohnfortzahlungAlleinerziehendJeKind
        {
            get { return _anspruchKindKrankLohnfortzahlungAlleinerziehendJeKind; }
            set { this.SetProperty(ref _anspruchKindKrankLohnfortzahlungAlleinerziehendJeKind, value); }
        }
        private decimal _anspruchKindKrankLohnfortzahlungMinijob;
        public decimal AnspruchKindKrankLohnfortzahlungMinijob
        {
            get { return _anspruchKindKrankLohnfortzahlungMinijob; }
            set { this.SetProperty(ref _anspruchKindKrankLohnfortzahlungMinijob, value); }
        }
        private decimal _anspruchKindKrankLohnfortzahlungPkv;
        public decimal AnspruchKindKrankLohnfortzahlungPkv
        {
            get { return _anspruchKindKrankLohnfortzahlungPkv; }
            set { this.SetProperty(ref _anspruchKindKrankLohnfortzahlungPkv, value); }
        }
        private decimal _anspruchKindKrankLohnfortzahlungKeineSvPflicht;
        public decimal AnspruchKindKrankLohnfortzahlungKeineSvPflicht
        {
            get { return _anspruchKindKrankLohnfortzahlungKeineSvPflicht; }
            set { this.SetProperty(ref _anspruchKindKrankLohnfortzahlungKeineSvPflicht, value); }
        }

        /// <summary>
        /// These three child-sick flags default to false and are copied one to one by CopyFrom.
        /// </summary>
        private bool _isKindKrankOhneAlterspruefung;
        public bool IsKindKrankOhneAlterspruefung
        {
            get { return _isKindKrankOhneAlterspruefung; }
            set { this.SetProperty(ref _isKindKrankOhneAlterspruefung, value); }
        }
        private bool _isKindKrankVorrangKrankengeld;
        public bool IsKindKrankVorrangKrankengeld
        {
            get { return _isKindKrankVorrangKrankengeld; }
            set { this.SetProperty(ref _isKindKrankVorrangKrankengeld, value); }
        }
        private bool _isKindKrankAusfallschluesselAutomatischAendern;
        public bool IsKindKrankAusfallschluesselAutomatischAendern
        {
            get { return _isKindKrankAusfallschluesselAutomatischAendern; }
            set { this.SetProperty(ref _isKindKrankAusfallschluesselAutomatischAendern, value); }
        }
        /// <summary>
        /// Decimal values with a Clear default of 0 for both this and
        /// KindKrankBescheinigungNachTagen.
        /// </summary>
        private decimal _anspruchKindKrankOhneBescheinigungJahr;
        public decimal AnspruchKindKrankOhneBescheinigungJahr
        {
            get { return _anspruchKindKrankOhneBescheinigungJahr; }
            set { this.SetProperty(ref _anspruchKindKrankOhneBescheinigungJahr, value); }
        }
        private decimal _kindKrankBescheinigungNachTagen;
        public decimal KindKrankBescheinigungNachTagen
        {
            get { return _kindKrankBescheinigungNachTagen; }
            set { this.SetProperty(ref _kindKrankBescheinigungNachTagen, value); }
        }

        /// <summary>
        /// Decimal with a Clear default of 3. Its type of count is a separate property,
        /// ArtArbeitsunfaehigkeitOhneBescheinigung, which defaults to TageHintereinander.
        /// </summary>
        private decimal _tageArbeitsunfaehigkeitOhneBescheinigung;
        public decimal TageArbeitsunfaehigkeitOhneBescheinigung
        {
            get { return _tageArbeitsunfaehigkeitOhneBescheinigung; }
            set { this.SetProperty(ref _tageArbeitsunfaehigkeitOhneBescheinigung, value); }
        }
        /// <summary>
        /// The quota suffixes 01 to 05 line up across AnspruchKontingentNN,
        /// BezeichnungKontingentNN, IsKontingentNNBeiMitarbeiterAnzeigen and
        /// eSaldenbildung.SaldoNN. TableSalden uses this to pair each name with its Saldo value.
        /// </summary>
        private decimal _anspruchKontingent01;
        public decimal AnspruchKontingent01
        {
            get { return _anspruchKontingent01; }
            set { this.SetProperty(ref _anspruchKontingent01, value); }
        }
        private decimal _anspruchKontingent02;
        public decimal AnspruchKontingent02
        {
            get { return _anspruchKontingent02; }
            set { this.SetProperty(ref _anspruchKontingent02, value); }
        }
        private decimal _anspruchKontingent03;
        public decimal AnspruchKontingent03
        {
            get { return _anspruchKontingent03; }
            set { this.SetProperty(ref _anspruchKontingent03, value); }
        }
        private decimal _anspruchKontingent04;
        public decimal AnspruchKontingent04
        {
            get { return _anspruchKontingent04; }
            set { this.SetProperty(ref _anspruchKontingent04, value); }
        }
        private decimal _anspruchKontingent05;
        public decimal AnspruchKontingent05
        {
            get { return _anspruchKontingent05; }
            set { this.SetProperty(ref _anspruchKontingent05, value); }
        }
        /// <summary>
        /// Decimal with a Clear default of 1, not 0.
        /// </summary>
        private decimal _elektronischeArbeitsunfaehigsbescheinigungAbrufenTage;
        public decimal ElektronischeArbeitsunfaehigsbescheinigungAbrufenTage
        {
            get { return _elektronischeArbeitsunfaehigsbescheinigungAbrufenTage; }
            set { this.SetProperty(ref _elektronischeArbeitsunfaehigsbescheinigungAbrufenTage, value); }
        }

        /// <summary>
        /// The quota names start as an empty string, both here and in Clear. A name that is null,
        /// empty or whitespace keeps its quota out of TableSalden, so setting a name is what makes
        /// that quota selectable.
        /// </summary>
        private string _bezeichnungKontingent01 = "";
        public string BezeichnungKontingent01
        {
            get { return _bezeichnungKontingent01; }
            set { this.SetProperty(ref _bezeichnungKontingent01, value); }
        }
        private string _bezeichnungKontingent02 = "";
        public string BezeichnungKontingent02
        {
            get { return _bezeichnungKontingent02; }
            set { this.SetProperty(ref _bezeichnungKontingent02, value); }
        }
        private string _bezeichnungKontingent03 = "";
        public string BezeichnungKontingent03
        {
            get { return _bezeichnungKontingent03; }
            set { this.SetProperty(ref _bezeichnungKontingent03, value); }
        }
        private string _bezeichnungKontingent04 = "";
        public string BezeichnungKontingent04
        {
            get { return _bezeichnungKontingent04; }
            set { this.SetProperty(ref _bezeichnungKontingent04, value); }
        }
        private string _bezeichnungKontingent05 = "";
        public string BezeichnungKontingent05
        {
            get { return _bezeichnungKontingent05; }
            set { this.SetProperty(ref _bezeichnungKontingent05, value); }
        }
        /// <summary>
        /// The display flags for the training entitlement and the five quotas all default to false.
        /// </summary>
        private bool _isBildungsurlaubBeiMitarbeiterAnzeigen;
        public bool IsBildungsurlaubBeiMitarbeiterAnzeigen
        {
            get { return _isBildungsurlaubBeiMitarbeiterAnzeigen; }
            set { this.SetProperty(ref _isBildungsurlaubBeiMitarbeiterAnzeigen, value); }
        }
        private bool _isKontingent01BeiMitarbeiterAnzeigen;
        public bool IsKontingent01BeiMitarbeiterAnzeigen
        {
            get { return _isKontingent01BeiMitarbeiterAnzeigen; }
            set { this.SetProperty(ref _isKontingent01BeiMitarbeiterAnzeigen, value); }
        }
        private bool _isKontingent02BeiMitarbeiterAnzeigen;
        public bool IsKontingent02BeiMitarbeiterAnzeigen
        {
            get { return _isKontingent02BeiMitarbeiterAnzeigen; }
            set { this.SetProperty(ref _isKontingent02BeiMitarbeiterAnzeigen, value); }
        }
        private bool _isKontingent03BeiMitarbeiterAnzeigen;
        public bool IsKontingent03BeiMitarbeiterAnzeigen
        {
            get { return _isKontingent03BeiMitarbeiterAnzeigen; }
            set { this.SetProperty(ref _isKontingent03BeiMitarbeiterAnzeigen, value); }
        }
        private bool _isKontingent04BeiMitarbeiterAnzeigen;
        public bool IsKontingent04BeiMitarbeiterAnzeigen
        {
            get { return _isKontingent04BeiMitarbeiterAnzeigen; }
            set { this.SetProperty(ref _isKontingent04BeiMitarbeiterAnzeigen, value); }
        }
        private bool _isKontingent05BeiMitarbeiterAnzeigen;
        public bool IsKontingent05BeiMitarbeiterAnzeigen
        {
            get { return _isKontingent05BeiMitarbeiterAnzeigen; }
            set { this.SetProperty(ref _isKontingent05BeiMitarbeiterAnzeigen, value); }
        }

        /// <summary>
        /// Default is TageHintereinander, which is enum value 0, so a new field and a cleared
        /// object agree.
        /// </summary>
        private eArbeitsunfaehigkeitOhneBescheinigung _artArbeitsunfaehigkeitOhneBescheinigung;
        public eArbeitsunfaehigkeitOhneBescheinigung ArtArbeitsunfaehigkeitOhneBescheinigung
        {
            get { return _artArbeitsunfaehigkeitOhneBescheinigung; }
            set { this.SetProperty(ref _artArbeitsunfaehigkeitOhneBescheinigung, value); }
        }

        /// <summary>
        /// Default is Alphabetisch, value 0; the selectable options come from
        /// TableSortierungDashboardKrankheit.
        /// </summary>
        private eSortierungDashboardKrankheit _sortierungDashboardKrankheit;
        public eSortierungDashboardKrankheit SortierungDashboardKrankheit
        {
            get { return _sortierungDashboardKrankheit; }
            set { this.SetProperty(ref _sortierungDashboardKrankheit, value); }
        }
        #endregion Properties

        #region Tablelisten Classen Objekte
        /// <summary>
        /// Excluded from Newtonsoft JSON because it is a computed view of the
        /// BezeichnungKontingentNN names, not stored data. It is an instance property because it
        /// reads those names, while the other tables below are static.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public System.Collections.Generic.List<privoRo.Global.DataComboboxAuswahl<eSaldenbildung>> TableSalden
        {
            get
            {
                // A new list is built on every read, so changes a caller makes to the returned
                // list are lost on the next read, and a bound view only sees renamed quotas when
                // it reads the property again.
                var liste = new System.Collections.Generic.List<privoRo.Global.DataComboboxAuswahl<eSaldenbildung>>();

                // Always the first entry, with fixed display text, so the list is never empty even
                // when no quota has a name.
                liste.Add(new Global.DataComboboxAuswahl<eSaldenbildung>() { Wert = eSaldenbildung.KeinSaldo, Bezeichnung = "Kein Saldo" });

                // Each quota is added only if its name is not null, empty or whitespace, and each
                // keeps its own fixed Saldo number. Example: if only names 01 = "A" and 03 = "C"
                // are set, the list is KeinSaldo, Saldo01 "A", Saldo03 "C"; Saldo03 does not move
                // up to position 2's value.
                if (!string.IsNullOrWhiteSpace(BezeichnungKontingent01))
                    liste.Add(new Global.DataComboboxAuswahl<eSaldenbildung>() { Wert = eSaldenbildung.Saldo01, Bezeichnung = BezeichnungKontingent01 });
                if (!string.IsNullOrWhiteSpace(BezeichnungKontingent02))
                    liste.Add(new Global.DataComboboxAuswahl<eSaldenbildung>() { Wert = eSaldenbildung.Saldo02, Bezeichnung = BezeichnungKontingent02 });
                if (!string.IsNullOrWhiteSpace(BezeichnungKontingent03))
                    liste.Add(new Global.DataComboboxAuswahl<eSaldenbildung>() { Wert = eSaldenbildung.Saldo03, Bezeichnung = BezeichnungKontingent03 });
                if (!string.IsNullOrWhiteSpace(BezeichnungKontingent04))
                    liste.Add(new Global.DataComboboxAuswahl<eSaldenbildung>() { Wert = eSaldenbildung.Saldo04, Bezeichnung = BezeichnungKontingent04 });
                if (!string.IsNullOrWhiteSpace(BezeichnungKontingent05))
                    liste.Add(new Global.DataComboboxAuswahl<eSaldenbildung>() { Wert = eSaldenbildung.Saldo05, Bezeichnung = BezeichnungKontingent05 });

                // At least one and at most six entries, in the order KeinSaldo, Saldo01 to
                // Saldo05, minus the unnamed quotas.
                return liste;
            }
        }

        #region Combobox Tabellen
        /// <summary>
        /// Static and rebuilt on each read. Unlike TableSalden, these entries carry a
        /// BezeichnungKey string in place of display text, so the shown text is resolved elsewhere
        /// from that key.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static System.Collections.Generic.List<privoRo.Global.DataCombobox<eAnspruchHomeofficeZeitraum>> TableZeitraumHomeoffice
        {
            get
            {
                // Lists every eAnspruchHomeofficeZeitraum member, including Unbekannt, in enum
                // order.
                return new System.Collections.Generic.List<privoRo.Global.DataCombobox<eAnspruchHomeofficeZeitraum>>
                {
                new privoRo.Global.DataCombobox<eAnspruchHomeofficeZeitraum>(){ Wert = eAnspruchHomeofficeZeitraum.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                new privoRo.Global.DataCombobox<eAnspruchHomeofficeZeitraum>(){ Wert = eAnspruchHomeofficeZeitraum.Woechentlich, BezeichnungKey = "Combobox-Woechentlich" },
                new privoRo.Global.DataCombobox<eAnspruchHomeofficeZeitraum>(){ Wert = eAnspruchHomeofficeZeitraum.Monatlich, BezeichnungKey = "Combobox-Monatlich" },
                new privoRo.Global.DataCombobox<eAnspruchHomeofficeZeitraum>(){ Wert = eAnspruchHomeofficeZeitraum.Quartalsweise, BezeichnungKey = "Combobox-Quartalsweise" },
                new privoRo.Global.DataCombobox<eAnspruchHomeofficeZeitraum>(){ Wert = eAnspruchHomeofficeZeitraum.Jaehrlich, BezeichnungKey = "Combobox-Jaehrlich" },
                };
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public static System.Collections.Generic.List<privoRo.Global.DataCombobox<eArbeitsunfaehigkeitOhneBescheinigung>> TableArbeitsunfaehigkeitOhneBescheinigung
        {
            get
            {
                // The display order here is TageHintereinander, ArbeitstageHintereinander,
                // TageImJahr, which differs from the enum's numeric order of 0, 2, 1. Selection
                // goes by Wert, so changing the list order does not change the stored value.
                return new System.Collections.Generic.List<privoRo.Global.DataCombobox<eArbeitsunfaehigkeitOhneBescheinigung>>
                {
                new privoRo.Global.DataCombobox<eArbeitsunfaehigkeitOhneBescheinigung>(){ Wert = eArbeitsunfaehigkeitOhneBescheinigung.TageHintereinander, BezeichnungKey = "Combobox-TageHintereinander" },
                new privoRo.Global.DataCombobox<eArbeitsunfaehigkeitOhneBescheinigung>(){ Wert = eArbeitsunfaehigkeitOhneBescheinigung.ArbeitstageHintereinander, BezeichnungKey = "Combobox-ArbeitstageHintereinander" },
                new privoRo.Global.DataCombobox<eArbeitsunfaehigkeitOhneBescheinigung>(){ Wert = eArbeitsunfaehigkeitOhneBescheinigung.TageImJahr, BezeichnungKey = "Combobox-TageImJahr" },
                };
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public static System.Collections.Generic.List<privoRo.Global.DataCombobox<eSortierungDashboardKrankheit>> TableSortierungDashboardKrankheit
        {
            get
            {
                // Two entries, matching both members of eSortierungDashboardKrankheit in their
                // numeric order.
                return new System.Collections.Generic.List<privoRo.Global.DataCombobox<eSortierungDashboardKrankheit>>
                {
                new privoRo.Global.DataCombobox<eSortierungDashboardKrankheit>(){ Wert = eSortierungDashboardKrankheit.Alphabetisch, BezeichnungKey = "Combobox-Alphabetisch" },
                new privoRo.Global.DataCombobox<eSortierungDashboardKrankheit>(){ Wert = eSortierungDashboardKrankheit.Meldungseingang, BezeichnungKey = "Combobox-Meldungseingang" },
                };
            }
        }
        #endregion
        #endregion

        #region Enumerations
        /// <summary>
        /// Members carry explicit numbers, so the integer behind each value stays fixed if members
        /// are reordered; renumbering would change what any stored or converted integer means.
        /// </summary>
        public enum eAnspruchHomeofficeZeitraum
        {
            Unbekannt = 0,
            Woechentlich = 1,
            Monatlich = 2,
            Quartalsweise = 3,
            Jaehrlich = 4
        }
        /// <summary>
        /// ArbeitstageHintereinander was given 2 and sits after TageImJahr = 1, so new members
        /// should take the next free number rather than being slotted in by position.
        /// </summary>
        public enum eArbeitsunfaehigkeitOhneBescheinigung
        {
            TageHintereinander = 0,
            TageImJahr = 1,
            ArbeitstageHintereinander = 2
        }
        /// <summary>
        /// SaldoNN uses the same number as the suffix of the BezeichnungKontingentNN it is paired
        /// with in TableSalden. KeinSaldo = 0 is also the C# default for a field of this type.
        /// </summary>
        public enum eSaldenbildung
        {
            KeinSaldo = 0,
            Saldo01 = 1,
            Saldo02 = 2,
            Saldo03 = 3,
            Saldo04 = 4,
            Saldo05 = 5
        }
        /// <summary>
        /// Alphabetisch = 0 is both the field default and the Clear default.
        /// </summary>
        public enum eSortierungDashboardKrankheit
        {
            Alphabetisch = 0,
            Meldungseingang = 1,
        }
        #endregion Enumerations

        #region Construktor
        public DataFehlzeitenStammAllgemeineEinstellungen()
        {
            // Calling Clear here sets the non-zero defaults, such as 5 working days, 40 hours and
            // 3 days, and runs ClearBezeichnung for the base part. Without it a new object would
            // start with plain zero values instead.
            Clear();
        }
        #endregion Construktor

        #region Methods
        /// <summary>
        /// Declared with new, so it hides the base class's Clear instead of overriding it: a call
        /// through a reference typed as the base class runs the base version and leaves these
        /// properties untouched. CopyFrom also calls this method on null input.
        /// </summary>
        public new void Clear()
        {
            // Resets the base part first, then every property of this class; each property reset
            // here is also copied in CopyFrom, so a new property has to be added to both methods.
            ClearBezeichnung();
            FehlzeitenStammAllgemeineEinstellungenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;

            AnspruchBildungsurlaub = 0;
            AnspruchHomeoffice = 0;

            AnspruchHomeofficeZeitraum = eAnspruchHomeofficeZeitraum.Unbekannt;

            // The child-sick entitlements are the only Anspruch values with non-zero defaults;
            // every other AnspruchNN, including the five quotas, is reset to 0.
            AnspruchKindKrank = 35;
            AnspruchKindKrankAlleinerziehend = 70;
            AnspruchKindKrankAlleinerziehendJeKind = 30;
            AnspruchKindKrankJeKind = 15;

            AnspruchKindKrankLohnfortzahlung = 0;
            AnspruchKindKrankLohnfortzahlungAlleinerziehend = 0;
            AnspruchKindKrankLohnfortzahlungJeKind = 0;
            AnspruchKindKrankLohnfortzahlungAlleinerziehendJeKind = 0;

            AnspruchKindKrankLohnfortzahlungMinijob = 0;
            AnspruchKindKrankLohnfortzahlungPkv = 0;
            AnspruchKindKrankLohnfortzahlungKeineSvPflicht = 0;

            AnspruchKindKrankOhneBescheinigungJahr = 0;
            KindKrankBescheinigungNachTagen = 0;

            AnspruchKontingent01 = 0;
            AnspruchKontingent02 = 0;
            AnspruchKontingent03 = 0;
            AnspruchKontingent04 = 0;
            AnspruchKontingent05 = 0;

            // Non-zero default of 3, kept in step with TageArbeitsunfaehigkeitOhneBescheinigung
            // further down, which also resets to 3.
            ArbeitsunfaehigkeitErforderlichNachTagen = 3;

            // Matches the enum's 0 member, so a cleared object and a freshly declared field hold
            // the same value.
            ArtArbeitsunfaehigkeitOhneBescheinigung = eArbeitsunfaehigkeitOhneBescheinigung.TageHintereinander;


            // Clearing all five names leaves TableSalden with only the KeinSaldo entry until names
            // are set again.
            BezeichnungKontingent01 = "";
            BezeichnungKontingent02 = "";
            BezeichnungKontingent03 = "";
            BezeichnungKontingent04 = "";
            BezeichnungKontingent05 = "";

            // All flags in this block reset to false, so nothing is shown to employees and no
            // extra permission is granted after Clear.
            IsBildungsurlaubBeiMitarbeiterAnzeigen = false;

            IsKontingent01BeiMitarbeiterAnzeigen = false;
            IsKontingent02BeiMitarbeiterAnzeigen = false;
            IsKontingent03BeiMitarbeiterAnzeigen = false;
            IsKontingent04BeiMitarbeiterAnzeigen = false;
            IsKontingent05BeiMitarbeiterAnzeigen = false;

            IsMitarbeiterDuerfenAbwesenheitenLoeschen = false;
            IsMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten = false;
            IsResttagKrankmeldenMoeglich = false;
            IsHalberTagKrankmeldenMoeglich = false;
            IsLangzeiterkrankungBeiExportFortschreiben = false;

            IsKindKrankOhneAlterspruefung = false;
            IsKindKrankVorrangKrankengeld = false;
            IsKindKrankAusfallschluesselAutomatischAendern = false;

            // Decimal default of 3, so the reset value has no fractional part.
            TageArbeitsunfaehigkeitOhneBescheinigung = 3;

            // Reset to 1, not 0.
            ElektronischeArbeitsunfaehigsbescheinigungAbrufenTage = 1;

            // The two tolerances reset to different values: 1 for Ersterkrankung and 3 for
            // Folgeerkrankung.
            ToleranztageErsterkrankung = 1;
            ToleranztageFolgeerkrankung = 3;

            // Weekly defaults of 5 working days and 40 hours.
            WoechentlicheVollzeitRegelarbeitstage = 5;
            WoechentlicheVollzeitRegelarbeitszeit = 40;

            // Last reset step; Alphabetisch is also the first option in
            // TableSortierungDashboardKrankheit.
            SortierungDashboardKrankheit = eSortierungDashboardKrankheit.Alphabetisch;
        }

        /// <summary>
        /// Copies values property by property into this existing instance rather than replacing it,
        /// so bindings that hold this object keep working. Each assignment passes through
        /// SetProperty.
        /// </summary>
        public void CopyFrom(DataFehlzeitenStammAllgemeineEinstellungen source)
        {
            // A null source does not throw; it resets this object to the Clear defaults, base part
            // included. CopyFrom(list) relies on this when its first entry is null.
            if (source == null)
            {
                Clear();
                return;
            }

            // Copies the base part before the properties of this class, mirroring the order in
            // Clear.
            base.CopyFrom(source);

            // From here on the properties are copied in the same grouping that Clear uses, which
            // makes it easier to check that the two methods cover the same set.
            FehlzeitenStammAllgemeineEinstellungenLfdNr = source.FehlzeitenStammAllgemeineEinstellungenLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;

            AnspruchBildungsurlaub = source.AnspruchBildungsurlaub;
            AnspruchHomeoffice = source.AnspruchHomeoffice;

            AnspruchHomeofficeZeitraum = source.AnspruchHomeofficeZeitraum;

            AnspruchKindKrank = source.AnspruchKindKrank;
            AnspruchKindKrankAlleinerziehend = source.AnspruchKindKrankAlleinerziehend;
            AnspruchKindKrankAlleinerziehendJeKind = source.AnspruchKindKrankAlleinerziehendJeKind;
            AnspruchKindKrankJeKind = source.AnspruchKindKrankJeKind;

            AnspruchKindKrankLohnfortzahlung = source.AnspruchKindKrankLohnfortzahlung;
            AnspruchKindKrankLohnfortzahlungAlleinerziehend = source.AnspruchKindKrankLohnfortzahlungAlleinerziehend;
            AnspruchKindKrankLohnfortzahlungJeKind = source.AnspruchKindKrankLohnfortzahlungJeKind;
            AnspruchKindKrankLohnfortzahlungAlleinerziehendJeKind = source.AnspruchKindKrankLohnfortzahlungAlleinerziehendJeKind;

            AnspruchKindKrankLohnfortzahlungMinijob = source.AnspruchKindKrankLohnfortzahlungMinijob;
            AnspruchKindKrankLohnfortzahlungPkv = source.AnspruchKindKrankLohnfortzahlungPkv;
            AnspruchKindKrankLohnfortzahlungKeineSvPflicht = source.AnspruchKindKrankLohnfortzahlungKeineSvPflicht;

            AnspruchKindKrankOhneBescheinigungJahr = source.AnspruchKindKrankOhneBescheinigungJahr;
            KindKrankBescheinigungNachTagen = source.KindKrankBescheinigungNachTagen;

            AnspruchKontingent01 = source.AnspruchKontingent01;
            AnspruchKontingent02 = source.AnspruchKontingent02;
            AnspruchKontingent03 = source.AnspruchKontingent03;
            AnspruchKontingent04 = source.AnspruchKontingent04;
            AnspruchKontingent05 = source.AnspruchKontingent05;

            ArbeitsunfaehigkeitErforderlichNachTagen = source.ArbeitsunfaehigkeitErforderlichNachTagen;

            ArtArbeitsunfaehigkeitOhneBescheinigung = source.ArtArbeitsunfaehigkeitOhneBescheinigung;

            // Copying the quota names also changes what TableSalden returns on its next read,
            // because that list is built from these names.
            BezeichnungKontingent01 = source.BezeichnungKontingent01;
            BezeichnungKontingent02 = source.BezeichnungKontingent02;
            BezeichnungKontingent03 = source.BezeichnungKontingent03;
            BezeichnungKontingent04 = source.BezeichnungKontingent04;
            BezeichnungKontingent05 = source.BezeichnungKontingent05;

            IsBildungsurlaubBeiMitarbeiterAnzeigen = source.IsBildungsurlaubBeiMitarbeiterAnzeigen;

            IsKontingent01BeiMitarbeiterAnzeigen = source.IsKontingent01BeiMitarbeiterAnzeigen;
            IsKontingent02BeiMitarbeiterAnzeigen = source.IsKontingent02BeiMitarbeiterAnzeigen;
            IsKontingent03BeiMitarbeiterAnzeigen = source.IsKontingent03BeiMitarbeiterAnzeigen;
            IsKontingent04BeiMitarbeiterAnzeigen = source.IsKontingent04BeiMitarbeiterAnzeigen;
            IsKontingent05BeiMitarbeiterAnzeigen = source.IsKontingent05BeiMitarbeiterAnzeigen;

            IsMitarbeiterDuerfenAbwesenheitenLoeschen = source.IsMitarbeiterDuerfenAbwesenheitenLoeschen;
            IsMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten = source.IsMitarbeiterDuerfenGenehmigteAbwesenheitenBearbeiten;
            IsResttagKrankmeldenMoeglich = source.IsResttagKrankmeldenMoeglich;
            IsHalberTagKrankmeldenMoeglich = source.IsHalberTagKrankmeldenMoeglich;
            IsLangzeiterkrankungBeiExportFortschreiben = source.IsLangzeiterkrankungBeiExportFortschreiben;

            IsKindKrankOhneAlterspruefung = source.IsKindKrankOhneAlterspruefung;
            IsKindKrankVorrangKrankengeld = source.IsKindKrankVorrangKrankengeld;
            IsKindKrankAusfallschluesselAutomatischAendern = source.IsKindKrankAusfallschluesselAutomatischAendern;

            TageArbeitsunfaehigkeitOhneBescheinigung = source.TageArbeitsunfaehigkeitOhneBescheinigung;
            ElektronischeArbeitsunfaehigsbescheinigungAbrufenTage = source.ElektronischeArbeitsunfaehigsbescheinigungAbrufenTage;

            ToleranztageErsterkrankung = source.ToleranztageErsterkrankung;
            ToleranztageFolgeerkrankung = source.ToleranztageFolgeerkrankung;

            WoechentlicheVollzeitRegelarbeitstage = source.WoechentlicheVollzeitRegelarbeitstage;
            WoechentlicheVollzeitRegelarbeitszeit = source.WoechentlicheVollzeitRegelarbeitszeit;

            // Last copy step; any property added to the class needs a line here as well as in
            // Clear.
            SortierungDashboardKrankheit = source.SortierungDashboardKrankheit;
        }

        /// <summary>
        /// Takes at most one settings object from a list: only the first entry is used and any
        /// further entries are ignored.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataFehlzeitenStammAllgemeineEinstellungen> liste)
        {
            // A null or empty list resets to the Clear defaults. A list whose first entry is null
            // also ends in Clear, through the null check in CopyFrom(source).
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            //  in diesem Fall handelt es sich um eine verteilerinterne 1:1 Beziehung
            CopyFrom(liste[0]);
        }
        #endregion Methods
    }
}
