/*
 * Drives the archive settings main page. It builds the menu tree from the current mandant's
 * modules, opens a child page for the selected tree node, and passes the phases of a background
 * refresh on to that page. BackgroundAction must hold the current action before BeginRefresh or
 * EndRefresh is called. After a RefreshMandant, EndRefresh closes the current page, shows the
 * blank page and rebuilds the tree. After a child-page, Auswertungen or Details refresh, both
 * phases are passed on to AktPage. Parent must be set before any of this runs.
 */
using drateTro.AblageEinstellungenPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using privoRo.Global;
using privoRo.Session;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;

namespace drateTro.AblageEinstellungenModel
{
    public class ModelAblageEinstellungenMain : IMyBackgroundModel
    {
        

        #region Backgroundworker

        public void BeginRefresh()
        {
            // RefreshMandant is not passed on at the begin phase; it is handled entirely in
            // EndRefresh.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage || 
                BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen ||
                BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                if(AktPage != null)
                    AktPage.BeginRefresh(BackgroundAction);
            }
        }

        public void EndRefresh()
        {   
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMandant)
            {
                // The current page is closed, and its OnPageExit runs, before the tree is rebuilt,
                // because the node that opened it may not survive the rebuild.
                SelectionChanged(null);

                CreateMenuItems();
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage || 
                BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshAuswertungen ||
                BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                if (AktPage != null)
                    AktPage.EndRefresh(BackgroundAction);
            }
        }

        /// <summary>
        /// An entry is kept when any module of the mandant appears in its ZugriffLesend. For
        /// example, a mandant holding only AblageZugriffAlles sees just Allgemein, while one
        /// holding AblageKanzleidatenAdmin sees Allgemein plus Vorlagen with Interessen beneath it.
        /// </summary>
        private void CreateMenuItems()
        {
            var menpunkte = DataRadTreeViewItem.Menupunkte;
            var filtered = new Dictionary<DataRadTreeViewItem.eMenupunkt, DataRadTreeViewItem>();
            var mandant = MySession.AktMandant;

            Parent.MyMenuTree.Items.Clear();

            foreach(var item in menpunkte.Values)
            {
                bool haveZugriff = false;
                foreach(var modul in mandant.Module.Keys)
                {
                    if (item.ZugriffLesend.Contains(modul)) haveZugriff = true;
                }

                if (haveZugriff && !filtered.ContainsKey(item.Menupunkt))
                {
                    filtered.Add(item.Menupunkt, item);

                    // A visible child pulls in its parent even when the mandant has no right to
                    // the parent, so the child always has a node to hang under. The ContainsKey
                    // checks stop a parent that was added here from being added again later in the
                    // loop, which would throw.
                    if (item.MenupunktParent != DataRadTreeViewItem.eMenupunkt.Keiner && !filtered.ContainsKey(item.MenupunktParent))
                    {
                        var parentItem = menpunkte[item.MenupunktParent];
                        filtered.Add(parentItem.Menupunkt, parentItem);
                    }
                }
            }

            //Übergeordnete Menüpunkte anlegen
            foreach (var item in filtered.Values)
            {
                // Only top-level entries become root nodes, and only their direct children are
                // attached, so the tree is two levels deep.
                if (item.MenupunktParent == DataRadTreeViewItem.eMenupunkt.Keiner)
                {
                    var menu = item.AsTreeViewItem;
                    
                    foreach (var subitem in filtered.Values)
                    {
                        if (item.Menupunkt == subitem.MenupunktParent)
                        {
                            menu.Items.Add(subitem.AsTreeViewItem);
                        }
                    }

                    Parent.MyMenuTree.Items.Add(menu);
                }
            }

            // ExpandAll shows every child node without the user having to open its parent.
            Parent.MyMenuTree.ExpandAll();
        }
        #endregion

        #region Events

        public void OnPageExit()
        {
            // The outgoing page gets the chance to save before it is dropped.
            if (AktPage != null) AktPage.OnPageExit();

            AktPage = null;
        }

        public void SelectionChanged(Telerik.Windows.Controls.RadTreeViewItem item)
        {
            //aktuelle Seite schliessen
            OnPageExit();

            //neue Seite laden
            if (item == null)
            {
                AktPage = new PageAblageEinstellungenBlank();
            }
            else
            {
                var tag = item.Tag;

                // The is-check guards the cast against tags that are not menu keys. Only
                // VorlagenInteressen has a page of its own; every other node, like a null item,
                // opens the blank page.
                if(tag is DataRadTreeViewItem.eMenupunkt && (DataRadTreeViewItem.eMenupunkt)tag == DataRadTreeViewItem.eMenupunkt.VorlagenInteressen)
                {
                    AktPage = new PageAblageEinstellungenInteressen();
                }
                else
                {
                    AktPage = new PageAblageEinstellungenBlank();
                }
                
            }
            Parent.MyFrame.Content = AktPage;
            // ParentPage lets the child page call RefreshData on the main page, as the interests
            // page does after its selection changes.
            AktPage.ParentPage = Parent;
        }

        #endregion

        #region Properties

        public PageAblageEinstellungenMain Parent { get; set; }

        public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }

        /// <summary>
        /// AktPage is null after OnPageExit until the next SelectionChanged assigns a page.
        /// </summary>
        public drateTro.GlobalPages.IMyPageAblageEinstellungen AktPage;

        #endregion
    }
}
