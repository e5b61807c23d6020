/*
 * Holds employee records as bindable data objects in three shapes: a row for one Mandant, a row
 * for employees across several Mandanten, and the input for onboarding a new employee. Each class
 * resets every property in Clear, which its constructor calls. Each class copies every property
 * from another instance in CopyFrom, which falls back to Clear when given null. All writes go
 * through the setters, so the SetProperty and SetPropertyEx helpers of BindableBase see resets and
 * copies just as they see single edits. Read-only properties derive display names (Kurzname,
 * Kurzname2) or save gates (IsSpeichern and its variants) from the stored fields on every read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;
using System.Net.NetworkInformation;
using System.Runtime.InteropServices.ComTypes;
using System.Security.Policy;
using System.Windows;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    #region Mitarbeiterliste in einem Mandanten

    /// <summary>
    /// One employee row inside a single Mandant: names, numbers, entry and exit dates, department
    /// and cost centre, plus the two derived display names.
    /// </summary>
    public class DataLohnMitarbeiterliste : privoRo.Global.BindableBase
    {
        #region Constructor/Destructor

        /// <summary>
        /// The backing fields below have no initializers, so this Clear call is the only thing that
        /// turns the strings from null into "" before Kurzname or Kurzname2 call Trim on them.
        /// </summary>
        public DataLohnMitarbeiterliste()
        {
            Clear();
        }

        /// <summary>
        /// Resets through the public setters rather than the fields, so each reset passes through
        /// SetProperty or SetPropertyEx. DateTime.MinValue serves throughout as the "no date
        /// entered" value.
        /// </summary>
        public void Clear()
        {
            Vorname = "";
            Geburtsdatum = DateTime.MinValue;
            Familienname = "";
            Mitarbeiternummer = 0;
            BetrieblichePersonalnummer = "";
            Eintritt = DateTime.MinValue;
            Austritt = DateTime.MinValue;
            InternetMandantLohnMitarbeiterLfdNr = 0;

            Abteilungsnummer = "";
            Stammkostenstellennummer = "";
        }
        
        /// <summary>
        /// Copies field by field through the setters. A null source clears the target instead of
        /// throwing. A property added to the class has to be added here and in Clear, or copies and
        /// resets will skip it.
        /// </summary>
        public void CopyFrom(DataLohnMitarbeiterliste source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Vorname = source.Vorname;
            Geburtsdatum = source.Geburtsdatum;
            Familienname = source.Familienname;
            Mitarbeiternummer = source.Mitarbeiternummer;
            BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
            Eintritt = source.Eintritt;
            Austritt = source.Austritt;
            InternetMandantLohnMitarbeiterLfdNr = source.InternetMandantLohnMitarbeiterLfdNr;

            Abteilungsnummer = source.Abteilungsnummer;
            Stammkostenstellennummer = source.Stammkostenstellennummer;
        }
        #endregion

        #region Member

        /// <summary>
        /// Left without initializers on purpose of the language default: strings are null and
        /// numbers 0 until the constructor's Clear call runs.
        /// </summary>
        string _stammkostenstellennummer;
        string _abteilungsnummer;
        DateTime _austritt;
        DateTime _eintritt;
        string _betrieblichePersonalnummer;
        int _mitarbeiternummer;
        int _internetMandantLohnMitarbeiterLfdNr;
        string _vorname;
        string _familienname;
        DateTime _geburtsdatum;
        #endregion

        #region Eigenschaften
        public int InternetMandantLohnMitarbeiterLfdNr
        {
            get { return _internetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _internetMandantLohnMitarbeiterLfdNr, value); }
        }


        public string Abteilungsnummer
        {
            get { return _abteilungsnummer; }
            set { SetPropertyEx(ref _abteilungsnummer, value, null, null, null); }
        }

        public string Stammkostenstellennummer
        {
            get { return _stammkostenstellennummer; }
            set { SetPropertyEx(ref _stammkostenstellennummer, value, null, null, null); }
        }

        public string Familienname
        {
            get { return _familienname; }
            // Kurzname and Kurzname2 both read this field, so both names are passed to
            // SetPropertyEx with the new value.
            set { SetPropertyEx(ref _familienname, value, "Kurzname", "Kurzname2", null); }
        }

        public string Vorname
        {
            get { return _vorname; }
            set { SetPropertyEx(ref _vorname, value, "Kurzname", "Kurzname2", null); }
        }

        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            // Only Kurzname reads the number, so Kurzname2 is not listed here.
            set { SetPropertyEx(ref _mitarbeiternummer, value, "Kurzname", null, null); }
        }

        public string BetrieblichePersonalnummer
        {
            get { return _betrieblichePersonalnummer; }
            set { SetProperty(ref _betrieblichePersonalnummer, value); }
        }

        public DateTime Eintritt
        {
            get { return _eintritt; }
            set { SetProperty(ref _eintritt, value); }
        }

        public DateTime Austritt
        {
            get { return _austritt; }
            set { SetProperty(ref _austritt, value); }
        }

        public DateTime Geburtsdatum
        {
            get { return _geburtsdatum; }
            set { SetProperty(ref _geburtsdatum, value); }
        }

        /// <summary>
        /// Excluded from Newtonsoft.Json serialization because it is computed from Familienname,
        /// Vorname and Mitarbeiternummer on every read and has no setter to restore it.
        /// </summary>
        [JsonIgnore]
        public string Kurzname
        {
            // Example: Familienname " Beispiel ", Vorname "Eva ", Mitarbeiternummer 17 gives
            // "Beispiel, Eva (17)". A freshly cleared instance gives ", (0)".
            get { return Familienname.Trim() + ", " + Vorname.Trim() + " (" + Mitarbeiternummer.ToString() + ")"; }
        }

        [JsonIgnore]
        public string Kurzname2
        {
            get
            {
                // The concatenation is tested, so the result is empty only when both parts are
                // blank. Example: Familienname "" and Vorname "Eva" gives ", Eva". Both "  " gives
                // "".
                if (!string.IsNullOrWhiteSpace(Familienname + Vorname)) { return Familienname.Trim() + ", " + Vorname.Trim(); }
                return "";
            }
        }
        #endregion
    }
    #endregion

    #region Mitarbeiterliste in mehreren Mandanten

    /// <summary>
    /// Employee row for lists spanning several Mandanten. It adds the Mandant keys, the Betrieb
    /// name, group and time-recording numbers, a selection flag and the employee status to the
    /// single-Mandant fields.
    /// </summary>
    public class DataLohnMitarbeiterlisteEnterprise : privoRo.Global.BindableBase
    {
        #region Constructor/Destructor

        public DataLohnMitarbeiterlisteEnterprise()
        {
            Clear();
        }

        /// <summary>
        /// Besides blanking the fields, a reset marks the row unselected and sets the status to
        /// AktiverMitarbeiter, so a new row counts as active until told otherwise.
        /// </summary>
        public void Clear()
        {
            BezeichnungBetrieb = "";
            Mandantennummer = 0;
            FkMandantLfdNr = 0;
            Vorname = "";
            Familienname = "";
            Mitarbeiternummer = 0;
            Abteilungsnummer = "";
            Mitarbeitergruppennummer = 0;
            BetrieblichePersonalnummer = "";
            MitarbeiternummerZeiterfassungAbweichend = "";
            Eintritt = DateTime.MinValue;
            Austritt = DateTime.MinValue;
            InternetMandantLohnMitarbeiterLfdNr = 0;
            IsSelected = false;
            StatusMitarbeiter = DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.AktiverMitarbeiter;
        }

        /// <summary>
        /// The copy includes IsSelected and StatusMitarbeiter, so a copied row keeps the source's
        /// selection state as well as its data. A null source resets instead.
        /// </summary>
        public void CopyFrom(DataLohnMitarbeiterlisteEnterprise source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BezeichnungBetrieb = source.BezeichnungBetrieb;
            Mandantennummer = source.Mandantennummer;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Vorname = source.Vorname;
            Familienname = source.Familienname;
            Mitarbeiternummer = source.Mitarbeiternummer;
            BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
            MitarbeiternummerZeiterfassungAbweichend = source.MitarbeiternummerZeiterfassungAbweichend;
            Abteilungsnummer = source.Abteilungsnummer;
            Mitarbeitergruppennummer = source.Mitarbeitergruppennummer;
            Eintritt = source.Eintritt;
            Austritt = source.Austritt;
            InternetMandantLohnMitarbeiterLfdNr = source.InternetMandantLohnMitarbeiterLfdNr;
            IsSelected = source.IsSelected;
            StatusMitarbeiter = source.StatusMitarbeiter;
        }
        #endregion

        #region Member

        int _fkMandantLfdNr;
        int _mandantennummer;
        int _internetMandantLohnMitarbeiterLfdNr;


        /// <summary>
        /// The string fields start as "" here, and the constructor's Clear call assigns "" again
        /// through the setters.
        /// </summary>
        string _bezeichnungBetrieb = "";
        string _familienname = "";
        string _vorname = "";
        int _mitarbeiternummer;
        string _abteilungsnummer = "";
        string _betrieblichePersonalnummer = "";
        string _mitarbeiternummerZeiterfassungAbweichend = "";
        int _mitarbeitergruppennummer;
        DateTime _austritt;
        DateTime _eintritt;
        bool _isSelected;
        DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter _statusMitarbeiter;
        #endregion

        #region Eigenschaften

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int Mandantennummer
        {
            get { return _mandantennummer; }
            set { SetProperty(ref _mandantennummer, value); }
        }

        public int InternetMandantLohnMitarbeiterLfdNr
        {
            get { return _internetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _internetMandantLohnMitarbeiterLfdNr, value); }
        }

        public string BezeichnungBetrieb
        {
            get { return _bezeichnungBetrieb; }
            set { SetProperty(ref _bezeichnungBetrieb, value); }
        }

        public string Familienname
        {
            get { return _familienname; }
            // Both derived name properties read this field and are passed along with the change.
            set { SetPropertyEx(ref _familienname, value, "Kurzname", "Kurzname2", null); }
        }

        public string Vorname
        {
            get { return _vorname; }
            set { SetPropertyEx(ref _vorname, value, "Kurzname", "Kurzname2", null); }
        }

        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            // Both derived names are listed here, as in the Familienname and Vorname setters.
            set { SetPropertyEx(ref _mitarbeiternummer, value, "Kurzname", "Kurzname2", null); }
        }

        public string BetrieblichePersonalnummer
        {
            get { return _betrieblichePersonalnummer; }
            set { SetPropertyEx(ref _betrieblichePersonalnummer, value, "Kurzname", "Kurzname2", null); }
        }

        public string MitarbeiternummerZeiterfassungAbweichend
        {
            get { return _mitarbeiternummerZeiterfassungAbweichend; }
            set { SetProperty(ref _mitarbeiternummerZeiterfassungAbweichend, value); }
        }

        public string Abteilungsnummer
        {
            get { return _abteilungsnummer; }
            set { SetProperty(ref _abteilungsnummer, value); }
        }

        public int Mitarbeitergruppennummer
        {
            get { return _mitarbeitergruppennummer; }
            set { SetProperty(ref _mitarbeitergruppennummer, value); }
        }

        public DateTime Eintritt
        {
            get { return _eintritt; }
            set { SetProperty(ref _eintritt, value); }
        }

        public DateTime Austritt
        {
            get { return _austritt; }
            set { SetProperty(ref _austritt, value); }
        }

        /// <summary>
        /// Selection flag kept on the row itself, so copying or clearing a row also copies or
        /// clears whether it is selected.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        public DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter StatusMitarbeiter
        {
            get { return _statusMitarbeiter; }
            set { SetProperty(ref _statusMitarbeiter, value); }
        }


        [JsonIgnore]
        public string Kurzname
        {
            // Same format as the single-Mandant Kurzname, for example "Beispiel, Eva (17)".
            get { return Familienname.Trim() + ", " + Vorname.Trim() + " (" + Mitarbeiternummer.ToString() + ")"; }
        }

        [JsonIgnore]
        public string Kurzname2
        {
            get
            {
                // Returns "" only when Familienname plus Vorname is blank. Otherwise it returns
                // "Familienname, Vorname" with both parts trimmed.
                if (!string.IsNullOrWhiteSpace(Familienname + Vorname)) { return Familienname.Trim() + ", " + Vorname.Trim(); }
                return "";
            }
        }
        #endregion
    }
    #endregion

    #region Daten zum Onboarding von neuen MA

    /// <summary>
    /// Input for onboarding a new employee. It holds personal and contact data, registration
    /// options, an allowed personnel-number range and two lists of LfdNr values. It also holds the
    /// read-only gates that decide whether the entry may be saved.
    /// </summary>
    public class DataLohnMitarbeiterOnboarding : privoRo.Global.BindableBase, privoRo.Lohn.Onboarding.IBridalorOnboardingMitarbeiter
    {
        #region Constructor/Destructor

        /// <summary>
        /// The lists must exist before Clear runs, because Clear empties them with List.Clear.
        /// Reversing these lines would raise a NullReferenceException.
        /// </summary>
        public DataLohnMitarbeiterOnboarding()
        {
            ListeBridalorFunktionsmatrixGruppeLfdNr = new List<Tuple<int, int>>();
            ListeBridalorMitarbeitergruppeLfdNr = new List<int>();
            Clear();
        }

        /// <summary>
        /// Besides blanking the data, a reset restores the allowed personnel-number range to 1
        /// through 99999 and switches every option flag off. The two lists are emptied in place
        /// rather than replaced, so other code holding the same list references sees them empty.
        /// </summary>
        public void Clear()
        {
            FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = 0;


            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkOnboardingEmailAblageFileLfdNr = 0;
            FkOnboardingWiedereintrittEmailAblageFileLfdNr = 0;

            Handynummer = "";
            Mitarbeiternummer = 0;
            Anschriftenzusatz = "";
            Familienname = "";
            Vorname = "";
            Postleitzahl = "";
            StrassePostfach = "";
            Ort = "";
            Hausnummer = "";
            EmailAdresse = "";
            NationNummerWohnort = 0;
            Geburtsdatum = DateTime.MinValue;
            Eintritt = DateTime.MinValue;
            Austritt = DateTime.MinValue;
            IsRegistrierungBarcode = false;
            IsRegistrierungSms = false;
            IsNurEmailVerschicken = false;
            IsFunktionsmatrixzuordnungPflichtfeld = false;
            IsFunktionsmatrixzuordnungSelectedAll = false;
            IsEmailPflichtfeld = false;
            BearerToken = "";
            // These bounds are inclusive and are checked against Mitarbeiternummer in IsSpeichern
            // and IsSpeichernGruppen.
            PersonalnummerVon = 1;
            PersonalnummerBis = 99999;
            IsWiedereintrittBeiGleicherEmail = false;
            IsHandynummerPrivatAnzeigen = false;
            IsEmailPrivatAnzeigen = false;
            IsLoginKennungAnlegen = false;
            HandynummerPrivat = "";
            EmailAdressePrivat = "";
            RecruitingId = "";
            ListeBridalorFunktionsmatrixGruppeLfdNr.Clear();
            ListeBridalorMitarbeitergruppeLfdNr.Clear();
        }

        /// <summary>
        /// Copies every scalar property through its setter. A null source clears instead.
        /// </summary>
        public void CopyFrom(DataLohnMitarbeiterOnboarding source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = source.FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;

            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkOnboardingEmailAblageFileLfdNr = source.FkOnboardingEmailAblageFileLfdNr;
            FkOnboardingWiedereintrittEmailAblageFileLfdNr = source.FkOnboardingWiedereintrittEmailAblageFileLfdNr;

            Handynummer = source.Handynummer;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Anschriftenzusatz = source.Anschriftenzusatz;
            Familienname = source.Familienname;
            Vorname = source.Vorname;
            Postleitzahl = source.Postleitzahl;
            StrassePostfach = source.StrassePostfach;
            Ort = source.Ort;
            Hausnummer = source.Hausnummer;
            NationNummerWohnort = source.NationNummerWohnort;
            Geburtsdatum = source.Geburtsdatum;
            Eintritt = source.Eintritt;
            Austritt = source.Austritt;
            EmailAdresse = source.EmailAdresse;
            IsRegistrierungBarcode = source.IsRegistrierungBarcode;
            IsRegistrierungSms = source.IsRegistrierungSms;
            IsFunktionsmatrixzuordnungPflichtfeld = source.IsFunktionsmatrixzuordnungPflichtfeld;
            IsFunktionsmatrixzuordnungSelectedAll = source.IsFunktionsmatrixzuordnungSelectedAll;
            IsEmailPflichtfeld = source.IsEmailPflichtfeld;
            IsNurEmailVerschicken = source.IsNurEmailVerschicken;
            BearerToken = source.BearerToken;
            PersonalnummerVon = source.PersonalnummerVon;
            PersonalnummerBis = source.PersonalnummerBis;
            IsWiedereintrittBeiGleicherEmail = source.IsWiedereintrittBeiGleicherEmail;
            HandynummerPrivat = source.HandynummerPrivat;
            EmailAdressePrivat = source.EmailAdressePrivat;
            IsHandynummerPrivatAnzeigen = source.IsHandynummerPrivatAnzeigen;
            IsEmailPrivatAnzeigen = source.IsEmailPrivatAnzeigen;
            IsLoginKennungAnlegen = source.IsLoginKennungAnlegen;
            RecruitingId = source.RecruitingId;
            // The lists are emptied and refilled rather than assigned, so this instance keeps its
            // own list objects and later changes to the source's lists do not show up here.
            // Tuple<int, int> is immutable, so the shared elements cannot change underneath.
            ListeBridalorFunktionsmatrixGruppeLfdNr.Clear();
            ListeBridalorFunktionsmatrixGruppeLfdNr.AddRange(source.ListeBridalorFunktionsmatrixGruppeLfdNr);
            ListeBridalorMitarbeitergruppeLfdNr.Clear();
            ListeBridalorMitarbeitergruppeLfdNr.AddRange(source.ListeBridalorMitarbeitergruppeLfdNr);
        }

        /// <summary>
        /// Overload for a list result. A null or empty list resets this instance.
        /// </summary>
        public void CopyFrom(List<DataLohnMitarbeiterOnboarding> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Only the first element is used, and any further elements are ignored.
            CopyFrom(liste[0]);
        }
        #endregion

        #region Member

        int _fkMandantLfdNr;
        string _handynummer = "";
        int _mitarbeiternummer;
        string _anschriftenzusatz = "";
        string _familienname = "";
        string _vorname = "";
        string _postleitzahl = "";
        string _ort = "";
        string _strassePostfach = "";
        string _hausnummer = "";
        int _nationNummerWohnort;
        DateTime _geburtsdatum;
        DateTime _eintritt;
        DateTime _austritt;
        bool _isRegistrierungSms;
        bool _isRegistrierungBarcode;
        bool _isFunktionsmatrixzuordnungPflichtfeld;
        bool _isFunktionsmatrixzuordnungSelectedAll;
        bool _isEmailPflichtfeld;
        string _emailAdresse = "";
        bool _isNurEmailVerschicken;
        string _bearerToken = "";
        /// <summary>
        /// Both bounds are 0 until the constructor's Clear sets them to 1 and 99999. With 0 and 0,
        /// no Mitarbeiternummer above 0 could pass the range check.
        /// </summary>
        int _personalnummerVon;
        int _personalnummerBis;
        int _fkInternetMandantLohnMitarbeiterLfdNr;
        int _fkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
        int _fkOnboardingEmailAblageFileLfdNr;
        int _fkOnboardingWiedereintrittEmailAblageFileLfdNr;
        bool _isWiedereintrittBeiGleicherEmail;
        string _handynummerPrivat = "";
        string _emailAdressePrivat = "";
        bool _isHandynummerPrivatAnzeigen;
        bool _isEmailPrivatAnzeigen;
        bool _isLoginKennungAnlegen;
        string _recruitingId = "";
        #endregion

        #region Eigenschaften

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public string Handynummer
        {
            get { return _handynummer; }
            // IsSpeichern and IsSpeichernGruppen both read the mobile number through condition b,
            // so both are named with each change.
            set { SetPropertyEx(ref _handynummer, value, "IsSpeichern", "IsSpeichernGruppen", null); }
        }

        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetPropertyEx(ref _mitarbeiternummer, value, "IsSpeichern", "IsSpeichernGruppen", null); }
        }

        public string Anschriftenzusatz
        {
            get { return _anschriftenzusatz; }
            set { SetProperty(ref _anschriftenzusatz, value); }
        }

        public string Familienname
        {
            get { return _familienname; }
            set { SetPropertyEx(ref _familienname, value, "IsSpeichern", "IsSpeichernGruppen", null); }
        }

        public string Vorname
        {
            get { return _vorname; }
            set { SetPropertyEx(ref _vorname, value, "IsSpeichern", "IsSpeichernGruppen", null); }
        }

        public string Postleitzahl
        {
            get { return _postleitzahl; }
            set { SetPropertyEx(ref _postleitzahl, value, null, null, null); }
        }

        public string Ort
        {
            get { return _ort; }
            set { SetPropertyEx(ref _ort, value, null, null, null); }
        }

        public string StrassePostfach
        {
            get { return _strassePostfach; }
            set { SetPropertyEx(ref _strassePostfach, value, null, null, null); }
        }

        public string Hausnummer
        {
            get { return _hausnummer; }
            set { SetPropertyEx(ref _hausnummer, value, null, null, null); }
        }

        public string BearerToken
        {
            get { return _bearerToken; }
            set { SetPropertyEx(ref _bearerToken, value, null, null, null); }
        }

        public int NationNummerWohnort
        {
            get { return _nationNummerWohnort; }
            set { SetPropertyEx(ref _nationNummerWohnort, value, null, null, null); }
        }

        public DateTime Geburtsdatum
        {
            get { return _geburtsdatum; }
            // The explicit type argument has the same effect as inference here. Both save gates
            // depend on the birth date once a mobile number is set.
            set { SetPropertyEx<DateTime>(ref _geburtsdatum, value, "IsSpeichern", "IsSpeichernGruppen", null); }
        }

        public DateTime Eintritt
        {
            get { return _eintritt; }
            // All three save gates read Eintritt, so this is the one setter that names
            // IsSpeichernWiedereintritt alongside the other two.
            set { SetPropertyEx<DateTime>(ref _eintritt, value, "IsSpeichern", "IsSpeichernGruppen", "IsSpeichernWiedereintritt"); }
        }

        public DateTime Austritt
        {
            get { return _austritt; }
            set { SetProperty(ref _austritt, value); }
        }

        public string EmailAdresse
        {
            get { return _emailAdresse; }
            set { SetPropertyEx(ref _emailAdresse, value, "IsSpeichern", "IsSpeichernGruppen", null); }
        }

        public bool IsRegistrierungBarcode
        {
            get { return _isRegistrierungBarcode; }
            set { SetPropertyEx(ref _isRegistrierungBarcode, value, null, null, null); }
        }

        public bool IsRegistrierungSms
        {
            get { return _isRegistrierungSms; }
            set { SetPropertyEx(ref _isRegistrierungSms, value, null, null, null); }
        }

        public bool IsFunktionsmatrixzuordnungPflichtfeld
        {
            get { return _isFunktionsmatrixzuordnungPflichtfeld; }
            // Only IsSpeichernGruppen reads this flag, through condition f, so IsSpeichern is not
            // named.
            set { SetPropertyEx(ref _isFunktionsmatrixzuordnungPflichtfeld, value, "IsSpeichernGruppen", null, null); }
        }

        public bool IsFunktionsmatrixzuordnungSelectedAll
        {
            get { return _isFunktionsmatrixzuordnungSelectedAll; }
            set { SetPropertyEx(ref _isFunktionsmatrixzuordnungSelectedAll, value, "IsSpeichernGruppen", null, null); }
        }

        public bool IsEmailPflichtfeld
        {
            get { return _isEmailPflichtfeld; }
            set { SetPropertyEx(ref _isEmailPflichtfeld, value, null, null, null); }
        }

        public int PersonalnummerVon
        {
            get { return _personalnummerVon; }
            set { SetProperty(ref _personalnummerVon, value); }
        }

        public int PersonalnummerBis
        {
            get { return _personalnummerBis; }
            set { SetProperty(ref _personalnummerBis, value); }
        }

        public bool IsNurEmailVerschicken
        {
            get { return _isNurEmailVerschicken; }
            set { SetPropertyEx(ref _isNurEmailVerschicken, value, null, null, null); }
        }


        /// <summary>
        /// True only when every condition holds. Familienname and Vorname must be non-blank,
        /// Mitarbeiternummer above 0 and Eintritt set (d). A mobile number requires a birth date
        /// (b). An e-mail address is required only when IsEmailPflichtfeld is on (c). The number
        /// must lie in the allowed range (e).
        /// </summary>
        public bool IsSpeichern
        {
            get
            {
                bool a = true;
                // Example: Handynummer "0170 1" with Geburtsdatum still DateTime.MinValue makes b
                // false. With Handynummer blank, b is true whatever the birth date is.
                bool b = !string.IsNullOrWhiteSpace(Handynummer) ? (Geburtsdatum > DateTime.MinValue) : true;
                bool c = IsEmailPflichtfeld ? ((!string.IsNullOrWhiteSpace(EmailAdresse))) : true;
                bool d = !string.IsNullOrWhiteSpace(Familienname) && !string.IsNullOrWhiteSpace(Vorname) && (Mitarbeiternummer > 0) && (Eintritt > DateTime.MinValue);
                // Inclusive on both ends. With the defaults 1..99999, number 99999 passes and
                // 100000 fails. Number 0 fails here and in d.
                bool e = (Mitarbeiternummer >= PersonalnummerVon) && (Mitarbeiternummer <= PersonalnummerBis);
                return (d && a && b && c && e);
            }
        }


        /// <summary>
        /// Same checks as IsSpeichern, with one more: when assignment to the function matrix is
        /// mandatory, every entry must be selected.
        /// </summary>
        public bool IsSpeichernGruppen
        {
            get
            {
                bool a = true;
                bool b = !string.IsNullOrWhiteSpace(Handynummer) ? (Geburtsdatum > DateTime.MinValue) : true;
                bool c = IsEmailPflichtfeld ? (!string.IsNullOrWhiteSpace(EmailAdresse)) : true;
                bool d = !string.IsNullOrWhiteSpace(Familienname) && !string.IsNullOrWhiteSpace(Vorname) && (Mitarbeiternummer > 0) && (Eintritt > DateTime.MinValue);
                bool e = (Mitarbeiternummer >= PersonalnummerVon) && (Mitarbeiternummer <= PersonalnummerBis);
                // Example: with IsFunktionsmatrixzuordnungPflichtfeld true and
                // IsFunktionsmatrixzuordnungSelectedAll false, f is false and the whole gate
                // fails. It fails even if all of IsSpeichern's conditions hold.
                bool f = IsFunktionsmatrixzuordnungPflichtfeld ? IsFunktionsmatrixzuordnungSelectedAll : true;
                return (d && a && b && c && e && f);
            }
        }


        /// <summary>
        /// Gate for re-entry of an existing employee. It needs only an entry date and a positive
        /// FkInternetMandantLohnMitarbeiterLfdNr, and ignores the name, contact and range checks.
        /// </summary>
        public bool IsSpeichernWiedereintritt
        {
            get
            {
                bool b = (Eintritt > DateTime.MinValue);
                bool a = (FkInternetMandantLohnMitarbeiterLfdNr > 0);

                return (b && a);
            }
        }



        public int FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            // This key is one of the two inputs of IsSpeichernWiedereintritt, so that name is
            // passed with each change.
            set { SetPropertyEx(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, "IsSpeichernWiedereintritt", null, null); }
        }

        public int FkOnboardingEmailAblageFileLfdNr
        {
            get { return _fkOnboardingEmailAblageFileLfdNr; }
            set { SetProperty(ref _fkOnboardingEmailAblageFileLfdNr, value); }
        }

        public int FkOnboardingWiedereintrittEmailAblageFileLfdNr
        {
            get { return _fkOnboardingWiedereintrittEmailAblageFileLfdNr; }
            set { SetProperty(ref _fkOnboardingWiedereintrittEmailAblageFileLfdNr, value); }
        }

        public bool IsWiedereintrittBeiGleicherEmail
        {
            get { return _isWiedereintrittBeiGleicherEmail; }
            set { SetProperty(ref _isWiedereintrittBeiGleicherEmail, value); }
        }

        public string HandynummerPrivat
        {
            get { return _handynummerPrivat; }
            set { SetProperty(ref _handynummerPrivat, value); }
        }

        public string EmailAdressePrivat
        {
            get { return _emailAdressePrivat; }
            set { SetProperty(ref _emailAdressePrivat, value); }
        }

        public bool IsHandynummerPrivatAnzeigen
        {
            get { return _isHandynummerPrivatAnzeigen; }
            set { SetProperty(ref _isHandynummerPrivatAnzeigen, value); }
        }

        public bool IsEmailPrivatAnzeigen
        {
            get { return _isEmailPrivatAnzeigen; }
            set { SetProperty(ref _isEmailPrivatAnzeigen, value); }
        }

        public bool IsLoginKennungAnlegen
        {
            get { return _isLoginKennungAnlegen; }
            set { SetProperty(ref _isLoginKennungAnlegen, value); }
        }

        public string RecruitingId
        {
            get { return _recruitingId; }
            set { SetProperty(ref _recruitingId, value); }
        }

        /// <summary>
        /// Created in the constructor, then emptied and refilled in place, never replaced, by Clear
        /// and CopyFrom.
        /// </summary>
        public List<Tuple<int, int>> ListeBridalorFunktionsmatrixGruppeLfdNr { get; set; }


        /// <summary>
        /// Managed like ListeBridalorFunktionsmatrixGruppeLfdNr: created once in the constructor
        /// and emptied or refilled in place by Clear and CopyFrom.
        /// </summary>
        public List<int> ListeBridalorMitarbeitergruppeLfdNr { get; set; }

        #endregion
    }
    #endregion
}
