/*
 * Shows every document of an employee's personnel file as one flat, sorted table and drives the
 * document viewer and toolbar from the selected row. Work is split by action: BeginRefresh loads
 * the selected document into the cache or sends a delete request, and EndRefresh then rebuilds the
 * table, hands the document to the viewer or triggers a reload of the employee. AktDocumentLohn is
 * the shared state. SelectDocument sets it before requesting RefreshDocument, and deletion reads
 * it, so it must hold the intended document when the action is started.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    public class ModelPersonalakteAlleDokumente : ModelPersonalakteBase
    {
        #region Properties

        /// <summary>
        /// Null means nothing is selected, which disables print, save, copy and delete; each
        /// RefreshChildPage resets it to null.
        /// </summary>
        public DataDmsDocumentLohn AktDocumentLohn { get; set; }
        /// <summary>
        /// Must be assigned before any refresh or toolbar call, since several members dereference
        /// it without a null check.
        /// </summary>
        public PageLohnPersonalakteAlleDokumente ParentPage;
        public RadObservableCollection<DataPersonalakteAlleDokumenteZeileClient> TableDokumente { get; set; }
        #endregion

        #region lifecycle

        public ModelPersonalakteAlleDokumente()
        {
            TableDokumente = new RadObservableCollection<DataPersonalakteAlleDokumenteZeileClient>();
            AktDocumentLohn = null;
        }
        #endregion

        #region Background

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // EndRefresh takes the same lock, so the begin and end phases of actions never run
            // their work on AktDocumentLohn at the same time.
            lock (this)
            {
                if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
                {
                    if (AktDocumentLohn == null) return;
                    MyDocumentCache.GetDocument(AktDocumentLohn);
                }
                if (action == MyPageBackgroundWorker.eAction.DeleteDocument)
                {
                    // The permission check is not repeated here; it happens in OnDeleteDocument
                    // before this action is requested.
                    LohnRequest req = new LohnRequest();
                    req.LohnPersonalakteDatei = AktDocumentLohn;
                    WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteDatei, req);
                }
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            lock (this)
            {
                if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
                {
                    // The rows are rebuilt as new objects, so the old selection no longer matches
                    // any row and is cleared together with the viewer.
                    TableDokumente.Clear();
                    TableDokumente.AddRange(SammleDokumente());
                    AktDocumentLohn = null;
                    ParentPage.MyViewer.DmsDocumentBase = null;
                    CheckButtons();
                }
                if (action == MyPageBackgroundWorker.eAction.RefreshDocument)
                {
                    ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn;
                    CheckButtons();
                }
                if (action == MyPageBackgroundWorker.eAction.DeleteDocument)
                {
                    // No row is removed locally; the employee data is reloaded instead.
                    ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
                }
            }
        }

        private List<DataPersonalakteAlleDokumenteZeileClient> SammleDokumente()
        {
            var result = new List<DataPersonalakteAlleDokumenteZeileClient>();

            // If the page, its main model or the tree is missing, the table simply ends up empty.
            var rootNodes = ParentPage?.MainModel?.TableLohnOrdnerTreeZeilen;
            if (rootNodes == null) return result;

            // Roots are walked depth-first. Because LINQ ordering is stable, rows with equal date
            // and category keep this tree order. Rows without a date sort last.
            foreach (var rootNode in rootNodes)
            {
                SammleDokumente(rootNode, "", result);
            }

            // Sortierung: nach Dokumentdatum absteigend, danach nach Kategorie.
            return result.OrderByDescending(z => z.DatumDokument ?? DateTime.MinValue)
                         .ThenBy(z => z.Kategorie)
                         .ToList();
        }

        private void SammleDokumente(DataLohnOrdnerTreeZeile zeile, string ordnerPfad, List<DataPersonalakteAlleDokumenteZeileClient> liste)
        {
            // Skipping the 'Alle Dokumente' folder also skips its whole subtree.
            if (zeile == null) return;

            // System-Ordner 'Alle Dokumente' niemals einsammeln.
            if (zeile.ArtDialog == MyGlobalEnums.eArchivArtDialog.AlleDokumente) return;

            // Builds the display path. A root "Verträge" with a child "Nachträge" gives "Verträge"
            // for the root and "Verträge / Nachträge" for the child.
            var aktPfad = string.IsNullOrWhiteSpace(ordnerPfad) ? zeile.Bezeichnung : $"{ordnerPfad} / {zeile.Bezeichnung}";

            foreach (var document in zeile.Dokumente)
            {
                if (document == null) continue;
                // Each row keeps both the folder name and the full path. Null entries in the
                // folder are skipped.
                liste.Add(new DataPersonalakteAlleDokumenteZeileClient(document, zeile.Bezeichnung, aktPfad));
            }

            foreach (var child in zeile.Children)
            {
                SammleDokumente(child, aktPfad, liste);
            }
        }

        public void SelectDocument(DataPersonalakteAlleDokumenteZeileClient zeile)
        {
            // A null row clears the selection but still requests a refresh; BeginRefresh then
            // returns without loading anything.
            AktDocumentLohn = zeile?.Dokument;
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        public void EditDocument(DataPersonalakteAlleDokumenteZeileClient zeile)
        {
            if (zeile?.Dokument == null) return;

            // The created edit model is used without a null check, so MainModel must be available
            // here.
            ModelPersonalakteEditDokument model = ParentPage?.MainModel?.CreateEditDocument();
            model.SelectDocument(zeile.Dokument);

            DlgPersonalakteEditDocument dlg = new DlgPersonalakteEditDocument(model);
            dlg.ShowDialog();
            // The employee is reloaded after the dialog closes, whether or not anything was
            // changed.
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
        }
        #endregion

        #region Toolbar

        public override void OnSavePdf()
        {
            // The toolbar forwards to the viewer's own click handlers with null sender and
            // arguments.
            ParentPage?.MyViewer?.OnBtnSaveClick(null, null);
        }

        public override void OnPrint()
        {
            ParentPage?.MyViewer?.OnBtnPrintClick(null, null);
        }

        public override void OnClipboardCopy()
        {
            ParentPage?.MyViewer?.OnBtnClipboardCopyClick(null, null);
        }

        public override void OnDeleteDocument()
        {
            // Repeats the button rule so that a delete cannot be started while the rule fails,
            // even if the button is still enabled.
            if (!IsDocumentDelete) return;
            if (!MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen", false, null)) return;
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.DeleteDocument);
        }
        #endregion

        #region ToolbarButtons

        public override void CheckButtons()
        {
            base.CheckButtons();
            // Print, save and copy need only a selection, while delete uses the stricter
            // IsDocumentDelete rule.
            var canWork = AktDocumentLohn != null;
            var btnPrint = ParentPage?.MainPage?.ToolbarItems?.BtnPrint;
            var btnSaveAs = ParentPage?.MainPage?.ToolbarItems?.BtnSavePdf;
            var btnClipboard = ParentPage?.MainPage?.ToolbarItems?.BtnClipboardCopy;
            var btnDocumentDelete = ParentPage?.MainPage?.ToolbarItems?.BtnDocumentDelete;
            if (btnPrint != null) btnPrint.IsEnabled = canWork;
            if (btnSaveAs != null) btnSaveAs.IsEnabled = canWork;
            if (btnClipboard != null) btnClipboard.IsEnabled = canWork;
            if (btnDocumentDelete != null) btnDocumentDelete.IsEnabled = IsDocumentDelete;
        }

        /// <summary>
        /// Puts the toolbar back into preview mode when the page is left: the gear and Excel
        /// buttons are hidden, and the viewer and delete buttons are shown before the base handling
        /// runs.
        /// </summary>
        public override void OnPageExit()
        {
            // Buttons für Grid ausblenden
            ParentPage.MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;

            // Buttons für Preview einblenden
            ParentPage.MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            ParentPage.MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Visible;
            ParentPage.MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;

            ParentPage.MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            ParentPage.MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;

            ParentPage.MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Visible;

            base.OnPageExit();
        }
        #endregion

        /// <summary>
        /// A document can be deleted only if one is selected, it is not IsFestgeschrieben, its
        /// access is Write, and FkLohnPersonalakteStichwortPostartLfdNr is positive. For example, a
        /// writable, unfinalized document with that value at 0 still returns false.
        /// </summary>
        private bool IsDocumentDelete
        {
            get
            {
                if (AktDocumentLohn == null) return false;
                if (AktDocumentLohn.IsFestgeschrieben) return false;
                if (AktDocumentLohn.Zugriff != MyGlobalEnums.eZugriff.Write) return false;
                if (AktDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr <= 0) return false;
                return true;
            }
        }
    }
}
