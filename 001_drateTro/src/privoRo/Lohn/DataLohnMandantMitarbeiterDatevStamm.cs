/*
 * Holds one employee's payroll master data as a flat set of bindable properties: identity,
 * address, tax and social-insurance keys, health insurer, cost allocation, working hours, bank
 * details, and disability and permit dates. Each property keeps its value in a private field and
 * writes it only through SetProperty from the BindableBase base. The two name setters also raise a
 * notification under the name Kurzname. The constructor runs Clear, so a new instance and a
 * cleared one hold the same defaults. CopyFrom overwrites the properties from another instance, or
 * clears when given null.
 */
using privoRo.Global;
using System;
using System.Text.Json.Serialization;

namespace privoRo.Lohn
{
    public class DataLohnMandantMitarbeiterDatevStamm : BindableBase
    {
        #region Variables
        /// <summary>
        /// Backing fields for the properties further down. In this class they are written only by
        /// their initializers and by the matching setters, which pass them by ref to SetProperty.
        /// Nothing else reads or writes them directly, so any change to a value goes through a
        /// setter.
        /// </summary>
        int _fkMandantLfdNr;
        int _fkInternetMandantMitarbeiterLfdNr;
        int _mitarbeiternummer;
        /// <summary>
        /// Most string fields start as empty strings, so they are not null even before the
        /// constructor reaches Clear. Clear then assigns the same empty strings again through the
        /// setters.
        /// </summary>
        string _familienname ="";
        string _vorname ="";
        string _geburtsname="";
        string _geburtsort ="";
        string _strassePostfach ="";
        string _hausnummer ="";
        string _postleitzahl ="";
        string _ort ="";
        string _anschriftenzusatz ="";
        /// <summary>
        /// Numeric fields have no initializer and start at zero. Clear later sets four int
        /// properties to -1 instead of 0, so a constructed instance does not hold all zeros.
        /// </summary>
        int _betriebsstaettennummer;
        int _bundeslandnummer;
        int _geburtslandLfdNr;
        int _staatsangehoerigkeitLfdNr;
        int _versorgungswerkNummer;
        int _artKinderAbweichendVerwendenNummer;
        string _betrieblichePersonalnummer="";
        string _akademischerGrad="";
        string _identifikationsnummer="";
        string _sozialversicherungsnummer="";
        int _steuerklasse;
        decimal _steuerklasseFaktor;
        decimal _kinderfreibetrag;
        /// <summary>
        /// Date fields start at default(DateTime), which equals DateTime.MinValue. That is the same
        /// value Clear assigns to every date property, so a fresh instance and a cleared one hold
        /// identical dates.
        /// </summary>
        DateTime _geburtsdatum;
        int _konfessionNummerMitarbeiter;
        int _konfessionNummerEhegatte;
        int _personengruppenschluessel;
        bool _isKeinZusatzbeitragPflegeversicherung;
        bool _isVersorgungsbezugsempfaenger;
        bool _isKinderAbweichendVerwenden;
        bool _isZusatzbeitragPflegeversicherung;
        /// <summary>
        /// Unlike its string neighbours, this field has no initializer and starts as null. It stays
        /// null only until the constructor's call to Clear sets VersorgungswerkMitgliedsnummer to
        /// an empty string. CopyFrom can bring null back if the source holds null.
        /// </summary>
        string _versorgungswerkMitgliedsnummer;
        string _beitragsgruppenschluesselKv="";
        string _beitragsgruppenschluesselRv="";
        string _beitragsgruppenschluesselPv="";
        string _beitragsgruppenschluesselAv="";
        int _krankenkasseBetriebsnummer;
        int _krankenkasseHauptversicherungBetriebsnummer;
        string _krankenkasseBezeichnung="";
        string _krankenkasseNameAbweichend="";
        string _krankenkasseHauptversicherungBezeichnung="";
        string _krankenkasseBeitragskontonummer="";
        int _krankenkasseGeschaeftsstelle;
        int _arbeitszeitkontoStammNummer;
        int _gruppennummerFibu;
        DateTime _ersteintrittsdatum;
        string _stammkostenstellennummer="";
        string _stammkostentraegernummer="";
        string _abteilungsnummer="";
        int _mitarbeitergruppennnummer;
        string _berufsbezeichnung="";
        string _bankverbindungIban ="";
        string _bankverbindungBic="";
        string _bankverbindungInhaber="";
        /// <summary>
        /// Boolean flags start false, and Clear keeps them false. None of them is derived from, or
        /// kept consistent with, another field of this class.
        /// </summary>
        bool _isAktiv;
        bool _isSchwerbehinderung;
        decimal _schwerbehinderungGrad;
        int _schwerbehinderungPgs;
        DateTime _schwerbehinderungGueltigAb;
        DateTime _schwerbehinderungGueltigBis;
        DateTime _eintritt;
        DateTime _austritt;
        DateTime _todestag;
        DateTime _arbeitserlaubnisBis;
        DateTime _aufenthaltserlaubnisBis;
        DateTime _studienbescheinigungBis;
        /// <summary>
        /// Age is stored as a decimal value that callers assign; the class never computes it from
        /// _geburtsdatum. The two values only agree if the caller keeps them in step.
        /// </summary>
        decimal _alter;
        /// <summary>
        /// Length of service is stored as given and is not derived from _eintritt or
        /// _ersteintrittsdatum anywhere in this class.
        /// </summary>
        decimal _betriebszugehoerigkeit;
        int _wohnortLandLfdNr;
        int _familienstandNummer;
        DateTime _datumA1BescheinigungBis;
        int _leistungsgruppeStatistischeAemter;
        int _standardentlohnungNummer;
        int _geschlechtLfdNr;
        int _hoechsterSchulabschluss;
        int _hoechsterAusbildungsabschluss;
        int _vorsatzwortLfdNr;
        int _zusatzNameLfdNr;
        int _arbeitnehmerueberlassung;
        /// <summary>
        /// Seven per-weekday hour values. The class neither sums them nor compares them with
        /// _arbeitszeitWoche.
        /// </summary>
        decimal _arbeitszeitMontag;
        decimal _arbeitszeitDienstag;
        decimal _arbeitszeitMittwoch;
        decimal _arbeitszeitDonnerstag;
        decimal _arbeitszeitFreitag;
        decimal _arbeitszeitSamstag;
        decimal _arbeitszeitSonntag;
        string _kostenstellenverteilungsbezeichnung="";
        string _kostenstellenverteilungsdetails="";
        /// <summary>
        /// The weekly hours are stored independently of the daily fields. For example, setting
        /// Montag through Freitag to 8 each leaves ArbeitszeitWoche at whatever was last assigned,
        /// not at 40.
        /// </summary>
        decimal _arbeitszeitWoche;
        decimal _arbeitszeitVollzeit;
        int _arbeitnehmertyp;
        int _arbeitgeberkennzeichenLfdNr;
        int _ausgeuebteTaetigkeitLfdNr;
        string _berufsgenossenschaftGefahrenTarifstelle1 ="";
        string _berufsgenossenschaftGefahrenTarifstelle2 ="";
        /// <summary>
        /// The two percentage shares are separate decimals. Nothing here checks that they add up to
        /// any total, so 60 and 50 are both accepted.
        /// </summary>
        decimal _berufsgenossenschaftGefahrenTarifstelle1Prozent;
        decimal _berufsgenossenschaftGefahrenTarifstelle2Prozent;
        bool _isGeringfuegigEntlohntPauschalversteuerung;
        bool _isMitarbeiterInDatevVorhanden;
        int _vertragsform;
        string _entgeltGruppeBezeichnung="";
        decimal _pkvBasisabsicherung;
        decimal _pkvGesamtbeitrag;
        decimal _k550ObjectId;  //Pkv-Objektreferenz
        #endregion
        /// <summary>
        /// Calling Clear here gives a new instance its defaults, including the four -1 values.
        /// Clear is virtual, so an override in a derived class is called from this constructor
        /// before the derived class's own constructor body has run.
        /// </summary>
        public DataLohnMandantMitarbeiterDatevStamm()
        {
            Clear();
        }

