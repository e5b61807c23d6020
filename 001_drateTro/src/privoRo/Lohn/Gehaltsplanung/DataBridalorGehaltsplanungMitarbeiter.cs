/*
 * Keeps one bindable record that joins a planning key, a client key and an employee key to a fixed
 * set of value slots: ten decimals and five strings in each of the WertAusgabe and WertEingabe
 * groups, plus two DataWorkflowGenehmigung objects. Every scalar setter goes through the inherited
 * SetProperty with the property's name. Clear resets everything to zero or empty strings. CopyFrom
 * copies another record or the first entry of a list field by field. The constructor must create
 * both nested approval objects before it calls Clear, because Clear and CopyFrom work on those
 * instances in place.
 */
using Newtonsoft.Json;
using privoRo.Global;
using privoRo.WorkflowsShared;

using System.ComponentModel;

namespace privoRo.Lohn.Gehaltsplanung
{
    /// <summary>
    /// The class inherits SetProperty from BindableBase. Besides the nested approval objects, it
    /// holds only ints, decimals and strings, so a field-by-field copy duplicates every scalar
    /// value.
    /// </summary>
    public class DataBridalorGehaltsplanungMitarbeiter : BindableBase
    {
        /// <summary>
        /// Both approval objects are created first because Clear calls Clear on each of them. If
        /// the order were reversed, the first Clear would throw a NullReferenceException on
        /// Genehmigt1.
        /// </summary>
        public DataBridalorGehaltsplanungMitarbeiter()
        {
            this.Genehmigt1 = new DataWorkflowGenehmigung();
            this.Abgeschlossen = new DataWorkflowGenehmigung();

            // A new instance leaves the constructor in exactly the state Clear produces: keys 0,
            // decimals 0M, strings "" and both approval objects cleared.
            this.Clear();
        }

        /// <summary>
        /// Clear resets each of the four keys to 0, each of the twenty decimal slots to 0M and each
        /// of the ten string slots to "". It then clears the two approval objects in place instead
        /// of replacing them, so any reference to Genehmigt1 or Abgeschlossen held elsewhere still
        /// points at the same, now cleared, object. Both properties must be non-null when Clear
        /// runs.
        /// </summary>
        public void Clear()
        {
            this.BridalorGehaltsplanungMitarbeiterLfdNr = 0;
            this.FkBridalorGehaltsplanungLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.FkInternetMandantLohnMitarbeiterLfdNr = 0;
            this.WertAusgabeDecimal01 = 0M;
            this.WertAusgabeDecimal02 = 0M;
            this.WertAusgabeDecimal03 = 0M;
            this.WertAusgabeDecimal04 = 0M;
            this.WertAusgabeDecimal05 = 0M;
            this.WertAusgabeDecimal06 = 0M;
            this.WertAusgabeDecimal07 = 0M;
            this.WertAusgabeDecimal08 = 0M;
            this.WertAusgabeDecimal09 = 0M;
            this.WertAusgabeDecimal10 = 0M;
            // Strings are reset to "" rather than null, which matches the backing field
            // initializers and the DefaultValue("") attributes on these properties.
            this.WertAusgabeString01 = "";
            this.WertAusgabeString02 = "";
            this.WertAusgabeString03 = "";
            this.WertAusgabeString04 = "";
            this.WertAusgabeString05 = "";
            this.WertEingabeDecimal01 = 0M;
            this.WertEingabeDecimal02 = 0M;
            this.WertEingabeDecimal03 = 0M;
            this.WertEingabeDecimal04 = 0M;
            this.WertEingabeDecimal05 = 0M;
            this.WertEingabeDecimal06 = 0M;
            this.WertEingabeDecimal07 = 0M;
            this.WertEingabeDecimal08 = 0M;
            this.WertEingabeDecimal09 = 0M;
            this.WertEingabeDecimal10 = 0M;
            this.WertEingabeString01 = "";
            this.WertEingabeString02 = "";
            this.WertEingabeString03 = "";
            this.WertEingabeString04 = "";
            this.WertEingabeString05 = "";

            // The nested objects are cleared last, after all scalar slots. Because their setters
            // are public, something could have set them to null, and then this line would throw.
            this.Genehmigt1.Clear();
            this.Abgeschlossen.Clear();
        }

