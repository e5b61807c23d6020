/*
 * Holds one employee entry of an onboarding batch as bindable properties: the three Fk…LfdNr keys,
 * Mitarbeiternummer, name, address, contact and gender data, the Eintritt, Austritt and
 * Geburtsdatum dates, an error tooltip text, a rejoin flag and a row background color. The
 * constructor calls Clear, which puts every value except RowBackground into its empty form.
 * CopyFrom takes the same set of values from another instance, or from the first element of a
 * list, and falls back to Clear when there is nothing to copy. Clear and CopyFrom assign through
 * the property setters rather than the fields, so the base class's SetProperty or SetPropertyEx
 * handling runs for each value they write.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Onboarding
{
    /// <summary>
    /// Änderung an einem Mitarbeiter im Batch
    /// </summary>
    public partial class DataBridalorOnboardingBatch : BindableBase, IGridViewRowColor, IBridalorOnboardingMitarbeiter
    {
        #region Zuordnung

        /// <summary>
        /// Key fields of the entry; 0 is the value Clear gives them, and the class itself treats 0
        /// like any other number.
        /// </summary>
        private int _mitarbeiternummer;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkZugriffLoginLfdNr;

        #endregion Zuordnung
        #region Integer

        /// <summary>
        /// Clear sets the gender number to -1, matching the DefaultValue(-1) on its property, so 0
        /// is not the empty state here.
        /// </summary>
        private int _geschlechtNummer;
        private int _nationNummerWohnort;

        #endregion Integer
        #region Datum

        /// <summary>
        /// After Clear the dates hold DateTime.MinValue, which is the empty value for them; no date
        /// is ever null.
        /// </summary>
        private DateTime _eintritt;
        private DateTime _austritt;
        private DateTime _geburtsdatum;

        #endregion Datum
        #region Sonstiges

        /// <summary>
        /// Neither Clear nor CopyFrom touches this field, so the row color survives a reset or a
        /// copy from another entry.
        /// </summary>
        private MyGlobalEnums.eColor _rowBackground;
        private bool _isWiedereintritt;

        #endregion Sonstiges
        #region String

        /// <summary>
        /// Initialised to "" so that no string property reads null, even before the constructor's
        /// call to Clear.
        /// </summary>
        private string _familienname = "";
        private string _vorname = "";
        private string _postleitzahl = "";
        private string _ort = "";
        private string _hausnummer = "";
        private string _strassePostfach = "";
        private string _anschriftenzusatz = "";
        private string _emailAdresse = "";
        private string _wohnort = "";
        private string _geschlecht = "";
        private string _land = "";
        private string _handynummer = "";
        private string _tooltipFehler = "";

        #endregion String

        #region Konstruktor

        /// <summary>
        /// Runs Clear so a new instance starts with the same empty values that a reset gives,
        /// including GeschlechtNummer = -1.
        /// </summary>
        public DataBridalorOnboardingBatch()
        {
            Clear();
        }//DataBridalorOnboardingBatch

        /// <summary>
        /// Wert des Datensatzes löschen
        /// </summary>
        public void Clear()
        {
            // Every reset goes through the setters, so the base class sees each change just as it
            // would from the UI.
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            Mitarbeiternummer = 0;
            Familienname = "";
            Vorname = "";
            Anschriftenzusatz = "";
            StrassePostfach = "";
            Hausnummer = "";
            Postleitzahl = "";
            Ort = "";
            Wohnort = "";
            Land = "";
            NationNummerWohnort = 0;
            Geschlecht = "";
            Handynummer = "";
            // -1 rather than 0, in line with the DefaultValue(-1) attribute on GeschlechtNummer.
            GeschlechtNummer = -1;
            Eintritt = DateTime.MinValue;
            Austritt = DateTime.MinValue;
            Geburtsdatum = DateTime.MinValue;
            EmailAdresse = "";
            TooltipFehler = "";
            IsWiedereintritt = false;
        }//Clear

        /// <summary>
        /// Übernahme aller Werte
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataBridalorOnboardingBatch source)
        {
            // A null source empties this instance instead of throwing, so CopyFrom(null) has the
            // same effect as Clear().
            if (source == null) { Clear(); return; }
            // Copies the same fields that Clear resets, in almost the same order; a new property
            // must be added to both methods or a copy will leave it stale.
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Familienname = source.Familienname;
            Vorname = source.Vorname;
            Anschriftenzusatz = source.Anschriftenzusatz;
            StrassePostfach = source.StrassePostfach;
            Hausnummer = source.Hausnummer;
            Postleitzahl = source.Postleitzahl;
            Ort = source.Ort;
            Wohnort = source.Wohnort;
            Land = source.Land;
            Handynummer = source.Handynummer;
            NationNummerWohnort = source.NationNummerWohnort;
            Geschlecht = source.Geschlecht;
            GeschlechtNummer = source.GeschlechtNummer;
            Eintritt = source.Eintritt;
            Austritt = source.Austritt;
            Geburtsdatum = source.Geburtsdatum;
            EmailAdresse = source.EmailAdresse;
            TooltipFehler = source.TooltipFehler;
            IsWiedereintritt = source.IsWiedereintritt;
        }//CopyFrom

        /// <summary>
        /// Copies only the first element; any further elements are ignored. Null or an empty list
        /// clears, and a list whose first element is null also ends in Clear through the
        /// single-object overload.
        /// </summary>
        public void CopyFrom(List<DataBridalorOnboardingBatch> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }//CopyFrom

        #endregion Konstruktor
        #region Zuordnung

        /// <summary>
        /// The three key properties and the dates use SetProperty, while most data properties use
        /// SetPropertyEx; the difference lies in the base class, so a new property should follow
        /// its neighbours.
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }//FkMandantLfdNr

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }//FkInternetMandantLohnMitarbeiterLfdNr

        public int FkZugriffLoginLfdNr
        {
            get { return _fkZugriffLoginLfdNr; }
            set { SetProperty(ref _fkZugriffLoginLfdNr, value); }
        }//FkZugriffLoginLfdNr

        #endregion Zuordnung
        #region GrundDaten

        /// <summary>
        /// Like most data properties here, the number goes through SetPropertyEx rather than
        /// SetProperty.
        /// </summary>
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set
            {
                SetPropertyEx(ref _mitarbeiternummer, value);
            }
        }//Mitarbeiternummer

        public int NationNummerWohnort
        {
            get { return _nationNummerWohnort; }
            set
            {
                SetPropertyEx(ref _nationNummerWohnort, value);
            }
        }//NationNummerWohnort

        /// <summary>
        /// DefaultValueHandling.Include on the property makes Newtonsoft.Json write the value even
        /// when it equals the declared default "", overriding a serializer setting that would drop
        /// default values.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Anschriftenzusatz
        {
            get { return _anschriftenzusatz; }
            set { SetProperty(ref _anschriftenzusatz, value); }
        }//Anschriftenzusatz

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Familienname
        {
            get { return _familienname; }
            set
            {
                SetPropertyEx(ref _familienname, value);
            }
        }//Familienname

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Vorname
        {
            get { return _vorname; }
            set
            {
                SetPropertyEx(ref _vorname, value);
            }
        }//Vorname

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Postleitzahl
        {
            get { return _postleitzahl; }
            set
            {
                SetPropertyEx(ref _postleitzahl, value);
            }
        }//Postleitzahl

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Ort
        {
            get { return _ort; }
            set
            {
                SetPropertyEx(ref _ort, value);
            }
        }//Ort

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string StrassePostfach
        {
            get { return _strassePostfach; }
            set
            {
                SetPropertyEx(ref _strassePostfach, value);
            }
        }//StrassePostfach

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Hausnummer
        {
            get { return _hausnummer; }
            set
            {
                SetPropertyEx(ref _hausnummer, value);
            }
        }//Hausnummer

        /// <summary>
        /// Unlike the other address strings, Wohnort has no JsonProperty or DefaultValue attribute,
        /// so it follows the serializer's own default-value setting.
        /// </summary>
        public string Wohnort
        {
            get { return _wohnort; }
            set
            {
                SetPropertyEx(ref _wohnort, value);
            }
        }//Wohnort

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Land
        {
            get { return _land; }
            set
            {
                SetPropertyEx(ref _land, value);
            }
        }//Land

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Geschlecht
        {
            get { return _geschlecht; }
            set
            {
                SetPropertyEx(ref _geschlecht, value);
            }
        }//Geschlecht

        /// <summary>
        /// Both attributes name -1 as default, so with Include a cleared entry is written to JSON
        /// as -1 and not left out.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(-1)]
        public int GeschlechtNummer
        {
            get { return _geschlechtNummer; }
            set
            {
                SetPropertyEx(ref _geschlechtNummer, value);
            }
        }//GeschlechtNummer

        /// <summary>
        /// The three date properties carry no JSON attributes; a cleared date therefore serializes
        /// as DateTime.MinValue unless the serializer drops defaults.
        /// </summary>
        public DateTime Eintritt
        {
            get { return _eintritt; }
            set { SetProperty(ref _eintritt, value); }
        }//Eintritt

        public DateTime Austritt
        {
            get { return _austritt; }
            set { SetProperty(ref _austritt, value); }
        }//Austritt

        public DateTime Geburtsdatum
        {
            get { return _geburtsdatum; }
            set { SetProperty(ref _geburtsdatum, value); }
        }//Geburtsdatum

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string EmailAdresse
        {
            get { return _emailAdresse; }
            set
            {
                SetPropertyEx(ref _emailAdresse, value);
            }
        }//EmailAdresse

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Handynummer
        {
            get { return _handynummer; }
            set
            {
                SetPropertyEx(ref _handynummer, value);
            }
        }//Handynummer

        /// <summary>
        /// Carries error text for the row; it is part of Clear and CopyFrom like the data fields,
        /// so copying an entry also copies its error text.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string TooltipFehler
        {
            get { return _tooltipFehler; }
            set
            {
                SetPropertyEx(ref _tooltipFehler, value);
            }
        }//TooltipFehler

        /// <summary>
        /// Reset to false by Clear and copied by CopyFrom; it has no JSON attribute, so false
        /// follows the serializer's default-value setting.
        /// </summary>
        public bool IsWiedereintritt
        {
            get { return _isWiedereintritt; }
            set
            {
                SetPropertyEx(ref _isWiedereintritt, value);
            }
        }//IsWiedereintritt

        #endregion GrundDaten

        #region Sonstiges

        /// <summary>
        /// Set only from outside; the class itself never writes it, and Clear and CopyFrom leave it
        /// unchanged.
        /// </summary>
        public MyGlobalEnums.eColor RowBackground
        {
            get { return _rowBackground; }
            set
            {
                SetProperty(ref _rowBackground, value);
            }
        }//RowBackground

        #endregion Sonstiges
    }
}
