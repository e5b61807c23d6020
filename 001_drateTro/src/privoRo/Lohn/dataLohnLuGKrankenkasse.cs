/*
 * Holds a Krankenkasse with an int Betriebsnummer and four name parts, and joins parts one to
 * three into BezeichnungGlobal.
 */
using System;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    public class DataLohnLuGKrankenkasse
    {
        public int Betriebsnummer;
        public string Bezeichnung1;
        public string Bezeichnung2;
        public string Bezeichnung3;
        public string Bezeichnung4;

        public DataLohnLuGKrankenkasse()
        {
            Betriebsnummer = 0;
            Bezeichnung1 = "";
            Bezeichnung2 = "";
            Bezeichnung3 = "";
            Bezeichnung4 = "";
        }

        /// <summary>
        /// Krankenkassenname
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get
            {
                // Each part is trimmed, the parts are joined with single spaces, and the result is
                // trimmed again, so no part may be null. An empty middle part leaves two spaces:
                // "A", "", "B" gives "A  B".
                return (Bezeichnung1.Trim() + " " + Bezeichnung2.Trim() + " " + Bezeichnung3.Trim()).Trim();
            }
        }
    }
}
