/*
 * Holds the access rights sent by the server as a map from right name to eZugriff and answers
 * whether a right may be executed. Init replaces the map only when the result carries rights; a
 * null result or a null list keeps the earlier entries.
 */
using System.Collections.Generic;
using System.Linq;
using drateTro.WebApi;
using privoRo.Lohn;
using static privoRo.Global.MyGlobalEnums;


namespace drateTro.Global
{
    public class MyZugriffsrechte
    {
        private Dictionary<string, eZugriff> _zugriffExecuteLohn;

        public MyZugriffsrechte()
        {
            _zugriffExecuteLohn = new Dictionary<string, eZugriff>();
        }

        public MyZugriffsrechte(LohnResultXamarin result)
        {
            _zugriffExecuteLohn = new Dictionary<string, eZugriff>();
            Init(result);
        }

        public void Init(LohnResultXamarin result)
        {
            if (result?.Zugriffsrechte != null)
            {
                _zugriffExecuteLohn.Clear();
                // If the source holds the same key twice, Add throws.
                foreach (var item in result.Zugriffsrechte.OrderBy(a => a.Key))
                {
                    _zugriffExecuteLohn.Add(item.Key, item.Value);
                }
            }
        }

        /// <summary>
        /// An unknown right counts as no access, and any value other than Exec returns false.
        /// </summary>
        public bool IsAccess(string recht)
        {
            if (!_zugriffExecuteLohn.ContainsKey(recht)) return false;
            return _zugriffExecuteLohn[recht] == eZugriff.Exec;
        }
    }
}
