/*
 * Holds one Gruppe with a decimal ObjectId, an int Nummer, a Bezeichnung and a list of int
 * Mitarbeiternummern.
 */
using System.Collections.Generic;
namespace privoRo.Lohn
{
    public class DataLohnLuGGruppe
    {
        /// <summary>
        /// The constructor does not assign this field, but as a decimal it still starts at 0.
        /// </summary>
        public decimal ObjectId;
        public int Nummer;
        public string Bezeichnung;
        public List<int> Mitarbeiternummern;

        public DataLohnLuGGruppe()
        {
            Nummer = 0;
            Bezeichnung = "";
            Mitarbeiternummern = new List<int>();
        }
    }
}
