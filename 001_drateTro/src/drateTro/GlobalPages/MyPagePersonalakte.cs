using System.Windows.Controls;
using drateTro.LohnPersonalakteModel;
using drateTro.LohnPersonalaktePages;
using privoRo.Session;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Base of the pages shown inside the personnel file: MainPage and MainModel are the personnel
    /// file that shows the page, Model is the page model that receives the toolbar commands.
    /// </summary>
    public class MyPagePersonalakte : Page
    {
        public ModelPersonalakteBase Model { get; set; }
        public ModelPersonalakteMain MainModel { get; set; }
        public PageLohnPersonalakteMain MainPage { get; set; }

        /// <summary>
        /// Hands the employee of the personnel file to the page model; a page without a model
        /// ignores it.
        /// </summary>
        public void SetMitarbeiter(SessionDataMandantMitarbeiter mitarbeiter)
        {
            Model?.SetMitarbeiter(mitarbeiter);
        }

        public virtual void OnPageExit()
        {
        }
    }
}
