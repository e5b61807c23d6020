/*
 * Wraps a single string, Wert, that starts empty and raises a change notification when set.
 */
namespace privoRo.Global
{
    public class DataString : BindableBase
    {

        private string wert;

        public DataString()
        {
            this.Wert = "";
        }

        public string Wert
        {
            get { return this.wert; }
            set { SetProperty(ref this.wert, value); }
        }

    }

}
