/*
 * Returns the heading for an evaluation setting: the translation of the given key when a key is
 * passed, otherwise the setting's BezeichnungGlobal.
 */
using drateTro.Global;
using privoRo.Fibu;

namespace drateTro.FibuAuswertungenModel
{
    public static class DataFibuAuswertungEinstellungenExtensions
    {
        public static string GetUeberschrift(this DataFibuAuswertungEinstellungen einstellungen, string key = null)
        {
            if (key != null)
            {
                return MyGlobal.GetTranslation(key);
            }
            return einstellungen.BezeichnungGlobal;
        }
    }
}
