/*
 * Code-behind for a user control that only loads its XAML layout and adds no logic.
 */
namespace drateTro.LohnAufgabenPages
{
    /// <summary>
    /// Interaktionslogik für PageLohnAufgabenDetail.xaml
    /// </summary>
    public partial class PageLohnAufgabenDetail : GlobalPages.MyBridalorUserControl
    {
        public PageLohnAufgabenDetail()
        {
            InitializeComponent();
        }
    }
}
