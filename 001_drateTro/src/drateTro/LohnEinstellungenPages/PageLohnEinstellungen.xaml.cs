/*
 * Code-behind for a page whose constructor only loads its XAML; it has no model or event handlers.
 */
using drateTro.GlobalPages;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungen.xaml
    /// </summary>
    public partial class PageLohnEinstellungen
    {
        #region Life

        public PageLohnEinstellungen()
        {
            InitializeComponent();
        }

        #endregion Life
    }
}
