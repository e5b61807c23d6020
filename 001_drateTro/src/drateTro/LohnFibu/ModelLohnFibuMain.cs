/*
 * Coordinates the main page of the finance area with one child page, for which it keeps the
 * selected year, access rights and the current child page. CreateChildPage builds the default
 * child page, links it back to this model and the main page, puts it in the page's frame and
 * requests a RefreshChildPage refresh. BeginRefresh and EndRefresh pass the child-page, details
 * and export actions on to the child page's model. After each refresh, EndRefresh updates the
 * toolbar buttons through the child page. The save actions are forwarded to the child page's
 * model.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnFibu.LohnFibuBase;
using drateTro.LohnFibu.LohnFibuDefault;
using drateTro.Session;
using System.Windows.Controls;

namespace drateTro.LohnFibu
{
    public class ModelLohnFibuMain : IMyBackgroundModel
    {
        /// <summary>
        /// Year taken from the page's year picker; the page sets it before CreateChildPage and
        /// again whenever the picker changes.
        /// </summary>
        public int Jahr;
        /// <summary>
        /// Null before CreateChildPage and after OnPageExit; every use goes through ?., so
        /// forwarding calls in those states do nothing.
        /// </summary>
        public IPageLohnFibu AktPage;
        public MyZugriffsrechte Zugriffsrechte;

        public PageLohnFibuMain ParentPage { get; set; }
        public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }

        public ModelLohnFibuMain()
        {
            AktPage = null;

            Zugriffsrechte = new MyZugriffsrechte();
        }

        public void BeginRefresh()
        {
            // Only these four actions concern the child page; any other action does nothing here.
            if ((BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
                || (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
                || (BackgroundAction == MyBackgroundWorkerPage.eAction.Export)
                || (BackgroundAction == MyBackgroundWorkerPage.eAction.ExportPdf))
            {
                AktPage?.Model?.BeginRefresh(BackgroundAction);
            }
        }
        public void EndRefresh()
        {
            // A new Mandant or period only needs the buttons rechecked; the child page's model is
            // not called for these actions.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                CheckButtons();
            }
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshZeitraum)
            {
                CheckButtons();
            }
            if ((BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
                || (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
                || (BackgroundAction == MyBackgroundWorkerPage.eAction.Export)
                || (BackgroundAction == MyBackgroundWorkerPage.eAction.ExportPdf))
            {
                // The child's model finishes first, so that CheckButtons then sees the refreshed
                // data.
                AktPage?.Model?.EndRefresh(BackgroundAction);
                CheckButtons();
            }
        }

        public void CreateChildPage()
        {
            var mandantid = MySession.AktMandant.MandantLfdNr;

            AktPage = new PageLohnFibuDefault();
            // The child model needs both links to reach the hosting page and this model, for
            // example to read Jahr.
            AktPage.Model.MainPage = ParentPage;
            AktPage.Model.MainModel = this;

            ParentPage.MyFrame.Content = AktPage;
            // RefreshChildPage is one of the actions that BeginRefresh and EndRefresh forward, so
            // the new child page loads its data.
            ParentPage?.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }
        public void OnPageExit()
        {
            AktPage?.OnPageExit();
            // Dropping the reference turns later save and button calls into no-ops.
            AktPage = null;
        }

        public void OnSave()
        {
            AktPage?.Model?.OnSave();
        }

        public void OnSavePdf()
        {
            AktPage?.Model?.OnSavePdf();
        }

        public void OnSaveBelegtransfer()
        {
            AktPage?.Model?.OnSaveBelegtransfer();
        }

        public void CheckButtons()
        {
            AktPage?.OnCheckButtons();
        }
    }
}