        /// <summary>
        /// CopyFrom treats a null source like a reset and calls Clear. Otherwise it assigns every
        /// scalar property from source through its setter, so each change passes through
        /// SetProperty. A string that is null on source arrives here as null, because only Clear
        /// and the field initializers substitute "".
        /// </summary>
        public void CopyFrom(DataBridalorGehaltsplanungMitarbeiter source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            // The record's own key is copied as well. Afterwards this object carries the same
            // BridalorGehaltsplanungMitarbeiterLfdNr as source, not a separate identity.
            this.BridalorGehaltsplanungMitarbeiterLfdNr = source.BridalorGehaltsplanungMitarbeiterLfdNr;
            this.FkBridalorGehaltsplanungLfdNr = source.FkBridalorGehaltsplanungLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            this.WertAusgabeDecimal01 = source.WertAusgabeDecimal01;
            this.WertAusgabeDecimal02 = source.WertAusgabeDecimal02;
            this.WertAusgabeDecimal03 = source.WertAusgabeDecimal03;
            this.WertAusgabeDecimal04 = source.WertAusgabeDecimal04;
            this.WertAusgabeDecimal05 = source.WertAusgabeDecimal05;
            this.WertAusgabeDecimal06 = source.WertAusgabeDecimal06;
            this.WertAusgabeDecimal07 = source.WertAusgabeDecimal07;
            this.WertAusgabeDecimal08 = source.WertAusgabeDecimal08;
            this.WertAusgabeDecimal09 = source.WertAusgabeDecimal09;
            this.WertAusgabeDecimal10 = source.WertAusgabeDecimal10;
            this.WertAusgabeString01 = source.WertAusgabeString01;
            this.WertAusgabeString02 = source.WertAusgabeString02;
            this.WertAusgabeString03 = source.WertAusgabeString03;
            this.WertAusgabeString04 = source.WertAusgabeString04;
            this.WertAusgabeString05 = source.WertAusgabeString05;
            this.WertEingabeDecimal01 = source.WertEingabeDecimal01;
            this.WertEingabeDecimal02 = source.WertEingabeDecimal02;
            this.WertEingabeDecimal03 = source.WertEingabeDecimal03;
            this.WertEingabeDecimal04 = source.WertEingabeDecimal04;
            this.WertEingabeDecimal05 = source.WertEingabeDecimal05;
            this.WertEingabeDecimal06 = source.WertEingabeDecimal06;
            this.WertEingabeDecimal07 = source.WertEingabeDecimal07;
            this.WertEingabeDecimal08 = source.WertEingabeDecimal08;
            this.WertEingabeDecimal09 = source.WertEingabeDecimal09;
            this.WertEingabeDecimal10 = source.WertEingabeDecimal10;
            this.WertEingabeString01 = source.WertEingabeString01;
            this.WertEingabeString02 = source.WertEingabeString02;
            this.WertEingabeString03 = source.WertEingabeString03;
            this.WertEingabeString04 = source.WertEingabeString04;
            this.WertEingabeString05 = source.WertEingabeString05;

            // The approval data goes through each nested object's own CopyFrom into the instances
            // this record already owns. This object therefore never shares source's approval
            // objects, and this.Genehmigt1 and this.Abgeschlossen must not be null here.
            this.Genehmigt1.CopyFrom(source.Genehmigt1);
            this.Abgeschlossen.CopyFrom(source.Abgeschlossen);
        }

        /// <summary>
        /// The list overload reads only the first element. A null list or an empty list clears this
        /// object. For a list of three records, only liste[0] is copied and the other two are
        /// ignored.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataBridalorGehaltsplanungMitarbeiter> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            // C# resolves this call to the single-record overload because the element type
            // matches. If liste[0] is itself null, that overload falls into its null branch and
            // clears this object, so a list whose first entry is null acts like an empty list.
            this.CopyFrom(liste[0]);
        }

        /// <summary>
        /// This is the record's own running key. Clear sets it to 0, and CopyFrom takes it from
        /// source.
        /// </summary>
        private int _bridalorGehaltsplanungMitarbeiterLfdNr;
        public int BridalorGehaltsplanungMitarbeiterLfdNr
        {
            get { return _bridalorGehaltsplanungMitarbeiterLfdNr; }
            // Every property below follows the same pattern: the getter returns the backing field,
            // and the setter passes that field by ref, together with the name from nameof, to
            // SetProperty. Using nameof keeps the reported name correct if the property is
            // renamed.
            set { this.SetProperty(ref _bridalorGehaltsplanungMitarbeiterLfdNr, value, nameof(BridalorGehaltsplanungMitarbeiterLfdNr)); }
        }

        /// <summary>
        /// The three Fk keys are plain ints. Nothing in this class checks them against anything;
        /// they are only stored, reset to 0 and copied.
        /// </summary>
        private int _fkBridalorGehaltsplanungLfdNr;
        public int FkBridalorGehaltsplanungLfdNr
        {
            get { return _fkBridalorGehaltsplanungLfdNr; }
            set { this.SetProperty(ref _fkBridalorGehaltsplanungLfdNr, value, nameof(FkBridalorGehaltsplanungLfdNr)); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { this.SetProperty(ref _fkMandantLfdNr, value, nameof(FkMandantLfdNr)); }
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { this.SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, nameof(FkInternetMandantLohnMitarbeiterLfdNr)); }
        }

