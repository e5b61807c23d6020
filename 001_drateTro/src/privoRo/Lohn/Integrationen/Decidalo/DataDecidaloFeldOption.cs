using privoRo.Global;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Decidalo
{
    /// <summary>
    /// Beschreibt einen Wert eines Auswahlfeldes in Decidalo
    /// </summary>
    public class DataDecidaloFeldOption : BindableBase
    {
        private int _wert;
        private string _bezeichnung;

        /// <summary>
        /// Default-Konstruktor. Stellt sicher, daß die Instanz definierte Standardwerte besitzt.
        /// Alternativ kann man die Methode Clear() zum Zurücksetzen aller Felder aufrufen
        /// </summary>
        public DataDecidaloFeldOption()
        {
            // Sets Wert to 0 and Bezeichnung to "", so a new option has no text that could be
            // null.
            Clear();
        } // DataDecidaloFeldOption

        /// <summary>
        /// Setzt sämtliche Felder der Instanz auf definierte Standardwerte zurück
        /// </summary>
        public void Clear()
        {
            Wert = 0;
            Bezeichnung = "";
        } // Clear

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        public void CopyFrom(DataDecidaloFeldOption source)
        {
            // A null source resets the option to 0 and "" instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            } // if

            Wert = source.Wert;
            Bezeichnung = source.Bezeichnung;
        } // CopyFrom

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        /// <param name="liste">Liste der Instanzen, die kopiert werden sollen</param>
        public void CopyFrom(List<DataDecidaloFeldOption> liste)
        {
            // Only liste[0] is copied. A null or empty list gives the defaults.
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            } // if

            CopyFrom(liste[0]);
        } // CopyFrom


        /// <summary>
        /// Wert has no DefaultValue attribute, so a 0 is serialized like any other value.
        /// </summary>
        public int Wert
        {
            get { return _wert; }
            set { SetProperty(ref _wert, value, nameof(Wert)); }
        } // Wert

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value, nameof(Bezeichnung)); }
        } // Bezeichnung

    } // DataDecidaloFeldOption

} // privoRo.Lohn.Integrationen.Decidalo
