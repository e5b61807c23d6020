using System.Windows.Controls;
using drateTro.LohnEinstellungenPages;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Base of the settings pages: ParentPage is the settings main page that shows the page, runs
    /// its refreshes and holds the toolbar. A page without data of its own keeps the empty hooks.
    /// </summary>
    public class MyPageEinstellungen : Page, IMyPageLohnEinstellungen
    {
        public PageLohnEinstellungenMain ParentPage { get; set; }

        public virtual void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public virtual void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public virtual void OnPageExit()
        {
        }
    }
}
