/*
 * Base page for employee-portal pages, holding the portal's main model, the page's own model and
 * the hosting Personalakte page, plus two overridable hooks.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Media.Animation;
using drateTro.LohnMitarbeiterportalModel;

namespace drateTro.LohnMitarbeiterportalPages
{
    public class MyMitarbeiterportalBasePage : Page
    {
        public ModelMitarbeiterportalPersonalakte MainModel { get; set; }
        public ModelMitarbeiterportalBase Model { get; set; }
        public PageLohnMitarbeiterportalPersonalakte MainPage { get; set; }

        public MyMitarbeiterportalBasePage()
        { }

        /// <summary>
        /// The hook is empty by default, so subclasses override only what they need.
        /// </summary>
        public virtual void OnPageExit()
        { }

        public virtual void CheckButtons()
        {
        }

    }
}
