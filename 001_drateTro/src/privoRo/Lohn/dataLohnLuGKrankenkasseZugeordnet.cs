/*
 * Pairs an int Betriebsnummer with an int LfdNr, and both start at 0.
 */
namespace privoRo.Lohn
{
    public class DataLohnLuGKrankenkasseZugeordnet
    {
        public int Betriebsnummer;
        public int LfdNr;

        public DataLohnLuGKrankenkasseZugeordnet()
        {
            Betriebsnummer = 0;
            LfdNr = 0;
        }
    }
}
