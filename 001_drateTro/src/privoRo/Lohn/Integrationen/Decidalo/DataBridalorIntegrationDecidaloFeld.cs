using privoRo.Global;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.DataAnnotations;

namespace privoRo.Lohn.Integrationen.Decidalo
{
    /// <summary>
    /// Maps one Bridalor field to one Decidalo field, scoped by the link and mandant group foreign
    /// keys.
    /// </summary>
    public class DataBridalorIntegrationDecidaloFeld : BindableBase
    {
        private int _bridalorIntegrationDecidaloFeldLfdNr;
        private int _fkBridalorIntegrationDecidaloLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private string _bridalorFeldName;
        private string _decidaloFeldKind;
        private string _decidaloFeldName;
        private bool _decidaloFeldIstCustomField;
        private string _beschreibungFeldBridalor;
        private eDecidaloFeldArt _decidaloFeldArt;

        /// <summary>
        /// Numbered 0 to 5. Unbekannt = 0 is the value Clear gives.
        /// </summary>
        public enum eDecidaloFeldArt
        {
            Unbekannt = 0, /// <summary> Feldart unbekannt </summary>
            Textfeld = 1, /// <summary> Textfeld, Zahlenfeld, Area Code, Auswahlfeld, Multiple Choice, SV-Nr, Telefon </summary>
            Datum = 2, /// <summary> Datumsfeld </summary>
            Land = 3, /// <summary> Herkunftsland </summary>
            Company = 4, /// <summary> ist decidalo-spezifisches Feld SingleChoice "Arbeitgeber" </summary>
            Team = 5, /// <summary> ist decidalo-spezifisches Feld Teamzuordnung, könnte man auch mal als MultipleChoice versuchen </summary>
        } // eDecidaloFeldArt


        /// <summary>
        /// Default-Konstruktor. Stellt sicher, daß die Instanz definierte Standardwerte besitzt.
        /// Alternativ kann man die Methode Clear() zum Zurücksetzen aller Felder aufrufen
        /// </summary>
        public DataBridalorIntegrationDecidaloFeld() : base()
        {
            Clear();
        } // DataBridalorIntegrationDecidaloFeld

        /// <summary>
        /// Setzt sämtliche Felder der Instanz auf definierte Standardwerte zurück
        /// </summary>
        public new void Clear()
        {
            BridalorIntegrationDecidaloFeldLfdNr = 0;
            FkBridalorIntegrationDecidaloLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            BeschreibungFeldBridalor = "";
            DecidaloFeldName = "";
            DecidaloFeldKind = "";
            DecidaloFeldIstCustomField = false;
            DecidaloFeldArt = eDecidaloFeldArt.Unbekannt;
            BridalorFeldName = "";
        } // Clear

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationDecidaloFeld source)
        {
            // A null source resets the mapping, and DecidaloFeldArt goes back to Unbekannt.
            if (source == null)
            {
                Clear();
                return;
            } // if

            BridalorIntegrationDecidaloFeldLfdNr = source.BridalorIntegrationDecidaloFeldLfdNr;
            FkBridalorIntegrationDecidaloLfdNr = source.FkBridalorIntegrationDecidaloLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            BeschreibungFeldBridalor = source.BeschreibungFeldBridalor;
            DecidaloFeldName = source.DecidaloFeldName;
            DecidaloFeldKind = source.DecidaloFeldKind;
            DecidaloFeldIstCustomField = source.DecidaloFeldIstCustomField;
            DecidaloFeldArt = source.DecidaloFeldArt;
            BridalorFeldName = source.BridalorFeldName;
        } // CopyFrom

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        /// <param name="liste">Liste der Instanzen, die kopiert werden sollen</param>
        public void CopyFrom(List<DataBridalorIntegrationDecidaloFeld> liste)
        {
            // Only the first mapping is copied. A null or empty list clears.
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            } // if

