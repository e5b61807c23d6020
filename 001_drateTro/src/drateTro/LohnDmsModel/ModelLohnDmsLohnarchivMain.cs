/*
 * Loads a payroll document archive for the current mandant and year from the web API and turns it
 * into bound collections: a folder tree, one folder per document type, and the employee filter
 * lines split into selected and unselected lists. BeginRefresh does the fetching and EndRefresh
 * fills the bound collections, so for each BackgroundAction BeginRefresh has to run first. The
 * private fields _rootFolder and _tablePostarten carry the fetched data from one to the other.
 * RefreshMandant reloads both the filter lines and the folders, while RefreshAuswertungen reloads
 * only the folders. Toolbar commands are forwarded to a child page, which SelectChildPage picks
 * from the selected folder.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnDmsPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = privoRo.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Dms;
using MyDmsEnums = privoRo.Dms.MyDmsEnums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnDmsModel {
    public class ModelLohnDmsLohnarchivMain : BindableBase, IMyBackgroundModel {

        #region Felder

        /// <summary>
        /// Sent as the year in the folder request; it stays 0 unless a caller sets it, since
        /// nothing in this class assigns it.
        /// </summary>
        public Int32 Jahr = 0;
        /// <summary>
        /// Document type key to its documents. BeginRefresh fills it in order of the upper-cased
        /// key, and EndRefresh turns each entry into one folder in TablePostarten.
        /// </summary>
        private readonly Dictionary<string, List<DataDmsDocumentLohnIntern>> _tablePostarten = new Dictionary<string, List<DataDmsDocumentLohnIntern>>();
        /// <summary>
        /// Root of the last fetched archive tree; it is null after a failed fetch, and EndRefresh
        /// then leaves the views empty.
        /// </summary>
        private DataDmsFolder _rootFolder = null;
        /// <summary>
        /// Page shown in ParentPage.MyFrame; most toolbar commands are forwarded to it and do
        /// nothing while it is null.
        /// </summary>
        private IPageLohnDmsLohnarchiv _aktChildPage = null;

        /// <summary>
        /// Raw filter lines from the last RefreshMandant; EndRefresh splits them into
        /// TableFilterSelected and TableFilterUnselected.
        /// </summary>
        public List<DataLohnMitarbeiterFilterZeile> TableFilter = new List<DataLohnMitarbeiterFilterZeile>();

        #endregion

        #region Ctor

        /// <summary>
        /// ParentPage and BackgroundAction are not set here; callers must assign them before any
        /// refresh, because ParentPage is used without a null check.
        /// </summary>
        public ModelLohnDmsLohnarchivMain() {
            TableTreeView = new RadObservableCollection<RadTreeViewItem>();
            TablePostarten = new RadObservableCollection<DataDmsFolder>();

            AktDmsFolder = null;

            _rootFolder = null;
            _aktChildPage = null;

            _tablePostarten = new Dictionary<string, List<DataDmsDocumentLohnIntern>>();

            TableFilter = new List<DataLohnMitarbeiterFilterZeile>();
            TableFilterSelected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
            TableFilterUnselected = new RadObservableCollection<DataLohnMitarbeiterFilterZeile>();
        }

        #endregion

        #region IMyBackgroundPage

        /// <summary>
        /// Hands the action to ParentPage; no refresh work runs in this method itself.
        /// </summary>
        public void RefreshData(MyBackgroundWorkerPage.eAction action) {
            ParentPage.RefreshData(action);
        }
        public void BeginRefresh() {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant) {
                // Filter laden
                TableFilter.Clear();

                var request = new LohnRequest();
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterlisteFuerFilter, request); 
                // A null result or a null list leaves TableFilter empty, because of the Clear
                // above.
                if (result?.LohnMitarbeiterFilterZeilen != null)
                    TableFilter.AddRange(result.LohnMitarbeiterFilterZeilen);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen || BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant) {
                // Reset before the request so that a failed call leaves no stale tree; the early
                // return below also skips the child page's OnBeginRefresh.
                _rootFolder = null;
                _tablePostarten.Clear();

                var request = new DmsRequest();
                request.Bereich = MyDmsEnums.eBereich.MandantLohn;
                // MySession.AktMandant is read without a null check.
                request.BereichLfdNr = MySession.AktMandant.MandantLfdNr;
                request.Jahr = Jahr;
                request.IsLohnGruppenfilterActive = false;
                request.IsAlleVersionenAnzeigen = true;
                var result = WebApiDms.Execute(DmsRequest.eCommand.SelectFolderLohnarchiv, request);
                if (result == null || result.DmsFolder == null)
                    return;

                _rootFolder = result.DmsFolder;

                var dictPostarten = new Dictionary<string, List<DataDmsDocumentLohnIntern>>();
                ErmittelePostarten(dictPostarten, _rootFolder);
                // Dieses mal einfach mal sortieren und in ein neues Dictionary schreiben, den Sonderfall mit den leeren Postarten kann man ja so belassen - er kann auch beim Import nicht aufgetreten sein
                foreach (var item in dictPostarten.OrderBy(p => p.Key.ToUpper()))
                    _tablePostarten.Add(item.Key, item.Value);
            }

            // The child page gets the same action so it can load its own data in this phase.
            if (_aktChildPage != null)
                _aktChildPage.OnBeginRefresh(BackgroundAction);
        }
        public void EndRefresh() {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant) {
                TableFilterSelected.Clear();
                TableFilterUnselected.Clear();
                foreach (var filterZeile in TableFilter) {
                    // Every line that is not Alle goes to the unselected list, so
                    // each filter line lands in exactly one of the two lists.
                    if (filterZeile.ArtZuordnung == DataLohnMitarbeiterFilterZeile.eArtZuordnung.Alle)
                        TableFilterSelected.Add(filterZeile);
                    else 
                        TableFilterUnselected.Add(filterZeile);
                }
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen || BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant) {
                // Views are cleared and the child page is told to clear before the null check, so
                // a failed fetch shows an empty archive rather than old data.
                TableTreeView.Clear();
                TablePostarten.Clear();

                if (_aktChildPage != null)
                    _aktChildPage.OnClearPage();

                if (_rootFolder == null)
                    return;

                // The selection is reset because the rebuilt tree no longer holds the old folder
                // objects.
                AktDmsFolder = null;

                // Only the children of the root become top-level items; the root itself is not
                // shown.
                TableTreeView.AddRange(ErstelleTreeView(_rootFolder.ChildFolder));

                // Postarten (es wird nun nach den Postarten in den einzelnen Ordnern sortiert enthalten sind gefiltert, es kann also nicht 2 Ordner mit dem gleichen Namen geben)
                foreach (var item in _tablePostarten) {
                    // Builds a folder for each document type with year and month 0 and no special
                    // function. SelectChildPage therefore opens the documents page for it.
                    var folder = new DataDmsFolder();
                    folder.Bezeichnung = item.Key;
                    folder.DialogExtern = MyDmsEnums.eDialogExtern.unbekannt;
                    foreach (var doc in item.Value)
                        folder.DokumenteLohn.Add(doc);
                    folder.Jahr = 0;
                    folder.Monat = 0;
                    folder.OrdnerSonderfunktion = MyDmsEnums.eOrdnerSonderfunktion.keine;
                    TablePostarten.Add(folder);
                }
            }

            if (_aktChildPage != null)
                _aktChildPage.OnEndRefresh(BackgroundAction);

            // Runs for every action, including ones that skip both blocks above.
            ParentPage.CheckButtons();
        }
        #endregion

        #region Private

        /// <summary>
        /// Depth-first walk over all folders, adding parent documents before child documents. The
        /// key is Lohnauswertungstyp when it has non-whitespace text, otherwise Postart. A document
        /// with Lohnauswertungstyp "  " and Postart "X" lands under "X".
        /// </summary>
        private void ErmittelePostarten(Dictionary<string, List<DataDmsDocumentLohnIntern>> dictPostarten, DataDmsFolder folder) {
            foreach (var doc in folder.DokumenteLohn) {
                var postart = String.IsNullOrWhiteSpace(doc.Lohnauswertungstyp) ? doc.Postart : doc.Lohnauswertungstyp;

                if (!dictPostarten.ContainsKey(postart))
                    dictPostarten.Add(postart, new List<DataDmsDocumentLohnIntern>());

                dictPostarten[postart].Add(doc);
            }

            foreach (var childFolder in folder.ChildFolder)
                ErmittelePostarten(dictPostarten, childFolder);
        }
        /// <summary>
        /// Builds the tree recursively, one item per folder. Tag holds the DataDmsFolder so a
        /// selected tree item can be mapped back to its folder.
        /// </summary>
        private RadObservableCollection<RadTreeViewItem> ErstelleTreeView(IEnumerable<DataDmsFolder> folder) {
            var treeList = new RadObservableCollection<RadTreeViewItem>();
            foreach (var f in folder) {
                var item = new RadTreeViewItem();
                item.Header = f.Bezeichnung;
                item.Tag = f;
                treeList.Add(item);

                // Empty ChildFolder collections end the recursion; ChildFolder must not be null.
                if (f.ChildFolder.Count > 0) {
                    foreach (var child in ErstelleTreeView(f.ChildFolder))
                        item.Items.Add(child);
                }
            }
            return treeList;
        }

        #endregion

        #region Public

        public void SelectChildPage() {
            // The old page is exited and dropped before a new one is made, so two child pages are
            // never active at once.
            if (_aktChildPage != null) {
                _aktChildPage.OnPageExit();
                _aktChildPage = null;
            }

            // With no folder selected the switch value is null and falls to default, giving the
            // base page.
            switch (AktDmsFolder?.OrdnerSonderfunktion) {
                case MyDmsEnums.eOrdnerSonderfunktion.keine:
                    _aktChildPage = new PageLohnDmsLohnarchivDokumente(this);
                    break;

                case MyDmsEnums.eOrdnerSonderfunktion.dialogExtern:
                    // Only the zahlungsdaten external dialog has its own page; every other
                    // external dialog gets the base page.
                    if (AktDmsFolder.DialogExtern == MyDmsEnums.eDialogExtern.zahlungsdaten)
                        _aktChildPage = new PageLohnDmsLohnarchivZahlungen(this);
                    else
                        _aktChildPage = new PageLohnDmsLohnarchivBase(this);
                    break;
                default:
                    _aktChildPage = new PageLohnDmsLohnarchivBase(this);
                    break;
            }

            // The new page is shown first and then a RefreshDetails pass is requested so it can
            // load its data.
            ParentPage.MyFrame.Content = _aktChildPage;
            RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
        }
        /// <summary>
        /// Wird in der Vorschaufunktion verwendet um die Mitarbeiter zu ermitteln, für die eine Vorschau anzuzeigen ist
        /// </summary>
        public List<Int32> FilterMitarbeiternummern(out bool isAlleMitarbeiterAnzeigen) {
            // Collects the employee numbers of all selected lines without duplicates, in
            // first-seen order. The flag is set if any selected line is of type Alle. For example,
            // selected lines with [1,2] and [2,3] give [1,2,3].
            isAlleMitarbeiterAnzeigen = false;

            var result = new List<Int32>();
            foreach (var filterZeile in TableFilterSelected) {
                if (filterZeile.ArtZuordnung == DataLohnMitarbeiterFilterZeile.eArtZuordnung.Alle)
                    isAlleMitarbeiterAnzeigen = true;

                foreach (var mitarbeiternummer in filterZeile.Mitarbeiternummer) {
                    if (!result.Contains(mitarbeiternummer))
                        result.Add(mitarbeiternummer);
                }
            }
            return result;
        }

        #endregion


        #region IMyBackgroundModel

        /// <summary>
        /// True only when a current mandant exists, its module map is set, and the map contains the
        /// debug module; each step is null-checked.
        /// </summary>
        public bool IsAccessDebug => MySession.AktMandant != null && MySession.AktMandant.Module != null && MySession.AktMandant.Module.ContainsKey(MyGlobal.eModul.SonderfunktionenDebug);
      

        /// <summary>
        /// With no child page, only the three print and PDF buttons are disabled; the other toolbar
        /// buttons are left as they are.
        /// </summary>
        public void CheckButtons() {
            if (_aktChildPage != null)
                _aktChildPage.OnCheckButtons();
            else {
                ParentPage.ToolbarItems.BtnPrint.IsEnabled = false;
                ParentPage.ToolbarItems.BtnPrintGear.IsEnabled = false;
                ParentPage.ToolbarItems.BtnSavePdf.IsEnabled = false;
            }
        }

        public void OnPrint() {
            if (_aktChildPage != null)
                _aktChildPage.OnPrint();
        }
        public void OnPrintGear() {
            if (_aktChildPage != null)
                _aktChildPage.OnPrintGear();
        }
        public void OnSavePdf() {
            if (_aktChildPage != null)
                _aktChildPage.OnSavePdf();
        }
        public void OnSave() {
            if (_aktChildPage != null)
                _aktChildPage.OnSave();
        }
        public void OnClipboardCopy() {
            if (_aktChildPage != null)
                _aktChildPage.OnClipboard();
        }

        /// <summary>
        /// RefreshDetails runs after the dialog closes, whatever the result of the dialog.
        /// </summary>
        public void OnFilter() {
            var dlg = new DlgLohnDmsLohnarchivFilter(this);
            dlg.ShowDialog();

            RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
        }

        /// <summary>
        /// The folder tree is reloaded only if the dialog reports IsFreigeben, because a release
        /// changes the archive contents.
        /// </summary>
        public void OnAccessGranted() {
            var dlg = new DlgLohnDmsLohnarchivDokumenteFreigeben(this);
            dlg.ShowDialog();

            if (dlg.IsFreigeben)
                RefreshData(MyBackgroundWorkerPage.eAction.RefreshAuswertungen);
        }
        /// <summary>
        /// Same pattern as OnAccessGranted, but the reload depends on IsSperren.
        /// </summary>
        public void OnAccessDenied() {
            var dlg = new DlgLohnDmsLohnarchivDokumenteFreigabeZuruecksetzen(this);
            dlg.ShowDialog();

            if (dlg.IsSperren)
                RefreshData(MyBackgroundWorkerPage.eAction.RefreshAuswertungen);
        }

        public void OnListLabel() {
            if (_aktChildPage != null)
                _aktChildPage.OnListLabel();
        }

        /// <summary>
        /// Notifies the child page but keeps the reference; SelectChildPage is where the page is
        /// replaced.
        /// </summary>
        public void OnPageExit() {
            if (_aktChildPage != null)
                _aktChildPage.OnPageExit();
        }
        #endregion

        #region Properties

        private MyBackgroundWorkerPage.eAction _backgroundAction;
        /// <summary>
        /// All properties below go through SetProperty so that bound views are notified when a
        /// whole collection or the selection is replaced.
        /// </summary>
        public MyBackgroundWorkerPage.eAction BackgroundAction { get { return _backgroundAction; } set { SetProperty(ref _backgroundAction, value); } }

        private DataDmsFolder _aktDmsFolder;
        public DataDmsFolder AktDmsFolder { get { return _aktDmsFolder; } set { SetProperty(ref _aktDmsFolder, value); } }

        private PageLohnDmsLohnarchivMain _parentPage;
        public PageLohnDmsLohnarchivMain ParentPage { get { return _parentPage; } set { SetProperty(ref _parentPage, value); } }

        private RadObservableCollection<RadTreeViewItem> _tableTreeView;
        public RadObservableCollection<RadTreeViewItem> TableTreeView { get { return _tableTreeView; } set { SetProperty(ref _tableTreeView, value); } }

        private RadObservableCollection<DataDmsFolder> _tablePostartenFolder;
        public RadObservableCollection<DataDmsFolder> TablePostarten { get { return _tablePostartenFolder; } set { SetProperty(ref _tablePostartenFolder, value); } }

        private RadObservableCollection<DataLohnMitarbeiterFilterZeile> _tableFilterSelected;
        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterSelected { get { return _tableFilterSelected; } set { SetProperty(ref _tableFilterSelected, value); } }

        private RadObservableCollection<DataLohnMitarbeiterFilterZeile> _tableFilterUnselected;
        public RadObservableCollection<DataLohnMitarbeiterFilterZeile> TableFilterUnselected { get { return _tableFilterUnselected; } set { SetProperty(ref _tableFilterUnselected, value); } }

        #endregion


    }
}
