/*
 * Drives the payroll archive main page: loads a folder tree, document types and periods for one
 * year, shows the tree and hosts a child page chosen by the selected tree row. RefreshMandant is
 * the only action that fetches anything here; its EndRefresh rebuilds the tree, sets toolbar
 * buttons from access rights and then passes a RefreshChildPage on to the current child page. Any
 * other action is forwarded unchanged to the child page's refresh. Most toolbar handlers only
 * forward to the child page's model, while the sort, release and new-document dialogs end with a
 * full RefreshMandant.
 */
#nullable enable annotations
#nullable enable warnings
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Lohnarchiv;
using System.Collections.Generic;
using System.Linq;using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static privoRo.Global.MyGlobalEnums;


namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivMain : BindableBase, IMyBackgroundModel
    {
        /// <summary>
        /// Buffers filled by BeginRefresh and read by EndRefresh and CreateEditDocument; they are
        /// separate from the bound TableTreeDokumente collection.
        /// </summary>
        private List<DataLohnOrdnerTreeZeile>   _tableLohnOrdnerTreeZeilen;
        private List<DataLohnBridalorDokumenttyp> _tableDokumenttypen;
        private List<DataComboboxZeitraum>      _tableZeitraum;
        /// <summary>
        /// Tree row whose child page is shown; set to null when the tree is rebuilt and when the
        /// selected object is not a tree row.
        /// </summary>
        public  DataLohnOrdnerTreeZeile? AktZeile;
        private MyLohnarchivBasePage?   _childPage;
        private MyZugriffsrechte        _zugriffsrechte;
        
        /// <summary>
        /// Sort keys sent with every RefreshMandant request; OnSort lets a dialog change them
        /// before reloading.
        /// </summary>
        private DataLohnarchivRequest.eSortierung _sortierung1;
        private DataLohnarchivRequest.eSortierung _sortierung2;

        /// <summary>
        /// Year and VKZ flag sent with every RefreshMandant request.
        /// </summary>
        public int Jahr;
        public bool IsAlleVkzAnzeigen;

        public ModelLohnarchivMain()
        {
            _zugriffsrechte          = new MyZugriffsrechte();
            
            _tableLohnOrdnerTreeZeilen = new List<DataLohnOrdnerTreeZeile>();
            _tableDokumenttypen      = new List<DataLohnBridalorDokumenttyp>();
            _tableZeitraum   = new List<DataComboboxZeitraum>();
            
            TableTreeDokumente         = new RadObservableCollection<RadTreeViewItem>();
            AktZeile                 = null;
            IsAlleVkzAnzeigen        = false;
            Sortierung1              = DataLohnarchivRequest.eSortierung.Standard;
            Sortierung2              = DataLohnarchivRequest.eSortierung.Standard;
        }

        public void BeginRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                // The lists are emptied before the fetch, so a result lacking any of these parts
                // leaves that list empty instead of keeping the previous data.
                _tableLohnOrdnerTreeZeilen.Clear();
                _tableDokumenttypen.Clear();
                _tableZeitraum.Clear();
                
                var request = new LohnRequest();
                request.Jahr              = Jahr;
                request.IsAlleVkzAnzeigen = IsAlleVkzAnzeigen;
                request.LohnarchivRequest = new DataLohnarchivRequest();
                // Jahr and IsAlleVkzAnzeigen are set both on the outer request and on the nested
                // LohnarchivRequest, together with the two sort keys.
                request.LohnarchivRequest.IsAlleVkzAnzeigen = IsAlleVkzAnzeigen;
                request.LohnarchivRequest.Jahr               = Jahr;
                request.LohnarchivRequest.Sortierung1        = Sortierung1;
                request.LohnarchivRequest.Sortierung2        = Sortierung2;
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivMain, request);
                if (result?.LohnOrdnerTreeZeile != null)
                {
                    _tableLohnOrdnerTreeZeilen.AddRange(result.LohnOrdnerTreeZeile);
                }
                if (result?.BridalorDokumenttypen != null)
                {
                     _tableDokumenttypen.AddRange(result.BridalorDokumenttypen);
                }
                if (result?.ListeZeitraum != null)
                {
                    _tableZeitraum.AddRange(result.ListeZeitraum);
                }

                // Access rights are rebuilt from this result; EndRefresh reads them for the
                // toolbar.
                _zugriffsrechte.Init(result);
            }
        }

        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                // The old child page's model is cleared and told it is being left, and AktZeile is
                // dropped because its tree items are replaced. _childPage itself stays and is
                // refreshed at the end.
                _childPage?.Model?.ClearPage();
                OnExitChildPage();
                AktZeile = null;
                TableTreeDokumente.Clear();
                // Each top row becomes a node, and its children are added recursively below it.
                foreach (var item in _tableLohnOrdnerTreeZeilen)
                {
                    var parent = CreateTreeViewItem(item);
                    CreateChildZeilen(parent, item.Children);
                    TableTreeDokumente.Add(parent);
                }
                
                // The cache-reset button is shown only with the developer right, and adding
                // documents is enabled only with the document write right.
                var showResetButton                   = _zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Developer#ResetCache");
                MainPage.ToolbarItems.BtnDebug.Visibility = showResetButton ? Visibility.Visible : Visibility.Collapsed;
                var show                             = _zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Dokumente#Schreiben");
                MainPage.ToolbarItems.BtnDocumentAdd.IsEnabled = show;
                
                // The child page reloads only after the tree has been rebuilt, so it sees the new
                // year, VKZ flag and sort order.
                if (_childPage != null && _childPage.HasBackgroundModel)
                {
                    _childPage?.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
                }
            }
            else
            {
                // Any other action is handed to the child page unchanged, so the child's model
                // decides what it means.
                if (_childPage != null && _childPage.HasBackgroundModel)
                {
                    _childPage?.RefreshData(BackgroundAction);
                }
            }
        }
        
        /// <summary>
        /// Recursion depth equals the depth of the tree; Children must be non-null at every level,
        /// since foreach over a null list throws.
        /// </summary>
        private void CreateChildZeilen(RadTreeViewItem parent, List<DataLohnOrdnerTreeZeile> children)
        {
            foreach (var child in children)
            {
                var node = CreateTreeViewItem(child);
                CreateChildZeilen(node, child.Children);
                parent.Items.Add(node);
            }
        }

        private RadTreeViewItem CreateTreeViewItem(DataLohnOrdnerTreeZeile zeile)
        {
            // The header is bound TwoWay to the row's Bezeichnung, resolved through the item's
            // DataContext.
            var binding = new Binding();
            binding.Path = new PropertyPath("Bezeichnung");
            binding.Mode = BindingMode.TwoWay;

            // Monthly document files, booking receipts, payment files and month headings start
            // collapsed; every other kind starts expanded.
            var isExpand = zeile.ArtDialog is eArchivArtDialog.DokumenteMonatsakte or
                                              eArchivArtDialog.Buchungsbelege or 
                                              eArchivArtDialog.Zahlungsdateien or
                                              eArchivArtDialog.UeberschriftMonat;
            
            var item = new RadTreeViewItem {IsExpanded = !isExpand, DataContext = zeile};
            item.SetBinding(System.Windows.Controls.HeaderedItemsControl.HeaderProperty, binding);
            return item;
        }
      
        public void OnCreateChildPage(object item)
        {
            // A selected object that is not a tree row gets the empty page.
            AktZeile = item as DataLohnOrdnerTreeZeile;
            if (AktZeile == null)
            {
                _childPage = new MyLohnarchivEmptyPage(MainPage, this);
            }
            else
            {
                switch (AktZeile.ArtDialog)
                {
                    case eArchivArtDialog.ArbeitsmittelLohnarchiv:
                        _childPage              = new PageLohnLohnarchivArbeitsmittel(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.Buchungsbelege:
                        _childPage              = new PageLohnLohnarchivBuchungsbeleg(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.ComplianceLohnarchiv:
                        _childPage              = new PageLohnLohnarchivCompliance(MainPage, this);
                        break;
                    
                    // The permanent, yearly and monthly document files share one document page;
                    // headings and unlisted kinds fall to the empty page.
                    case eArchivArtDialog.DokumenteDauerakte:
                        _childPage              = new PageLohnLohnarchivDokumente(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.DokumenteJahresakte:
                        _childPage              = new PageLohnLohnarchivDokumente(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.DokumenteMonatsakte:
                        _childPage              = new PageLohnLohnarchivDokumente(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.DokumenteProbeabrechnung:
                        _childPage              = new PageLohnLohnarchivProbeabrechnung(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.LohnarchivEntgelttabellen:
                        _childPage              = new PageLohnLohnarchivEntgelttabellen(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.LohnarchivFehlzeiten:
                        _childPage              = new PageLohnLohnarchivFehlzeiten(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.LohnarchivUnternehmensstammdaten:
                        _childPage              = new PageLohnLohnarchivUnternehmensstammdaten(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.LohnarchivUnterschriftenmappe:
                        _childPage              = new PageLohnLohnarchivUnterschriftenmappe(MainPage, this);
                        break;
                  
                    case eArchivArtDialog.MonatswerteJahresakte:
                        _childPage              = new PageLohnLohnarchivMonatswerte(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.LohnarchivRueckmeldungEau:
                        _childPage              = new PageLohnLohnarchivStatus(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.LohnarchivBetriebsveranstaltung:
                        _childPage              = new PageLohnLohnarchivBetriebsveranstaltungen(MainPage, this);
                        break;

                    case eArchivArtDialog.LohnarchivOrganigramm:
                        _childPage              = new PageLohnLohnarchivOrganigramm(MainPage, this);
                        break;

                    case eArchivArtDialog.Ueberschrift:
                        _childPage              = new MyLohnarchivEmptyPage(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.UeberschriftJahr:
                        _childPage              = new MyLohnarchivEmptyPage(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.UeberschriftMonat:
                        _childPage              = new MyLohnarchivEmptyPage(MainPage, this);
                        break;
                    
                    case eArchivArtDialog.Zahlungsdateien:
                        _childPage         = new PageLohnLohnarchivZahlungen(MainPage, this);
                        break;
                    
                    default:
                        _childPage         = new MyLohnarchivEmptyPage(MainPage, this);
                        break;
                }
            }
            // The page is placed in the frame first, and only pages with a background model then
            // load their data.
            MainPage.MyFrame.Content = _childPage;
            if (_childPage.HasBackgroundModel)
            {
                _childPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }

        public void OnExitChildPage()
        {
            // Lets the current child model react before it is replaced or reloaded.
            _childPage?.Model?.OnPageExit();
        }

        public void CheckButtons()
        {
            _childPage?.Model?.CheckButtons();
        }

        public void OnAccessDenied()
        {
            // The full reload follows no matter how the dialog was closed, unlike OnSort.
            new DlgLohnarchivFreigabeZuruecksetzen().ShowDialog();
            MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        public void OnAccessGranted()
        {
            // As with the release reset, a full reload follows no matter how the dialog was
            // closed.
            new DlgLohnarchivDokumenteFreigeben().ShowDialog();
            MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        public void OnSort()
        {
            var dlg = new DlgLohnSortierungAuswaehlen(this);
            dlg.ShowDialog();
            // A cancelled sort dialog leaves the data as it is; otherwise the new sort keys take
            // effect through a full reload.
            if (dlg.IsOk == false) return;
            MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        public void OnClipboardCopy()
        {
            _childPage?.Model?.OnClipboardCopy();
        }

        public void OnFilter()
        {
            _childPage?.Model?.OnFilter();
        }

        public void OnGear()
        {
            _childPage?.Model?.OnGear();
        }

        public void OnListLabel()
        {
            _childPage?.Model?.OnListLabel();
        }

        public void OnMitarbeiterChanged()
        {
            _childPage?.Model?.OnMitarbeiterChanged();
        }

        public void OnPageExit()
        {
            _childPage?.Model?.OnPageExit();
        }

        public void OnPrint()
        {
            _childPage?.Model?.OnPrint();
        }

        public void OnPrintGear()
        {
            _childPage?.Model?.OnPrintGear();
        }

        public void OnSave()
        {
            _childPage?.Model?.OnSave();
        }

        public void OnSavePdf()
        {
            _childPage?.Model?.OnSavePdf();
        }

        public void OnImportExcel()
        {
            _childPage?.Model?.OnImportExcel();
        }

        public void OnExportExcel()
        {
            _childPage?.Model?.OnExportExcel();
        }

        public void OnCalc()
        {
            _childPage?.Model?.OnCalc();
        }

        public void OnDeleteDocument()
        {
            _childPage?.Model?.OnDeleteDocument();
        }
        
        public void OnNewDocument()
        {
            var dlg = new DlgLohnarchivEditDocument(CreateEditDocument());
            dlg.ShowDialog();
            // The archive always reloads after the dialog closes, even if no document was added.
            MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }
        
        public ModelLohnarchivEditDokument CreateEditDocument()
        {
            // The edit model receives the document types and periods loaded by the last
            // RefreshMandant.
            return new ModelLohnarchivEditDokument(_tableDokumenttypen, _tableZeitraum);
        }

        public void OnDebug()
        {
            var request = new LohnRequest();
            // The result is ignored and no reload follows.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivDeveloperResetCache, request);
        }

        public void OnRefresh()
        {
            _childPage?.Model?.OnRefresh();
        }
        public DataLohnarchivRequest.eSortierung Sortierung1
        {
            get => _sortierung1;
            set
            {
                SetProperty(ref _sortierung1, value);
            }
        }
        public DataLohnarchivRequest.eSortierung Sortierung2
        {
            get => _sortierung2;
            set
            {
                SetProperty(ref _sortierung2, value);
            }
        }
        /// <summary>
        /// Creates the rights object if the field is null.
        /// </summary>
        internal MyZugriffsrechte MyZugriffsrechte => _zugriffsrechte ?? (_zugriffsrechte = new MyZugriffsrechte());
        public RadObservableCollection<RadTreeViewItem>   TableTreeDokumente         { get; set; }
        public MyBackgroundWorkerPage.eAction BackgroundAction      { get; set; }
        public PageLohnLohnarchivMain?       MainPage               { get; set; }
    }
}