            CopyFrom(liste[0]);
        } // CopyFrom


        public int BridalorIntegrationDecidaloFeldLfdNr
        {
            get { return _bridalorIntegrationDecidaloFeldLfdNr; }
            set { SetProperty(ref _bridalorIntegrationDecidaloFeldLfdNr, value, nameof(BridalorIntegrationDecidaloFeldLfdNr)); }
        } // BridalorIntegrationDecidaloFeldLfdNr

        public int FkBridalorIntegrationDecidaloLfdNr
        {
            get { return _fkBridalorIntegrationDecidaloLfdNr; }
            set { SetProperty(ref _fkBridalorIntegrationDecidaloLfdNr, value, nameof(FkBridalorIntegrationDecidaloLfdNr)); }
        } // FkBridalorIntegrationDecidaloLfdNr

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, nameof(FkBridalorMandantGruppeLfdNr)); }
        } // FkBridalorMandantGruppeLfdNr

        /// <summary> Name des Feldes, welches aufgemacht werden soll, z.B. Personal.AnredeText oder Personal.AnredePersoenlich </summary>
        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string BridalorFeldName
        {
            get { return _bridalorFeldName; }
            set { SetProperty(ref _bridalorFeldName, value, nameof(BridalorFeldName)); }
        } // BridalorFeldName

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string DecidaloFeldKind
        {
            get { return _decidaloFeldKind; }
            // Also raises a change notice for DecidaloFeldKurzname, since that name is built from
            // this value.
            set { SetPropertyEx(ref _decidaloFeldKind, value, nameof(DecidaloFeldKurzname), null, null, nameof(DecidaloFeldKind)); }
        } // DecidaloFeldKind

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string DecidaloFeldName
        {
            get { return _decidaloFeldName; }
            // Also raises a change notice for DecidaloFeldKurzname, which includes the name.
            set { SetPropertyEx(ref _decidaloFeldName, value, nameof(DecidaloFeldKurzname), null, null, nameof(DecidaloFeldName)); }
        } // DecidaloFeldName

        public bool DecidaloFeldIstCustomField
        {
            get { return _decidaloFeldIstCustomField; }
            // Also raises a change notice for DecidaloFeldKurzname, whose suffix depends on this
            // flag.
            set { SetPropertyEx(ref _decidaloFeldIstCustomField, value, nameof(DecidaloFeldKurzname), null, null, nameof(DecidaloFeldIstCustomField)); }
        } // DecidaloFeldIstCustomField

        /// <summary>
        /// Computed only, and left out of JSON. For Kind "person" and Name "email" it gives "person
        /// email", and as a custom field "person email (Custom Field)".
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DecidaloFeldKurzname 
        { 
            get 
            {
                if (!DecidaloFeldIstCustomField)
                    return $"{DecidaloFeldKind} {DecidaloFeldName}";
                else
                    return $"{DecidaloFeldKind} {DecidaloFeldName} (Custom Field)";
            } 
        } // DecidaloFeldKurzname

        /// <summary> Bezeichnung des feldes von Bridalor, wird von der Suchfunktion im ComboBox-Popup geprüft </summary>
        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string BeschreibungFeldBridalor
        {
            get { return _beschreibungFeldBridalor; }
            set { SetProperty(ref _beschreibungFeldBridalor, value, nameof(BeschreibungFeldBridalor)); }
        } // BeschreibungFeldBridalor

        public eDecidaloFeldArt DecidaloFeldArt
        { 
            get { return _decidaloFeldArt; }
            set { SetProperty(ref _decidaloFeldArt, value, nameof(DecidaloFeldArt)); }
        } // DecidaloFeldArt

        /// <summary>
        /// JsonIgnore keeps this out of serialization. A new list is built on each get, with one
        /// entry for each eDecidaloFeldArt value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public static List<DataCombobox<eDecidaloFeldArt>> TableDecidaloFeldArt
        { get => new List<DataCombobox<eDecidaloFeldArt>>()
            {
                new DataCombobox<eDecidaloFeldArt>() { Wert = eDecidaloFeldArt.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                new DataCombobox<eDecidaloFeldArt>() { Wert = eDecidaloFeldArt.Textfeld, BezeichnungKey = "Combobox-DecidaloTextfeld" },
                new DataCombobox<eDecidaloFeldArt>() { Wert = eDecidaloFeldArt.Datum, BezeichnungKey = "Combobox-DecidaloDatum" },
                new DataCombobox<eDecidaloFeldArt>() { Wert = eDecidaloFeldArt.Land, BezeichnungKey = "Combobox-DecidaloLand" },
                new DataCombobox<eDecidaloFeldArt>() { Wert = eDecidaloFeldArt.Company, BezeichnungKey = "Combobox-DecidaloCompany" },
                new DataCombobox<eDecidaloFeldArt>() { Wert = eDecidaloFeldArt.Team, BezeichnungKey = "Combobox-DecidaloTeam" }
            };
        } // TableDecidaloFeldArt      

    } // DataBridalorIntegrationDecidaloFeld
} // privoRo.Lohn.Integrationen.Decidalo
