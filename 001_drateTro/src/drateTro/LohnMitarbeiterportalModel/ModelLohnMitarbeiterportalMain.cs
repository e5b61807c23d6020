/*
 * Loads one year's payroll document folders for the current mandant from the web API, shows them
 * as a two-level tree, and shows the chosen document in the parent page's viewer. The work is
 * split in two. BeginRefresh makes the remote and cache calls, and EndRefresh updates the tree,
 * the viewer and the toolbar. BackgroundAction decides which branch both methods run, so it must
 * not change between the two calls. _rootFolder and AktDokument carry data from the first phase to
 * the second. ParentPage must be set before EndRefresh, OnPrint, OnSave, OnClipboardCopy or
 * CheckButtons runs, since each of them dereferences it.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.DmsModel;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Ablage;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Session;
using privoRo.Lohn;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelLohnMitarbeiterportalMain : privoRo.Global.BindableBase, IMyBackgroundModel
    {
        /// <summary>
        /// Year sent with the folder request; it starts at the current year and the page's year
        /// picker overwrites it.
        /// </summary>
        public int AktJahr;
        /// <summary>
        /// Result of the last mandant refresh, kept from BeginRefresh until EndRefresh builds the
        /// tree from it; it is null when the call returned nothing.
        /// </summary>
        private DataDmsFolder _rootFolder;
        private bool _isAlleVkzAnzeigen;
        private RadObservableCollection<RadTreeViewItem> _tableTreeView;
        private DataDmsDocumentLohnIntern _aktDokument;

        private LohnMitarbeiterportalPages.PageLohnMitarbeiterportalMain _parentPage;
        public LohnMitarbeiterportalPages.PageLohnMitarbeiterportalMain ParentPage { get { return _parentPage; } set { SetProperty(ref _parentPage, value); } }

        private MyBackgroundWorkerPage.eAction _backgroundAction;
        public MyBackgroundWorkerPage.eAction BackgroundAction { get { return _backgroundAction; } set { SetProperty(ref _backgroundAction, value); } }

        public ModelLohnMitarbeiterportalMain()
        {
            AktJahr = DateTime.Now.Year;
            AktDokument = null;
            IsAlleVkzAnzeigen = false;
            _rootFolder = null;

            TableTreeView = new RadObservableCollection<RadTreeViewItem>();
        }

        public void BeginRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                var request = new LohnRequest();
                request.MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
                request.Jahr = AktJahr;
                request.IsAlleVkzAnzeigen = IsAlleVkzAnzeigen;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MitarbeiterportalSelectAllDocuments, request);

                // A null result leaves _rootFolder null, and EndRefresh then shows an empty tree.
                _rootFolder = result?.DmsFolder;
            }

            // This branch only asks the document cache for the content and discards what it
            // returns; EndRefresh then hands the same number to the viewer.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
            {
                // DmsDocumentInfoLfdNr takes precedence over AblageFileLfdNr, and EndRefresh uses
                // the same order, so the two methods must change together.
                if (AktDokument != null && AktDokument.DmsDocumentInfoLfdNr > 0)
                    MyDocumentContentCache.GetDocumentByInfoId(AktDokument.DmsDocumentInfoLfdNr);
                else if (AktDokument != null && AktDokument.AblageFileLfdNr > 0)
                    MyDocumentContentCache.GetDocumentByAblageFile(AktDokument.AblageFileLfdNr);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                // Clearing the existing collection instead of assigning a new one keeps the page's
                // tree, whose ItemsSource was set once to this instance, showing current data.
                TableTreeView.Clear();
                // The old selection may not exist in the new tree, so the selection and the viewer
                // are reset before the tree is rebuilt.
                AktDokument = null;
                ParentPage.MyViewer.ClearDocument();
                if (_rootFolder != null)
                    TableTreeView.AddRange(ErstelleTreeView(_rootFolder.ChildFolder));
            }
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
            {
                // These early returns also skip the CheckButtons call at the end.
                if (ParentPage.MyViewer == null)
                    return;
                ParentPage.MyViewer.ClearDocument();

                if (AktDokument == null)
                    return;

                if (AktDokument.DmsDocumentInfoLfdNr > 0)
                {
                    ParentPage.MyViewer.DmsDocumentInfoLfdNr = AktDokument.DmsDocumentInfoLfdNr;
                    // Slashes, backslashes, colons and dots are stripped from the label; for
                    // example, a Bemerkung of "a/b.pdf" becomes "abpdf".
                    ParentPage.MyViewer.BezeichnungDokument = AktDokument.Bemerkung.Replace("/", "").Replace(":", "").Replace("\\", "").Replace(".", "");
                }
                else if (AktDokument.AblageFileLfdNr > 0)
                {
                    ParentPage.MyViewer.AblageFileLfdNr = AktDokument.AblageFileLfdNr;
                    ParentPage.MyViewer.BezeichnungDokument = AktDokument.Bemerkung.Replace("/", "").Replace(":", "").Replace("\\", "").Replace(".", "");
                }
            }

            CheckButtons();
        }

        /// <summary>
        /// Builds one item per folder, with the folder in its Tag, and one child item per entry of
        /// that folder's DokumenteLohn, with the document in its Tag; folders nested below these
        /// are not walked.
        /// </summary>
        private RadObservableCollection<RadTreeViewItem> ErstelleTreeView(IEnumerable<DataDmsFolder> folder)
        {
            var aktTreeView = new RadObservableCollection<RadTreeViewItem>();

            foreach (var dataFolder in folder)
            {
                var radTreeViewFolder = new RadTreeViewItem();
                radTreeViewFolder.Header = dataFolder.Bezeichnung;
                radTreeViewFolder.Tag = dataFolder;

                aktTreeView.Add(radTreeViewFolder);

                foreach (var dokument in dataFolder.DokumenteLohn)
                {
                    var radTreeViewItem = new RadTreeViewItem();
                    radTreeViewItem.Header = dokument.Bemerkung;
                    radTreeViewItem.Tag =  dokument;
                    radTreeViewFolder.Items.Add(radTreeViewItem);
                }
            }

            return aktTreeView;
        }
        public void OnPageExit()
        {
        }

        public void OnPrint()
        {
            ParentPage.MyViewer.OnBtnPrintClick(null, null);
        }
        public void OnSave()
        {
            ParentPage.MyViewer.OnBtnSaveClick(null, null);
        }
        public void OnClipboardCopy()
        {
            ParentPage.MyViewer.OnBtnClipboardCopyClick(null, null);
        }

        public bool IsAlleVkzAnzeigen { get { return _isAlleVkzAnzeigen; } set { SetProperty(ref _isAlleVkzAnzeigen, value); } }
        public RadObservableCollection<RadTreeViewItem> TableTreeView { get { return _tableTreeView; } set { SetProperty(ref _tableTreeView, value); } }
        public DataDmsDocumentLohnIntern AktDokument { get { return _aktDokument; } set { SetProperty(ref _aktDokument, value); } }

        /// <summary>
        /// Disables all three document toolbar buttons on every call; nothing in this class sets
        /// them back to enabled.
        /// </summary>
        public void CheckButtons()
        {
            ParentPage.ToolbarItems.BtnPrint.IsEnabled = false;
            ParentPage.ToolbarItems.BtnSavePdf.IsEnabled = false;
            ParentPage.ToolbarItems.BtnClipboardCopy.IsEnabled = false;
        }
    }
}
