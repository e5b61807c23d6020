/*
 * Turns the dashboard into a single top item with no children, whose target page depends on the
 * main-menu access rights fetched from the web API on each client change.
 */
using System.Collections.Generic;
using drateTro.Global;
using drateTro.LohnDashboardPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Session;

namespace drateTro.Session
{
    public class ModelMenuDashboard : ModelMenuBase
    {
        public ModelMenuDashboard(DataMenuItem topItem) : base(topItem)
        {
        }

        public override List<DataMenuItem> MandantChanged()
        {
            ClearChildren();
            // Calling the base first leaves the top item collapsed, and it only becomes visible
            // below when one of the two rights is granted.
            List<DataMenuItem> result = base.MandantChanged();

            LohnRequest lohnRequest = new LohnRequest();
            LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffsrechteHauptmenu, lohnRequest);
            MyZugriffsrechte zugriff = new MyZugriffsrechte();
            zugriff.Init(lohnResult);

            // The dashboard right wins when both are present; the employee-portal page is used
            // only without it.
            if (zugriff.IsAccess("Dashboard#KeinMitarbeiterportal"))
            {
                _topItem.PageType = typeof(PageLohnDashboardMain);
                _topItem.MenuItemVisibility = System.Windows.Visibility.Visible;
            }
            else if (zugriff.IsAccess("Hauptmenü#Mitarbeiterportal"))
            {
                _topItem.PageType = typeof(PageLohnMitarbeiterportalDashboardGlobal);
                _topItem.MenuItemVisibility = System.Windows.Visibility.Visible;
            }

            return result;
        }
    }
}
