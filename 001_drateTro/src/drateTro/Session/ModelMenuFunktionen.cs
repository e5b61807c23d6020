/*
 * Runs the Funktionen menu, whose visibility depends on whether CreateSonderfunktionen yields
 * entries for the current client.
 */
using System.Collections.Generic;
using privoRo.Session;

namespace drateTro.Session
{
    public class ModelMenuFunktionen : ModelMenuBase
    {
        public ModelMenuFunktionen(DataMenuItem topItem) : base(topItem)
        {
            topItem.Children.Add(CreateGroupItem("Menu-Sonderfunktionen"));
        }

        public override List<DataMenuItem> MandantChanged()
        {
            // Also removes the Menu-Sonderfunktionen group added in the constructor, leaving only
            // what CreateSonderfunktionen returns.
            ClearChildren();
            List<DataMenuItem> result = [];

            SessionDataMandant? aktMandant = MySession.AktMandant;
            if (aktMandant == null) return result;

            List<DataMenuItem> sectionSonderfunktionen = CreateSonderfunktionen(aktMandant);
            _topItem.Children.AddRange(sectionSonderfunktionen);

            base.MandantChanged();

            // Set after the base call, which collapses the top item.
            _topItem.MenuItemVisibility = sectionSonderfunktionen.Count > 0 ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            return result;
        }

        private List<DataMenuItem> CreateSonderfunktionen(SessionDataMandant aktMandant)
        {
            // Returns no entries, so the top item ends collapsed whenever a client is set.
            return [];
        }
    }
}
