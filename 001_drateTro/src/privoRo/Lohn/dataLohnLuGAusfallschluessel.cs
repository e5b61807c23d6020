/*
 * Holds an Ausfallschluessel as auto-properties: an int Nummer, German and English Bezeichnung and
 * a Kurzname. The constructor sets them to 0 and empty strings, so none starts as null.
 */
namespace privoRo.Lohn
{
    public class DataLohnLuGAusfallschluessel
    {
        public DataLohnLuGAusfallschluessel()
        {
            Nummer = 0;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            Kurzname = "";
        }

        public int Nummer { get; set; }
        public string BezeichnungDeutsch { get; set; }
        public string BezeichnungEnglisch { get; set; }
        public string Kurzname { get; set; }
    }
}
