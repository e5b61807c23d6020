/*
 * Holds a Fibukonto as a bindable object with a Kontonummer and a Buchungstext, whose setters both
 * go through SetProperty.
 */
using System.Xml.Serialization;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    public class DataLohnLuGFibukonto : Global.BindableBase
    {
        private int kontonummer;
        private string buchungstext;

        /// <summary>
        /// The constructor assigns through the properties, so the initial values also pass through
        /// SetProperty, and Buchungstext starts empty rather than null.
        /// </summary>
        public DataLohnLuGFibukonto()
        {
            Kontonummer = 0;
            Buchungstext = "";
        }

        public int Kontonummer
        {
            get { return kontonummer; }
            set { SetProperty(ref kontonummer, value); }
        }

        public string Buchungstext
        {
            get { return buchungstext; }
            set { SetProperty(ref buchungstext, value); }
        }
    }
}
