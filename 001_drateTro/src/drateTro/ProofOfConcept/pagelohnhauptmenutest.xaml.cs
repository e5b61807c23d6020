/*
 * A page registered under the "Menu-HauptmenuTest" menu entry and gated by the debug-functions
 * module. Apart from loading its XAML it has no behaviour: the Loaded handler and OnPageExit are
 * empty.
 */
namespace drateTro.ProofOfConcept
{
    using drateTro.GlobalPages;
    using drateTro.LohnPersonalakteModel;
    using drateTro.WebApi;
    using privoRo.Global;
    using privoRo.Lohn;
    using System.Windows;
    using System.Windows.Controls;

    /// <summary>
    /// Interaction logic for PageLohnHauptmenuTest.xaml
    /// </summary>
    [MyPage(MenuItem = "Menu-HauptmenuTest", ZugriffsrechtModul = MyGlobal.eModul.SonderfunktionenDebug)]
    public partial class PageLohnHauptmenuTest : Page, IMyPage
    {

        public PageLohnHauptmenuTest()
        {

            InitializeComponent();
            Loaded += PageLohnHauptmenuTest_Loaded;
        }

        private void PageLohnHauptmenuTest_Loaded(object sender, RoutedEventArgs e)
        {
        }

        #region Umbau Fenstersystem

        public void OnPageExit()
        {
        }

        /// <summary>
        /// Part of the IMyPage contract. This page never assigns it, so it stays null unless set
        /// from outside.
        /// </summary>
        public drateTro.Global.MyToolbarItems ToolbarItems { get; set; }

        #endregion
    }
}
