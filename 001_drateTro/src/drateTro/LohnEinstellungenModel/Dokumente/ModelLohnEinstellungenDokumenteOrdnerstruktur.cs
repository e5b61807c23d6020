/*
 * Keeps a tree of archive folders, their document-type assignments and their display options in
 * step with a payroll web service, for one settings page. Each refresh runs in two steps with the
 * same action value. BeginRefresh makes the service calls and fills private lists, and EndRefresh
 * then rebuilds the page's tree and the bound row collections from those lists. AktFolder is the
 * folder being edited; Update sends it back to the service before a new folder is created and when
 * the page is left. The editing methods for folders and assignments call the service at once and
 * then change the tree or the row collections directly.
 */
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using System.Collections.Generic;
using drateTro.LohnEinstellungenPages;
using System.Windows.Data;
using drateTro.Formatter;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.TelerikExtensions;
using System.Linq;
using privoRo.Extras;
using System.IO;
using MyGlobal = drateTro.Global.MyGlobal;
using RadTreeViewItem = Telerik.Windows.Controls.RadTreeViewItem;

namespace drateTro.LohnEinstellungenModel.Dokumente
{
    public class ModelLohnEinstellungenDokumenteOrdnerstruktur : BindableBase
    {
        /// <summary>
        /// Holds only the reply of an Export request; EndRefresh reads its Content for the file
        /// that is written.
        /// </summary>
        private LohnResult _result;

        /// <summary>
        /// Target path for the export file; it has to be set before EndRefresh runs for Export,
        /// because the bytes are written to this path.
        /// </summary>
        private string _dateiname;

        public string Dateiname
        {
            get => _dateiname;
            set => SetProperty(ref _dateiname, value);
        }


        /// <summary>
        /// Staging lists filled by BeginRefresh and read by EndRefresh; only the public collections
        /// below are bound to the page.
        /// </summary>
        private List<DataLohnBridalorDokumenttyp> _tableBridalorDokumenttyp;

        private List<DataLohnBridalorArchivFolder> _tableBridalorArchivFolder;

        private List<DataExtrasLohnAuswertungenStamm> _tableAuswertungen { get; set; }

        /// <summary>
        /// Access-right entries from the folder query, keyed by text; they are handed unchanged to
        /// the selection dialog in OnZugriffsrecht.
        /// </summary>
        private Dictionary<string, int> _tableZugriffExecute;

        /// <summary>
        /// Assignments of the current folder, keyed by document-type number, so a document type can
        /// belong to this folder at most once; Add throws on a second entry with the same key.
        /// </summary>
        private Dictionary<int, DataLohnBridalorArchivFolderDokumenttypZuordnung> _dictBridalorArchivFolderDokumenttypZuordnung;

        /// <summary>
        /// Bound flag for the delete command; it becomes true only for a selected leaf node whose
        /// folder has a number of at least 1.
        /// </summary>
        private bool _isDeleteEnabled;

        public bool IsDeleteEnabled
        {
            get => _isDeleteEnabled;
            set => SetProperty(ref _isDeleteEnabled, value);
        }


        /// <summary>
        /// Chooses which group of folders the folder query and new folders belong to; it also
        /// decides whether the partial access-right field can be shown.
        /// </summary>
        private MyGlobalEnums.eBereichZuordnung _aktBereich;
        public MyGlobalEnums.eBereichZuordnung AktBereich
        {
            get => _aktBereich;
            set => SetProperty(ref _aktBereich, value);
        }


        private System.Windows.Visibility _auswertungstypVisible;
        public System.Windows.Visibility AuswertungstypVisible
        {
            get => _auswertungstypVisible;
            set => SetProperty(ref _auswertungstypVisible, value);
        }


        private System.Windows.Visibility _zugriffsrechtVisible;
        public System.Windows.Visibility ZugriffsrechtVisible
        {
            get => _zugriffsrechtVisible;
            set => SetProperty(ref _zugriffsrechtVisible, value);
        }


        private System.Windows.Visibility _teilZugriffsrechtVisible;
        public System.Windows.Visibility TeilZugriffsrechtVisible
        {
            get => _teilZugriffsrechtVisible;
            set => SetProperty(ref _teilZugriffsrechtVisible, value);
        }



        private System.Windows.Visibility _dokumenttypenVisible;
        public System.Windows.Visibility DokumenttypenVisible
        {
            get => _dokumenttypenVisible;
            set => SetProperty(ref _dokumenttypenVisible, value);
        }