        /// <summary>
        /// WertAusgabeDecimal01 to WertAusgabeDecimal10 are ten decimal slots with no JSON
        /// attributes, so they serialize under whatever settings the caller's serializer uses. All
        /// ten start at 0M through the default decimal value and through Clear.
        /// </summary>
        private decimal _wertAusgabeDecimal01;
        public decimal WertAusgabeDecimal01
        {
            get { return _wertAusgabeDecimal01; }
            set { this.SetProperty(ref _wertAusgabeDecimal01, value, nameof(WertAusgabeDecimal01)); }
        }

        private decimal _wertAusgabeDecimal02;
        public decimal WertAusgabeDecimal02
        {
            get { return _wertAusgabeDecimal02; }
            set { this.SetProperty(ref _wertAusgabeDecimal02, value, nameof(WertAusgabeDecimal02)); }
        }

        private decimal _wertAusgabeDecimal03;
        public decimal WertAusgabeDecimal03
        {
            get { return _wertAusgabeDecimal03; }
            set { this.SetProperty(ref _wertAusgabeDecimal03, value, nameof(WertAusgabeDecimal03)); }
        }

        private decimal _wertAusgabeDecimal04;
        public decimal WertAusgabeDecimal04
        {
            get { return _wertAusgabeDecimal04; }
            set { this.SetProperty(ref _wertAusgabeDecimal04, value, nameof(WertAusgabeDecimal04)); }
        }

        private decimal _wertAusgabeDecimal05;
        public decimal WertAusgabeDecimal05
        {
            get { return _wertAusgabeDecimal05; }
            set { this.SetProperty(ref _wertAusgabeDecimal05, value, nameof(WertAusgabeDecimal05)); }
        }

        private decimal _wertAusgabeDecimal06;
        public decimal WertAusgabeDecimal06
        {
            get { return _wertAusgabeDecimal06; }
            set { this.SetProperty(ref _wertAusgabeDecimal06, value, nameof(WertAusgabeDecimal06)); }
        }

        private decimal _wertAusgabeDecimal07;
        public decimal WertAusgabeDecimal07
        {
            get { return _wertAusgabeDecimal07; }
            set { this.SetProperty(ref _wertAusgabeDecimal07, value, nameof(WertAusgabeDecimal07)); }
        }

        private decimal _wertAusgabeDecimal08;
        public decimal WertAusgabeDecimal08
        {
            get { return _wertAusgabeDecimal08; }
            set { this.SetProperty(ref _wertAusgabeDecimal08, value, nameof(WertAusgabeDecimal08)); }
        }

        private decimal _wertAusgabeDecimal09;
        public decimal WertAusgabeDecimal09
        {
            get { return _wertAusgabeDecimal09; }
            set { this.SetProperty(ref _wertAusgabeDecimal09, value, nameof(WertAusgabeDecimal09)); }
        }

        private decimal _wertAusgabeDecimal10;
        public decimal WertAusgabeDecimal10
        {
            get { return _wertAusgabeDecimal10; }
            set { this.SetProperty(ref _wertAusgabeDecimal10, value, nameof(WertAusgabeDecimal10)); }
        }

        /// <summary>
        /// With DefaultValueHandling.Include, Newtonsoft.Json writes this property even when it
        /// equals its declared default "". A WertAusgabeString01 of "" is still emitted as
        /// "WertAusgabeString01": "", even if the serializer settings ask to ignore default values.
        /// </summary>
        private string _wertAusgabeString01 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertAusgabeString01
        {
            get { return _wertAusgabeString01; }
            set { this.SetProperty(ref _wertAusgabeString01, value, nameof(WertAusgabeString01)); }
        }

        private string _wertAusgabeString02 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertAusgabeString02
        {
            get { return _wertAusgabeString02; }
            set { this.SetProperty(ref _wertAusgabeString02, value, nameof(WertAusgabeString02)); }
        }

        private string _wertAusgabeString03 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertAusgabeString03
        {
            get { return _wertAusgabeString03; }
            set { this.SetProperty(ref _wertAusgabeString03, value, nameof(WertAusgabeString03)); }
        }

        private string _wertAusgabeString04 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertAusgabeString04
        {
            get { return _wertAusgabeString04; }
            set { this.SetProperty(ref _wertAusgabeString04, value, nameof(WertAusgabeString04)); }
        }

        private string _wertAusgabeString05 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertAusgabeString05
        {
            get { return _wertAusgabeString05; }
            set { this.SetProperty(ref _wertAusgabeString05, value, nameof(WertAusgabeString05)); }
        }

