/*
 * Builds the Extras menu from the current client's modules, the superuser flag and the main-menu
 * access rights loaded from the web API. MandantChanged loads those rights into _zugriffsrechte
 * before CreateExtras runs, because the first entry depends on them. Entries go straight under the
 * top item, and the top item is shown only when at least one was added; the returned list is empty
 * on every path.
 */
using System.Collections.Generic;
using drateTro.ExtrasPages;
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Session;
using MyGlobal = privoRo.Global.MyGlobal;

namespace drateTro.Session
{
    public class ModelMenuExtras : ModelMenuBase
    {
        public ModelMenuExtras(DataMenuItem topItem) : base(topItem)
        {
        }

        public override List<DataMenuItem> MandantChanged()
        {
            ClearChildren();
            List<DataMenuItem> result = [];

            SessionDataMandant? aktMandant = MySession.AktMandant;
            // Without a client there is no web call and the existing visibility is left unchanged.
            if (aktMandant == null) return result;

            LohnRequest lohnRequest = new LohnRequest();
            LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZugriffsrechteHauptmenu, lohnRequest);
            _zugriffsrechte.Init(lohnResult);

            List<DataMenuItem> sectionExtras = CreateExtras(aktMandant);
            _topItem.Children.AddRange(sectionExtras);

            // The base collapses the top item, so the visibility line has to follow it.
            base.MandantChanged();

            _topItem.MenuItemVisibility = sectionExtras.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            return result;
        }

        private List<DataMenuItem> CreateExtras(SessionDataMandant aktMandant)
        {
            List<DataMenuItem> items = [];

            // Any of these three modules unlocks the Menu-Unternehmensstammdaten entry.
            List<MyGlobal.eModul> zugriffGrundauswertungen =
                                    [MyGlobal.eModul.FibuGrundauswertungen
                                    ,MyGlobal.eModul.LohnAuswertungenOhneGehalt
                                    ,MyGlobal.eModul.LohnAuswertungenMitGehalt
                                    ];
            List<MyGlobal.eModul> zugriffUnternehmensstammdatenAdmin =
                                    [MyGlobal.eModul.ZugriffsrechteAdmin];
            // ZugriffsrechteAdmin appears in two lists, so holding it can unlock both the Kanzlei
            // and the Mandant access-rights entries.
            List<MyGlobal.eModul> zugriffMandantAdmin =
                                    [MyGlobal.eModul.ZugriffsrechteAdmin,
                                     MyGlobal.eModul.ZugriffsrechteAdminLight];
            List<MyGlobal.eModul> zugriffTrackingAdmin =
                                    [MyGlobal.eModul.SonderfunktionenDebug,
                                    ];

            bool zugriffGrundauswertungOk = false;
            bool zugriffUnternehmensstammdatenAdminOk = false;
            bool zugriffMandantAdminOk = false;
            bool zugriffTrackingAdminOk = false;
            // One pass over the client's module keys sets each flag as soon as a key matches its
            // list, and no flag is reset to false.
            foreach(var item in aktMandant.Module.Keys)
            {
                if (zugriffGrundauswertungen.Contains(item)) zugriffGrundauswertungOk = true;
                if (zugriffUnternehmensstammdatenAdmin.Contains(item)) zugriffUnternehmensstammdatenAdminOk = true;
                if (zugriffMandantAdmin.Contains(item)) zugriffMandantAdminOk = true;
                if (zugriffTrackingAdmin.Contains(item)) zugriffTrackingAdminOk = true;
            }

            // The display order is fixed: login data, company master data, tracking, Kanzlei
            // rights, Mandant rights. This first entry depends only on the access right, not on
            // any module.
            if (_zugriffsrechte.IsAccess("Hauptmenü#Extras#Benutzereinstellungen"))
            {
                DataMenuItem itemLoginZusatzdaten = new DataMenuItem();
                itemLoginZusatzdaten.Bereich = DataMenuItem.eBereich.Extras;
                itemLoginZusatzdaten.HeaderReference = "Menu-LoginZusatzdaten";
                itemLoginZusatzdaten.IsMitarbeiterAuswahlVisible = false;
                itemLoginZusatzdaten.PageType = typeof(PageExtrasZugriffLoginZusatzdaten);
                items.Add(itemLoginZusatzdaten);
            }

            if (zugriffGrundauswertungOk)
            {
                DataMenuItem itemUnternehmensstammdaten = new DataMenuItem();
                itemUnternehmensstammdaten.Bereich = DataMenuItem.eBereich.Extras;
                itemUnternehmensstammdaten.HeaderReference = "Menu-Unternehmensstammdaten";
                itemUnternehmensstammdaten.IsMitarbeiterAuswahlVisible = false;
                itemUnternehmensstammdaten.PageType = typeof(PageExtrasUnternehmensstammdaten);
                items.Add(itemUnternehmensstammdaten);
            }

            // Only the SonderfunktionenDebug module unlocks the tracking overview.
            if (zugriffTrackingAdminOk)
            {
                DataMenuItem itemTracking = new DataMenuItem();
                itemTracking.Bereich = DataMenuItem.eBereich.Extras;
                itemTracking.HeaderReference = "Menu-TrackingUebersicht";
                itemTracking.IsMitarbeiterAuswahlVisible = false;
                itemTracking.PageType = typeof(PageExtrasTrackingUebersicht);
                items.Add(itemTracking);
            }

            // Needs both ZugriffsrechteAdmin and a superuser session, so ZugriffsrechteAdminLight
            // alone never reaches this entry.
            if (zugriffUnternehmensstammdatenAdminOk && MySession.IsSuperuser)
            {
                DataMenuItem itemZugriffsrechteKanzlei = new DataMenuItem();
                itemZugriffsrechteKanzlei.Bereich = DataMenuItem.eBereich.Extras;
                itemZugriffsrechteKanzlei.HeaderReference = "Menu-ZugriffsrechteKanzlei";
                itemZugriffsrechteKanzlei.IsMitarbeiterAuswahlVisible = false;
                itemZugriffsrechteKanzlei.PageType = typeof(PageExtrasZugriffsrechteKanzlei);
                items.Add(itemZugriffsrechteKanzlei);
            }

            // Example: a client with ZugriffsrechteAdminLight but not ZugriffsrechteAdmin gets the
            // Mandant entry but not the Kanzlei one, even for a superuser.
            if (zugriffMandantAdminOk)
            {
                DataMenuItem itemZugriffsrechteMandant = new DataMenuItem();
                itemZugriffsrechteMandant.Bereich = DataMenuItem.eBereich.Extras;
                itemZugriffsrechteMandant.HeaderReference = "Menu-ZugriffsrechteMandant";
                itemZugriffsrechteMandant.IsMitarbeiterAuswahlVisible = false;
                itemZugriffsrechteMandant.PageType = typeof(PageExtrasZugriffsrechteMandant);
                items.Add(itemZugriffsrechteMandant);
            }

            return items;
        }
    }
}
