/*
 * Holds one Decidalo integration settings record as properties that change-tracking UI can bind
 * to: four integer keys, six string settings, two switches and a sync mode chosen from a
 * four-value enum. The constructor calls Clear, so a new instance never starts with null strings.
 * CopyFrom takes either one instance or a list, and both fall back to Clear when there is nothing
 * to copy. Every property setter goes through the base class's SetProperty with the property's own
 * name, so values should be changed through the properties rather than the backing fields. The
 * static TableStammdatenAbgleichen supplies the value and label-key pairs that a combobox needs to
 * pick the sync mode.
 */
using privoRo.Global;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace privoRo.Lohn.Integrationen.Decidalo
{
    /// <summary>
    /// Derives from BindableBaseBezeichnung, so each instance also carries the inherited
    /// Bezeichnung state that Clear and CopyFrom reset or copy along with the fields below.
    /// </summary>
    public class DataBridalorIntegrationDecidalo : BindableBaseBezeichnung
    {
        /// <summary>
        /// Backing fields are written only through their properties in this class, so every change
        /// reaches SetProperty.
        /// </summary>
        private int _bridalorIntegrationDecidaloLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkLohnPersonalakteStichwortPostartLebenslaufLfdNr;
        private int _fkLohnPersonalakteStichwortPostartBewerbungLfdNr;
        /// <summary>
        /// The string fields are null until the constructor's call to Clear sets them to empty
        /// strings.
        /// </summary>
        private string _token;
        private string _filterStage;
        private string _endpoint;
        private string _firma;
        private string _landFirma;
        private string _beschaeftigungstyp;
        private bool _isLoginKennungAnlegen;
        private bool _isMitarbeiterInDecidaloAnlegen;
        /// <summary>
        /// The enum default is 0, which is KeinAbgleich, and that is the same value Clear assigns.
        /// </summary>
        private eStammdatenAbgleichenDecidalo _stammdatenAbgleichen;

        /// <summary>
        /// The values are explicit integers 0 to 3, so reordering the members does not change
        /// stored or serialized numbers.
        /// </summary>
        public enum eStammdatenAbgleichenDecidalo
        {
            KeinAbgleich = 0, /// <summary> Kein Abgleich </summary>
            Online = 1, /// <summary> Sofortiger Abgleich bei Änderungen im Dossier </summary>
            Batch = 2, /// <summary> Täglich zum Geschäftsende abgeglichen </summary>
            /// <summary>
            /// The value 3 is numerically Online (1) plus Batch (2), but the enum has no Flags
            /// attribute, so it is compared as a value of its own.
            /// </summary>
            OnlineUndBatch = 3, /// <summary> Sofortiger Abgleich bei Änderungen im Dossier und täglich zum Geschäftsende </summary>
        } // eStammdatenAbgleichenDecidalo


        /// <summary>
        /// Default-Konstruktor. Stellt sicher, daß die Instanz definierte Standardwerte besitzt.
        /// Alternativ kann man die Methode Clear() zum Zurücksetzen aller Felder aufrufen
        /// </summary>
        public DataBridalorIntegrationDecidalo() : base()
        {
            // Runs after the base constructor, so these defaults replace whatever the base left in
            // the shared state.
            Clear();
        } // DataBridalorIntegrationDecidalo

        /// <summary>
        /// Setzt sämtliche Felder der Instanz auf definierte Standardwerte zurück
        /// </summary>
        public new void Clear()
        {
            // Clear is declared with new and hides any inherited Clear, so a caller holding this
            // object as a base-class reference does not run this method; here the inherited part
            // is reset by calling ClearBezeichnung.
            ClearBezeichnung();
            BridalorIntegrationDecidaloLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkLohnPersonalakteStichwortPostartLebenslaufLfdNr = 0;
            FkLohnPersonalakteStichwortPostartBewerbungLfdNr = 0;
            // Strings are reset to empty rather than null, which also matches their
            // DefaultValue("") attribute.
            Token = "";
            Endpoint = "";
            FilterStage = "";
            Firma = "";
            LandFirma = "";
            Beschaeftigungstyp = "";
            IsLoginKennungAnlegen = false;
            IsMitarbeiterInDecidaloAnlegen = false;
            StammdatenAbgleichen = eStammdatenAbgleichenDecidalo.KeinAbgleich;
        } // Clear

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationDecidalo source)
        {
            // A null source resets the instance instead of throwing, so CopyFrom(null) has the
            // same effect as Clear().
            if (source == null)
            {
                Clear();
                return;
            } // if

            // Copies the inherited part first, then each field of this class. All of these fields
            // are ints, bools, an enum or immutable strings, so the copy shares no mutable state
            // with the source.
            base.CopyFrom(source);
            BridalorIntegrationDecidaloLfdNr = source.BridalorIntegrationDecidaloLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkLohnPersonalakteStichwortPostartLebenslaufLfdNr = source.FkLohnPersonalakteStichwortPostartLebenslaufLfdNr;
            FkLohnPersonalakteStichwortPostartBewerbungLfdNr = source.FkLohnPersonalakteStichwortPostartBewerbungLfdNr;
            Token = source.Token;
            Endpoint = source.Endpoint;
            FilterStage = source.FilterStage;
            Firma = source.Firma;
            LandFirma = source.LandFirma;
            Beschaeftigungstyp =  source.Beschaeftigungstyp;
            IsLoginKennungAnlegen = source.IsLoginKennungAnlegen;
            IsMitarbeiterInDecidaloAnlegen = source.IsMitarbeiterInDecidaloAnlegen;
            StammdatenAbgleichen = source.StammdatenAbgleichen;

        } // CopyFrom

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        /// <param name="liste">Liste der Instanzen, die kopiert werden sollen</param>
        public void CopyFrom(List<DataBridalorIntegrationDecidalo> liste)
        {
            // Example: a null or empty list resets the instance, while a list of three entries
            // copies only element 0 and ignores the other two.
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            } // if

            // Delegates to the single-instance overload, so a null first element also ends in
            // Clear.
            CopyFrom(liste[0]);
        } // CopyFrom


        public int BridalorIntegrationDecidaloLfdNr
        {
            get { return _bridalorIntegrationDecidaloLfdNr; }
            // Passing nameof keeps the name given to SetProperty correct if the property is
            // renamed.
            set { SetProperty(ref _bridalorIntegrationDecidaloLfdNr, value, nameof(BridalorIntegrationDecidaloLfdNr)); }
        } // BridalorIntegrationDecidaloLfdNr

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, nameof(FkBridalorMandantGruppeLfdNr)); }
        } // FkBridalorMandantGruppeLfdNr

        public int FkLohnPersonalakteStichwortPostartLebenslaufLfdNr
        {
            get { return _fkLohnPersonalakteStichwortPostartLebenslaufLfdNr; }
            set { SetProperty(ref _fkLohnPersonalakteStichwortPostartLebenslaufLfdNr, value, nameof(FkLohnPersonalakteStichwortPostartLebenslaufLfdNr)); }
        } // FkLohnPersonalakteStichwortPostartLebenslaufLfdNr

        public int FkLohnPersonalakteStichwortPostartBewerbungLfdNr
        {
            get { return _fkLohnPersonalakteStichwortPostartBewerbungLfdNr; }
            set { SetProperty(ref _fkLohnPersonalakteStichwortPostartBewerbungLfdNr, value, nameof(FkLohnPersonalakteStichwortPostartBewerbungLfdNr)); }
        } // FkLohnPersonalakteStichwortPostartBewerbungLfdNr

        /// <summary>
        /// With DefaultValueHandling.Include, Newtonsoft.Json still writes the property when it
        /// holds the empty default, so serialized output always contains the key.
        /// </summary>
        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Token
        {
            get { return _token; }
            set { SetProperty(ref _token, value, nameof(Token)); }
        } // Token

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Endpoint
        {
            get { return _endpoint; }
            set { SetProperty(ref _endpoint, value, nameof(Endpoint)); }
        } // Endpoint
        
        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string FilterStage
        {
            get { return _filterStage; }
            set { SetProperty(ref _filterStage, value, nameof(FilterStage)); }
        } // FilterStage

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Firma
        {
            get { return _firma; }
            set { SetProperty(ref _firma, value, nameof(Firma)); }
        } // Firma

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string LandFirma
        {
            get { return _landFirma; }
            set { SetProperty(ref _landFirma, value, nameof(LandFirma)); }
        } // LandFirma

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Beschaeftigungstyp
        {
            get { return _beschaeftigungstyp; }
            set { SetProperty(ref _beschaeftigungstyp, value, nameof(Beschaeftigungstyp)); }
        } // Beschaeftigungstyp        

        /// <summary>
        /// The two bool properties and the four int keys have no JsonProperty attribute here, so
        /// how they are serialized depends on the serializer settings in use.
        /// </summary>
        public bool IsLoginKennungAnlegen
        {
            get { return _isLoginKennungAnlegen; }
            set { SetProperty(ref _isLoginKennungAnlegen, value, nameof(IsLoginKennungAnlegen)); }
        } // IsLoginKennungAnlegen

        public bool IsMitarbeiterInDecidaloAnlegen
        {
            get { return _isMitarbeiterInDecidaloAnlegen; }
            set { SetProperty(ref _isMitarbeiterInDecidaloAnlegen, value, nameof(IsMitarbeiterInDecidaloAnlegen)); }
        } // IsMitarbeiterInDecidaloAnlegen

        /// <summary> Art des Abgleichs der Stammdaten mit Decidalo </summary>
        [DefaultValue(eStammdatenAbgleichenDecidalo.KeinAbgleich), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public eStammdatenAbgleichenDecidalo StammdatenAbgleichen
        {
            get { return _stammdatenAbgleichen; }
            // Assigning a number outside 0 to 3 is not rejected here; the cast enum value is
            // stored as is.
            set { SetProperty(ref _stammdatenAbgleichen, value, nameof(StammdatenAbgleichen)); }
        } // StammdatenAbgleichen

        /// <summary>
        /// Excluded from JSON. The getter builds a new list on every read, so a caller can change
        /// its copy without affecting other readers, and the four entries follow the enum's numeric
        /// order.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static List<DataCombobox<eStammdatenAbgleichenDecidalo>> TableStammdatenAbgleichen
        { get => new List<DataCombobox<eStammdatenAbgleichenDecidalo>>()
            {
                new DataCombobox<eStammdatenAbgleichenDecidalo>() { Wert = eStammdatenAbgleichenDecidalo.KeinAbgleich, BezeichnungKey = "Combobox-KeinAbgleich" },
                new DataCombobox<eStammdatenAbgleichenDecidalo>() { Wert = eStammdatenAbgleichenDecidalo.Online, BezeichnungKey = "Combobox-Online" },
                new DataCombobox<eStammdatenAbgleichenDecidalo>() { Wert = eStammdatenAbgleichenDecidalo.Batch, BezeichnungKey = "Combobox-Batch" },
                new DataCombobox<eStammdatenAbgleichenDecidalo>() { Wert = eStammdatenAbgleichenDecidalo.OnlineUndBatch, BezeichnungKey = "Combobox-OnlineUndBatch" }
            };
        } // TableStammdatenAbgleichen

    } // DataBridalorIntegrationDecidalo
} // privoRo.Lohn.Integrationen.Decidalo
