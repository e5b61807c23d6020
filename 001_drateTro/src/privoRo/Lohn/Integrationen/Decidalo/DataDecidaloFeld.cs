using privoRo.Global;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Decidalo
{
    /// <summary>
    /// Beschreibt ein Feld in Decidalo
    /// </summary>
    public class DataDecidaloFeld : BindableBase
    {
        private string _name;
        private string _kind;
        private string _beschreibung;
        private bool _istCustomField;
        private bool _istPflichtfeld;
        private int _maxLaenge;
        private List<DataDecidaloFeldOption> _auswahlwerte;


        /// <summary>
        /// Default-Konstruktor. Stellt sicher, daß die Instanz definierte Standardwerte besitzt.
        /// Alternativ kann man die Methode Clear() zum Zurücksetzen aller Felder aufrufen
        /// </summary>
        public DataDecidaloFeld()
        {
            Clear();
        } // DataDecidaloFeld

        /// <summary>
        /// Setzt sämtliche Felder der Instanz auf definierte Standardwerte zurück
        /// </summary>
        public void Clear()
        {
            Name = "";
            Kind = "";
            Beschreibung = "";
            IstCustomField = false;
            IstPflichtfeld = false;
            MaxLaenge = 0;
            // Clear swaps in a fresh empty list and does not empty the old one, so a list handed
            // out earlier keeps its items.
            Auswahlwerte = new List<DataDecidaloFeldOption>();
        } // Clear

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        public void CopyFrom(DataDecidaloFeld source)
        {
            if (source == null)
            {
                Clear();
                return;
            } // if

            Name = source.Name;
            Kind = source.Kind;
            Beschreibung = source.Beschreibung;
            IstCustomField = source.IstCustomField;
            IstPflichtfeld = source.IstPflichtfeld;
            MaxLaenge = source.MaxLaenge;

            // A new list is built so this instance never shares the source's list. A null source
            // list leaves it empty, not null.
            Auswahlwerte = new List<DataDecidaloFeldOption>();
            if (source.Auswahlwerte != null)
            {
                foreach (DataDecidaloFeldOption dat in source.Auswahlwerte)
                {
                    // Each option is copied into a new instance, so later edits to the source
                    // options do not reach this field.
                    DataDecidaloFeldOption entry = new DataDecidaloFeldOption();
                    entry.CopyFrom(dat);
                    Auswahlwerte.Add(entry);
                } // foreach
            } // if
        } // CopyFrom

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        /// <param name="liste">Liste der Instanzen, die kopiert werden sollen</param>
        public void CopyFrom(List<DataDecidaloFeld> liste)
        {
            // A null or empty list clears, including Auswahlwerte. Otherwise only the first field
            // is copied, with its options.
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            } // if

            CopyFrom(liste[0]);
        } // CopyFrom


        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Name
        {
            get { return _name; }
            set { SetProperty(ref _name, value, nameof(Name)); }
        } // Name

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Kind
        {
            get { return _kind; }
            set { SetProperty(ref _kind, value, nameof(Kind)); }
        } // Kind

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value, nameof(Beschreibung)); }
        } // Beschreibung

        public bool IstCustomField
        {
            get { return _istCustomField; }
            set { SetProperty(ref _istCustomField, value, nameof(IstCustomField)); }
        } // IstCustomField

        public bool IstPflichtfeld
        {
            get { return _istPflichtfeld; }
            set { SetProperty(ref _istPflichtfeld, value, nameof(IstPflichtfeld)); }
        } // IstPflichtfeld

        /// <summary>
        /// Clear sets the maximum length to 0.
        /// </summary>
        public int MaxLaenge
        {
            get { return _maxLaenge; }
            set { SetProperty(ref _maxLaenge, value, nameof(MaxLaenge)); }
        } // MaxLaenge

        /// <summary>
        /// Assigning a new list raises a change notice through SetProperty. Adding to the existing
        /// list does not.
        /// </summary>
        public List<DataDecidaloFeldOption> Auswahlwerte
        {
            get { return _auswahlwerte; }
            set { SetProperty(ref _auswahlwerte, value, nameof(Auswahlwerte)); }
        } // Auswahlwerte


    } // DataDecidaloFeld

} // privoRo.Lohn.Integrationen.Decidalo
