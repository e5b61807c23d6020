/*
 * Holds a Geschlecht entry with an int Nummer, a BezeichnungDeutsch and a Kurzname, which start at
 * 0 and empty strings.
 */
namespace privoRo.Lohn
{
    public class DataLohnLuGGeschlecht
    {
        public int Nummer;
        public string BezeichnungDeutsch;
        public string Kurzname;

        public DataLohnLuGGeschlecht()
        {
            Nummer = 0;
            BezeichnungDeutsch = "";
            Kurzname = "";
        }
    }
}
