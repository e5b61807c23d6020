/*
 * Code-behind for a page that only loads its XAML layout and adds no behaviour.
 */
using System.Windows.Controls;

namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnAufgabeEmpty.xaml
    /// </summary>
    public partial class PageLohnAufgabeEmpty : Page
    {
        public PageLohnAufgabeEmpty()
        {
            InitializeComponent();
        }
    }
}
