/*
 * A placeholder settings page with no data. It implements the child-page interface with empty
 * refresh and exit handlers and is shown when no node, or a node without a page of its own, is
 * selected.
 */
using drateTro.GlobalPages;

namespace drateTro.AblageEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageAblageEinstellungenBlank.xaml
    /// </summary>
    public partial class PageAblageEinstellungenBlank : IMyPageAblageEinstellungen
    {

        public PageAblageEinstellungenBlank()
        {
            InitializeComponent();
        }

        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {

        }

        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {

        }

        public void OnPageExit()
        {
            
        }

        public PageAblageEinstellungenMain ParentPage { get; set; }

    }
}
