/*
 * Base page for the pages shown inside PageLohnBetriebspruefungMain: it keeps the main page and
 * its model and shares the main page's toolbar object instead of creating its own. Subclasses fill
 * Model and the inherited _backgroundModel themselves. The empty page variant hides the print, PDF
 * and clipboard buttons each time it loads, and the documents page shows them again on its own
 * load.
 */
using drateTro.GlobalPages;
using drateTro.LohnBetriebspruefungModel;
using drateTro.LohnLohnarchivModel;

namespace drateTro.LohnBetriebspruefungPages
{
    public class MyBetriebspruefungBasePage : MyBackgroundWorkerPage
    {
        #region Properties

        public ModelBetriebspruefungMain MainModel { get; set; }
        /// <summary>
        /// Set by subclasses to their own model; this constructor leaves it null.
        /// </summary>
        public ModelLohnarchivBase Model { get; set; }

        public PageLohnBetriebspruefungMain MainPage { get; set; }

        #endregion

        public MyBetriebspruefungBasePage(PageLohnBetriebspruefungMain mainPage, LohnBetriebspruefungModel.ModelBetriebspruefungMain modelBetriebspruefungMain)
        {
            MainPage = mainPage;
            MainModel = modelBetriebspruefungMain;
            // The same toolbar instance is used by the main page and every sub-page, so visibility
            // changes made here show on the shared toolbar.
            ToolbarItems = mainPage.ToolbarItems;
        }
        /// <summary>
        /// Empty hook that subclasses may override.
        /// </summary>
        public virtual void OnPageExit()
        {

        }
        /// <summary>
        /// True once a subclass has assigned _backgroundModel, as the documents page does in its
        /// constructor.
        /// </summary>
        public bool HasBackgroundModel => _backgroundModel != null;
    }

    public class MyBetriebspruefungEmptyPage : MyBetriebspruefungBasePage
    {
        #region CtorAndMethods

        public MyBetriebspruefungEmptyPage(PageLohnBetriebspruefungMain mainPage, LohnBetriebspruefungModel.ModelBetriebspruefungMain modelBetriebspruefungMain) : base(mainPage, modelBetriebspruefungMain)
        {
            Loaded += MyBetriebspruefungEmptyPage_Loaded;
        }
        #endregion

        #region Events

        private void MyBetriebspruefungEmptyPage_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            MainPage.ToolbarItems.BtnPrint.Visibility = System.Windows.Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = System.Windows.Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = System.Windows.Visibility.Collapsed;
         }
        #endregion
    }
}
