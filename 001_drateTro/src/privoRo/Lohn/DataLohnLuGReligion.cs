/*
 * Plain lookup record of a religion entry, with its number, German label and short name, defaulted
 * to 0 and empty strings.
 */
namespace privoRo.Lohn
{
    public class DataLohnLuGReligion
    {
        public int Nummer;
        public string BezeichnungDeutsch;
        public string Kurzname;

        public DataLohnLuGReligion()
        {
            Nummer = 0;
            BezeichnungDeutsch = "";
            Kurzname = "";
        }
    }
}
