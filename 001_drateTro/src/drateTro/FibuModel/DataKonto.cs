/*
 * A plain account record holding a number and a designation. It is either empty (number 0 and an
 * empty designation) or copied from a DATEV account element's number and short designation.
 */
using privoRo.DatevReweData;
using privoRo.Global;
using Newtonsoft.Json;

namespace drateTro.FibuModel
{
    public class DataKonto
    {
        public DataKonto()
        {
            Nummer = 0;
            Bezeichnung = "";
        }

        public DataKonto(privoRo.DatevReweData.XmlDatevReweKonto data)
        {
            Nummer = data.Kontonummer;
            Bezeichnung = data.KontoBezeichnungKurz;
        }

        public int Nummer { get; set; }
        public string Bezeichnung { get; set; }
    }
}
