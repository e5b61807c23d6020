/*
 * Base page for monthly-entry pages that holds links to the main model, a page model and the main
 * page, and offers empty virtual hooks for derived pages to override.
 */
using drateTro.LohnMonatserfassungBetaModel;
using System.Windows.Controls;

namespace drateTro.LohnMonatserfassungBetaPages
{
    public class MyMonatserfassungBasePage : Page
    {
        #region Constructors

        public MyMonatserfassungBasePage()
        {
        }

        #endregion


        #region Methods

        /// <summary>
        /// Does nothing by default, so derived pages only override it when they need to act on
        /// leaving.
        /// </summary>
        public virtual void OnPageExit()
        { }

        public virtual void CheckButtons()
        { }

        #endregion


        #region Properties

        public ModelMonatserfassungBetaMain BetaMainModel { get; set; }

        public ModelMonatserfassungBase Model { get; set; }

        public PageLohnMonatserfassungBetaMain BetaMainPage { get; set; }

        #endregion
    }
}
