/*
 * Holds the onboarding settings of one Mandant as bindable properties: its own LfdNr key, two Fk
 * keys, the old Beraternummer and Mandantennummer, four dates, three import paths, three import
 * passwords, two flags and two enum choices. The constructor calls Clear, which resets every one
 * of them to 0, "", DateTime.MinValue, false or the Unbekannt enum member. CopyFrom takes all the
 * same values, the primary key included, from another instance or from the first element of a
 * list, and clears when there is nothing to copy. Two static properties build fresh
 * value-and-label lists over the nested eFormatPdfImport and ePersonalakteHerkunftImport enums for
 * use in comboboxes. Every setter goes through SetProperty of the base class, none through
 * SetPropertyEx.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using privoRo.Global;

namespace privoRo.Lohn.Onboarding
{
    public class DataBridalorOnboardingMandant : BindableBase
    {
        #region Integer

        /// <summary>
        /// Key fields; 0 is the value Clear gives them, the class treats 0 like any other number.
        /// </summary>
        private int _bridalorOnboardingMandantLfdNr;
        private int _fkMandantLfdNr;
        private int _fkBridalorOnboardingDatevStammVortragswertegruppeLfdNr;
        private int _beraternummerAlt;
        private int _mandantennummerAlt;

        #endregion Integer

        #region Datum

        /// <summary>
        /// The four dates hold DateTime.MinValue after Clear, which stands for "not set"; they
        /// carry no JSON attributes.
        /// </summary>
        private DateTime _datevAbrechnenAb;
        private DateTime _monatDatenUebernehmen;
        private DateTime _monatDatenEinspielen;
        private DateTime _datenDlsBenutzenBis;

        #endregion Datum

        #region String

        /// <summary>
        /// Initialised to "" so that no string property reads null before the constructor runs
        /// Clear.
        /// </summary>
        private string _bezeichnung = "";
        private string _datenpfadDigitaleLohnschnittstelle = "";
        private string _datenpfadPdfImport = "";
        private string _personalakteDatenpfadImport = "";
        /// <summary>
        /// The three passwords are plain string fields, reset to "" by Clear and copied one by one
        /// by CopyFrom.
        /// </summary>
        private string _personalakteImportPasswort1 = "";
        private string _personalakteImportPasswort2 = "";
        private string _personalakteImportPasswort3 = "";

        #endregion String

        #region Sonstiges

        /// <summary>
        /// Both flags start false and are reset to false by Clear.
        /// </summary>
        private bool _isAusgeschiedeneMitarbeiterAnlegen;
        private bool _isImportVerzeichnisAusgeschiedeneMitarbeiterAnlegen;
        /// <summary>
        /// The enum fields start as member 0, which is Unbekannt in both enums, so an unassigned
        /// field and a cleared one read the same.
        /// </summary>
        private eFormatPdfImport _formatPdfImport;
        private ePersonalakteHerkunftImport _personalakteHerkunftImport;

        #endregion Sonstiges

        #region Konstruktor

        /// <summary>
        /// Runs Clear so a fresh instance has the same empty values as a reset one; Clear writes
        /// through the setters, so the base class sees those writes too.
        /// </summary>
        public DataBridalorOnboardingMandant()
        {
            Clear();
        }//DataBridalorOnboardingMandant

        /// <summary>
        /// Wert des Datensatzes löschen
        /// </summary>
        public void Clear()
        {
            // Resetting also sets the primary key to 0, so a cleared instance no longer refers to
            // any stored record.
            BridalorOnboardingMandantLfdNr = 0;
            FkMandantLfdNr = 0;
            FkBridalorOnboardingDatevStammVortragswertegruppeLfdNr = 0;
            BeraternummerAlt = 0;
            MandantennummerAlt = 0;
            // DateTime.MinValue is the empty form for all four dates.
            DatevAbrechnenAb = DateTime.MinValue;
            MonatDatenUebernehmen = DateTime.MinValue;
            MonatDatenEinspielen = DateTime.MinValue;
            DatenDlsBenutzenBis = DateTime.MinValue;
            DatenpfadDigitaleLohnschnittstelle = "";
            DatenpfadPdfImport = "";
            Bezeichnung = "";
            IsAusgeschiedeneMitarbeiterAnlegen = false;
            // Set explicitly although Unbekannt is already the enum's zero value, so Clear also
            // undoes an earlier assignment.
            FormatPdfImport = eFormatPdfImport.Unbekannt;
            PersonalakteDatenpfadImport = "";
            PersonalakteImportPasswort1 = "";
            PersonalakteImportPasswort2 = "";
            PersonalakteImportPasswort3 = "";
            // The two enum choices reset to Unbekannt, the first entry in each combobox list.
            PersonalakteHerkunftImport = ePersonalakteHerkunftImport.Unbekannt;
            IsImportVerzeichnisAusgeschiedeneMitarbeiterAnlegen = false;
        }//Clear

        /// <summary>
        /// Übernahme aller Werte
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataBridalorOnboardingMandant source)
        {
            // A null source empties the instance instead of throwing, the same effect as calling
            // Clear().
            if (source == null) { Clear(); return; }
            // The primary key is copied as well, so afterwards this instance refers to the same
            // record as the source; a property added to the class must be added here and in Clear.
            BridalorOnboardingMandantLfdNr = source.BridalorOnboardingMandantLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkBridalorOnboardingDatevStammVortragswertegruppeLfdNr = source.FkBridalorOnboardingDatevStammVortragswertegruppeLfdNr;
            BeraternummerAlt = source.BeraternummerAlt;
            MandantennummerAlt = source.MandantennummerAlt;
            DatevAbrechnenAb = source.DatevAbrechnenAb;
            MonatDatenUebernehmen = source.MonatDatenUebernehmen;
            MonatDatenEinspielen = source.MonatDatenEinspielen;
            DatenDlsBenutzenBis = source.DatenDlsBenutzenBis;
            DatenpfadDigitaleLohnschnittstelle = source.DatenpfadDigitaleLohnschnittstelle;
            DatenpfadPdfImport = source.DatenpfadPdfImport;
            Bezeichnung = source.Bezeichnung;
            IsAusgeschiedeneMitarbeiterAnlegen = source.IsAusgeschiedeneMitarbeiterAnlegen;
            FormatPdfImport = source.FormatPdfImport;
            PersonalakteDatenpfadImport = source.PersonalakteDatenpfadImport;
            PersonalakteImportPasswort1 = source.PersonalakteImportPasswort1;
            PersonalakteImportPasswort2 = source.PersonalakteImportPasswort2;
            PersonalakteImportPasswort3 = source.PersonalakteImportPasswort3;
            PersonalakteHerkunftImport = source.PersonalakteHerkunftImport;
            IsImportVerzeichnisAusgeschiedeneMitarbeiterAnlegen = source.IsImportVerzeichnisAusgeschiedeneMitarbeiterAnlegen;
        }//CopyFrom

        /// <summary>
        /// Only the first element is used and the rest are ignored; null or an empty list clears,
        /// and a null first element clears through the single-object overload.
        /// </summary>
        public void CopyFrom(List<DataBridalorOnboardingMandant> liste)
        {
            // Count < 1 covers the empty list; with one or more elements liste[0] is always in
            // range.
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }//CopyFrom

        #endregion Konstruktor
        #region Properties

        /// <summary>
        /// lfd: BridalorOnboardingMandantLfdNr - Primärschlüssel als BridalorOnboardingMandantLfdNr und BridalorOnboardingMandantLfdNr (Lohn_BridalorOnboardingMandant)
        /// </summary>
        public int BridalorOnboardingMandantLfdNr
        {
            // The primary key has a public setter and is overwritten by CopyFrom and reset to 0 by
            // Clear.
            get { return _bridalorOnboardingMandantLfdNr; }
            set { SetProperty(ref _bridalorOnboardingMandantLfdNr, value); }
        }//BridalorOnboardingMandantLfdNr

        /// <summary>
        /// fk: Fk_FirmenLesen_Bridalor_BridalorOnboarding_Mandanten_Uebersicht_MandantLfdNr - Fremdschlüssel_Mandanten
        /// </summary>
        public int FkMandantLfdNr
        {
            // Assigned only through Clear and CopyFrom inside this class; other values come from
            // callers.
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }//FkMandantLfdNr

        /// <summary>
        /// fk: Fk_BridalorOnboarding_DatevStammVortragswertegruppe_BridalorOnboarding_DatevStammVortragswertegruppeLfdNr - Fremdschlüssel_BridalorOnboarding_DatevStammVortragswertegruppe
        /// </summary>
        public int FkBridalorOnboardingDatevStammVortragswertegruppeLfdNr
        {
            get { return _fkBridalorOnboardingDatevStammVortragswertegruppeLfdNr; }
            set { SetProperty(ref _fkBridalorOnboardingDatevStammVortragswertegruppeLfdNr, value); }
        }//FkBridalorOnboardingDatevStammVortragswertegruppeLfdNr

        /// <summary>
        /// Datenfeld für Optimierung
        /// </summary>
        public int BeraternummerAlt
        {
            get { return _beraternummerAlt; }
            set { SetProperty(ref _beraternummerAlt, value); }
        }//BeraternummerAlt

        /// <summary>
        /// Datenfeld für Optimierung
        /// </summary>
        public int MandantennummerAlt
        {
            get { return _mandantennummerAlt; }
            set { SetProperty(ref _mandantennummerAlt, value); }
        }//MandantennummerAlt

        /// <summary>
        /// Datenfeld für Optimierung
        /// </summary>
        public DateTime DatevAbrechnenAb
        {
            get { return _datevAbrechnenAb; }
            set { SetProperty(ref _datevAbrechnenAb, value); }
        }//DatevAbrechnenAb

        /// <summary>
        /// Datenfeld für Optimierung
        /// </summary>
        public DateTime MonatDatenUebernehmen
        {
            get { return _monatDatenUebernehmen; }
            set { SetProperty(ref _monatDatenUebernehmen, value); }
        }//MonatDatenUebernehmen

        /// <summary>
        /// Datenfeld für Optimierung
        /// </summary>
        public DateTime MonatDatenEinspielen
        {
            get { return _monatDatenEinspielen; }
            set { SetProperty(ref _monatDatenEinspielen, value); }
        }//MonatDatenEinspielen

        /// <summary>
        /// Datenfeld für Optimierung
        /// </summary>
        public DateTime DatenDlsBenutzenBis
        {
            get { return _datenDlsBenutzenBis; }
            set { SetProperty(ref _datenDlsBenutzenBis, value); }
        }//DatenDlsBenutzenBis

        #endregion Properties

        #region Beschreibung

        /// <summary>
        /// Include makes Newtonsoft.Json write the value even when it equals the declared default
        /// "", overriding a serializer setting that would skip defaults; the same pair of
        /// attributes sits on every string property here.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }//Bezeichnung

        /// <summary>
        /// Text: Datenpfad - Datenpfad für Textdateien
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string DatenpfadDigitaleLohnschnittstelle
        {
            get { return _datenpfadDigitaleLohnschnittstelle; }
            set { SetProperty(ref _datenpfadDigitaleLohnschnittstelle, value); }
        }//DatenpfadDigitaleLohnschnittstelle

        /// <summary>
        /// Text: Datenpfad - Datenpfad für den PDF-Import
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string DatenpfadPdfImport
        {
            get { return _datenpfadPdfImport; }
            set { SetProperty(ref _datenpfadPdfImport, value); }
        }//DatenpfadPdfImport

        /// <summary>
        /// Datenfeld für Optimierung
        /// </summary>
        public bool IsAusgeschiedeneMitarbeiterAnlegen
        {
            get { return _isAusgeschiedeneMitarbeiterAnlegen; }
            set { SetProperty(ref _isAusgeschiedeneMitarbeiterAnlegen, value); }
        }//IsAusgeschiedeneMitarbeiterAnlegen

        public bool IsImportVerzeichnisAusgeschiedeneMitarbeiterAnlegen
        {
            get { return _isImportVerzeichnisAusgeschiedeneMitarbeiterAnlegen; }
            set { SetProperty(ref _isImportVerzeichnisAusgeschiedeneMitarbeiterAnlegen, value); }
        }//IsImportVerzeichnisAusgeschiedeneMitarbeiterAnlegen

        /// <summary>
        /// Datenfeld für Optimierung
        /// </summary>
        public eFormatPdfImport FormatPdfImport
        {
            get { return _formatPdfImport; }
            set { SetProperty(ref _formatPdfImport, value); }
        }//FormatPdfImport

        /// <summary>
        /// Text: PersonalakteDatenpfadImport - Datenpfad für den Import der Personalakte
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string PersonalakteDatenpfadImport
        {
            get { return _personalakteDatenpfadImport; }
            set { SetProperty(ref _personalakteDatenpfadImport, value); }
        }//PersonalakteDatenpfadImport

        /// <summary>
        /// Each password property carries the same JSON attributes as the paths, so an empty
        /// password is still written as "" when the object is serialized.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string PersonalakteImportPasswort1
        {
            get { return _personalakteImportPasswort1; }
            set { SetProperty(ref _personalakteImportPasswort1, value); }
        }//PersonalakteImportPasswort1

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string PersonalakteImportPasswort2
        {
            get { return _personalakteImportPasswort2; }
            set { SetProperty(ref _personalakteImportPasswort2, value); }
        }//PersonalakteImportPasswort2

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string PersonalakteImportPasswort3
        {
            get { return _personalakteImportPasswort3; }
            set { SetProperty(ref _personalakteImportPasswort3, value); }
        }//PersonalakteImportPasswort3

        /// <summary>
        /// Datenfeld für Optimierung
        /// </summary>
        public ePersonalakteHerkunftImport PersonalakteHerkunftImport
        {
            get { return _personalakteHerkunftImport; }
            set { SetProperty(ref _personalakteHerkunftImport, value); }
        }//PersonalakteHerkunftImport

        /// <summary>
        /// Static and marked JsonIgnore; each read builds a new list, so callers may change the
        /// returned list without affecting later reads.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static List<DataCombobox<eFormatPdfImport>> TableKonverter
        {
            get
            {
                // The first five entries name their label with BezeichnungKey, the later ones give
                // fixed German text through BezeichnungDeutsch; the list order is the order in
                // which a combobox shows them.
                return new List<DataCombobox<eFormatPdfImport>>()
                {
              new DataCombobox<eFormatPdfImport>() { Wert = eFormatPdfImport.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
              new DataCombobox<eFormatPdfImport>() { Wert = eFormatPdfImport.Lodas, BezeichnungKey = "Combobox-Lodas" },
              new DataCombobox<eFormatPdfImport>() { Wert = eFormatPdfImport.SbsLohn, BezeichnungKey = "Combobox-SbsLohn" },
              new DataCombobox<eFormatPdfImport>() { Wert = eFormatPdfImport.SageHrSuite, BezeichnungKey = "Combobox-SageHrSuite" },
              new DataCombobox<eFormatPdfImport>() { Wert = eFormatPdfImport.Saphir, BezeichnungKey = "Combobox-Saphir" },
              new DataCombobox<eFormatPdfImport>() { Wert = eFormatPdfImport.Napa3, BezeichnungDeutsch = "Napa3" },
              new DataCombobox<eFormatPdfImport>() { Wert = eFormatPdfImport.SAP, BezeichnungDeutsch = "SAP" },
              new DataCombobox<eFormatPdfImport>() { Wert = eFormatPdfImport.Loga, BezeichnungDeutsch = "Loga" },
              new DataCombobox<eFormatPdfImport>() { Wert = eFormatPdfImport.Sonstiges, BezeichnungDeutsch = "Sonstiges" },
                };
            }
        }//TableKonverter

        /// <summary>
        /// Also rebuilt on every read, with one entry for each of the two
        /// ePersonalakteHerkunftImport members.
        /// </summary>
        public static List<DataCombobox<ePersonalakteHerkunftImport>> TablePersonalakteImport
        {
            get
            {
                // Both entries use BezeichnungKey labels; Unbekannt comes first, matching the
                // value Clear assigns.
                return new List<DataCombobox<ePersonalakteHerkunftImport>>()
        {
      new DataCombobox<ePersonalakteHerkunftImport>() { Wert = ePersonalakteHerkunftImport.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
      new DataCombobox<ePersonalakteHerkunftImport>() { Wert = ePersonalakteHerkunftImport.Verzeichnisstruktur, BezeichnungKey = "Combobox-Verzeichnisstruktur" },
        };
            }
        }//TablePersonalakteImport

        #endregion Beschreibung

        #region List

        /// <summary>
        /// Members are numbered by position from 0 with no explicit values, so inserting one in the
        /// middle shifts the numbers of all members after it.
        /// </summary>
        public enum eFormatPdfImport
        {
            /// <summary>
            /// Value 0, and therefore both the default of an unassigned field and the value Clear
            /// sets.
            /// </summary>
            Unbekannt,
            Lodas,
            SbsLohn,
            SageHrSuite,
            Saphir,
            Napa3,
            SAP,
            Addison,
            Loga,
            Sonstiges,
        }//eFormatPdfImport

        /// <summary>
        /// Same positional numbering: Unbekannt is 0 and Verzeichnisstruktur is 1.
        /// </summary>
        public enum ePersonalakteHerkunftImport
        {
            Unbekannt,
            Verzeichnisstruktur,
        }//ePersonalakteHerkunftImport

        #endregion List

    }//DataBridalorOnboardingMandant
}
