/*
 * Builds the Lohn settings menu for the current client. On each client change it loads the
 * main-menu access rights from the web API into the inherited _zugriffsrechte. It then builds the
 * administration entries directly under the top item, calls the base class, and sets visibility
 * from whether any entry was added.
 */
using System.Collections.Generic;
using drateTro.Global;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnAuswertungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Session;
using MyGlobal = privoRo.Global.MyGlobal;

namespace drateTro.Session
{
    public class ModelMenuEinstellungen : ModelMenuBase
    {
        public ModelMenuEinstellungen(DataMenuItem topItem) : base(topItem)
        {
        }

        public override List<DataMenuItem> MandantChanged()
        {
            ClearChildren();
            List<DataMenuItem> result = [];

            SessionDataMandant? aktMandant = MySession.AktMandant;
            if (aktMandant == null) return result;

            LohnRequest lohnRequest = new LohnRequest();
            LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffsrechteHauptmenu, lohnRequest);
            // Must run before CreateLohnAdministration, because both the Hauptmenü#Einstellungen
            // check and the AddPage overload taking an access right read _zugriffsrechte.
            _zugriffsrechte.Init(lohnResult);

            List<DataMenuItem>? sectionAdministration = CreateLohnAdministration(aktMandant);
            _topItem.Children.AddRange(sectionAdministration);

            base.MandantChanged();

            // Set after the base call, which collapses the top item.
            _topItem.MenuItemVisibility = sectionAdministration.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            return result;

        }


        private List<DataMenuItem> CreateLohnAdministration(SessionDataMandant aktMandant)
        {
            // Any one of these three modules, or the Hauptmenü#Einstellungen right, adds the
            // global settings entry.
            List<MyGlobal.eModul> zugriffAdministration =
                                    [MyGlobal.eModul.LohnAuswertungenAdmin
                                    ,MyGlobal.eModul.LohnGlobalEinstellungenAdmin
                                    ,MyGlobal.eModul.ZugriffsrechteAdmin];


            bool zugriffAdministrationOk = false;
            foreach(var item in zugriffAdministration)
            {
                if (aktMandant.Module.ContainsKey(item)) zugriffAdministrationOk = true;
            }
            if (_zugriffsrechte.IsAccess("Hauptmenü#Einstellungen")) zugriffAdministrationOk = true;

            DataMenuItem itemGlobaleLohnEinstellungen = new DataMenuItem();
            itemGlobaleLohnEinstellungen.HeaderReference = "Menu-LohnEinstellungen";
            itemGlobaleLohnEinstellungen.Bereich = DataMenuItem.eBereich.Lohn;
            itemGlobaleLohnEinstellungen.PageType = typeof(PageLohnEinstellungenMain);

            List<DataMenuItem> sectionAdministration = new List<DataMenuItem>();

            if (zugriffAdministrationOk) sectionAdministration.Add(itemGlobaleLohnEinstellungen);

            // Entries come in order: settings, then evaluation administration (module check only),
            // then password change (right or module). Example: a client with only the password
            // right gets a single entry, and the top item is still visible.
            AddPage(sectionAdministration, aktMandant, DataMenuItem.eBereich.Lohn, typeof(PageLohnAuswertungenAdministration));
            AddPage(sectionAdministration, aktMandant, DataMenuItem.eBereich.Lohn, typeof(PageLohnEinstellungenPasswortAendern), "Hauptmenü#PasswortAendern");

            return sectionAdministration;
        }
    }
}
