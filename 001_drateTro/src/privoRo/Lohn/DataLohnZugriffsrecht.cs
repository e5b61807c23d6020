/*
 * A plain access-right record holding a role number, a sequence number and an eZugriff value,
 * which default to zero, zero and eZugriff.None.
 */
using Newtonsoft.Json;
using privoRo.Lohn.Zugriffsrechte;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn
{
    public class DataLohnZugriffsrecht : IDataLohnZugriffsrecht
    {

        public DataLohnZugriffsrecht()
        {
            Rollennummer = 0;
            ZugriffsrechtLfdNr = 0;
            Zugriff = eZugriff.None;
        }

        public int Rollennummer { get; set; }
        public int ZugriffsrechtLfdNr { get; set; }
        public eZugriff Zugriff { get; set; }

    }
}
