/*
 * Simple record of an employee group (object id, number, label) with its employees' numbers, and
 * no field null after construction.
 */
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnLuGMitarbeitergruppe
    {
        public decimal ObjectId;
        public int Nummer;
        public string Bezeichnung;
        public List<int> Mitarbeiternummern;

        public DataLohnLuGMitarbeitergruppe()
        {
            ObjectId = 0;
            Nummer = 0;
            Bezeichnung = "";
            Mitarbeiternummern = new List<int>();
        }
    }
}
