/*
 * Provides the help menu, which stays visible whether or not a client is selected.
 */
using System.Collections.Generic;
using drateTro.GlobalPages;

namespace drateTro.Session
{
    public class ModelMenuHilfe : ModelMenuBase
    {
        public ModelMenuHilfe(DataMenuItem topItem) : base(topItem)
        {
            topItem.Children.Add(CreateGroupItem("Menu-Extras"));
        }

        public override List<DataMenuItem> MandantChanged()
        {
            // Removes the group added in the constructor; the help entry pointing at DlgAbout is
            // returned to the caller rather than added under the top item.
            ClearChildren();
            List<DataMenuItem> result = [];

            DataMenuItem itemHilfe = new DataMenuItem();
            itemHilfe.HeaderReference = "GlobalHeader-Hilfe";
            itemHilfe.Bereich = DataMenuItem.eBereich.Hilfe;
            itemHilfe.PageType = typeof(DlgAbout);
            result.Add(itemHilfe);

            base.MandantChanged();

            // Set after the base call, which collapses the top item.
            _topItem.MenuItemVisibility = System.Windows.Visibility.Visible;
            return result;
        }
    }
}
