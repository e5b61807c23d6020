/*
 * Holds one status row for a person: two integer references, a number, names, an email string,
 * four dates and five free-text status strings. The constructor runs Clear, so a new object starts
 * with zeros, empty strings and DateTime.MinValue for every date. CopyFrom overwrites all sixteen
 * properties from another instance, or from the first element of a list, and falls back to Clear
 * on null or an empty list. Clear and CopyFrom list the same sixteen properties in different
 * orders, so a new property has to be added to both. Values are stored through SetProperty of the
 * base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Newtonsoft.Json;


namespace privoRo.Lohn.Onboarding
{
    public class DataBridalorOnboardingUebersichtStatus : Global.BindableBase
    {
        public DataBridalorOnboardingUebersichtStatus()
        {
            Clear();
        }

        /// <summary>
        /// Dates reset to DateTime.MinValue rather than to a nullable null. A cleared date
        /// therefore cannot be told apart from a real DateTime.MinValue.
        /// </summary>
        public void Clear()
        {
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = 0;
            Mitarbeiternummer = 0;
            Vorname = "";
            Familienname = "";
            BezeichnungTemplate = "";
            Geburtsdatum = DateTime.MinValue;
            EmailAdresse = "";
            Eintritt = DateTime.MinValue;
            DatumLetzterLogin = DateTime.MinValue;
            DatumAufgabePersonalfragebogen = DateTime.MinValue;
            StatusPersonalfragebogen = "";
            StatusArbeitsvertrag = "";
            StatusSvRechtlicheBeurteilung = "";
            StatusBefreiungRentenversicherung = "";
            StatusSofortmeldung = "";
        }


        /// <summary>
        /// Covers the same sixteen properties as Clear, in a different order. While it runs, the
        /// object holds a mix of old and new values, because each assignment goes through its own
        /// setter.
        /// </summary>
        public void CopyFrom(DataBridalorOnboardingUebersichtStatus source)
        {
            if (source == null) { Clear(); return; }

            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = source.FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Geburtsdatum = source.Geburtsdatum;
            EmailAdresse = source.EmailAdresse;
            DatumAufgabePersonalfragebogen = source.DatumAufgabePersonalfragebogen;
            Eintritt = source.Eintritt;
            DatumLetzterLogin = source.DatumLetzterLogin;
            StatusPersonalfragebogen = source.StatusPersonalfragebogen; ;
            StatusArbeitsvertrag = source.StatusArbeitsvertrag;
            Familienname = source.Familienname;
            Vorname = source.Vorname; 
            StatusSvRechtlicheBeurteilung = source.StatusSvRechtlicheBeurteilung;
            StatusBefreiungRentenversicherung = source.StatusBefreiungRentenversicherung;
            StatusSofortmeldung = source.StatusSofortmeldung;
            BezeichnungTemplate = source.BezeichnungTemplate;
            
        }


        /// <summary>
        /// Only element 0 is copied, and later elements are ignored. A null list and an empty list
        /// both reset the object.
        /// </summary>
        public void CopyFrom(List<DataBridalorOnboardingUebersichtStatus> liste)
        {
            if (liste == null) { Clear(); return; }
            if (liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty<int>(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }
        private int _fkInternetMandantLohnMitarbeiterLfdNr;


        /// <summary>
        /// Its backing field drops the Fk prefix that the property name carries. Search for the
        /// property name, not the field name.
        /// </summary>
        public int FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr
        {
            get { return _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr; }
            set { SetProperty<int>(ref _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr, value); }
        }
        private int _lohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;

        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty<int>(ref _mitarbeiternummer, value); }
        }
        private int _mitarbeiternummer; 

        /// <summary>
        /// The DateTime properties carry no JsonProperty attribute, unlike the strings. How they
        /// serialize follows the serializer's own settings.
        /// </summary>
        public DateTime Geburtsdatum
        {
            get { return _geburtsdatum; }
            set { SetProperty(ref _geburtsdatum, value); }
        }
        private DateTime _geburtsdatum;

        public DateTime DatumLetzterLogin
        {
            get { return _datumLetzterLogin; }
            set { SetProperty(ref _datumLetzterLogin, value); }
        }
        private DateTime _datumLetzterLogin; 

        /// <summary>
        /// Like every string property here, Include writes the value even when it is the empty
        /// default. The field initializer and Clear keep the value non-null unless a caller assigns
        /// null, or CopyFrom copies a null from its source.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string EmailAdresse 
        {
            get { return _emailAdresse; }
            set { SetProperty<string>(ref _emailAdresse, value); }
        }
        private string _emailAdresse = "";

        public DateTime DatumAufgabePersonalfragebogen
        {
            get { return _datumAufgabePersonalfragebogen; }
            set { SetProperty(ref _datumAufgabePersonalfragebogen, value); }
        }
        private DateTime _datumAufgabePersonalfragebogen;

        public DateTime Eintritt
        {
            get { return _eintritt; }
            set { SetProperty(ref _eintritt, value); }
        }
        private DateTime _eintritt;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Familienname
        {
            get { return _familienname; }
            set { SetProperty<string>(ref _familienname, value); }
        }
        private string _familienname = "";

        /// <summary>
        /// The five Status properties are unrestricted strings. Nothing in this class limits their
        /// values, and Clear sets each one to "".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string StatusPersonalfragebogen
        {
            get { return _statusPersonalfragebogen; }
            set { SetProperty<string>(ref _statusPersonalfragebogen, value); }
        }
        private string _statusPersonalfragebogen = "";

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string StatusArbeitsvertrag
        {
            get { return _statusArbeitsvertrag; }
            set { SetProperty<string>(ref _statusArbeitsvertrag, value); }
        }
        private string _statusArbeitsvertrag = "";


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Vorname
        {
            get { return _vorname; }
            set { SetProperty<string>(ref _vorname, value); }
        }
        private string _vorname = "";

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string StatusSvRechtlicheBeurteilung
        {
            get { return _statusSvRechtlicheBeurteilung; }
            set { SetProperty<string>(ref _statusSvRechtlicheBeurteilung, value); }
        }
        private string _statusSvRechtlicheBeurteilung = "";

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string StatusBefreiungRentenversicherung
        {
            get { return _statusBefreiungRentenversicherung; }
            set { SetProperty<string>(ref _statusBefreiungRentenversicherung, value); }
        }
        private string _statusBefreiungRentenversicherung = ""; 

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string StatusSofortmeldung
        {
            get { return _statusSofortmeldung; }
            set { SetProperty<string>(ref _statusSofortmeldung, value); }
        }
        private string _statusSofortmeldung = "";

        /// <summary>
        /// Cleared and copied with the other strings. It is a separate value from the integer
        /// FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr, and nothing here keeps
        /// the two in step.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungTemplate
        {
            get { return _bezeichnungTemplate; }
            set { SetProperty<string>(ref _bezeichnungTemplate, value); }
        }
        private string _bezeichnungTemplate = "";

        

    }

}
