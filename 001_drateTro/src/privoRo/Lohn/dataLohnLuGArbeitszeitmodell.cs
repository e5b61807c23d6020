/*
 * Holds an Arbeitszeitmodell as an int Nummer and a Bezeichnung, which start at 0 and an empty
 * string.
 */
namespace privoRo.Lohn
{
    public class DataLohnLuGArbeitszeitmodell
    {
        public int Nummer;
        public string Bezeichnung;

        public DataLohnLuGArbeitszeitmodell()
        {
            Nummer = 0;
            Bezeichnung = "";
        }
    }
}
