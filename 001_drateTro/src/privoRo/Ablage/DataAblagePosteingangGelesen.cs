/*
 * Plain record holding its own LfdNr plus a ZugriffLogin and an AblagePosteingang number, all zero
 * after construction.
 */
using privoRo.Global;

namespace privoRo.Ablage
{
    public class DataAblagePosteingangGelesen
    {
        public int AblagePosteingangGelesenLfdNr { get; set; }
        public int FkZugriffLoginLfdNr { get; set; }
        public int FkAblagePosteingangLfdNr { get; set; }

        public DataAblagePosteingangGelesen()
        {
            AblagePosteingangGelesenLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            FkAblagePosteingangLfdNr = 0;
        }
    }
}
