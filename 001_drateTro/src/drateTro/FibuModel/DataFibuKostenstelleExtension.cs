/*
 * Supplies a pseudo cost-center entry that stands for all cost centers. It is flagged
 * IsAlleKostenstellen, is not a collective center, and has its number, short name and designation
 * taken from translated resource keys.
 */
using drateTro.Global;
using privoRo.Fibu;

namespace drateTro.FibuModel
{
    public static class DataFibuKostenstelleExtension
    {
        /// <summary>
        /// Each read builds a new instance, so the translations are looked up again every time.
        /// </summary>
        public static DataFibuKostenstelle AlleKostenstellen
        {
            get
            {
                return new DataFibuKostenstelle()
                {
                    IsAlleKostenstellen = true,
                    IsSammelkostenstelle = false,
                    Nummer = MyGlobal.GetTranslation("GlobalHeader-Alle"),
                    Kurzname = MyGlobal.GetTranslation("GlobalHeader-Alle"),
                    Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-AlleKostenstellen")
                };
            }
        }
    }
}
