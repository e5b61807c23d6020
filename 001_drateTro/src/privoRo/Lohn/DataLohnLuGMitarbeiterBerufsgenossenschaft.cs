/*
 * Simple record of a Berufsgenossenschaft entry (object id, number, label) with the employee
 * numbers assigned to it, and no field null after construction.
 */
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnLuGMitarbeiterBerufsgenossenschaft
    {
        public decimal ObjectId;
        public string Nummer;
        public string Bezeichnung;
        public List<int> Mitarbeiternummern;

        public DataLohnLuGMitarbeiterBerufsgenossenschaft()
        {
            ObjectId = 0;
            Nummer = "";
            Bezeichnung = "";
            Mitarbeiternummern = new List<int>();
        }
    }
}
