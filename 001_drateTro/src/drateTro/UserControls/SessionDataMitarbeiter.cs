/*
 * An empty class with only a parameterless constructor. It holds no data and has no behavior.
 */
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

 
namespace drateTro.UserControls
{
    public class SessionDataMitarbeiter
    {
        #region constructor

        public SessionDataMitarbeiter()
        {
        }

         
        #endregion
    }
}
