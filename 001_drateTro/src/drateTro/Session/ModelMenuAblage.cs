/*
 * Builds the Ablage menu for the current client from the modules that client holds. On each client
 * change, MandantChanged empties the top item. It adds the entries from CreateDateiablage and
 * CreateAblageAdministration directly beneath it, then lets the base class rewire parent pointers
 * and pick an employee, and only then decides visibility. The entries live under the top item, and
 * the returned list is empty on every path.
 */
using System.Collections.Generic;
using drateTro.AblageEinstellungenPages;
using drateTro.AblagePages;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Session;
using MyGlobal = privoRo.Global.MyGlobal;

namespace drateTro.Session
{
    public class ModelMenuAblage : ModelMenuBase
    {
        public ModelMenuAblage(DataMenuItem topItem) : base(topItem)
        {
        }

        public override List<DataMenuItem> MandantChanged()
        {
            // Clearing first stops entries from the previous client from piling up, because both
            // sections are appended with AddRange.
            ClearChildren();
            List<DataMenuItem> result = [];

            SessionDataMandant? aktMandant = MySession.AktMandant;
            // With no current client the method returns before base.MandantChanged, so the top
            // item's visibility and the selected employee stay as they were.
            if (aktMandant == null) return result;

            List<DataMenuItem> sectionDateiablage = CreateDateiablage(aktMandant);
            List<DataMenuItem> sectionAdministration =  CreateAblageAdministration(aktMandant);

            _topItem.Children.AddRange(sectionDateiablage);
            _topItem.Children.AddRange(sectionAdministration);

            // The base call collapses the top item, so visibility has to be set after it.
            base.MandantChanged();

            // Example: a client holding only AblageZugriffLohn gets one Menu-Dateien entry and no
            // administration entry, so the top item becomes visible.
            _topItem.MenuItemVisibility = sectionDateiablage.Count > 0 || sectionAdministration.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            return result;
        }

        private List<DataMenuItem> CreateDateiablage(SessionDataMandant aktMandant)
        {
            List<DataMenuItem> items = [];

            // Holding any one of these six modules unlocks the Menu-Dateien entry, while
            // AblageKanzleidatenAdmin alone unlocks the folder-template entry.
            List<MyGlobal.eModul> moduleFileFolder = 
                        [ 
                        MyGlobal.eModul.AblageZugriffAbschlussSteuern,
                        MyGlobal.eModul.AblageZugriffAlles,
                        MyGlobal.eModul.AblageZugriffFibu,
                        MyGlobal.eModul.AblageZugriffIndividuell,
                        MyGlobal.eModul.AblageZugriffLohn,
                        MyGlobal.eModul.AblageZugriffVorlagen
                        ];

            List<MyGlobal.eModul> moduleFolderTemplate = [MyGlobal.eModul.AblageKanzleidatenAdmin];

            bool accessFileFolder = false;
            bool accessFolderTemplate = false;
            foreach(var item in aktMandant.Module.Keys)
            {
                if (moduleFileFolder.Contains(item)) accessFileFolder = true;
                if (moduleFolderTemplate.Contains(item)) accessFolderTemplate = true;
            }

            // Entries keep a fixed order, files before folder template, and each appears at most
            // once however many matching modules the client has.
            if (accessFileFolder)
            {
                DataMenuItem itemFileFolder = new DataMenuItem();
                itemFileFolder.Bereich = DataMenuItem.eBereich.Ablage;
                itemFileFolder.HeaderReference = "Menu-Dateien";
                itemFileFolder.IsMitarbeiterAuswahlVisible = false;
                itemFileFolder.PageType = typeof(PageAblageMain);
                items.Add(itemFileFolder);
            }

            if (accessFolderTemplate)
            {
                DataMenuItem itemAblageTemplate = new DataMenuItem();
                itemAblageTemplate.Bereich = DataMenuItem.eBereich.Ablage;
                itemAblageTemplate.HeaderReference = "Menu-FolderTemplate";
                itemAblageTemplate.IsMitarbeiterAuswahlVisible = false;
                itemAblageTemplate.PageType = typeof(PageAblageFolderTemplate);
                items.Add(itemAblageTemplate);
            }

            return items;
        }

        private List<DataMenuItem> CreateAblageAdministration(SessionDataMandant aktMandant)
        {
            // Menü-Einträge anlegen
            List<MyGlobal.eModul> zugriffAdministration =
                                    [MyGlobal.eModul.AblageKanzleidatenAdmin,
                                    MyGlobal.eModul.AblageZugriffAlles];

            bool zugriffAdministrationOk = false;
            // Either AblageKanzleidatenAdmin or AblageZugriffAlles grants the settings entry; the
            // item is built in every case but only added when access is granted.
            foreach(var item in zugriffAdministration)
            {
                if (aktMandant.Module.ContainsKey(item)) zugriffAdministrationOk = true;
            }

            DataMenuItem itemGlobaleAblageEinstellungen = new DataMenuItem();
            itemGlobaleAblageEinstellungen.HeaderReference = "Menu-AblageEinstellungen";
            itemGlobaleAblageEinstellungen.Bereich = DataMenuItem.eBereich.Ablage;
            itemGlobaleAblageEinstellungen.PageType = typeof(PageAblageEinstellungenMain);

            List<DataMenuItem> sectionAdministration = new List<DataMenuItem>();

            if (zugriffAdministrationOk) sectionAdministration.Add(itemGlobaleAblageEinstellungen);

            return sectionAdministration;
        }
    }
}
