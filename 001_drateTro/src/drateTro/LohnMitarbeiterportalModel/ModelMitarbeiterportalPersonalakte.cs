/*
 * Drives the personnel-file page, which shows the employee's documents for one year as a folder
 * tree and places a detail page beside it for the selected folder. A refresh runs in two steps.
 * BeginRefresh loads the folder rows from the server into a private list, and EndRefresh rebuilds
 * the tree items from that list. EndRefresh then selects the previously chosen folder again by its
 * label, or falls back to an empty page. Refresh actions other than RefreshMitarbeiter, and the
 * save, print and clipboard actions, are passed on to the current child page's model.
 * OnCreateChildPage swaps that child page and starts a RefreshChildPage refresh for it.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.LohnPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using System.Collections.Generic;
using System.Text.Json;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyBackgroundWorkerPage;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalPersonalakte : IMyBackgroundModel
    {
        private MyZugriffsrechte _zugriffsrechte;
        private List<DataLohnOrdnerTreeZeile> _tableLohnOrdnerTreeZeilen;
        /// <summary>
        /// The row behind the current child page. It is null when no folder is selected or the
        /// empty page is shown.
        /// </summary>
        public DataLohnOrdnerTreeZeile AktZeile;

        private MyMitarbeiterportalBasePage _childPage;
        /// <summary>
        /// The year sent with the document request. It must be set before a RefreshMitarbeiter
        /// refresh.
        /// </summary>
        public int Jahr;

        public ModelMitarbeiterportalPersonalakte()
        {
            _tableLohnOrdnerTreeZeilen = new List<DataLohnOrdnerTreeZeile>();
            _zugriffsrechte = new MyZugriffsrechte();
            TableTreeDokumente = new RadObservableCollection<RadTreeViewItem>();
            AktZeile = null;
        }


        public void BeginRefresh()
        {
            if (BackgroundAction == eAction.RefreshMitarbeiter)
            {
                // The list is cleared first, so an empty or failed result leaves an empty tree
                // rather than stale rows.
                _tableLohnOrdnerTreeZeilen.Clear();

                LohnRequest req = new LohnRequest();
                req.Jahr = Jahr;

                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalMitarbeiterdokumente, req);
                if (result?.LohnOrdnerTreeZeile != null)
                {
                    _tableLohnOrdnerTreeZeilen.AddRange(result.LohnOrdnerTreeZeile);
                }
                _zugriffsrechte.Init(result);
            }
            else
            {
                // Any other action, such as the RefreshChildPage started by OnCreateChildPage,
                // belongs to the child page.
                _childPage?.Model?.BeginRefresh(BackgroundAction);
            }
        }


        public void EndRefresh()
        {
            if (BackgroundAction == eAction.RefreshMitarbeiter)
            {
                // The label is taken before the child page is closed and the tree is rebuilt,
                // because the rebuilt items are new objects and only the label can find the same
                // folder again.
                string bezeichnung = AktZeile?.Bezeichnung;
                OnExitChildPage();

                TableTreeDokumente.Clear();
                foreach (DataLohnOrdnerTreeZeile item in _tableLohnOrdnerTreeZeilen)
                {
                    RadTreeViewItem parent = CreateTreeViewItem(item);
                    CreateChildZeilen(parent, item.Children);
                    TableTreeDokumente.Add(parent);
                }

                if (string.IsNullOrWhiteSpace(bezeichnung))
                {
                    OnCreateChildPage(null);
                }
                else
                {
                    // The search runs over the page's tree control and matches on header text.
                    // With duplicate labels, the first match in depth-first order is selected.
                    RadTreeViewItem item = this.FindTreeViewItem(MainPage.TreeDokumente.Items, bezeichnung);
                    if (item != null)
                    {
                        // Everything is expanded before selecting, so a nested folder becomes
                        // visible once it is selected again.
                        MainPage.TreeDokumente.ExpandAll();
                        item.IsSelected = true;
                    }
                    else
                    {
                        OnCreateChildPage(null);
                    }
                }
            }
            else
            {
                _childPage?.Model?.EndRefresh(BackgroundAction);
            }
        }

        /// <summary>
        /// Builds the tree recursively to the full depth of the row data. Children is iterated
        /// directly, so each row needs a non-null list, which may be empty for leaves.
        /// </summary>
        private void CreateChildZeilen(RadTreeViewItem parent, List<DataLohnOrdnerTreeZeile> children)
        {
            foreach (DataLohnOrdnerTreeZeile item in children)
            {
                RadTreeViewItem zeile = CreateTreeViewItem(item);
                CreateChildZeilen(zeile, item.Children);
                parent.Items.Add(zeile);
            }
        }

        private RadTreeViewItem CreateTreeViewItem(DataLohnOrdnerTreeZeile zeile)
        {
            // The header is bound to the row's Bezeichnung rather than copied, so FindTreeViewItem
            // compares against the label as the header currently shows it.
            Binding binding = new Binding();
            binding.Path = new PropertyPath("Bezeichnung");
            binding.Mode = BindingMode.TwoWay;

            RadTreeViewItem item = new RadTreeViewItem();
            item.DataContext = zeile;

            System.Windows.Data.BindingOperations.SetBinding(item, RadTreeViewItem.HeaderProperty, binding);

            return item;
        }

        private RadTreeViewItem FindTreeViewItem(ItemCollection items, string bezeichnung)
        {
            if (items == null)
            {
                return null;
            }

            // Searches depth first. Each item's own header is checked before its children, and the
            // first match ends the search.
            foreach (RadTreeViewItem item in items)
            {
                if (item.Header as string == bezeichnung)
                {
                    return item;
                }
                if (item.Items.Count > 0)
                {
                    RadTreeViewItem subItem = this.FindTreeViewItem(item.Items, bezeichnung);
                    if (subItem != null)
                    {
                        return subItem;
                    }
                }
            }

            return null;
        }

        public void OnCreateChildPage(object item)
        {
            // Anything that is not a folder row, including null, gives the empty page.
            AktZeile = item as DataLohnOrdnerTreeZeile;

            if (AktZeile == null)
            {
                _childPage = new MyMitarbeiterportalEmptyPage();
            }
            else
            {
                // All three document-file kinds (permanent, yearly, monthly) share one document
                // page. Headings and any unlisted kind get the empty page.
                switch (AktZeile.ArtDialog)
                {
                    case MyGlobalEnums.eArchivArtDialog.DokumenteDauerakte: _childPage = new PageLohnMitarbeiterportalDokumente(); break;
                    case MyGlobalEnums.eArchivArtDialog.DokumenteJahresakte: _childPage = new PageLohnMitarbeiterportalDokumente(); break;
                    case MyGlobalEnums.eArchivArtDialog.DokumenteMonatsakte: _childPage = new PageLohnMitarbeiterportalDokumente(); break;
                    case MyGlobalEnums.eArchivArtDialog.Ueberschrift: _childPage = new MyMitarbeiterportalEmptyPage(); break;
                    case MyGlobalEnums.eArchivArtDialog.UeberschriftJahr: _childPage = new MyMitarbeiterportalEmptyPage(); break;
                    case MyGlobalEnums.eArchivArtDialog.UeberschriftMonat: _childPage = new MyMitarbeiterportalEmptyPage(); break;
                    default: _childPage = new MyMitarbeiterportalEmptyPage(); break;
                }
            }
            // The child page is linked to this model and the main page before it is shown, because
            // its own refresh started on the next line depends on those links.
            _childPage.MainModel = this;
            _childPage.MainPage = MainPage;
            MainPage.MyFrame.Content = _childPage;

            MainPage.RefreshData(eAction.RefreshChildPage);
        }


        public void OnExitChildPage()
        {
            // Lets the outgoing child model finish its own exit work before the reference is
            // dropped.
            _childPage?.Model?.OnPageExit();
            _childPage = null;
        }

        public void OnSavePdf()
        {
            _childPage?.Model?.OnSavePdf();
        }

        public void OnPrint()
        {
            _childPage?.Model?.OnPrint();
        }

        public void OnClipboardCopy()
        {
            _childPage?.Model?.OnClipboardCopy();
        }


        public void CheckButtons()
        {
            _childPage?.Model?.CheckButtons();
        }

        public void OnPageExit()
        {
            _childPage?.Model?.OnPageExit();
        }

        public RadObservableCollection<RadTreeViewItem> TableTreeDokumente { get; set; }
        public eAction BackgroundAction { get; set; }
        public PageLohnMitarbeiterportalPersonalakte MainPage { get; set; }
    }

}