        /// <summary>
        /// Puts every property back to a fixed default through its setter: strings to empty,
        /// numbers to 0 or -1, dates to DateTime.MinValue and flags to false. Both the constructor
        /// and CopyFrom(null) rely on this. A property added to the class must also be added here,
        /// or a cleared record keeps its old value.
        /// </summary>
        public virtual void Clear()
        {
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            Abteilungsnummer = "";
            AkademischerGrad = "";
            // Here, and for Arbeitnehmertyp, FamilienstandNummer and GeschlechtLfdNr, the reset
            // value is -1, while every other int in this method is reset to 0. A test for 0 on
            // these four properties therefore does not recognise a cleared record.
            Arbeitnehmerueberlassung=-1;
            Alter = 0;
            Anschriftenzusatz = "";
            Arbeitnehmertyp=-1;
            ArbeitgeberkennzeichenLfdNr = 0;
            AusgeuebteTaetigkeitLfdNr = 0;
            ArbeitszeitkontoStammNummer = 0;
            ArbeitszeitDienstag = 0;
            ArbeitszeitDonnerstag = 0;
            ArbeitszeitFreitag = 0;
            ArbeitszeitMittwoch = 0;
            ArbeitszeitMontag = 0;
            ArbeitszeitSamstag = 0;
            ArbeitszeitSonntag = 0;
            ArbeitszeitVollzeit = 0;
            ArbeitszeitWoche = 0;
            // Every date property is reset to DateTime.MinValue rather than to a nullable empty
            // value. Code that reads these dates sees MinValue on a cleared record, for example
            // Austritt on a freshly constructed instance.
            Austritt = DateTime.MinValue;
            BankverbindungBic = "";
            BankverbindungIban = "";
            BankverbindungInhaber = "";
            BeitragsgruppenschluesselKv = "";
            BeitragsgruppenschluesselRv = "";
            BeitragsgruppenschluesselPv = "";
            BeitragsgruppenschluesselAv = "";
            Berufsbezeichnung = "";
            BerufsgenossenschaftGefahrenTarifstelle1 = "";
            BerufsgenossenschaftGefahrenTarifstelle2 = "";
            BerufsgenossenschaftGefahrenTarifstelle1Prozent = 0;
            BerufsgenossenschaftGefahrenTarifstelle2Prozent = 0;
            BetrieblichePersonalnummer = "";
            Betriebszugehoerigkeit = 0;
            Betriebsstaettennummer = 0;
            Bundeslandnummer = 0;
            DatumA1BescheinigungBis = DateTime.MinValue;
            ArbeitserlaubnisBis = DateTime.MinValue;
            AufenthaltserlaubnisBis = DateTime.MinValue;
            StudienbescheinigungBis = DateTime.MinValue;
            Eintritt = DateTime.MinValue;
            Ersteintrittsdatum = DateTime.MinValue;
            // Resetting Familienname, and Vorname further down, goes through their setters.
            // Clearing a record that held names therefore also raises the Kurzname notification
            // when SetProperty reports a change.
            Familienname = "";
            FamilienstandNummer=-1;
            Geburtsdatum = DateTime.MinValue;
            GeburtslandLfdNr = 0;
            Geburtsname = "";
            Geburtsort = "";
            GeschlechtLfdNr=-1;
            GruppennummerFibu = 0;
            Hausnummer = "";
            HoechsterSchulabschluss = 0;
            HoechsterAusbildungsabschluss = 0;
            Identifikationsnummer = "";
            IsAktiv = false;
            IsGeringfuegigEntlohntPauschalversteuerung = false;
            IsKeinZusatzbeitragPflegeversicherung = false;
            IsZusatzbeitragPflegeversicherung = false;
            IsKinderAbweichendVerwenden = false;
            IsVersorgungsbezugsempfaenger = false;
            IsSchwerbehinderung = false;
            SchwerbehinderungGrad = 0;
            SchwerbehinderungPgs = 0;
            SchwerbehinderungGueltigAb = DateTime.MinValue;
            SchwerbehinderungGueltigBis = DateTime.MinValue;
            Kinderfreibetrag = 0;
            KonfessionNummerEhegatte = 0;
            KonfessionNummerMitarbeiter = 0;
            KrankenkasseBeitragskontonummer = "";
            KrankenkasseBetriebsnummer = 0;
            KrankenkasseBezeichnung = "";
            KrankenkasseHauptversicherungBezeichnung = "";
            KrankenkasseGeschaeftsstelle = 0;
            KrankenkasseHauptversicherungBetriebsnummer = 0;
            KrankenkasseNameAbweichend = "";
            LeistungsgruppeStatistischeAemter = 0;
            Mitarbeitergruppennnummer = 0;
            Mitarbeiternummer = 0;
            WohnortLandLfdNr = 0;
            Ort = "";
            Personengruppenschluessel = 0;
            Postleitzahl = "";
            Sozialversicherungsnummer = "";
            StaatsangehoerigkeitLfdNr = 0;
            Stammkostenstellennummer = "";
            Stammkostentraegernummer = "";
            StandardentlohnungNummer = 0;
            Steuerklasse = 0;
            SteuerklasseFaktor = 0;
            StrassePostfach = "";
            Todestag = DateTime.MinValue;
            // This assignment turns the null left by the field's missing initializer into an empty
            // string on every constructed instance.
            VersorgungswerkMitgliedsnummer = "";
            VersorgungswerkNummer = 0;
            Vertragsform = 0;
            Vorname = "";
            VorsatzwortLfdNr = 0;
            ZusatzNameLfdNr = 0;
            Kostenstellenverteilungsbezeichnung = "";
            Kostenstellenverteilungsdetails = "";
            EntgeltGruppeBezeichnung = "";
            // Zero is also the value K550ObjectId has after JSON deserialization, because the
            // serializer skips this property and the constructor has already run Clear.
            K550ObjectId = 0;
            IsMitarbeiterInDatevVorhanden=false;
            ArtKinderAbweichendVerwendenNummer = 0;
            PkvBasisabsicherung = 0;
            PkvGesamtbeitrag = 0;
        }

