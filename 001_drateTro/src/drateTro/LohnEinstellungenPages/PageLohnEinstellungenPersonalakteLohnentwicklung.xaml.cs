/*
 * Settings page whose code-behind only loads its XAML.
 */
using drateTro.GlobalPages;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenPersonalakteLohnentwicklung.xaml
    /// </summary>
    public partial class PageLohnEinstellungenPersonalakteLohnentwicklung : MyPageEinstellungen
    {       public PageLohnEinstellungenPersonalakteLohnentwicklung()
        {
            InitializeComponent();

        }

        /// <summary>
        /// The refresh hooks and OnPageExit required by MyPageEinstellungen are empty, so refresh
        /// actions and leaving the page do nothing here.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {

        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public override void OnPageExit()
        {
        }

    }
}
