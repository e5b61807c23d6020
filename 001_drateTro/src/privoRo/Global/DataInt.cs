/*
 * Wraps a single int, starting at 0, behind a property whose setter raises change notifications
 * through BindableBase's SetProperty.
 */
using Newtonsoft.Json;

namespace privoRo.Global
{
    public class DataInt : BindableBase
    {
        public DataInt()
        {
            Wert = 0;
        }


        private int wert;
        public int Wert
        {
            get
            {
                return wert;
            }
            set
            {
                SetProperty(ref wert, value);
            }
        }
        
    }
}
