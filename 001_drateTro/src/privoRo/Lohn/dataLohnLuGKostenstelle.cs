/*
 * Holds a Kostenstelle as a string Nummer and a BezeichnungDeutsch, which both start empty.
 */
namespace privoRo.Lohn
{
    public class DataLohnLuGKostenstelle
    {
        public string Nummer;
        public string BezeichnungDeutsch;

        public DataLohnLuGKostenstelle()
        {
            Nummer = "";
            BezeichnungDeutsch = "";
        }
    }
}
