/*
 * Plain data holders for login access records. DataExtrasZugriffLogin is the bindable one, with
 * login, e-mail and SMS fields, employee numbers and fifteen role flags. The other classes cover
 * client assignment, role registration, usage tracking and a reset request. Only
 * DataExtrasZugriffLogin derives from BindableBase and routes its setters through SetProperty; the
 * other classes use auto-properties or public fields with no change handling. Constructors replace
 * null defaults with empty strings or zero, so values can be read before anything is loaded,
 * except in the reset record, whose strings stay null.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Extras
{
    /// <summary>
    /// Every property setter calls the base SetProperty with a reference to its backing field
    /// instead of assigning it directly, so whatever change handling BindableBase performs applies
    /// the same way to every member. A new property should follow the same getter and SetProperty
    /// pattern to keep that behaviour.
    /// </summary>
    public class DataExtrasZugriffLogin: BindableBase
    {
        private int zugriffLoginLfdNr;
        private string loginName;
        private string eMail;
        private string smsFunktelefon;
        private string smsPasswort;
        private string tokenname;
        private string anrede;
        private int internetMandantMitarbeiterLfdNr;
        private string mitarbeiterKurzname;
        private int mitarbeiternummer;
        private bool isNewSecovidServer;
        private bool isSmsPassword;
        private bool isMitarbeiter;
        private bool isEditRollen;
        /// <summary>
        /// The roles are fifteen separate booleans rather than a collection, so adding a role means
        /// adding a field, a property and a constructor line.
        /// </summary>
        private bool isRolle01;
        private bool isRolle02;
        private bool isRolle03;
        private bool isRolle04;
        private bool isRolle05;
        private bool isRolle06;
        private bool isRolle07;
        public bool isRolle08;
        private bool isRolle09;
        private bool isRolle10;
        private bool isRolle11;
        private bool isRolle12;
        private bool isRolle13;
        private bool isRolle14;
        private bool isRolle15;
        private string symbolName;

        /// <summary>
        /// Initial values are assigned through the properties, not the fields, so each one also
        /// passes through SetProperty. Strings start as empty strings, so reading one before data
        /// is loaded gives "" rather than null.
        /// </summary>
        public DataExtrasZugriffLogin()
        {
            ZugriffLoginLfdNr = 0;
            LoginName = "";
            EMail = "";
            SmsFunktelefon = "";
            SmsPasswort = "";
            Tokenname = "";
            Anrede = "";
            InternetMandantMitarbeiterLfdNr = 0;
            MitarbeiterKurzname = "";
            Mitarbeiternummer = 0;
            // The booleans are set to false explicitly, which equals their default; the
            // assignments still go through SetProperty.
            IsNewSecovidServer = false;
            IsSmsPassword = false;
            IsMitarbeiter = false;

            SymbolName = "";

            IsEditRollen = false;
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
            // The role list is created empty here so callers can add role numbers straight away
            // without a null check.
            ZugriffsrechteRolle = new List<int>();
        }

        public int ZugriffLoginLfdNr 
        {
            get { return zugriffLoginLfdNr; }
            set { SetProperty(ref zugriffLoginLfdNr, value); }
        }

        public string LoginName
        {
            get { return loginName; }
            set { SetProperty(ref loginName, value); }
        }

        public string EMail
        {
            get { return eMail; }
            set { SetProperty(ref eMail, value); }
        }

        public string SmsFunktelefon
        {
            get { return smsFunktelefon; }
            set { SetProperty(ref smsFunktelefon, value); }
        }

        public string SmsPasswort
        {
            get { return smsPasswort; }
            set { SetProperty(ref smsPasswort, value); }
        }

        public string Tokenname
        {
            get { return tokenname; }
            set { SetProperty(ref tokenname, value); }
        }

        public string Anrede
        {
            get { return anrede; }
            set { SetProperty(ref anrede, value); }
        }

        public int InternetMandantMitarbeiterLfdNr
        {
            get { return internetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref internetMandantMitarbeiterLfdNr, value); }
        }

        public string MitarbeiterKurzname
        {
            get { return mitarbeiterKurzname; }
            set { SetProperty(ref mitarbeiterKurzname, value); }
        }

        public int Mitarbeiternummer
        {
            get { return mitarbeiternummer; }
            set { SetProperty(ref mitarbeiternummer, value); }
        }

        public bool IsNewSecovidServer
        {
            get { return isNewSecovidServer; }
            set { SetProperty(ref isNewSecovidServer, value); }
        }

        public bool IsSmsPassword
        {
            get { return isSmsPassword; }
            set { SetProperty(ref isSmsPassword, value); }
        }

        public bool IsMitarbeiter
        {
            get { return isMitarbeiter; }
            set { SetProperty(ref isMitarbeiter, value); }
        }

        public bool IsEditRollen
        {
            get { return isEditRollen; }
            set { SetProperty(ref isEditRollen, value); }
        }

        public bool IsRolle01
        {
            get { return isRolle01; }
            set { SetProperty(ref isRolle01, value); }
        }

        public bool IsRolle02
        {
            get { return isRolle02; }
            set { SetProperty(ref isRolle02, value); }
        }

        public bool IsRolle03
        {
            get { return isRolle03; }
            set { SetProperty(ref isRolle03, value); }
        }

        public bool IsRolle04
        {
            get { return isRolle04; }
            set { SetProperty(ref isRolle04, value); }
        }

        public bool IsRolle05
        {
            get { return isRolle05; }
            set { SetProperty(ref isRolle05, value); }
        }

        public bool IsRolle06
        {
            get { return isRolle06; }
            set { SetProperty(ref isRolle06, value); }
        }

        public bool IsRolle07
        {
            get { return isRolle07; }
            set { SetProperty(ref isRolle07, value); }
        }

        public bool IsRolle08
        {
            get { return isRolle08; }
            set { SetProperty(ref isRolle08, value); }
        }

        public bool IsRolle09
        {
            get { return isRolle09; }
            set { SetProperty(ref isRolle09, value); }
        }
        
        public bool IsRolle10
        {
            get { return isRolle10; }
            set { SetProperty(ref isRolle10, value); }
        }

        public bool IsRolle11
        {
            get { return isRolle11; }
            set { SetProperty(ref isRolle11, value); }
        }

        public bool IsRolle12
        {
            get { return isRolle12; }
            set { SetProperty(ref isRolle12, value); }
        }

        public bool IsRolle13
        {
            get { return isRolle13; }
            set { SetProperty(ref isRolle13, value); }
        }

        public bool IsRolle14
        {
            get { return isRolle14; }
            set { SetProperty(ref isRolle14, value); }
        }

        public bool IsRolle15
        {
            get { return isRolle15; }
            set { SetProperty(ref isRolle15, value); }
        }

        public string SymbolName
        {
            get { return symbolName; }
            set { SetProperty(ref symbolName, value); }
        }

        /// <summary>
        /// Unlike the other members, this is a plain auto-property, so neither assigning a new list
        /// nor adding to the existing one goes through SetProperty.
        /// </summary>
        public List<int> ZugriffsrechteRolle { get; set; }
    }

    /// <summary>
    /// Plain auto-properties with no change handling. MandantLfdNr is not set in the constructor
    /// and keeps the int default of 0, while IsSelected starts false.
    /// </summary>
    public class DataExtrasZugriffLoginMandant
    {
        public DataExtrasZugriffLoginMandant()
        {
            InternetMandantMitarbeiterLfdNr = 0;
            MitarbeiterKurzname = "";
            Mandantenname = "";
            IsSelected = false;
        }

        public int InternetMandantMitarbeiterLfdNr { get; set; }

        public int MandantLfdNr { get; set; }

        public string MitarbeiterKurzname { get; set; }

        public string Mandantenname { get; set; }
        
        public bool IsSelected { get; set; }
    }

    /// <summary>
    /// Holds only a list of role numbers, created empty in the constructor so it is not null unless
    /// a caller assigns null.
    /// </summary>
    public class DataExtrasZugriffLoginRegister
    {
        public DataExtrasZugriffLoginRegister()
        {
            Rollen = new List<int>();
        }

        public List<int> Rollen { get; set; }
    }

    public class DataExtrasTrackingCurrentUser
    {
        public DataExtrasTrackingCurrentUser()
        {
            // DateTime.MinValue is the earliest representable value, so any real timestamp
            // compares as later than this starting value.
            LastAction = DateTime.MinValue;
            LastFeature = "";
            LoginName = "";
            SoftwareVersion = "";
        }

        public DateTime LastAction { get; set; }
        
        public string LastFeature { get; set; }
        
        public string LoginName { get; set; }

        public string SoftwareVersion { get; set; }
    }

    /// <summary>
    /// Pairs a Feature name with a count in Anzahl, starting from an empty name and zero.
    /// </summary>
    public class DataExtrasTrackingFeatures
    {
        public DataExtrasTrackingFeatures()
        {
            Feature = "";
            Anzahl = 0;
        }

        public string Feature { get; set; }

        public int Anzahl { get; set; }
    }

    /// <summary>
    /// Exposes public fields instead of properties, so code that inspects or binds only to
    /// properties will not see them. The constructor zeroes the two counters, which the int default
    /// already does. User, Rufnummer and Zugangscode stay null, and DatumZeitAblauf stays
    /// default(DateTime), equal to DateTime.MinValue, until assigned.
    /// </summary>
    public class DataExtrasZugriffLoginResetUser
    {
        public int ZugriffLoginLfdNr;
        public int ZaehlerAnforderung;
        public string User;
        public string Rufnummer;
        public DateTime DatumZeitAblauf;
        public string Zugangscode;
        public int Fehlerzaehler;

        public DataExtrasZugriffLoginResetUser()
        {
            Fehlerzaehler = 0;
            ZaehlerAnforderung = 0;
        }
    }
}
