/*
 * Holds one Land with an Angehoerigkeit, an Iso3166Kz code, the two int keys Nationenschluessel
 * and Nationsnummer, and a Staatsname, all starting empty or 0.
 */
namespace privoRo.Lohn
{
    public class DataLohnLuGLand
    {
        public string Angehoerigkeit;
        public string Iso3166Kz;
        public int Nationenschluessel;
        public int Nationsnummer;
        public string Staatsname;

        public DataLohnLuGLand()
        {
            Angehoerigkeit = "";
            Iso3166Kz = "";
            Nationenschluessel = 0;
            Nationsnummer = 0;
            Staatsname = "";
        }
    }
}
