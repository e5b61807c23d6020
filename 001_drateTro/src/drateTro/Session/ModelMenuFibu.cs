/*
 * Builds the Fibu menu as a three-level tree. The top item holds three fixed group items created
 * once in the constructor, and each client change refills those groups with evaluations,
 * master-data pages and administration pages. Evaluation entries come from stored evaluation
 * settings, filtered by role overlap with the client's modules, while the other pages come through
 * AddPage and the page attributes. After refilling, the base class wires parent pointers across
 * all levels, and visibility follows whether any group received entries.
 */
using System.Collections.Generic;
using System.Linq;
using drateTro.FibuAuswertungenPages;
using drateTro.FibuImportPages;
using drateTro.FibuPages;
using drateTro.Global;
using privoRo.Global;
using privoRo.Fibu;
using privoRo.Session;
using MyGlobal = privoRo.Global.MyGlobal;

namespace drateTro.Session
{
    public class ModelMenuFibu : ModelMenuBase
    {
        public ModelMenuFibu(DataMenuItem topItem) : base(topItem)
        {
            // These groups stay for the life of the object; MandantChanged matches them by
            // HeaderReference, so these strings and the ones in its switch must agree.
            topItem.Children.Add(CreateGroupItem("Menu-FibuAuswertung"));
            topItem.Children.Add(CreateGroupItem("Menu-FibuStamm"));
            topItem.Children.Add(CreateGroupItem("Menu-FibuAdmin"));
        }

        public override List<DataMenuItem> MandantChanged()
        {
            List<DataMenuItem> result = [];

            SessionDataMandant? aktMandant = MySession.AktMandant;
            if (aktMandant == null) return result;

            List<DataMenuItem> sectionAuswertungen = CreateFibuAuswertungen(aktMandant);
            List<DataMenuItem> sectionStammdaten = CreateFibuStammdaten(aktMandant);
            List<DataMenuItem> sectionAdministration = CreateFibuAdministration(aktMandant);

            // Here the top item is not cleared; each group is emptied and refilled instead, and a
            // group with an unknown header stays empty.
            foreach (DataMenuItem item in _topItem.Children)
            {
                item.Children.Clear();
                switch (item.HeaderReference)
                {
                    case "Menu-FibuAuswertung":
                        item.Children.AddRange(sectionAuswertungen);
                        break;
                    case "Menu-FibuStamm":
                        item.Children.AddRange(sectionStammdaten);
                        break;
                    case "Menu-FibuAdmin":
                        item.Children.AddRange(sectionAdministration);
                        break;
                }
            }

            base.MandantChanged();

            // The groups are created visible, so the top item decides whether Fibu shows at all;
            // one entry in any section is enough.
            _topItem.MenuItemVisibility = (sectionAuswertungen.Count > 0 || sectionStammdaten.Count > 0 || sectionAdministration.Count > 0) ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            return result;
        }

        private List<DataMenuItem> CreateFibuAuswertungen(SessionDataMandant aktMandant)
        {
            List<DataMenuItem> items = [];

            // Loads all evaluation settings for the client's MandantLfdNr; a null table yields no
            // evaluations.
            ModelStammdaten<DataFibuAuswertungEinstellungen> modelAuswertung = new ModelStammdaten<DataFibuAuswertungEinstellungen>(null);
            modelAuswertung.SelectAll(aktMandant.MandantLfdNr);
            if (modelAuswertung.Table == null) return items;

            // Sorted by BezeichnungGlobal, though the title shown is BezeichnungDeutsch.
            foreach (DataFibuAuswertungEinstellungen? auswertung in modelAuswertung.Table.OrderBy(m => m.BezeichnungGlobal))
            {
                bool addAuswertung = false;
                bool auswertungenAdmin = false;
                // Admin access means at least one role in the evaluation's ZugriffRollen also
                // appears in the roles of the client's FibuAuswertungenAdmin module. Example:
                // ZugriffRollen [3, 7] with module roles [7] gives admin access.
                if (aktMandant.Module.ContainsKey(MyGlobal.eModul.FibuAuswertungenAdmin))
                {
                    SessionDataMandantModul modul = aktMandant.Module[MyGlobal.eModul.FibuAuswertungenAdmin];
                    foreach (int id in auswertung.ZugriffRollen)
                    {
                        if (modul.Rollen.Contains(id)) auswertungenAdmin = true;
                    }
                }

                // Same role-overlap test against the FibuGrundauswertungen module, and either test
                // passing is enough.
                bool auswertungenEndbenutzer = false;
                if (aktMandant.Module.ContainsKey(MyGlobal.eModul.FibuGrundauswertungen))
                {
                    SessionDataMandantModul modul = aktMandant.Module[MyGlobal.eModul.FibuGrundauswertungen];
                    foreach (int id in auswertung.ZugriffRollen)
                    {
                        if (modul.Rollen.Contains(id)) auswertungenEndbenutzer = true;
                    }
                }

                DataMenuItem item = new DataMenuItem();
                item.FibuAuswertungEinstellungen = auswertung;
                item.Bereich = DataMenuItem.eBereich.Fibu;
                item.Title = auswertung.BezeichnungDeutsch;

                // Only these three kinds get a page type; any other value leaves addAuswertung
                // false and the item is dropped.
                switch(auswertung.Auswertung)
                {
                    case DataFibuAuswertungEinstellungen.eAuswertung.DatevBelegtransfer:
                        item.PageType = typeof(PageFibuDatevBelegtransfer);
                        addAuswertung = (auswertungenAdmin || auswertungenEndbenutzer) ;
                        break;
                    case DataFibuAuswertungEinstellungen.eAuswertung.Volltextsuche:
                        item.PageType = typeof(PageFibuVolltextsuche);
                        addAuswertung = (auswertungenAdmin || auswertungenEndbenutzer);
                        break;
                    case DataFibuAuswertungEinstellungen.eAuswertung.KasseQuorion:
                        item.PageType = typeof(PageFibuKasseQuorion);
                        addAuswertung = (auswertungenAdmin || auswertungenEndbenutzer);
                        break;
                }

                if (addAuswertung) items.Add(item);
            }

            return items;
        }

        private List<DataMenuItem> CreateFibuStammdaten(SessionDataMandant aktMandant)
        {
            List<DataMenuItem> items = [];

            // The order of calls is the display order, and each page appears only if the client
            // holds its attribute's module.
            AddPage(items, aktMandant, DataMenuItem.eBereich.Fibu, typeof(PageFibuImportMain));
            AddPage(items, aktMandant, DataMenuItem.eBereich.Fibu, typeof(PageFibuBelegeEinlesen));
            AddPage(items, aktMandant, DataMenuItem.eBereich.Fibu, typeof(PageFibuBelegeScannen));
            AddPage(items, aktMandant, DataMenuItem.eBereich.Fibu, typeof(PageFibuBelegeVerwalten));
            AddPage(items, aktMandant, DataMenuItem.eBereich.Fibu, typeof(PageFibuExportVorlauf));

            return items;
        }

        private List<DataMenuItem> CreateFibuAdministration(SessionDataMandant aktMandant)
        {
            List<DataMenuItem> items = [];

            AddPage(items, aktMandant, DataMenuItem.eBereich.Fibu, typeof(PageFibuAuswertungenAdministration));
            AddPage(items, aktMandant, DataMenuItem.eBereich.Fibu, typeof(PageFibuKontenueberleitung));
            AddPage(items, aktMandant, DataMenuItem.eBereich.Fibu, typeof(PageFibuEinstellungenGlobal));

            return items;
        }
    }
}