        /// <summary>
        /// Folder being edited; EndRefresh resets it in place, so the same instance stays in use.
        /// </summary>
        public DataLohnBridalorArchivFolder AktFolder { get; set; }

        public RadObservableCollection<DataLohnBridalorDokumenttypEx> TableZeilenAusgewaehlt { get; set; }
        public RadObservableCollection<DataLohnBridalorDokumenttypEx> TableZeilenNichtAusgewaehlt { get; set; }
        public RadObservableCollection<DataExtrasLohnAuswertungenStamm> TableAuswertungen { get; set; }

        public PageLohnEinstellungenDokumenteOrdnerstruktur Parent { get; set; }


        /// <summary>
        /// Starts with empty collections, the Lohnarchiv area, every detail section visible and
        /// delete disabled; AktFolder starts as a new instance rather than null.
        /// </summary>
        public ModelLohnEinstellungenDokumenteOrdnerstruktur()
        {
            _tableBridalorDokumenttyp = new List<DataLohnBridalorDokumenttyp>();
            _tableBridalorArchivFolder = new List<DataLohnBridalorArchivFolder>();
            _dictBridalorArchivFolderDokumenttypZuordnung = new Dictionary<int, DataLohnBridalorArchivFolderDokumenttypZuordnung>();
            _tableZugriffExecute = new Dictionary<string, int>();
            _tableAuswertungen = new List<DataExtrasLohnAuswertungenStamm>();

            TableZeilenAusgewaehlt = new RadObservableCollection<DataLohnBridalorDokumenttypEx>();
            TableZeilenNichtAusgewaehlt = new RadObservableCollection<DataLohnBridalorDokumenttypEx>();
            TableAuswertungen = new RadObservableCollection<DataExtrasLohnAuswertungenStamm>();

            AktFolder = new DataLohnBridalorArchivFolder();
            AktBereich = MyGlobalEnums.eBereichZuordnung.Lohnarchiv;
            AuswertungstypVisible = System.Windows.Visibility.Visible;
            ZugriffsrechtVisible = System.Windows.Visibility.Visible;
            TeilZugriffsrechtVisible = System.Windows.Visibility.Visible;
            DokumenttypenVisible = System.Windows.Visibility.Visible;
            IsDeleteEnabled = false;

        }

        /// <summary>
        /// Fills only the staging fields; a reply with a missing list leaves the matching staging
        /// list empty, so the next EndRefresh shows nothing for it.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Cleared first so that an Export can only write content from its own request and
            // never from an earlier one.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                _tableBridalorDokumenttyp.Clear();
                _tableBridalorArchivFolder.Clear();
                _tableZugriffExecute.Clear();
                _tableAuswertungen.Clear();

                _dictBridalorArchivFolderDokumenttypZuordnung.Clear();

                LohnRequest request = new LohnRequest();
                // Its reply is ignored; this call is made before the folders are read, and the
                // folders are then queried for the current area only.
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.BridalorDokumenttypenAbgleichen, request);

                request = new LohnRequest();

