/*
 * Holds one Abteilung with a decimal ObjectId, a string Nummer, a Bezeichnung and a list of int
 * Mitarbeiternummern.
 */
using System.Collections.Generic;
namespace privoRo.Lohn
{
    public class DataLohnLuGAbteilung
    {
        public decimal ObjectId;
        public string Nummer;
        public string Bezeichnung;
        public List<int> Mitarbeiternummern;

        public DataLohnLuGAbteilung()
        {
            ObjectId = 0;
            Nummer = "";
            Bezeichnung = "";
            // The list starts empty rather than null.
            Mitarbeiternummern = new List<int>();
        }
    }
}
