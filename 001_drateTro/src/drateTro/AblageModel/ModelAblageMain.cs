/*
 * Drives a filing page: it loads areas, folder trees and file lists from the filing web API, shows
 * them in Telerik tab, tree and file collections, and uploads or exports documents. A refresh is
 * split in two. BeginRefresh makes the web calls chosen by BackgroundAction and touches only the
 * private staging lists and the document cache. EndRefresh copies that staged data into the bound
 * collections and tabs, then calls Parent.CheckButtons. Both halves branch on the same
 * BackgroundAction, so it must keep one value between the two calls. The current folder and file
 * decide the Is* flags and are the targets of upload, save and delete.
 */
using drateTro.AblagePages;
using drateTro.DmsModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Ablage;
using privoRo.Dms;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.AblageModel
{
    public class ModelAblageMain : BindableBase, IMyAblageModel
    {
        /// <summary>
        /// Areas staged by BeginRefresh for RefreshBereiche; EndRefresh turns each one into a tab.
        /// </summary>
        private List<DataAblageQueryBereich> _ablageQueryBereiche = new List<DataAblageQueryBereich>();

        /// <summary>
        /// Top-level folders staged for RefreshFolderBereich; each one carries its own ChildFolder
        /// subtree.
        /// </summary>
        private List<DataAblageQueryFolder> _ablageQueryFolder = new List<DataAblageQueryFolder>();

        /// <summary>
        /// Files staged between the two refresh halves, filled either by the inbox query or by
        /// RefreshFolder1.
        /// </summary>
        private List<DataAblageQueryFile> _ablageQueryFiles = new List<DataAblageQueryFile>();

        private bool isUploadOk = false;

        private string dateiname = null;

        private DataAblageQueryFolder aktAblageFolder = null;

        private DataAblageQueryFile aktAblageQueryFile = null;

        /// <summary>
        /// Area of the page using this model; while it is Unbekannt, every upload path returns
        /// without doing anything.
        /// </summary>
        public DataAblageFolder.eFolderBereich AktBereich = DataAblageFolder.eFolderBereich.Unbekannt;

        #region Properties
        public PageAblageMain Parent { get; set; }

        public MySingleFileViewer AktViewer { get; set; }

        public MyAblagePage.eAction BackgroundAction { get; set; }

        public bool IsDocumentActive => AktAblageQueryFile != null;

        /// <summary>
        /// True only when the file needs approval and has no approval number yet, meaning
        /// AblagePosteingangFreigabeLfdNr is 0 or negative.
        /// </summary>
        public bool IsDocumentSignable
        {
            get
            {
                if (AktAblageQueryFile == null)
                    return false;

                return AktAblageQueryFile.IsFreigabeErforderlich && AktAblageQueryFile.AblagePosteingangFreigabeLfdNr < 1;
            }
        }

        /// <summary>
        /// Needs a filing file number above 0, so an entry known only by its DMS number cannot be
        /// deleted, even when it is not read-only.
        /// </summary>
        public bool IsDocumentDelete
        {
            get
            {
                if (AktAblageQueryFile == null)
                    return false;

                return AktAblageQueryFile.AblageFileLfdNr > 0 && !AktAblageQueryFile.IsReadOnly;
            }
        }

        public bool IsDocumentEdit
        {
            get
            {
                if (AktAblageQueryFile == null)
                    return false;

                return !AktAblageQueryFile.IsReadOnly;
            }
        }

        public bool IsFolderActive => AktAblageFolder != null;

        public bool IsFolderModify
        {
            get
            {
                if (AktAblageFolder == null)
                    return false;

                return AktAblageFolder.IsEdit;
            }
        }

        /// <summary>
        /// A folder can be removed only when it is editable, has no child folders and the bound
        /// file list is empty.
        /// </summary>
        public bool IsFolderRemove
        {
            get
            {
                if (AktAblageFolder == null)
                    return false;

                return AktAblageFolder.IsEdit && TableAblageQueryFiles.Count == 0 && AktAblageFolder.ChildFolder.Count == 0;
            }
        }

        public bool IsUploadOk
        {
            get { return isUploadOk; }
            set { SetProperty(ref isUploadOk, value); }
        }

        public string Dateiname
        {
            get { return dateiname; }
            set { SetProperty(ref dateiname, value); }
        }

        public DataAblageQueryFolder AktAblageFolder
        {
            get { return aktAblageFolder; }
            set
            {
                // SetProperty returns true only on an actual change, so the derived folder flags
                // are announced only then.
                if (SetProperty(ref aktAblageFolder, value))
                {
                    OnPropertyChanged(nameof(IsFolderRemove));
                    OnPropertyChanged(nameof(IsFolderModify));
                    OnPropertyChanged(nameof(IsFolderActive));
                }
            }
        }

        public DataAblageQueryFile AktAblageQueryFile
        {
            get { return aktAblageQueryFile; }
            set
            {
                // The four document flags all derive from this selection, so each is re-announced
                // whenever the selected file changes.
                if (SetProperty(ref aktAblageQueryFile, value))
                {
                    OnPropertyChanged(nameof(IsDocumentEdit));
                    OnPropertyChanged(nameof(IsDocumentDelete));
                    OnPropertyChanged(nameof(IsDocumentActive));
                    OnPropertyChanged(nameof(IsDocumentSignable));
                }
            }
        }

        /// <summary>
        /// Each item's Tag holds its DataAblageQueryFolder, which SelectFolder reads back when the
        /// user picks a node.
        /// </summary>
        public RadObservableCollection<RadTreeViewItem> TableAblageQueryFolder { get; set; } = new RadObservableCollection<RadTreeViewItem>();

        public RadObservableCollection<DataAblageQueryFile> TableAblageQueryFiles { get; set; } = new RadObservableCollection<DataAblageQueryFile>();
        #endregion

        #region REFRESH
        /// <summary>
        /// CTOR
        /// </summary>
        public ModelAblageMain()
        {
            // Starts with no area, folder or file, so every Is* flag is false and uploads are
            // blocked.
            AktBereich = DataAblageFolder.eFolderBereich.Unbekannt;
            AktAblageFolder = null;
            AktAblageQueryFile = null;
        }

        public void BeginRefresh()
        {
            // A new area set makes the staged folders and files stale, so all three lists are
            // cleared before the fetch.
            if (BackgroundAction == MyAblagePage.eAction.RefreshBereiche)
            {
                _ablageQueryBereiche.Clear();
                _ablageQueryFolder.Clear();
                _ablageQueryFiles.Clear();

                AblageRequest request = new AblageRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;

                AblageResult result = WebApiAblage.Execute(AblageRequest.eCommand.SelectBereiche, request);
                if (result?.AblageQueryBereiche != null)
                    _ablageQueryBereiche.AddRange(result.AblageQueryBereiche);
            }

            // Loads only the folder tree of AktBereich and drops the staged files of the previous
            // folder.
            if (BackgroundAction == MyAblagePage.eAction.RefreshFolderBereich)
            {
                _ablageQueryFolder.Clear();
                _ablageQueryFiles.Clear();

                AblageRequest request = new AblageRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.Bereich = AktBereich;
                AblageResult result = WebApiAblage.Execute(AblageRequest.eCommand.SelectBereichFolder, request);
                if (result?.AblageQueryFolder != null)
                    _ablageQueryFolder.AddRange(result.AblageQueryFolder);
            }

            // The inbox has no folder tree: files come straight from SelectPosteingang and the
            // staged folder list is emptied.
            if (BackgroundAction == MyAblagePage.eAction.RefreshPosteingang)
            {
                _ablageQueryFolder.Clear();
                _ablageQueryFiles.Clear();

                AblageRequest request = new AblageRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                AblageResult result = WebApiAblage.Execute(AblageRequest.eCommand.SelectPosteingang, request);
                if (result?.AblageQueryFiles != null)
                    _ablageQueryFiles.AddRange(result.AblageQueryFiles);
            }

            if (BackgroundAction == MyAblagePage.eAction.RefreshDocumentFolder)
            {
                RefreshFolder1();
            }

            // This only loads the content into MyDocumentContentCache and discards the return
            // value. The DMS number takes precedence over the filing file number.
            if (BackgroundAction == MyAblagePage.eAction.RefreshDocument)
            {
                if (AktAblageQueryFile != null && AktAblageQueryFile.DmsDocumentInfoLfdNr > 0)
                    MyDocumentContentCache.GetDocumentByInfoId(AktAblageQueryFile.DmsDocumentInfoLfdNr);
                else if (AktAblageQueryFile != null && AktAblageQueryFile.AblageFileLfdNr > 0)
                    MyDocumentContentCache.GetDocumentByAblageFile(AktAblageQueryFile.AblageFileLfdNr);
            }

            // After the upload, the folder's files are reloaded so EndRefresh shows the new file.
            if (BackgroundAction == MyAblagePage.eAction.UploadFile)
            {
                UploadFile();

                RefreshFolder1();
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == MyAblagePage.eAction.RefreshBereiche)
            {
                TableAblageQueryFolder.Clear();
                TableAblageQueryFiles.Clear();
                // All tabs are removed and rebuilt from the staged areas, along with the folder
                // and file selection.
                Parent.TabMain.Items.Clear();
                AktAblageFolder = null;
                AktAblageQueryFile = null;

                // Only the Posteingang and Standard templates produce a page. An area with any
                // other template gets no tab. Each page receives this model and its area.
                foreach (DataAblageQueryBereich bereich in _ablageQueryBereiche)
                {
                    IMyPage frameContent = null;

                    if (bereich.ViewTemplate == DataAblageQueryBereich.eViewTemplate.Posteingang)
                        frameContent = new PageAblagePosteingang(this, bereich.FolderBereich);

                    if (bereich.ViewTemplate == DataAblageQueryBereich.eViewTemplate.Standard)
                        frameContent = new PageAblageStandard(this, bereich.FolderBereich);

                    if (frameContent != null)
                    {
                        // Every area page shares the parent's toolbar items instead of building
                        // its own.
                        frameContent.ToolbarItems = Parent.ToolbarItems;

                        Frame bereichFrame = new Frame();
                        bereichFrame.Content = frameContent;

                        RadTabItem bereichTab = new RadTabItem();
                        bereichTab.Header = bereich.Bezeichnung;
                        bereichTab.Tag = bereich.FolderBereich;
                        bereichTab.Content = bereichFrame;

                        Parent.TabMain.Items.Add(bereichTab);
                    }
                }
            }

            if (BackgroundAction == MyAblagePage.eAction.RefreshFolderBereich)
            {
                TableAblageQueryFolder.Clear();
                TableAblageQueryFiles.Clear();
                AktAblageQueryFile = null;
                AktAblageFolder = null;

                // Folders are sorted by Bezeichnung at the top level here, and at every deeper
                // level inside ErstelleTreeView.
                foreach (DataAblageQueryFolder folder in _ablageQueryFolder.OrderBy(f => f.Bezeichnung))
                    TableAblageQueryFolder.Add(ErstelleTreeView(folder));
            }

            if (BackgroundAction == MyAblagePage.eAction.RefreshPosteingang)
            {
                TableAblageQueryFolder.Clear();
                TableAblageQueryFiles.Clear();
                // The selected folder is kept here, unlike in RefreshFolderBereich. Only the file
                // selection is reset.
                AktAblageQueryFile = null;

                // Inbox files keep the order the server returned, whereas folder files go through
                // RefreshFolder2's newest-first sort.
                TableAblageQueryFiles.AddRange(_ablageQueryFiles);
            }

            if (BackgroundAction == MyAblagePage.eAction.RefreshDocumentFolder)
            {
                RefreshFolder2();
            }

            if (BackgroundAction == MyAblagePage.eAction.RefreshDocument)
            {
                if (AktViewer != null)
                {
                    // The viewer is cleared first, so nothing stale stays visible when the current
                    // file has neither number above 0.
                    AktViewer.ClearDocument();

                    // Marks the entry as read only locally, by setting 1 where it was 0. No web
                    // call is made here.
                    if (AktAblageQueryFile != null && AktAblageQueryFile.AblagePosteingangGelesenLfdNr == 0)
                        AktAblageQueryFile.AblagePosteingangGelesenLfdNr = 1;

                    if (AktAblageQueryFile != null && AktAblageQueryFile.DmsDocumentInfoLfdNr > 0)
                    {
                        AktViewer.DmsDocumentInfoLfdNr = AktAblageQueryFile.DmsDocumentInfoLfdNr;
                        // Strips slash, colon, backslash and dot from Bemerkung to form the
                        // document name. For example, "A/B: c.pdf" becomes "AB cpdf".
                        AktViewer.BezeichnungDokument = AktAblageQueryFile.Bemerkung.Replace("/", "").Replace(":", "").Replace("\\", "").Replace(".", "");
                    }
                    else if (AktAblageQueryFile != null && AktAblageQueryFile.AblageFileLfdNr > 0) 
                    {
                        AktViewer.AblageFileLfdNr = AktAblageQueryFile.AblageFileLfdNr;
                        AktViewer.BezeichnungDokument = AktAblageQueryFile.Bemerkung.Replace("/", "").Replace(":", "").Replace("\\", "").Replace(".", "");
                    }
                }
            }

            if (BackgroundAction == MyAblagePage.eAction.UploadFile)
            {
                RefreshFolder2();
            }

            // Runs for every action, so the parent can re-enable buttons from the new selection.
            Parent.CheckButtons();
        }

        /// <summary>
        /// Builds the tree recursively. A folder without children returns as a leaf, so the tree
        /// depth equals the folder nesting.
        /// </summary>
        private RadTreeViewItem ErstelleTreeView(DataAblageQueryFolder folder)
        {
            RadTreeViewItem treeItem = new RadTreeViewItem();
            treeItem.Header = folder.Bezeichnung;
            treeItem.Tag = folder;

            if (folder.ChildFolder.Count < 1)
                return treeItem;

            foreach (DataAblageQueryFolder child in folder.ChildFolder.OrderBy(f => f.Bezeichnung))
                treeItem.Items.Add(ErstelleTreeView(child));

            return treeItem;
        }
        #endregion

        #region FUNKTIONEN
        /// <summary>
        /// Uploads the file at Dateiname. It needs an existing file, a known area and a selected
        /// folder; if any is missing, IsUploadOk keeps its previous value.
        /// </summary>
        private void UploadFile()
        {
            if (!File.Exists(Dateiname))
                return;

            if (AktBereich == DataAblageFolder.eFolderBereich.Unbekannt)
                return;

            if (AktAblageFolder == null)
                return;

            // Reset before the attempt, so any failure after this point leaves it false.
            IsUploadOk = false;
            byte[] content = File.ReadAllBytes(Dateiname);

            if (content != null)
            {
                // SHA-256 of the local bytes. IsUploadOk becomes true only if the server returns
                // an AblageFile and its Hash256 matches byte for byte.
                var hash = MyHash.Hash256(content);

                AblageRequest request = new AblageRequest();
                request.AblageFolderLfdNr = AktAblageFolder.AblageFolderLfdNr;
                request.Bereich = AktBereich;
                request.Content = content;
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                // The format comes from the extension and the label from the bare name. For
                // example, "C:\x\Brief.pdf" gives extension ".pdf" and Bezeichnung "Brief".
                request.Dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(Dateiname));
                request.Bezeichnung = Path.GetFileNameWithoutExtension(Dateiname);

                AblageResult result = WebApiAblage.Execute(AblageRequest.eCommand.UploadFileNoQueue, request);
                if (result != null && result.AblageFile != null)
                    IsUploadOk = hash.SequenceEqual<byte>(result.Hash256);
            }
        }

        /// <summary>
        /// Same upload with caller-supplied bytes. The name is used only for its extension and
        /// label, so no file needs to exist on disk.
        /// </summary>
        private void UploadFile(string dateiname, byte[] content)
        {
            if (AktBereich == DataAblageFolder.eFolderBereich.Unbekannt)
                return;

            if (AktAblageFolder == null)
                return;

            IsUploadOk = false;

            if (content != null)
            {
                var hash = MyHash.Hash256(content);

                AblageRequest request = new AblageRequest();
                request.AblageFolderLfdNr = AktAblageFolder.AblageFolderLfdNr;
                request.Bereich = AktBereich;
                request.Content = content;
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.Dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
                request.Bezeichnung = Path.GetFileNameWithoutExtension(dateiname);

                AblageResult result = WebApiAblage.Execute(AblageRequest.eCommand.UploadFileNoQueue, request);
                if (result != null && result.AblageFile != null)
                    IsUploadOk = hash.SequenceEqual<byte>(result.Hash256);
            }
        }

        /// <summary>
        /// Opens the scan dialog modally and stops unless the user chose to save. The dialog's
        /// Bezeichnung serves as the file name, so its extension decides the format. The upload
        /// runs before the folder refresh is requested.
        /// </summary>
        public void ScanDocument()
        {
            DlgAblageScanDocument dlg = new DlgAblageScanDocument();
            dlg.ShowDialog();
            if (!dlg.IsSpeichern)
                return;

            UploadFile(dlg.Bezeichnung, dlg.ImageContent);

            Parent.RefreshData(MyAblagePage.eAction.RefreshDocumentFolder);
        }

        /// <summary>
        /// First refresh half for folder files. With no selected folder, it queries folder number
        /// 0.
        /// </summary>
        private void RefreshFolder1()
        {
            _ablageQueryFiles.Clear();

            AblageRequest request = new AblageRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.AblageFolderLfdNr = AktAblageFolder == null ? 0 : AktAblageFolder.AblageFolderLfdNr;
            AblageResult result = WebApiAblage.Execute(AblageRequest.eCommand.SelectFolderFiles, request);
            if (result?.AblageQueryFiles != null)
                _ablageQueryFiles.AddRange(result.AblageQueryFiles);
        }

        /// <summary>
        /// Second refresh half: the bound list is refilled newest first by DatumEingestellt, and
        /// the file selection is cleared.
        /// </summary>
        private void RefreshFolder2()
        {
            TableAblageQueryFiles.Clear();
            AktAblageQueryFile = null;

            foreach (DataAblageQueryFile file in _ablageQueryFiles.OrderByDescending(d => d.DatumEingestellt))
                TableAblageQueryFiles.Add(file);
        }
        #endregion

        #region WINDOWS
        /// <summary>
        /// Checks the area and folder before reading the dropped data, and ignores drops without a
        /// name or content.
        /// </summary>
        public void OnAddDragDropFile(Telerik.Windows.DragDrop.DragEventArgs e)
        {
            if (AktBereich == DataAblageFolder.eFolderBereich.Unbekannt)
                return;

            if (AktAblageFolder == null)
                return;

            string dateiname = MyDragDropExtension.GetFileName(e);
            byte[] content = MyDragDropExtension.GetFileContent(e);

            if (string.IsNullOrWhiteSpace(dateiname))
                return;

            if (content == null)
                return;

            // The upload and refresh are queued on the parent's dispatcher. Both refresh halves
            // run directly instead of through BeginRefresh and EndRefresh, so CheckButtons is not
            // called.
            Parent.Dispatcher.BeginInvoke(new Action(() =>
            {
                UploadFile(dateiname, content);

                RefreshFolder1();
                RefreshFolder2();
            }));
        }

        public void LoadDocumentFromClipboard()
        {
            if (AktBereich == DataAblageFolder.eFolderBereich.Unbekannt)
                return;

            if (AktAblageFolder == null)
                return;

            // Only file drop lists are handled, and paths that no longer exist are skipped. Each
            // file is uploaded on its own, so IsUploadOk reflects only the last upload.
            if (Clipboard.ContainsFileDropList())
            {
                foreach (string filename in Clipboard.GetFileDropList())
                {
                    if (!File.Exists(filename))
                        continue;

                    byte[] content = File.ReadAllBytes(filename);
                    UploadFile(filename, content);
                }

                // The clipboard is emptied after the uploads, and the file list is reloaded once
                // at the end rather than per file.
                Clipboard.Clear();

                RefreshFolder1();
                RefreshFolder2();
            }
        }

        /// <summary>
        /// Copies the current document into the temp folder and puts that file on the clipboard as
        /// a file drop. The DMS number is tried before the filing file number.
        /// </summary>
        public void SaveCurrentDocumentToClipboard()
        {
            DataDmsDocumentContent document = null;

            if (AktAblageQueryFile != null && AktAblageQueryFile.DmsDocumentInfoLfdNr > 0)
                document = MyDocumentContentCache.GetDocumentByInfoId(AktAblageQueryFile.DmsDocumentInfoLfdNr);
            else if (AktAblageQueryFile != null && AktAblageQueryFile.AblageFileLfdNr > 0)
                document = MyDocumentContentCache.GetDocumentByAblageFile(AktAblageQueryFile.AblageFileLfdNr);

            if (document == null)
                return;

            string filepart1 = Path.GetFileNameWithoutExtension(AktAblageQueryFile.Dateiname);
            string filepart2 = DataAblageFile.ConvertFileExtension(document.Dateiformat);
            string path = Path.GetTempPath();

            string filename = "";
            // Tries the plain name first, then " (1)", " (2)" and so on until no file of that name
            // exists. For example, if Brief.pdf exists, the result is Brief (1).pdf.
            for (int i = 0; string.IsNullOrWhiteSpace(filename); i++)
            {
                filename = path + filepart1;
                if (i > 0)
                    filename = filename + " (" + i + ")";

                filename = filename + filepart2;
                if (File.Exists(filename))
                    filename = "";
            }

            File.WriteAllBytes(filename, document.Content);

            StringCollection files = new StringCollection();
            files.Add(filename);

            // The "Preferred DropEffect" entry set to Move tells the Windows shell that pasting
            // should move the temp file rather than copy it.
            DataObject d = new DataObject("Preferred DropEffect", DragDropEffects.Move);
            d.SetFileDropList(files);

            Clipboard.Clear();
            // Passing true asks the clipboard to keep the data after this application exits.
            Clipboard.SetDataObject(d, true);
        }
        #endregion

        #region MENU-TREEVIEW
        /// <summary>
        /// An item that is not a tree node, or whose Tag is not a folder, sets the selection to
        /// null. The refresh still runs and then loads folder 0.
        /// </summary>
        public void SelectFolder(object item)
        {
            DataAblageQueryFolder ablageFolder = (item as RadTreeViewItem)?.Tag as DataAblageQueryFolder;
            AktAblageFolder = ablageFolder;

            Parent.RefreshData(MyAblagePage.eAction.RefreshDocumentFolder);
        }

        /// <summary>
        /// Stamps tenant, area, plain folder type and the manual flag onto the folder. Number 0
        /// means new and uses AddFolder; any other number uses UpdateFolder. A duplicate name shows
        /// a translated alert, and the tree is not refreshed here.
        /// </summary>
        public void SaveAblageFolder(DataAblageFolder folder)
        {
            folder.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            folder.FolderBereich = AktBereich;
            folder.FolderType = DataAblageFolder.eFolderType.OhneSonderfunktion;
            folder.IsManuellAngelegt = true;

            AblageResult result = null;

            AblageRequest request = new AblageRequest();
            request.AblageFolder = folder;

            if (folder.AblageFolderLfdNr == 0)
                result = WebApiAblage.Execute(AblageRequest.eCommand.AddFolder, request);
            else
                result = WebApiAblage.Execute(AblageRequest.eCommand.UpdateFolder, request);

            if (result.Status == AblageResult.eStatus.FehlerDoppelterOrdner)
                MyRadWindow.AlertAsync(string.Format(MyGlobal.GetTranslation("GlobalHeader-OrdnerDoppelt"), folder.BezeichnungGlobal), true, null);
        }

        /// <summary>
        /// Fetches the full folder record of the current selection, sending only the folder number.
        /// It returns null when nothing is selected.
        /// </summary>
        public DataAblageFolder LoadAktFolder()
        {
            if (AktAblageFolder == null)
                return null;

            AblageRequest request = new AblageRequest();
            request.AblageFolderLfdNr = AktAblageFolder.AblageFolderLfdNr;

            AblageResult result = WebApiAblage.Execute(AblageRequest.eCommand.SelectFolder, request);
            return result.AblageFolder;
        }

        /// <summary>
        /// Deletes the selected folder on the server and ignores the result. The bound tree and the
        /// selection are left unchanged.
        /// </summary>
        public void RemoveFolder()
        {
            if (AktAblageFolder == null)
                return;

            AblageRequest request = new AblageRequest();
            request.AblageFolderLfdNr = AktAblageFolder.AblageFolderLfdNr;
            WebApiAblage.Execute(AblageRequest.eCommand.DeleteFolder, request);
        }

        /// <summary>
        /// Entries with filing file number 0 are ignored, so a document known only by its DMS
        /// number is never deleted here.
        /// </summary>
        public void RemoveFile(DataAblageQueryFile datei)
        {
            if (datei == null || datei.AblageFileLfdNr == 0)
                return;

            AblageRequest request = new AblageRequest();
            request.AblageFileLfdNr = datei.AblageFileLfdNr;
            WebApiAblage.Execute(AblageRequest.eCommand.DeleteFile, request);
        }
        #endregion

        #region STANDARD-MENU
        /// <summary>
        /// Writes the current document's bytes to the given path, DMS number first. Nothing is
        /// written when no file is selected or the cache returns no content.
        /// </summary>
        public void SaveCurrentDocument(string dateiname)
        {
            if (AktAblageQueryFile != null && AktAblageQueryFile.DmsDocumentInfoLfdNr > 0)
            {
                DataDmsDocumentContent document = MyDocumentContentCache.GetDocumentByInfoId(AktAblageQueryFile.DmsDocumentInfoLfdNr);
                if (document?.Content != null)
                    File.WriteAllBytes(dateiname, document.Content);
            }
            else if (AktAblageQueryFile != null && AktAblageQueryFile.AblageFileLfdNr > 0)
            {
                DataDmsDocumentContent document = MyDocumentContentCache.GetDocumentByAblageFile(AktAblageQueryFile.AblageFileLfdNr);
                if (document?.Content != null)
                    File.WriteAllBytes(dateiname, document.Content);
            }
        }

        /// <summary>
        /// Sends the whole current query file so the server can store its edited properties. The
        /// result is not used.
        /// </summary>
        public void UpdateCurrentFileProperties()
        {
            if (AktAblageQueryFile == null)
                return;

            AblageRequest request = new AblageRequest();
            request.AblageQueryFile = AktAblageQueryFile;
            AblageResult result = WebApiAblage.Execute(AblageRequest.eCommand.UpdateFileProperties, request);
        }
        #endregion
    }
}