                request.BridalorArchivFolder = new DataLohnBridalorArchivFolder();
                request.BridalorArchivFolder.ArtZuordnung = AktBereich;

                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorArchivFolder, request);

                if (result?.BridalorArchivFolder != null)
                {
                    _tableBridalorArchivFolder.AddRange(result.BridalorArchivFolder);
                }

                if (result?.ExtrasLohnAuswertungenStamm != null)
                {
                    _tableAuswertungen.AddRange(result.ExtrasLohnAuswertungenStamm);
                }

                if (result?.BridalorZugriffExecute != null)
                {
                    foreach (var item in result.BridalorZugriffExecute)
                    {
                        // Dictionary.Add throws if a key comes back twice.
                        _tableZugriffExecute.Add(item.Key, item.Value);
                    }
                }
            }


            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {

                // The assignments and document types are cleared even when no folder is selected,
                // so in that case EndRefresh leaves both row tables empty.
                _dictBridalorArchivFolderDokumenttypZuordnung.Clear();

                _tableBridalorDokumenttyp.Clear();

                if (AktFolder.BridalorArchivFolderLfdNr > 0)
                {
                    LohnRequest request = new LohnRequest();
                    request.PrimaryKey = AktFolder.BridalorArchivFolderLfdNr;

                    // The folder number is sent as the primary key, and one reply holds both the
                    // document types and this folder's assignments.
                    LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorArchivFolderDokumenttypZuordnung, request);

                    if (result?.BridalorDokumenttypen != null)
                    {
                        _tableBridalorDokumenttyp.AddRange(result.BridalorDokumenttypen);
                    }

                    if (result?.BridalorArchivFolderDokumenttypZuordnung != null)
                    {
                        foreach (DataLohnBridalorArchivFolderDokumenttypZuordnung item in result.BridalorArchivFolderDokumenttypZuordnung)
                        {
                            // Keyed by the document-type number so EndRefresh can look each
                            // document type up directly.
                            _dictBridalorArchivFolderDokumenttypZuordnung.Add(item.FkBridalorDokumenttypLfdNr, item);
                        }
                    }

                }
            }


            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                LohnRequest request = new LohnRequest();

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ExportLohnEinstellungenDokumenteOrdnerstruktur, request);
            }
        }

        /// <summary>
        /// Runs after BeginRefresh for the same action and turns the staging lists into tree nodes
        /// and bound rows.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The tree and every row table are cleared before rebuilding, so folders from an
                // earlier area or an earlier load never stay behind.
                Parent.TreeOrdner.Items.Clear();
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();
                TableAuswertungen.Clear();

                TableAuswertungen.AddRange(_tableAuswertungen);

                // Resets the edited folder in place instead of replacing it, and delete is
                // switched off because no node is selected after the rebuild.
                AktFolder.CopyFrom(new DataLohnBridalorArchivFolder());

                IsDeleteEnabled = false;

                // Only the top-level folders are in this list; their children come from
                // ChildFolder and are added by CreateTree.
                foreach (DataLohnBridalorArchivFolder item in _tableBridalorArchivFolder)
                {
                    Binding bindingFolderHeader = new Binding();
                    // The header shows BezeichnungKey after it passes through
                    // MyTranslationFormatter; the node's DataContext is the folder, so the binding
                    // resolves against it.
                    bindingFolderHeader.Path = new System.Windows.PropertyPath(nameof(DataLohnBridalorArchivFolder.BezeichnungKey));
                    bindingFolderHeader.Mode = BindingMode.TwoWay;
                    bindingFolderHeader.Converter = new MyTranslationFormatter();

                    RadTreeViewItem node = new RadTreeViewItem();


                    node.DataContext = item;
                    node.SetBinding(HeaderedItemsControl.HeaderProperty, bindingFolderHeader);

                    CreateTree(node, item.ChildFolder);

                    Parent.TreeOrdner.Items.Add(node);
                }

                // Every level is expanded after the rebuild, so the whole structure is visible.
                Parent.TreeOrdner.ExpandAll();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableZeilenAusgewaehlt.Clear();
                TableZeilenNichtAusgewaehlt.Clear();

                // Splits the document types by assignment. Example: with types 1, 2 and 3 and an
                // assignment only for 2, type 2 goes to the selected table with its assignment
                // number and types 1 and 3 go to the unselected table.
                foreach (DataLohnBridalorDokumenttyp item in _tableBridalorDokumenttyp)
                {
                    DataLohnBridalorDokumenttypEx zeile = DataLohnBridalorDokumenttypEx.Create(item);

                    if (_dictBridalorArchivFolderDokumenttypZuordnung.ContainsKey(item.BridalorDokumenttypLfdNr))
                    {
                        DataLohnBridalorArchivFolderDokumenttypZuordnung data = _dictBridalorArchivFolderDokumenttypZuordnung[item.BridalorDokumenttypLfdNr];

                        // The row keeps the assignment number so that UnSelectZeile can later send
                        // it to remove this assignment.
                        zeile.FkBridalorArchivFolderDokumenttypZuordnungLfdNr = data.BridalorArchivFolderDokumenttypZuordnungLfdNr;

                        TableZeilenAusgewaehlt.Add(zeile);
                    }
                    else
                    {
                        TableZeilenNichtAusgewaehlt.Add(zeile);
                    }


                }

                RadTreeViewItem selectedNode = Parent.TreeOrdner.SelectedItem as RadTreeViewItem;

                // Same check as in RemoveFolder: only a selected node without child nodes, whose
                // folder has a number of at least 1, can be deleted.
                if (selectedNode == null || selectedNode.Items.Count > 0 || AktFolder == null || AktFolder.BridalorArchivFolderLfdNr < 1)
                {
                    IsDeleteEnabled = false;
                }
                else
                {
                    IsDeleteEnabled = true;
                }



            }

            if (action == MyPageBackgroundWorker.eAction.Export)
            {
                // Nothing is written when the reply has no content, and no message is shown in
                // that case.
                if (_result?.Content == null)
                {
                    return;
                }

                try
                {
                    File.WriteAllBytes(Dateiname, _result.Content);
                }
                catch (System.Exception ex)
                {
                    // Write errors such as a bad path or no access are shown in an error dialog
                    // and not passed on.
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }
        }

        /// <summary>
        /// Builds the subtree depth-first: each child gets its own children before it is added to
        /// parent. An empty ChildFolder list ends the recursion, but the list must not be null.
        /// </summary>
        private void CreateTree(RadTreeViewItem parent, List<DataLohnBridalorArchivFolder> liste)
        {
            foreach (DataLohnBridalorArchivFolder item in liste)
            {
                Binding bindingFolderHeader = new Binding();
                bindingFolderHeader.Path = new System.Windows.PropertyPath(nameof(DataLohnBridalorArchivFolder.BezeichnungKey));
                bindingFolderHeader.Mode = BindingMode.TwoWay;
                bindingFolderHeader.Converter = new MyTranslationFormatter();

                RadTreeViewItem node = new RadTreeViewItem();


                node.DataContext = item;
                node.SetBinding(HeaderedItemsControl.HeaderProperty, bindingFolderHeader);

                CreateTree(node, item.ChildFolder);

                parent.Items.Add(node);
            }
        }


        /// <summary>
        /// Creates a folder on the service and adds its node without reloading the whole tree. art
        /// 1 makes a top-level folder, art 2 a child of the current folder and art 3 a sibling with
        /// the same parent.
        /// </summary>
        public void OnClickNewFolder(int art)
        {

            // Saves any edits to the current folder before the refresh at the end reloads the
            // details.
            Update(AktFolder);


            LohnRequest request = new LohnRequest();


            request.BridalorArchivFolder = new DataLohnBridalorArchivFolder();
            request.BridalorArchivFolder.ArtZuordnung = AktBereich;

            if (art == 1)
            {

                // A parent number of 0 puts the folder at the top level.
                request.BridalorArchivFolder.FkBridalorArchivFolderParentLfdNr = 0;
            }

            if (art == 2)
            {

                request.BridalorArchivFolder.FkBridalorArchivFolderParentLfdNr = AktFolder.BridalorArchivFolderLfdNr;
            }

            if (art == 3)
            {

                request.BridalorArchivFolder.FkBridalorArchivFolderParentLfdNr = AktFolder.FkBridalorArchivFolderParentLfdNr;
            }

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorArchivFolder, request);

            // Only the first returned folder is used; if the insert returns nothing, no node is
            // added and only the details refresh runs.
            if (result?.BridalorArchivFolder != null && result.BridalorArchivFolder.Count > 0)
            {
                DataLohnBridalorArchivFolder folder = result.BridalorArchivFolder.FirstOrDefault();
                _tableBridalorArchivFolder.Add(folder);

                Binding bindingFolderHeader = new Binding();
                bindingFolderHeader.Path = new System.Windows.PropertyPath(nameof(DataLohnBridalorArchivFolder.BezeichnungKey));
                bindingFolderHeader.Mode = BindingMode.TwoWay;
                bindingFolderHeader.Converter = new MyTranslationFormatter();

                RadTreeViewItem node = new RadTreeViewItem();


                node.DataContext = folder;
                node.SetBinding(HeaderedItemsControl.HeaderProperty, bindingFolderHeader);

                RadTreeViewItem parent = Parent.TreeOrdner.SelectedItem as RadTreeViewItem;

                // The node's place in the tree follows the same art values. For art 2 a selected
                // node is needed, and for art 3 the selected node's parent item is needed;
                // otherwise no node is added here.
                if (art == 1)
                {
                    Parent.TreeOrdner.Items.Add(node);
                }

                if (art == 2 && parent != null)
                {
                    parent.Items.Add(node);
                }

                if (art == 3)
                {
                    if (parent?.ParentItem != null)
                    {
                        parent.ParentItem.Items.Add(node);
                    }
                }
            }

            // Reloads the document-type rows for whatever folder is current after the insert.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Sends a whole folder to the service; null or folders with a number below 1 are skipped,
        /// and the reply is ignored.
        /// </summary>
        public void Update(DataLohnBridalorArchivFolder data)
        {
            if (data == null || data.BridalorArchivFolderLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();

            request.BridalorArchivFolder = data;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorArchivFolder, request);
        }


        /// <summary>
        /// Only leaf folders can be removed, and only after the user confirms. The current folder
        /// is reset before the node is taken out of the tree, then RefreshDetails is triggered.
        /// </summary>
        public void RemoveFolder()
        {

            RadTreeViewItem selectedNode = Parent.TreeOrdner.SelectedItem as RadTreeViewItem;

            if (selectedNode == null || selectedNode.Items.Count > 0 || AktFolder == null || AktFolder.BridalorArchivFolderLfdNr < 1)
            {
                return;
            }

            // The prompt text is a translated format string filled with the translated folder
            // name; if the user declines, nothing is removed.
            if (!MyRadWindow.Confirm(string.Format(MyGlobal.GetTranslation("GlobalHeader-OrdnerLoeschen"), MyGlobal.GetTranslation(AktFolder.BezeichnungKey))))
            {
                return;
            }

            LohnRequest request = new LohnRequest();

            request.BridalorArchivFolder = AktFolder;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorArchivFolder, request);

            // The folder is cleared locally right after the remove request, so later saves from
            // Update are skipped because of its number.
            AktFolder.Clear();
            IsDeleteEnabled = false;

            // A top-level node has no parent item, so it is removed from the tree itself.
            if (selectedNode.ParentItem != null)
            {
                selectedNode.ParentItem.Items.Remove(selectedNode);
            }
            else
            {
                Parent.TreeOrdner.Items.Remove(selectedNode);
            }


            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }


        /// <summary>
        /// Sets the four section visibilities from the chosen category; with no selection all four
        /// sections are collapsed.
        /// </summary>
        public void SelectKategorie(DataCombobox<MyGlobalEnums.eArchivArtDialog> artDialog)
        {
            if (artDialog == null)
            {
                AuswertungstypVisible = System.Windows.Visibility.Collapsed;
                ZugriffsrechtVisible = System.Windows.Visibility.Collapsed;
                TeilZugriffsrechtVisible = System.Windows.Visibility.Collapsed;
                DokumenttypenVisible = System.Windows.Visibility.Collapsed;

                return;
            }

            // Example: Auswertung in the Lohnarchiv area shows the report type, access right and
            // partial access right and hides the document types, while DokumenteJahresakte shows
            // the document types and access right and hides the report type.
            bool isDokumenteDauerakte = artDialog.Wert == MyGlobalEnums.eArchivArtDialog.DokumenteDauerakte || artDialog.Wert == MyGlobalEnums.eArchivArtDialog.DokumenteJahresakte || artDialog.Wert == MyGlobalEnums.eArchivArtDialog.DokumenteMonatsakte || artDialog.Wert == MyGlobalEnums.eArchivArtDialog.DokumenteProbeabrechnung;
            bool isZugriffsrecht = artDialog.Wert != MyGlobalEnums.eArchivArtDialog.Ueberschrift && artDialog.Wert != MyGlobalEnums.eArchivArtDialog.UeberschriftJahr && artDialog.Wert != MyGlobalEnums.eArchivArtDialog.Unbekannt;
            bool isAuswertung = artDialog.Wert == MyGlobalEnums.eArchivArtDialog.Auswertung;
            // The partial access right depends on both the category and the area, so it is hidden
            // outside Lohnarchiv even when the access right is shown.
            bool isTeilZugriffsrecht = isZugriffsrecht && AktBereich == MyGlobalEnums.eBereichZuordnung.Lohnarchiv;

            AuswertungstypVisible = isAuswertung ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            ZugriffsrechtVisible = isZugriffsrecht ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            TeilZugriffsrechtVisible = isTeilZugriffsrecht ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
            DokumenttypenVisible = isDokumenteDauerakte ? System.Windows.Visibility.Visible : System.Windows.Visibility.Collapsed;
        }

        /// <summary>
        /// Only saved folders can get an access right; the modal dialog lists the entries loaded on
        /// the last RefreshChildPage.
        /// </summary>
        public void OnZugriffsrecht()
        {
            if (AktFolder == null || AktFolder.BridalorArchivFolderLfdNr < 1)
            {
                return;
            }

            DlgSelectZugriffExecute dlg = new DlgSelectZugriffExecute(_tableZugriffExecute);
            dlg.ShowDialog();

            if (dlg.AktZugriffExecute != null)
            {
                // The German name of the chosen entry is stored on the folder; it is sent to the
                // service only by a later Update, such as the one in OnPageExit.
                AktFolder.ZugriffExecute = dlg.AktZugriffExecute.BezeichnungDeutsch;
            }
        }

        /// <summary>
        /// Clears the access right of a saved folder to an empty string; like OnZugriffsrecht, the
        /// change reaches the service only through a later Update.
        /// </summary>
        public void OnZugriffsrechtDelete()
        {
            if (AktFolder == null || AktFolder.BridalorArchivFolderLfdNr < 1)
            {
                return;
            }

            AktFolder.ZugriffExecute = "";
        }

        /// <summary>
        /// Assigns a document type to the current folder on the service, then moves the row from
        /// the unselected to the selected table. Nothing changes locally if the service returns no
        /// assignment.
        /// </summary>
        public void SelectZeile(DataLohnBridalorDokumenttypEx data)
        {
            if (data == null || data.BridalorDokumenttypLfdNr < 1 || AktFolder == null || AktFolder.BridalorArchivFolderLfdNr < 1)
            {
                return;
            }

            DataLohnBridalorArchivFolderDokumenttypZuordnung zuordnung = new DataLohnBridalorArchivFolderDokumenttypZuordnung();

            zuordnung.FkBridalorArchivFolderLfdNr = AktFolder.BridalorArchivFolderLfdNr;
            zuordnung.FkBridalorDokumenttypLfdNr = data.BridalorDokumenttypLfdNr;

            LohnRequest request = new LohnRequest();
            request.BridalorArchivFolderDokumenttypZuordnung = zuordnung;

            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorArchivFolderDokumenttypZuordnung, request);

            if (result?.BridalorArchivFolderDokumenttypZuordnung == null || result.BridalorArchivFolderDokumenttypZuordnung.Count < 1)
            {
                return;
            }

            // The number is stored in the dictionary entry and copied onto the moved row, so
            // UnSelectZeile sends the current value.
            zuordnung.BridalorArchivFolderDokumenttypZuordnungLfdNr = result.BridalorArchivFolderDokumenttypZuordnung.FirstOrDefault().BridalorArchivFolderDokumenttypZuordnungLfdNr;
            data.FkBridalorArchivFolderDokumenttypZuordnungLfdNr = zuordnung.BridalorArchivFolderDokumenttypZuordnungLfdNr;

            // Add throws if this document type already has an entry, so a row should be assigned
            // only once.
            _dictBridalorArchivFolderDokumenttypZuordnung.Add(data.BridalorDokumenttypLfdNr, zuordnung);

            // The row is added before it is removed, so it stays in at least one table while it
            // moves.
            TableZeilenAusgewaehlt.Add(data);
            TableZeilenNichtAusgewaehlt.Remove(data);


        }

        /// <summary>
        /// Removes the assignment by the number stored on the row. Unlike SelectZeile, it does not
        /// check the current folder, and the service reply is ignored, so the row moves back even
        /// if the removal failed.
        /// </summary>
        public void UnSelectZeile(DataLohnBridalorDokumenttypEx data)
        {
            if (data == null || data.BridalorDokumenttypLfdNr < 1)
            {
                return;
            }

            DataLohnBridalorArchivFolderDokumenttypZuordnung zuordnung = new DataLohnBridalorArchivFolderDokumenttypZuordnung();

            zuordnung.BridalorArchivFolderDokumenttypZuordnungLfdNr = data.FkBridalorArchivFolderDokumenttypZuordnungLfdNr;

            LohnRequest request = new LohnRequest();
            request.BridalorArchivFolderDokumenttypZuordnung = zuordnung;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorArchivFolderDokumenttypZuordnung, request);

            _dictBridalorArchivFolderDokumenttypZuordnung.Remove(data.BridalorDokumenttypLfdNr);

            TableZeilenNichtAusgewaehlt.Add(data);
            TableZeilenAusgewaehlt.Remove(data);

        }

        /// <summary>
        /// Saves the edits to the current folder when the page is left; nothing is sent if no saved
        /// folder is selected.
        /// </summary>
        public void OnPageExit()
        {
            Update(AktFolder);
        }

    }

}