        /// <summary>
        /// The WertEingabeDecimal01 to WertEingabeDecimal10 slots mirror the WertAusgabe decimals
        /// exactly. They have the same SetProperty pattern, the same 0M reset in Clear and the same
        /// one-to-one copy in CopyFrom.
        /// </summary>
        private decimal _wertEingabeDecimal01;
        public decimal WertEingabeDecimal01
        {
            get { return _wertEingabeDecimal01; }
            set { this.SetProperty(ref _wertEingabeDecimal01, value, nameof(WertEingabeDecimal01)); }
        }

        private decimal _wertEingabeDecimal02;
        public decimal WertEingabeDecimal02
        {
            get { return _wertEingabeDecimal02; }
            set { this.SetProperty(ref _wertEingabeDecimal02, value, nameof(WertEingabeDecimal02)); }
        }

        private decimal _wertEingabeDecimal03;
        public decimal WertEingabeDecimal03
        {
            get { return _wertEingabeDecimal03; }
            set { this.SetProperty(ref _wertEingabeDecimal03, value, nameof(WertEingabeDecimal03)); }
        }

        private decimal _wertEingabeDecimal04;
        public decimal WertEingabeDecimal04
        {
            get { return _wertEingabeDecimal04; }
            set { this.SetProperty(ref _wertEingabeDecimal04, value, nameof(WertEingabeDecimal04)); }
        }

        private decimal _wertEingabeDecimal05;
        public decimal WertEingabeDecimal05
        {
            get { return _wertEingabeDecimal05; }
            set { this.SetProperty(ref _wertEingabeDecimal05, value, nameof(WertEingabeDecimal05)); }
        }

        private decimal _wertEingabeDecimal06;
        public decimal WertEingabeDecimal06
        {
            get { return _wertEingabeDecimal06; }
            set { this.SetProperty(ref _wertEingabeDecimal06, value, nameof(WertEingabeDecimal06)); }
        }

        private decimal _wertEingabeDecimal07;
        public decimal WertEingabeDecimal07
        {
            get { return _wertEingabeDecimal07; }
            set { this.SetProperty(ref _wertEingabeDecimal07, value, nameof(WertEingabeDecimal07)); }
        }

        private decimal _wertEingabeDecimal08;
        public decimal WertEingabeDecimal08
        {
            get { return _wertEingabeDecimal08; }
            set { this.SetProperty(ref _wertEingabeDecimal08, value, nameof(WertEingabeDecimal08)); }
        }

        private decimal _wertEingabeDecimal09;
        public decimal WertEingabeDecimal09
        {
            get { return _wertEingabeDecimal09; }
            set { this.SetProperty(ref _wertEingabeDecimal09, value, nameof(WertEingabeDecimal09)); }
        }

        private decimal _wertEingabeDecimal10;
        public decimal WertEingabeDecimal10
        {
            get { return _wertEingabeDecimal10; }
            set { this.SetProperty(ref _wertEingabeDecimal10, value, nameof(WertEingabeDecimal10)); }
        }

        /// <summary>
        /// The five WertEingabe strings carry the same Include and DefaultValue("") attributes as
        /// the WertAusgabe strings, so empty values are serialized explicitly too.
        /// </summary>
        private string _wertEingabeString01 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertEingabeString01
        {
            get { return _wertEingabeString01; }
            set { this.SetProperty(ref _wertEingabeString01, value, nameof(WertEingabeString01)); }
        }

        private string _wertEingabeString02 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertEingabeString02
        {
            get { return _wertEingabeString02; }
            set { this.SetProperty(ref _wertEingabeString02, value, nameof(WertEingabeString02)); }
        }

        private string _wertEingabeString03 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertEingabeString03
        {
            get { return _wertEingabeString03; }
            set { this.SetProperty(ref _wertEingabeString03, value, nameof(WertEingabeString03)); }
        }

        private string _wertEingabeString04 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertEingabeString04
        {
            get { return _wertEingabeString04; }
            set { this.SetProperty(ref _wertEingabeString04, value, nameof(WertEingabeString04)); }
        }

        private string _wertEingabeString05 = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertEingabeString05
        {
            get { return _wertEingabeString05; }
            set { this.SetProperty(ref _wertEingabeString05, value, nameof(WertEingabeString05)); }
        }

        /// <summary>
        /// These two are auto-properties with public setters and do not go through SetProperty, so
        /// assigning a new object to them bypasses that call. Clear and CopyFrom dereference both,
        /// so neither may be left null.
        /// </summary>
        public DataWorkflowGenehmigung Genehmigt1 { get; set; }
        public DataWorkflowGenehmigung Abgeschlossen { get; set; }
    }
}
