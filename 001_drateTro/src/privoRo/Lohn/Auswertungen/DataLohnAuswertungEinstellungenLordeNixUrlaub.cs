/*
 * Adds no fields to DataLohnAuswertungEinstellungenBase. The constructor calls Clear so the labels
 * start as empty strings. CopyFrom resets on a null source and otherwise copies only the base
 * fields.
 */
using privoRo.Global;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungEinstellungenLordeNixUrlaub : DataLohnAuswertungEinstellungenBase
    {
        #region ##### CTOR #####

        public DataLohnAuswertungEinstellungenLordeNixUrlaub()
        {
            Clear();
        }
        #endregion

        public override void Clear()
        {
            base.Clear();
        }

        public void CopyFrom(DataLohnAuswertungEinstellungenLordeNixUrlaub source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            //Basis
            base.CopyFrom(source);
        }
    }
}
