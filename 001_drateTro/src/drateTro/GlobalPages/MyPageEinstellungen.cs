using System.Windows.Controls;
using System.Windows.Input;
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

        /// <summary>
        /// A choice box of the page that loses the keyboard focus saves the page's data the way
        /// leaving the page does, so a chosen value is stored while the page stays open.
        /// </summary>
        protected void OnParentPagePreviewLostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            OnPageExit();
        }
    }
}
