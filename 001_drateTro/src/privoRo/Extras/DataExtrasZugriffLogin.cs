/*
 * Holds one login's data as bindable properties: login and contact strings, a group of
 * InternetMandantMitarbeiterLfdNr-related members, two write-access flags, forty numbered role
 * flags, the last login time, a row colour and a list of role numbers. The constructor must create
 * the ZugriffsrechteRolle list before calling Clear, because Clear empties that list in place.
 * Clear returns every member to zero, an empty string or false, with three exceptions:
 * IsKeineBenachrichtigungLohn becomes true, RowBackground becomes eColor.Transparent and LastLogin
 * becomes DateTime.MinValue. Scalar setters go through the inherited SetProperty; the list does
 * not.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Extras
{
    /// <summary>
    /// All nine string properties and IsKeineBenachrichtigungLohn carry JsonProperty with
    /// DefaultValueHandling.Include, so Newtonsoft writes them even at their default. The numbers,
    /// the other flags, LastLogin, RowBackground and the list have no such attribute and follow the
    /// serializer's settings.
    /// </summary>
    public class DataExtrasZugriffLogin : BindableBase, IGridViewRowColor
    {
        public DataExtrasZugriffLogin()
        {
            // Must run before Clear: Clear calls ZugriffsrechteRolle.Clear(), which would throw a
            // NullReferenceException on a null list, so swapping these two lines breaks
            // construction.
            ZugriffsrechteRolle = new List<int>();
            // Gives a new instance Clear's values instead of the bare field defaults; in
            // particular IsKeineBenachrichtigungLohn starts true, not false.
            Clear();
        }

        /// <summary>
        /// Backing fields for the scalar properties; strings start empty, so getters return no null
        /// unless one is assigned, while the ints and bools start at 0 and false until Clear runs.
        /// </summary>
        private int _zugriffLoginLfdNr;
        private string _loginName = "";
        private string _loginNameDefault = "";
        private string _eMail = "";
        private string _smsFunktelefon = "";
        private string _smsFunktelefonDefault = "";
        private string _anrede = "";
        private int _internetMandantMitarbeiterLfdNr;
        private string _mitarbeiterKurzname = "";
        private string _imageBarcode = "";
        private int _mitarbeiternummer;
        /// <summary>
        /// A single default role number kept apart from the ZugriffsrechteRolle list; Clear resets
        /// it to 0 just before emptying the list.
        /// </summary>
        private int _zugriffsrechteRolleDefault;
        /// <summary>
        /// The field starts false, but the constructor's Clear turns it to true, the value its
        /// DefaultValue attribute also names.
        /// </summary>
        private bool _isKeineBenachrichtigungLohn;
        private bool _isMitarbeiter;
        /// <summary>
        /// Write-access flags kept apart from the numbered roles and reset together with them in
        /// Clear.
        /// </summary>
        private bool _isAccessRolesWrite;
        private bool _isAccessWrite;

        /// <summary>
        /// Forty numbered role flags with identical handling: each has one field, one property and
        /// one reset line in Clear, and nothing in this class ties them to ZugriffsrechteRolle or
        /// to each other.
        /// </summary>
        private bool _isRolle01;
        private bool _isRolle02;
        private bool _isRolle03;
        private bool _isRolle04;
        private bool _isRolle05;
        private bool _isRolle06;
        private bool _isRolle07;
        private bool _isRolle08;
        private bool _isRolle09;
        private bool _isRolle10;
        private bool _isRolle11;
        private bool _isRolle12;
        private bool _isRolle13;
        private bool _isRolle14;
        private bool _isRolle15;
        private bool _isRolle16;
        private bool _isRolle17;
        private bool _isRolle18;
        private bool _isRolle19;
        private bool _isRolle20;
        private bool _isRolle21;
        private bool _isRolle22;
        private bool _isRolle23;
        private bool _isRolle24;
        private bool _isRolle25;
        private bool _isRolle26;
        private bool _isRolle27;
        private bool _isRolle28;
        private bool _isRolle29;
        private bool _isRolle30;
        private bool _isRolle31;
        private bool _isRolle32;
        private bool _isRolle33;
        private bool _isRolle34;
        private bool _isRolle35;
        private bool _isRolle36;
        private bool _isRolle37;
        private bool _isRolle38;
        private bool _isRolle39;
        private bool _isRolle40;
        /// <summary>
        /// Last string field, initialised empty like the others and reset to empty in Clear.
        /// </summary>
        private string _symbolName = "";

        /// <summary>
        /// The default DateTime is already DateTime.MinValue, the same value Clear assigns again
        /// explicitly.
        /// </summary>
        private DateTime _lastLogin;

        /// <summary>
        /// Backing value for RowBackground, which Clear sets to eColor.Transparent.
        /// </summary>
        private eColor _rowBackground;

        #region Methods

        /// <summary>
        /// Aufräumen
        /// </summary>
        public void Clear()
        {
            // Resets through the properties so each change passes through SetProperty; any member
            // added to the class needs a line here too, or Clear would keep its old value.
            ZugriffLoginLfdNr = 0;
            LoginName = "";
            LoginNameDefault = "";
            EMail = "";
            SmsFunktelefon = "";
            SmsFunktelefonDefault = "";
            Anrede = "";

            // The InternetMandantMitarbeiterLfdNr group returns to 0, empty or false as a block.
            InternetMandantMitarbeiterLfdNr = 0;
            MitarbeiterKurzname = "";
            Mitarbeiternummer = 0;
            IsMitarbeiter = false;
            // The one flag reset to true instead of false, matching its DefaultValue(true)
            // attribute.
            IsKeineBenachrichtigungLohn = true;
            ImageBarcode = "";
            SymbolName = "";

            // Row colour and last login are reset along with the data, so a cleared instance
            // carries eColor.Transparent as its row background.
            RowBackground = eColor.Transparent;
            LastLogin = DateTime.MinValue;

            // Both access flags return to false, together with the forty role flags below.
            IsAccessRolesWrite = false;
            IsAccessWrite = false;

            // All forty role flags are cleared one by one; a missing line here would let that
            // role's value survive a reset.
            IsRolle01 = false;
            IsRolle02 = false;
            IsRolle03 = false;
            IsRolle04 = false;
            IsRolle05 = false;
            IsRolle06 = false;
            IsRolle07 = false;
            IsRolle08 = false;
            IsRolle09 = false;
            IsRolle10 = false;
            IsRolle11 = false;
            IsRolle12 = false;
            IsRolle13 = false;
            IsRolle14 = false;
            IsRolle15 = false;
            IsRolle16 = false;
            IsRolle17 = false;
            IsRolle18 = false;
            IsRolle19 = false;
            IsRolle20 = false;
            IsRolle21 = false;
            IsRolle22 = false;
            IsRolle23 = false;
            IsRolle24 = false;
            IsRolle25 = false;
            IsRolle26 = false;
            IsRolle27 = false;
            IsRolle28 = false;
            IsRolle29 = false;
            IsRolle30 = false;
            IsRolle31 = false;
            IsRolle32 = false;
            IsRolle33 = false;
            IsRolle34 = false;
            IsRolle35 = false;
            IsRolle36 = false;
            IsRolle37 = false;
            IsRolle38 = false;
            IsRolle39 = false;
            IsRolle40 = false;
            // The default role number and the role list are reset last.
            ZugriffsrechteRolleDefault = 0;
            // Empties the existing list in place rather than creating a new one, so any other code
            // holding the same list object sees it empty too. If a caller has set
            // ZugriffsrechteRolle to null, this line throws.
            ZugriffsrechteRolle.Clear();
        }

        #endregion

        #region Properties

        /// <summary>
        /// ID
        /// </summary>
        public int ZugriffLoginLfdNr
        {
            // Identifying number; 0 on a new or cleared instance.
            get { return _zugriffLoginLfdNr; }
            set { SetProperty(ref _zugriffLoginLfdNr, value); }
        }

        /// <summary>
        /// LoginName
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string LoginName
        {
            get { return _loginName; }
            set { SetProperty(ref _loginName, value); }
        }

        /// <summary>
        /// Default Email
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string LoginNameDefault
        {
            // Clear resets LoginNameDefault alongside LoginName, so the pair keeps no stale value
            // after a reset.
            get { return _loginNameDefault; }
            set { SetProperty(ref _loginNameDefault, value); }
        }

        /// <summary>
        /// EMail
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string EMail
        {
            get { return _eMail; }
            set { SetProperty(ref _eMail, value); }
        }

        /// <summary>
        /// SmsFunktelefon
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SmsFunktelefon
        {
            get { return _smsFunktelefon; }
            set { SetProperty(ref _smsFunktelefon, value); }
        }

        /// <summary>
        /// Default SmsFunktelefon
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SmsFunktelefonDefault
        {
            // Reset together with SmsFunktelefon in Clear, like the LoginName pair.
            get { return _smsFunktelefonDefault; }
            set { SetProperty(ref _smsFunktelefonDefault, value); }
        }

        /// <summary>
        /// Anrede
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Anrede
        {
            get { return _anrede; }
            set { SetProperty(ref _anrede, value); }
        }

        /// <summary>
        /// InternetMandantMitarbeiterLfdNr
        /// </summary>
        public int InternetMandantMitarbeiterLfdNr
        {
            // An integer without the JsonProperty override; it is 0 after Clear, and a serializer
            // set to ignore defaults would leave a 0 here out of JSON.
            get { return _internetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _internetMandantMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// MitarbeiterKurzname
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MitarbeiterKurzname
        {
            get { return _mitarbeiterKurzname; }
            set { SetProperty(ref _mitarbeiterKurzname, value); }
        }

        /// <summary>
        /// ImageBarcode
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ImageBarcode
        {
            // ImageBarcode is a string like the contact fields: empty on start and after Clear.
            get { return _imageBarcode; }
            set { SetProperty(ref _imageBarcode, value); }
        }

        /// <summary>
        /// Mitarbeiternummer
        /// </summary>
        public int Mitarbeiternummer
        {
            // An integer without the JsonProperty override, like ZugriffLoginLfdNr and
            // ZugriffsrechteRolleDefault; 0 is both its start and its reset value.
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value); }
        }

        /// <summary>
        /// ZugriffsrechteRolleDefault
        /// </summary>
        public int ZugriffsrechteRolleDefault
        {
            // Separate from the ZugriffsrechteRolle list: setting this number does not add it to
            // the list, and Clear resets both.
            get { return _zugriffsrechteRolleDefault; }
            set { SetProperty(ref _zugriffsrechteRolleDefault, value); }
        }

        /// <summary>
        /// IsKeineBenachrichtigungLohn
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(true)]
        public bool IsKeineBenachrichtigungLohn
        {
            // With DefaultValueHandling.Include, Newtonsoft writes true as well as false for this
            // flag, even though true is the declared default.
            get { return _isKeineBenachrichtigungLohn; }
            set { SetProperty(ref _isKeineBenachrichtigungLohn, value); }
        }

        /// <summary>
        /// IsMitarbeiter
        /// </summary>
        public bool IsMitarbeiter
        {
            // A bool without the JsonProperty override, starting false and reset to false in
            // Clear.
            get { return _isMitarbeiter; }
            set { SetProperty(ref _isMitarbeiter, value); }
        }

        /// <summary>
        /// IsAccessRolesWrite
        /// </summary>
        public bool IsAccessRolesWrite
        {
            // First of two write-access flags kept outside the numbered roles; both start false,
            // and since the fields are private they change only through these setters.
            get { return _isAccessRolesWrite; }
            set { SetProperty(ref _isAccessRolesWrite, value); }
        }

        /// <summary>
        /// IsAccessWrite
        /// </summary>
        public bool IsAccessWrite
        {
            get { return _isAccessWrite; }
            set { SetProperty(ref _isAccessWrite, value); }
        }

        /// <summary>
        /// IsRolle01
        /// </summary>
        public bool IsRolle01
        {
            // IsRolle01 to IsRolle40 all follow this getter and setter pattern; a forty-first role
            // would need a new field, a property and a line in Clear.
            get { return _isRolle01; }
            set { SetProperty(ref _isRolle01, value); }
        }

        /// <summary>
        /// IsRolle02
        /// </summary>
        public bool IsRolle02
        {
            get { return _isRolle02; }
            set { SetProperty(ref _isRolle02, value); }
        }

        /// <summary>
        /// IsRolle03
        /// </summary>
        public bool IsRolle03
        {
            get { return _isRolle03; }
            set { SetProperty(ref _isRolle03, value); }
        }

        /// <summary>
        /// IsRolle04
        /// </summary>
        public bool IsRolle04
        {
            get { return _isRolle04; }
            set { SetProperty(ref _isRolle04, value); }
        }

        /// <summary>
        /// IsRolle05
        /// </summary>
        public bool IsRolle05
        {
            get { return _isRolle05; }
            set { SetProperty(ref _isRolle05, value); }
        }

        /// <summary>
        /// IsRolle06
        /// </summary>
        public bool IsRolle06
        {
            get { return _isRolle06; }
            set { SetProperty(ref _isRolle06, value); }
        }

        /// <summary>
        /// IsRolle07
        /// </summary>
        public bool IsRolle07
        {
            get { return _isRolle07; }
            set { SetProperty(ref _isRolle07, value); }
        }

        /// <summary>
        /// IsRolle08
        /// </summary>
        public bool IsRolle08
        {
            get { return _isRolle08; }
            set { SetProperty(ref _isRolle08, value); }
        }

        /// <summary>
        /// IsRolle09
        /// </summary>
        public bool IsRolle09
        {
            get { return _isRolle09; }
            set { SetProperty(ref _isRolle09, value); }
        }

        /// <summary>
        /// IsRolle10
        /// </summary>
        public bool IsRolle10
        {
            get { return _isRolle10; }
            set { SetProperty(ref _isRolle10, value); }
        }

        /// <summary>
        /// IsRolle11
        /// </summary>
        public bool IsRolle11
        {
            get { return _isRolle11; }
            set { SetProperty(ref _isRolle11, value); }
        }

        /// <summary>
        /// IsRolle12
        /// </summary>
        public bool IsRolle12
        {
            get { return _isRolle12; }
            set { SetProperty(ref _isRolle12, value); }
        }

        /// <summary>
        /// IsRolle13
        /// </summary>
        public bool IsRolle13
        {
            get { return _isRolle13; }
            set { SetProperty(ref _isRolle13, value); }
        }

        /// <summary>
        /// IsRolle14
        /// </summary>
        public bool IsRolle14
        {
            get { return _isRolle14; }
            set { SetProperty(ref _isRolle14, value); }
        }

        /// <summary>
        /// IsRolle15
        /// </summary>
        public bool IsRolle15
        {
            get { return _isRolle15; }
            set { SetProperty(ref _isRolle15, value); }
        }

        /// <summary>
        /// IsRolle16
        /// </summary>
        public bool IsRolle16
        {
            get { return _isRolle16; }
            set { SetProperty(ref _isRolle16, value); }
        }

        /// <summary>
        /// IsRolle17
        /// </summary>
        public bool IsRolle17
        {
            get { return _isRolle17; }
            set { SetProperty(ref _isRolle17, value); }
        }

        /// <summary>
        /// IsRolle18
        /// </summary>
        public bool IsRolle18
        {
            get { return _isRolle18; }
            set { SetProperty(ref _isRolle18, value); }
        }

        /// <summary>
        /// IsRolle19
        /// </summary>
        public bool IsRolle19
        {
            get { return _isRolle19; }
            set { SetProperty(ref _isRolle19, value); }
        }

        /// <summary>
        /// IsRolle20
        /// </summary>
        public bool IsRolle20
        {
            get { return _isRolle20; }
            set { SetProperty(ref _isRolle20, value); }
        }

        /// <summary>
        /// IsRolle21
        /// </summary>
        public bool IsRolle21
        {
            get { return _isRolle21; }
            set { SetProperty(ref _isRolle21, value); }
        }

        /// <summary>
        /// IsRolle22
        /// </summary>
        public bool IsRolle22
        {
            get { return _isRolle22; }
            set { SetProperty(ref _isRolle22, value); }
        }

        /// <summary>
        /// IsRolle23
        /// </summary>
        public bool IsRolle23
        {
            get { return _isRolle23; }
            set { SetProperty(ref _isRolle23, value); }
        }

        /// <summary>
        /// IsRolle24
        /// </summary>
        public bool IsRolle24
        {
            get { return _isRolle24; }
            set { SetProperty(ref _isRolle24, value); }
        }

        /// <summary>
        /// IsRolle25
        /// </summary>
        public bool IsRolle25
        {
            get { return _isRolle25; }
            set { SetProperty(ref _isRolle25, value); }
        }

        /// <summary>
        /// IsRolle26
        /// </summary>
        public bool IsRolle26
        {
            get { return _isRolle26; }
            set { SetProperty(ref _isRolle26, value); }
        }

        /// <summary>
        /// IsRolle27
        /// </summary>
        public bool IsRolle27
        {
            get { return _isRolle27; }
            set { SetProperty(ref _isRolle27, value); }
        }

        /// <summary>
        /// IsRolle28
        /// </summary>
        public bool IsRolle28
        {
            get { return _isRolle28; }
            set { SetProperty(ref _isRolle28, value); }
        }

        /// <summary>
        /// IsRolle29
        /// </summary>
        public bool IsRolle29
        {
            get { return _isRolle29; }
            set { SetProperty(ref _isRolle29, value); }
        }

        /// <summary>
        /// IsRolle30
        /// </summary>
        public bool IsRolle30
        {
            get { return _isRolle30; }
            set { SetProperty(ref _isRolle30, value); }
        }

        /// <summary>
        /// IsRolle31
        /// </summary>
        public bool IsRolle31
        {
            get { return _isRolle31; }
            set { SetProperty(ref _isRolle31, value); }
        }

        /// <summary>
        /// IsRolle32
        /// </summary>
        public bool IsRolle32
        {
            get { return _isRolle32; }
            set { SetProperty(ref _isRolle32, value); }
        }

        /// <summary>
        /// IsRolle33
        /// </summary>
        public bool IsRolle33
        {
            get { return _isRolle33; }
            set { SetProperty(ref _isRolle33, value); }
        }

        /// <summary>
        /// IsRolle34
        /// </summary>
        public bool IsRolle34
        {
            get { return _isRolle34; }
            set { SetProperty(ref _isRolle34, value); }
        }

        /// <summary>
        /// IsRolle35
        /// </summary>
        public bool IsRolle35
        {
            get { return _isRolle35; }
            set { SetProperty(ref _isRolle35, value); }
        }

        /// <summary>
        /// IsRolle36
        /// </summary>
        public bool IsRolle36
        {
            get { return _isRolle36; }
            set { SetProperty(ref _isRolle36, value); }
        }

        /// <summary>
        /// IsRolle37
        /// </summary>
        public bool IsRolle37
        {
            get { return _isRolle37; }
            set { SetProperty(ref _isRolle37, value); }
        }

        /// <summary>
        /// IsRolle38
        /// </summary>
        public bool IsRolle38
        {
            get { return _isRolle38; }
            set { SetProperty(ref _isRolle38, value); }
        }

        /// <summary>
        /// IsRolle39
        /// </summary>
        public bool IsRolle39
        {
            get { return _isRolle39; }
            set { SetProperty(ref _isRolle39, value); }
        }

        /// <summary>
        /// IsRolle40
        /// </summary>
        public bool IsRolle40
        {
            // Last of the forty role flags; Clear sets it to false together with the other
            // thirty-nine.
            get { return _isRolle40; }
            set { SetProperty(ref _isRolle40, value); }
        }

        /// <summary>
        /// SymbolName
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SymbolName
        {
            // Both the field initializer and Clear use an empty string, so the DefaultValue("")
            // attribute matches the actual start value.
            get { return _symbolName; }
            set { SetProperty(ref _symbolName, value); }
        }

        /// <summary>
        /// Expression-bodied form of the same SetProperty pattern; it starts at DateTime.MinValue,
        /// and a JSON serializer ignoring defaults would leave that value out.
        /// </summary>
        public DateTime LastLogin { get => _lastLogin; set => SetProperty(ref _lastLogin, value); }

        public eColor RowBackground
        {
            // Row colour stored with the login data and reset to eColor.Transparent by Clear;
            // nothing in this class links the colour to any role or access flag.
            get { return _rowBackground; }
            set { SetProperty(ref _rowBackground, value); }
        }

        /// <summary>
        /// Auto-property without SetProperty: replacing the list or changing its contents goes past
        /// the inherited SetProperty. The constructor creates the list and Clear empties it, so
        /// assigning null here makes the next Clear call throw.
        /// </summary>
        public List<int> ZugriffsrechteRolle { get; set; }
        #endregion
    }

}