        /// <summary>
        /// Overwrites this instance's properties with those of source, one assignment per property,
        /// always through the setters. Every property type here is a value type or string, so the
        /// copy shares no mutable state with source. Later changes to either instance do not show
        /// in the other. A property added to the class must be added here as well, or CopyFrom
        /// leaves it unchanged.
        /// </summary>
        public void CopyFrom(DataLohnMandantMitarbeiterDatevStamm source)
        {
            // A null source is treated as a request to reset rather than an error, so
            // CopyFrom(null) leaves the instance exactly as a new one.
            if (source == null)
            {
                // Wenn source null ist, alle Felder auf ihre Standardwerte zurücksetzen
                Clear();
                return;
            }

            // The order of these assignments does not affect the resulting values, because no
            // setter in this class reads another property. It only decides the order in which
            // change notifications go out.
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            Abteilungsnummer = source.Abteilungsnummer;
            AkademischerGrad = source.AkademischerGrad;
            Arbeitnehmerueberlassung = source.Arbeitnehmerueberlassung;
            Alter = source.Alter;
            Anschriftenzusatz = source.Anschriftenzusatz;
            Arbeitnehmertyp = source.Arbeitnehmertyp;
            ArbeitgeberkennzeichenLfdNr = source.ArbeitgeberkennzeichenLfdNr;
            AusgeuebteTaetigkeitLfdNr = source.AusgeuebteTaetigkeitLfdNr;
            ArbeitszeitDienstag = source.ArbeitszeitDienstag;
            ArbeitszeitDonnerstag = source.ArbeitszeitDonnerstag;
            ArbeitszeitFreitag = source.ArbeitszeitFreitag;
            ArbeitszeitMittwoch = source.ArbeitszeitMittwoch;
            ArbeitszeitMontag = source.ArbeitszeitMontag;
            ArbeitszeitSamstag = source.ArbeitszeitSamstag;
            ArbeitszeitSonntag = source.ArbeitszeitSonntag;
            ArbeitszeitVollzeit = source.ArbeitszeitVollzeit;
            ArbeitszeitWoche = source.ArbeitszeitWoche;
            ArbeitszeitkontoStammNummer = source.ArbeitszeitkontoStammNummer;
            Austritt = source.Austritt;
            BankverbindungBic = source.BankverbindungBic;
            BankverbindungIban = source.BankverbindungIban;
            BankverbindungInhaber = source.BankverbindungInhaber;
            BeitragsgruppenschluesselKv = source.BeitragsgruppenschluesselKv;
            BeitragsgruppenschluesselRv = source.BeitragsgruppenschluesselRv;
            BeitragsgruppenschluesselPv = source.BeitragsgruppenschluesselPv;
            BeitragsgruppenschluesselAv = source.BeitragsgruppenschluesselAv;
            Berufsbezeichnung = source.Berufsbezeichnung;
            BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
            Betriebsstaettennummer = source.Betriebsstaettennummer;
            Betriebszugehoerigkeit = source.Betriebszugehoerigkeit;
            Bundeslandnummer = source.Bundeslandnummer;
            DatumA1BescheinigungBis = source.DatumA1BescheinigungBis;
            ArbeitserlaubnisBis = source.ArbeitserlaubnisBis;
            AufenthaltserlaubnisBis = source.AufenthaltserlaubnisBis;
            StudienbescheinigungBis = source.StudienbescheinigungBis;
            Eintritt = source.Eintritt;
            Ersteintrittsdatum = source.Ersteintrittsdatum;
            // Copying the surname, and Vorname further down, can raise the Kurzname notification
            // twice in one CopyFrom call, once per name part whose SetProperty call returns true.
            Familienname = source.Familienname;
            FamilienstandNummer = source.FamilienstandNummer;
            Geburtsdatum = source.Geburtsdatum;
            GeburtslandLfdNr = source.GeburtslandLfdNr;
            Geburtsname = source.Geburtsname;
            Geburtsort = source.Geburtsort;
            BerufsgenossenschaftGefahrenTarifstelle1 = source.BerufsgenossenschaftGefahrenTarifstelle1;
            BerufsgenossenschaftGefahrenTarifstelle2 = source.BerufsgenossenschaftGefahrenTarifstelle2;
            BerufsgenossenschaftGefahrenTarifstelle1Prozent = source.BerufsgenossenschaftGefahrenTarifstelle1Prozent;
            BerufsgenossenschaftGefahrenTarifstelle2Prozent = source.BerufsgenossenschaftGefahrenTarifstelle2Prozent;
            GeschlechtLfdNr = source.GeschlechtLfdNr;
            GruppennummerFibu = source.GruppennummerFibu;
            Hausnummer = source.Hausnummer;
            HoechsterSchulabschluss = source.HoechsterSchulabschluss;
            HoechsterAusbildungsabschluss = source.HoechsterAusbildungsabschluss;
            Identifikationsnummer = source.Identifikationsnummer;
            IsAktiv = source.IsAktiv;
            IsGeringfuegigEntlohntPauschalversteuerung = source.IsGeringfuegigEntlohntPauschalversteuerung;
            IsKeinZusatzbeitragPflegeversicherung = source.IsKeinZusatzbeitragPflegeversicherung;
            IsVersorgungsbezugsempfaenger = source.IsVersorgungsbezugsempfaenger;
            IsKinderAbweichendVerwenden = source.IsKinderAbweichendVerwenden;
            IsZusatzbeitragPflegeversicherung = source.IsZusatzbeitragPflegeversicherung;
            SchwerbehinderungGrad = source.SchwerbehinderungGrad;
            SchwerbehinderungGueltigAb = source.SchwerbehinderungGueltigAb;
            SchwerbehinderungGueltigBis = source.SchwerbehinderungGueltigBis;
            // IsSchwerbehinderung is copied after the degree and date fields. Since the values are
            // independent of each other, this order has no effect on the result.
            IsSchwerbehinderung = source.IsSchwerbehinderung;
            SchwerbehinderungPgs = source.SchwerbehinderungPgs;
            Kinderfreibetrag = source.Kinderfreibetrag;
            KonfessionNummerEhegatte = source.KonfessionNummerEhegatte;
            KonfessionNummerMitarbeiter = source.KonfessionNummerMitarbeiter;
            KrankenkasseBeitragskontonummer = source.KrankenkasseBeitragskontonummer;
            KrankenkasseBetriebsnummer = source.KrankenkasseBetriebsnummer;
            KrankenkasseBezeichnung = source.KrankenkasseBezeichnung;
            KrankenkasseHauptversicherungBezeichnung = source.KrankenkasseHauptversicherungBezeichnung;
            KrankenkasseGeschaeftsstelle = source.KrankenkasseGeschaeftsstelle;
            KrankenkasseHauptversicherungBetriebsnummer = source.KrankenkasseHauptversicherungBetriebsnummer;
            KrankenkasseNameAbweichend = source.KrankenkasseNameAbweichend;
            LeistungsgruppeStatistischeAemter = source.LeistungsgruppeStatistischeAemter;
            Mitarbeitergruppennnummer = source.Mitarbeitergruppennnummer;
            Mitarbeiternummer = source.Mitarbeiternummer;
            WohnortLandLfdNr = source.WohnortLandLfdNr;
            Ort = source.Ort;
            Personengruppenschluessel = source.Personengruppenschluessel;
            Postleitzahl = source.Postleitzahl;
            Sozialversicherungsnummer = source.Sozialversicherungsnummer;
            StaatsangehoerigkeitLfdNr = source.StaatsangehoerigkeitLfdNr;
            Stammkostenstellennummer = source.Stammkostenstellennummer;
            Stammkostentraegernummer = source.Stammkostentraegernummer;
            StandardentlohnungNummer = source.StandardentlohnungNummer;
            Steuerklasse = source.Steuerklasse;
            SteuerklasseFaktor = source.SteuerklasseFaktor;
            StrassePostfach = source.StrassePostfach;
            Todestag = source.Todestag;
            VersorgungswerkMitgliedsnummer = source.VersorgungswerkMitgliedsnummer;
            VersorgungswerkNummer = source.VersorgungswerkNummer;
            Vertragsform = source.Vertragsform;
            Vorname = source.Vorname;
            VorsatzwortLfdNr = source.VorsatzwortLfdNr;
            ZusatzNameLfdNr = source.ZusatzNameLfdNr;
            Kostenstellenverteilungsbezeichnung = source.Kostenstellenverteilungsbezeichnung;
            Kostenstellenverteilungsdetails = source.Kostenstellenverteilungsdetails;
            EntgeltGruppeBezeichnung = source.EntgeltGruppeBezeichnung;
            // K550ObjectId is copied here even though it is excluded from JSON. An in-memory copy
            // keeps the reference, while a JSON round trip resets it to 0.
            K550ObjectId = source.K550ObjectId;
            IsMitarbeiterInDatevVorhanden = source.IsMitarbeiterInDatevVorhanden;
            ArtKinderAbweichendVerwendenNummer = source.ArtKinderAbweichendVerwendenNummer;
            PkvBasisabsicherung = source.PkvBasisabsicherung;
            // Strings are copied as references. That is enough for an independent copy because
            // strings cannot be changed in place.
            PkvGesamtbeitrag = source.PkvGesamtbeitrag;
        }

        /// <summary>
        /// Dt_MA_Nr ,Fk_MA_Nr   
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            // Like every plain setter below, it passes the backing field by ref to SetProperty and
            // has no logic of its own. Any check or notification on assignment happens there.
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value); }
        }
        /// <summary>
        /// Dt_Nachname
        /// </summary>
        public string Familienname
        {
            get { return _familienname; }
            set
            {
                // Only when SetProperty returns true is a second notification raised under the
                // name Kurzname. Listeners that depend on the combined name are therefore told
                // when the surname changes.
                if (SetProperty(ref _familienname, value))
                    OnPropertyChanged("Kurzname");
            }
        }
        /// <summary>
        /// Dt_Vorname
        /// </summary>
        public string Vorname
        {
            get { return _vorname; }
            set
            {
                // Same pattern as Familienname, so a change to either name part raises the
                // Kurzname notification.
                if (SetProperty(ref _vorname, value))
                    OnPropertyChanged("Kurzname");
            }
        }
        /// <summary>
        /// Dt_Geburtsname
        /// </summary>
        public string Geburtsname
        {
            get { return _geburtsname; }
            set { SetProperty(ref _geburtsname, value); }
        }
        /// <summary>
        /// Dt_Geburtsort
        /// </summary>
        public string Geburtsort
        {
            get { return _geburtsort; }
            set { SetProperty(ref _geburtsort, value); }
        }
        /// <summary>
        /// Dt_Strasse
        /// </summary>
        public string StrassePostfach
        {
            get { return _strassePostfach; }
            set { SetProperty(ref _strassePostfach, value); }
        }
        /// <summary>
        /// Dt_Hausnr
        /// </summary>
        public string Hausnummer
        {
            get { return _hausnummer; }
            // The house number is kept as a string, so values with letter suffixes such as 12a fit
            // without conversion.
            set { SetProperty(ref _hausnummer, value); }
        }
        /// <summary>
        /// Dt_PLZ
        /// </summary>
        public string Postleitzahl
        {
            get { return _postleitzahl; }
            // The postal code is a string, so leading zeros survive. Stored as an int, 01234 would
            // come back as 1234.
            set { SetProperty(ref _postleitzahl, value); }
        }
        /// <summary>
        /// Dt_Ort
        /// </summary>
        public string Ort
        {
            get { return _ort; }
            set { SetProperty(ref _ort, value); }
        }
        /// <summary>
        /// Dt_AnschriftZusatz
        /// </summary>
        public string Anschriftenzusatz
        {
            get { return _anschriftenzusatz; }
            set { SetProperty(ref _anschriftenzusatz, value); }
        }
        /// <summary>
        /// Dt_Betriebsstaettennummer
        /// </summary>
        public int Betriebsstaettennummer
        {
            // Unlike the postal code, this number is an int, so a leading zero in the source value
            // would not be kept. Clear leaves it at 0.
            get { return _betriebsstaettennummer; }
            set { SetProperty(ref _betriebsstaettennummer, value); }
        }
        /// <summary>
        /// Dt_Bundeslandnummer
        /// </summary>
        public int Bundeslandnummer
        {
            get { return _bundeslandnummer; }
            set { SetProperty(ref _bundeslandnummer, value); }
        }
        /// <summary>
        /// Dt_Geburtsland
        /// </summary>
        public int GeburtslandLfdNr
        {
            get { return _geburtslandLfdNr; }
            set { SetProperty(ref _geburtslandLfdNr, value); }
        }
        /// <summary>
        /// Dt_Staatsangehoerigkeit
        /// </summary>
        public int StaatsangehoerigkeitLfdNr
        {
            get { return _staatsangehoerigkeitLfdNr; }
            set { SetProperty(ref _staatsangehoerigkeitLfdNr, value); }
        }
        /// <summary>
        /// Dt_Versorgungswerk_Nummer
        /// </summary>
        public int VersorgungswerkNummer
        {
            get { return _versorgungswerkNummer; }
            set { SetProperty(ref _versorgungswerkNummer, value); }
        }
        /// <summary>
        /// Dt_KinderAbweichendVerwenden_Art
        /// </summary>
        public int ArtKinderAbweichendVerwendenNummer
        {
            get { return _artKinderAbweichendVerwendenNummer; }
            set { SetProperty(ref _artKinderAbweichendVerwendenNummer, value); }
        }
        /// <summary>
        /// Dt_Personalnummer
        /// </summary>
        public string BetrieblichePersonalnummer
        {
            get { return _betrieblichePersonalnummer; }
            set { SetProperty(ref _betrieblichePersonalnummer, value); }
        } 
        /// <summary>
        /// Dt_Titel
        /// </summary>
        public string AkademischerGrad
        {
            get { return _akademischerGrad; }
            set { SetProperty(ref _akademischerGrad, value); }
        } 
        /// <summary>
        /// _Dt_Personalausweisnummer_130
        /// </summary>
        public string Identifikationsnummer
        {
            // Kept as a string like the other identification numbers, so no numeric parsing strips
            // leading zeros or rejects letters.
            get { return _identifikationsnummer; }
            set { SetProperty(ref _identifikationsnummer, value); }
        }
        /// <summary>
        /// Dt_Sozialversicherungsnummer
        /// </summary>
        public string Sozialversicherungsnummer
        {
            get { return _sozialversicherungsnummer; }
            set { SetProperty(ref _sozialversicherungsnummer, value); }
        }
        /// <summary>
        /// Dt_Steuerklasse
        /// </summary>
        public int Steuerklasse
        {
            // Clear leaves 0 here, and the setter does no range check of its own before
            // SetProperty.
            get { return _steuerklasse; }
            set { SetProperty(ref _steuerklasse, value); }
        }
        /// <summary>
        /// Dt_SteuerFreibetrag
        /// </summary>
        public decimal SteuerklasseFaktor
        {
            // A decimal that is stored independently of Steuerklasse; nothing in this class
            // relates the two.
            get { return _steuerklasseFaktor; }
            set { SetProperty(ref _steuerklasseFaktor, value); }
        }
        /// <summary>
        /// Dt_Kinderfreibetrag
        /// </summary>
        public decimal Kinderfreibetrag
        {
            get { return _kinderfreibetrag; }
            set { SetProperty(ref _kinderfreibetrag, value); }
        }
        /// <summary>
        /// Dt_Geburtsdatum
        /// </summary>
        public DateTime Geburtsdatum
        {
            get { return _geburtsdatum; }
            set { SetProperty(ref _geburtsdatum, value); }
        }
        /// <summary>
        /// Dt_KonfessionMitarbeiter
        /// </summary>
        public int KonfessionNummerMitarbeiter
        {
            get { return _konfessionNummerMitarbeiter; }
            set { SetProperty(ref _konfessionNummerMitarbeiter, value); }
        }
        /// <summary>
        /// Dt_KonfessionEhegatte
        /// </summary>
        public int KonfessionNummerEhegatte
        {
            get { return _konfessionNummerEhegatte; }
            set { SetProperty(ref _konfessionNummerEhegatte, value); }
        }
        /// <summary>
        /// Dt_Personengruppe
        /// </summary>
        public int Personengruppenschluessel
        {
            get { return _personengruppenschluessel; }
            set { SetProperty(ref _personengruppenschluessel, value); }
        }
        /// <summary>
        /// Dt_KVZBKeinBeitrag
        /// </summary>
        public bool IsKeinZusatzbeitragPflegeversicherung
        {
            get { return _isKeinZusatzbeitragPflegeversicherung; }
            set { SetProperty(ref _isKeinZusatzbeitragPflegeversicherung, value); }
        }
        /// <summary>
        /// Dt_Versorgungsbezugsempfänger
        /// </summary>
        public bool IsVersorgungsbezugsempfaenger
        {
            get { return _isVersorgungsbezugsempfaenger; }
            set { SetProperty(ref _isVersorgungsbezugsempfaenger, value); }
        }
        /// <summary>
        /// Dt_KinderAbweichendVerwenden_J_N
        /// </summary>
        public bool IsKinderAbweichendVerwenden
        {
            get { return _isKinderAbweichendVerwenden; }
            set { SetProperty(ref _isKinderAbweichendVerwenden, value); }
        }
        /// <summary>
        /// Dt_Pflegeversicherung  
        /// </summary>
        public bool IsZusatzbeitragPflegeversicherung
        {
            get { return _isZusatzbeitragPflegeversicherung; }
            set { SetProperty(ref _isZusatzbeitragPflegeversicherung, value); }
        }
        /// <summary>
        /// Dt_VersorgungswerkNummer
        /// </summary>
        public string VersorgungswerkMitgliedsnummer
        {
            get { return _versorgungswerkMitgliedsnummer; }
            set { SetProperty(ref _versorgungswerkMitgliedsnummer, value); }
        }
        /// <summary>
        /// Dt_Beitragsgruppenschlüssel_KV
        /// </summary>
        public string BeitragsgruppenschluesselKv
        {
            // Each of the four contribution-group keys is a separate string, reset to empty by
            // Clear. The class does not combine them or check them against each other.
            get { return _beitragsgruppenschluesselKv; }
            set { SetProperty(ref _beitragsgruppenschluesselKv, value); }
        }
        /// <summary>
        /// Dt_Beitragsgruppenschlüssel_RV
        /// </summary>
        public string BeitragsgruppenschluesselRv
        {
            get { return _beitragsgruppenschluesselRv; }
            set { SetProperty(ref _beitragsgruppenschluesselRv, value); }
        }
        /// <summary>
        /// Dt_Beitragsgruppenschlüssel_PV
        /// </summary>
        public string BeitragsgruppenschluesselPv
        {
            get { return _beitragsgruppenschluesselPv; }
            set { SetProperty(ref _beitragsgruppenschluesselPv, value); }
        }
        /// <summary>
        /// Dt_Beitragsgruppenschlüssel_AV
        /// </summary>
        public string BeitragsgruppenschluesselAv
        {
            get { return _beitragsgruppenschluesselAv; }
            set { SetProperty(ref _beitragsgruppenschluesselAv, value); }
        }
        /// <summary>
        /// Dt_Krankenkasse-Nummer
        /// </summary>
        public int KrankenkasseBetriebsnummer
        {
            // The insurer number is an int, while the contribution account number further down is
            // a string. Code that compares them must convert one side.
            get { return _krankenkasseBetriebsnummer; }
            set { SetProperty(ref _krankenkasseBetriebsnummer, value); }
        }
        /// <summary>
        /// Dt_Hauptversicherung_Krankenkasse-Nummer
        /// </summary>
        public int KrankenkasseHauptversicherungBetriebsnummer
        {
            get { return _krankenkasseHauptversicherungBetriebsnummer; }
            set { SetProperty(ref _krankenkasseHauptversicherungBetriebsnummer, value); }
        }
        public string KrankenkasseBezeichnung
        {
            get { return _krankenkasseBezeichnung; }
            // The regular name and the divergent name are two separate strings. The class stores
            // both and never chooses which one applies.
            set { SetProperty(ref _krankenkasseBezeichnung, value); }
        }
        public string KrankenkasseNameAbweichend
        {
            get { return _krankenkasseNameAbweichend; }
            set { SetProperty(ref _krankenkasseNameAbweichend, value); }
        }
        public string KrankenkasseHauptversicherungBezeichnung
        {
            get { return _krankenkasseHauptversicherungBezeichnung; }
            set { SetProperty(ref _krankenkasseHauptversicherungBezeichnung, value); }
        }
        /// <summary>
        /// Dt_Beitragskontonummer
        /// </summary>
        public string KrankenkasseBeitragskontonummer
        {
            get { return _krankenkasseBeitragskontonummer; }
            set { SetProperty(ref _krankenkasseBeitragskontonummer, value); }
        }
        /// <summary>
        /// Dt_Krankenkasse_Geschaeftsstelle
        /// </summary>
        public int KrankenkasseGeschaeftsstelle
        {
            get { return _krankenkasseGeschaeftsstelle; }
            set { SetProperty(ref _krankenkasseGeschaeftsstelle, value); }
        }
        public int ArbeitszeitkontoStammNummer
        {
            get { return _arbeitszeitkontoStammNummer; }
            set { SetProperty(ref _arbeitszeitkontoStammNummer, value); }
        }
        /// <summary>
        /// Dt_GruppennummerFibu
        /// </summary>
        public int GruppennummerFibu
        {
            get { return _gruppennummerFibu; }
            set { SetProperty(ref _gruppennummerFibu, value); }
        }
        /// <summary>
        /// Dt_Ersteintrittsdatum
        /// </summary>
        public DateTime Ersteintrittsdatum
        {
            get { return _ersteintrittsdatum; }
            set { SetProperty(ref _ersteintrittsdatum, value); }
        }
        /// <summary>
        /// Dt_Stammkostenstellennummer
        /// </summary>
        public string Stammkostenstellennummer
        {
            get { return _stammkostenstellennummer; }
            set { SetProperty(ref _stammkostenstellennummer, value); }
        }
        /// <summary>
        /// Dt_Stammkostenträgernummer
        /// </summary>
        public string Stammkostentraegernummer
        {
            get { return _stammkostentraegernummer; }
            set { SetProperty(ref _stammkostentraegernummer, value); }
        }
        /// <summary>
        /// Dt_Abteilungsnummer
        /// </summary>
        public string Abteilungsnummer
        {
            get { return _abteilungsnummer; }
            set { SetProperty(ref _abteilungsnummer, value); }
        }
        public int Mitarbeitergruppennnummer
        {
            get { return _mitarbeitergruppennnummer; }
            set { SetProperty(ref _mitarbeitergruppennnummer, value); }
        }
        public string Berufsbezeichnung
        {
            get { return _berufsbezeichnung; }
            set { SetProperty(ref _berufsbezeichnung, value); }
        }
        public string BankverbindungIban
        {
            get { return _bankverbindungIban; }
            // The IBAN is stored exactly as assigned, so spaces or lower-case letters entered by a
            // user stay in the value.
            set { SetProperty(ref _bankverbindungIban, value); }
        }
        public string BankverbindungBic
        {
            get { return _bankverbindungBic; }
            set { SetProperty(ref _bankverbindungBic, value); }
        }
        public string BankverbindungInhaber
        {
            get { return _bankverbindungInhaber; }
            set { SetProperty(ref _bankverbindungInhaber, value); }
        }
        public bool IsAktiv
        {
            get { return _isAktiv; }
            // IsAktiv is not derived from Eintritt or Austritt. A record whose Austritt lies in
            // the past can still hold IsAktiv true unless the caller changes it.
            set { SetProperty(ref _isAktiv, value); }
        }

        public bool IsSchwerbehinderung
        {
            get { return _isSchwerbehinderung; }
            // The flag and SchwerbehinderungGrad are independent. A grade above 0 with the flag
            // false is stored as given.
            set { SetProperty(ref _isSchwerbehinderung, value); }
        }
        public decimal SchwerbehinderungGrad
        {
            get { return _schwerbehinderungGrad; }
            set { SetProperty(ref _schwerbehinderungGrad, value); }
        }      
        public int SchwerbehinderungPgs
        {
            get { return _schwerbehinderungPgs; }
            set { SetProperty(ref _schwerbehinderungPgs, value); }
        }
        public DateTime SchwerbehinderungGueltigAb
        {
            get { return _schwerbehinderungGueltigAb; }
            // Validity start and end, SchwerbehinderungGueltigBis below, are not checked against
            // each other. After Clear both are DateTime.MinValue.
            set { SetProperty(ref _schwerbehinderungGueltigAb, value); }
        }
        public DateTime SchwerbehinderungGueltigBis
        {
            get { return _schwerbehinderungGueltigBis; }
            set { SetProperty(ref _schwerbehinderungGueltigBis, value); }
        }
        /// <summary>
        /// Eintrittdatum
        /// </summary>
        public DateTime Eintritt
        {
            get { return _eintritt; }
            // Eintritt and Ersteintrittsdatum are separate values; neither is filled from the
            // other.
            set { SetProperty(ref _eintritt, value); }
        }
        /// <summary>
        /// Austrittdatum
        /// </summary>
        public DateTime Austritt
        {
            get { return _austritt; }
            // DateTime.MinValue here is what Clear and a new instance leave, not a date set by the
            // caller.
            set { SetProperty(ref _austritt, value); }
        }      
        public DateTime Todestag
        {
            get { return _todestag; }
            set { SetProperty(ref _todestag, value); }
        }
        public DateTime ArbeitserlaubnisBis
        {
            get { return _arbeitserlaubnisBis; }
            set { SetProperty(ref _arbeitserlaubnisBis, value); }
        }
        public DateTime AufenthaltserlaubnisBis
        {
            get { return _aufenthaltserlaubnisBis; }
            set { SetProperty(ref _aufenthaltserlaubnisBis, value); }
        }
        public DateTime StudienbescheinigungBis
        {
            get { return _studienbescheinigungBis; }
            set { SetProperty(ref _studienbescheinigungBis, value); }
        }
        /// <summary>
        /// Dt_Alter
        /// </summary>
        public decimal Alter
        {
            get { return _alter; }
            // A decimal, so fractional ages such as 34.5 can be held; the class itself does not
            // round or compute it.
            set { SetProperty(ref _alter, value); }
        }
        /// <summary>
        /// Dt_Betriebszugehoerigkeit
        /// </summary>
        public decimal Betriebszugehoerigkeit
        {
            get { return _betriebszugehoerigkeit; }
            set { SetProperty(ref _betriebszugehoerigkeit, value); }
        }
        /// <summary>
        /// Dt_WohnortLand
        /// </summary>
        public int WohnortLandLfdNr
        {
            get { return _wohnortLandLfdNr; }
            set { SetProperty(ref _wohnortLandLfdNr, value); }
        }
        /// <summary>
        /// Dt_Familienstand
        /// </summary>
        public int FamilienstandNummer
        {
            get { return _familienstandNummer; }
            // Clear sets this to -1, not 0, so a cleared record is distinct from any record that
            // holds 0.
            set { SetProperty(ref _familienstandNummer, value); }
        }
        /// <summary>
        /// Dt_DatumA1Bescheinigung
        /// </summary>
        public DateTime DatumA1BescheinigungBis
        {
            get { return _datumA1BescheinigungBis; }
            set { SetProperty(ref _datumA1BescheinigungBis, value); }
        }
        /// <summary>
        /// Dt_LeistungsBerufen
        /// </summary>
        public int LeistungsgruppeStatistischeAemter
        {
            get { return _leistungsgruppeStatistischeAemter; }
            set { SetProperty(ref _leistungsgruppeStatistischeAemter, value); }
        }
        /// <summary>
        /// Dt_Standardentlohnung
        /// </summary>
        public int StandardentlohnungNummer
        {
            get { return _standardentlohnungNummer; }
            set { SetProperty(ref _standardentlohnungNummer, value); }
        }
        /// <summary>
        /// Dt_Geschlecht
        /// </summary>
        public int GeschlechtLfdNr
        {
            get { return _geschlechtLfdNr; }
            // Also reset to -1 by Clear, like FamilienstandNummer, Arbeitnehmertyp and
            // Arbeitnehmerueberlassung.
            set { SetProperty(ref _geschlechtLfdNr, value); }
        }
        /// <summary>
        /// Dt_HoechsterSchulabschluss
        /// </summary>
        public int HoechsterSchulabschluss
        {
            get { return _hoechsterSchulabschluss; }
            set { SetProperty(ref _hoechsterSchulabschluss, value); }
        }
        /// <summary>
        /// Dt_HoechsterAusbildunsabschluss
        /// </summary>
        public int HoechsterAusbildungsabschluss
        {
            get { return _hoechsterAusbildungsabschluss; }
            set { SetProperty(ref _hoechsterAusbildungsabschluss, value); }
        }
        /// <summary>
        /// Dt_Vorsatzwort
        /// </summary>
        public int VorsatzwortLfdNr
        {
            get { return _vorsatzwortLfdNr; }
            set { SetProperty(ref _vorsatzwortLfdNr, value); }
        }
        /// <summary>
        /// Dt_ZusatzNamen
        /// </summary>
        public int ZusatzNameLfdNr
        {
            get { return _zusatzNameLfdNr; }
            set { SetProperty(ref _zusatzNameLfdNr, value); }
        }
        /// <summary>
        /// Dt_AUE_Auftraggeber
        /// </summary>
        public int Arbeitnehmerueberlassung
        {
            get { return _arbeitnehmerueberlassung; }
            // The third of the four properties that Clear resets to -1 rather than 0.
            set { SetProperty(ref _arbeitnehmerueberlassung, value); }
        }

        public decimal ArbeitszeitMontag
        {
            get { return _arbeitszeitMontag; }
            // Daily hours are decimals, so values such as 7.5 are kept exactly without binary
            // rounding.
            set { SetProperty(ref _arbeitszeitMontag, value); }
        }
        public decimal ArbeitszeitDienstag
        {
            get { return _arbeitszeitDienstag; }
            set { SetProperty(ref _arbeitszeitDienstag, value); }
        }
        public decimal ArbeitszeitMittwoch
        {
            get { return _arbeitszeitMittwoch; }
            set { SetProperty(ref _arbeitszeitMittwoch, value); }
        }
        public decimal ArbeitszeitDonnerstag
        {
            get { return _arbeitszeitDonnerstag; }
            set { SetProperty(ref _arbeitszeitDonnerstag, value); }
        }
        public decimal ArbeitszeitFreitag
        {
            get { return _arbeitszeitFreitag; }
            set { SetProperty(ref _arbeitszeitFreitag, value); }
        }
        public decimal ArbeitszeitSamstag
        {
            get { return _arbeitszeitSamstag; }
            set { SetProperty(ref _arbeitszeitSamstag, value); }
        }
        public decimal ArbeitszeitSonntag
        {
            get { return _arbeitszeitSonntag; }
            set { SetProperty(ref _arbeitszeitSonntag, value); }
        }
        /// <summary>
        /// Dt_Kostenstellenverteilungbezeichnung
        /// </summary>
        public string Kostenstellenverteilungsbezeichnung
        {
            get { return _kostenstellenverteilungsbezeichnung; }
            set { SetProperty(ref _kostenstellenverteilungsbezeichnung, value); }
        }
        /// <summary>
        /// Dt_Kostenstellenverteilungdetails
        /// </summary>
        public string Kostenstellenverteilungsdetails
        {
            get { return _kostenstellenverteilungsdetails; }
            set { SetProperty(ref _kostenstellenverteilungsdetails, value); }
        }
        public decimal ArbeitszeitWoche
        {
            get { return _arbeitszeitWoche; }
            // Stored as assigned and not recomputed when a weekday value changes.
            set { SetProperty(ref _arbeitszeitWoche, value); }
        }
        public decimal ArbeitszeitVollzeit
        {
            get { return _arbeitszeitVollzeit; }
            // No part-time ratio is stored. A caller computing ArbeitszeitWoche divided by
            // ArbeitszeitVollzeit, for example 20 / 40 = 0.5, has to handle 0 here, which is the
            // value after Clear; decimal division by zero throws DivideByZeroException.
            set { SetProperty(ref _arbeitszeitVollzeit, value); }
        }
        public int Arbeitnehmertyp
        {
            get { return _arbeitnehmertyp; }
            // The last of the four properties that Clear resets to -1.
            set { SetProperty(ref _arbeitnehmertyp, value); }
        } 
        /// <summary>
        /// Dt_Arbeitgeberkennzeichen
        /// </summary>
        public int ArbeitgeberkennzeichenLfdNr
        { 
            get { return _arbeitgeberkennzeichenLfdNr; }
            set { SetProperty(ref _arbeitgeberkennzeichenLfdNr, value); }
        }   
        /// <summary>
        /// Dt_AusgeuebteTaetigkeit
        /// </summary>
        public int AusgeuebteTaetigkeitLfdNr
        {
            get { return _ausgeuebteTaetigkeitLfdNr; }
            set { SetProperty(ref _ausgeuebteTaetigkeitLfdNr, value); }
        }
        /// <summary>
        /// BG_Tarifstelle_40
        /// </summary>
        public string BerufsgenossenschaftGefahrenTarifstelle1
        {
            get { return _berufsgenossenschaftGefahrenTarifstelle1; }
            set { SetProperty(ref _berufsgenossenschaftGefahrenTarifstelle1, value); }
        }
        /// <summary>
        /// BG_Tarifstelle_41
        /// </summary>
        public string BerufsgenossenschaftGefahrenTarifstelle2
        {
            get { return _berufsgenossenschaftGefahrenTarifstelle2; }
            set { SetProperty(ref _berufsgenossenschaftGefahrenTarifstelle2, value); }
        }
        public decimal BerufsgenossenschaftGefahrenTarifstelle1Prozent
        {
            get { return _berufsgenossenschaftGefahrenTarifstelle1Prozent; }
            // The percentage belongs to the string BerufsgenossenschaftGefahrenTarifstelle1, but
            // the two are set separately. Clearing or changing one does not touch the other.
            set { SetProperty(ref _berufsgenossenschaftGefahrenTarifstelle1Prozent, value); }
        }
        public decimal BerufsgenossenschaftGefahrenTarifstelle2Prozent
        {
            get { return _berufsgenossenschaftGefahrenTarifstelle2Prozent; }
            // The same pairing applies to the second tariff position and its percentage.
            set { SetProperty(ref _berufsgenossenschaftGefahrenTarifstelle2Prozent, value); }
        }

        public bool IsGeringfuegigEntlohntPauschalversteuerung
        {
            get { return _isGeringfuegigEntlohntPauschalversteuerung; }
            set { SetProperty(ref _isGeringfuegigEntlohntPauschalversteuerung, value); }
        }
        public bool IsMitarbeiterInDatevVorhanden
        {
            get { return _isMitarbeiterInDatevVorhanden; }
            // The class never sets this flag itself; it changes only through this setter, Clear or
            // CopyFrom.
            set { SetProperty(ref _isMitarbeiterInDatevVorhanden, value); }
        }
        public int Vertragsform
        {
            get { return _vertragsform; }
            // Reset to 0 by Clear, like most int properties; it is not among the four that use -1.
            set { SetProperty(ref _vertragsform, value); }
        }
        public string EntgeltGruppeBezeichnung
        {
            get { return _entgeltGruppeBezeichnung; }
            set { SetProperty(ref _entgeltGruppeBezeichnung, value); }
        }
        public decimal PkvBasisabsicherung
        {
            get { return _pkvBasisabsicherung; }
            // The basic cover amount and PkvGesamtbeitrag are independent decimals. Nothing here
            // checks that the basic amount stays at or below the total.
            set { SetProperty(ref _pkvBasisabsicherung, value); }
        }
        public decimal PkvGesamtbeitrag
        {
            get { return _pkvGesamtbeitrag; }
            set { SetProperty(ref _pkvGesamtbeitrag, value); }
        }
        /// <summary>
        /// Objektreferenz des Pkv-Objekts in K550
        /// </summary>
        [JsonIgnore]
        public decimal K550ObjectId
        {
            // Because of JsonIgnore, System.Text.Json neither writes nor reads this property.
            // After deserialization it holds 0 from the constructor's call to Clear, even if the
            // serialized object had a different value.
            get { return _k550ObjectId; }
            set { SetProperty(ref _k550ObjectId, value); }
        }
    }
}
