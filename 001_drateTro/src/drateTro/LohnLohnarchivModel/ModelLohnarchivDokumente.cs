/*
 * Drives the documents pane of the payroll archive: it lists the documents of the folder row
 * selected in the main model, shows one in the viewer, and saves, prints, exports or deletes
 * documents. Action methods store their input in fields (_lohnarchivSavePrint, _dateiname,
 * AktDocumentLohn) and then call MainPage.RefreshData with an action value. BeginRefresh sends the
 * matching server request and keeps the answer in _result. EndRefresh branches on the same
 * BackgroundAction and applies that answer to the table, the viewer, a file or the printer.
 * Printing chains into a second action, SetPrintFlag, which reuses the same _lohnarchivSavePrint.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Lohnarchiv;
using GdPicture14;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.FileDialogs;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivDokumente : ModelLohnarchivBase
    {
        public PageLohnLohnarchivDokumente ParentPage;

        /// <summary>
        /// Request payload for the save, print and print-flag actions. OnSavePdf, OnPrint or
        /// OnPrintGear set it before the refresh, and BeginRefresh reads it. It is cleared after a
        /// folder save but kept after printing, because SetPrintFlag sends the same object again.
        /// </summary>
        private DataLohnarchivSavePrint _lohnarchivSavePrint;
        /// <summary>
        /// Target of a save: a full file path for SaveFolder, or a folder path for the
        /// ExportPersonio export.
        /// </summary>
        private String _dateiname;
        /// <summary>
        /// Server answer from the last save, print or print-flag request in BeginRefresh;
        /// EndRefresh reads it for the same action. Deletion does not store its answer here.
        /// </summary>
        private LohnResult _result;

        public ModelLohnarchivDokumente() : base()
        {
            TableDokumente = new RadObservableCollection<DataDmsDocumentLohn>();
            AktDocumentLohn = null;
            _dateiname = "";
            _lohnarchivSavePrint = null;
        }

        public override void BeginRefresh()
        {
            // Passes the selected document to MyDocumentCache.GetDocument so that EndRefresh can
            // hand it to the viewer; with no selection nothing is loaded.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
            {
                if (AktDocumentLohn == null) return;

                MyDocumentCache.GetDocument(AktDocumentLohn);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.SaveFolder)
            {
                var request = new LohnRequest();
                request.LohnarchivSavePrint = _lohnarchivSavePrint;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivSave, request);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolder)
            {
                var request = new LohnRequest();
                request.LohnarchivSavePrint = _lohnarchivSavePrint;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivPrint, request);
            }

            // Marks the printed documents on the server, using the same request data as the print
            // that came before.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.SetPrintFlag)
            {
                var request = new LohnRequest();
                request.LohnarchivSavePrint = _lohnarchivSavePrint;

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivSetPrintFlag, request);
            }

            // Deletion sends the selected document itself, not _lohnarchivSavePrint, and ignores
            // the answer; EndRefresh then reloads through RefreshMandant.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.DeleteDocument)
            {
                var request = new LohnRequest();
                request.LohnPersonalakteDatei = AktDocumentLohn;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveLohnarchivDatei, request);
            }

        }

        public override void EndRefresh()
        {
            // Reloads the table from the current folder row, or leaves it empty when no row is
            // selected. Selection and viewer are reset because the old document may not belong to
            // the new row.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                TableDokumente.Clear();

                if (AktZeile != null)
                {
                    TableDokumente.AddRange(AktZeile.Dokumente);
                }

                AktDocumentLohn = null;

                ParentPage.MyViewer.DmsDocumentBase = null;

                CheckButtons();
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
            {
                ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn;

                CheckButtons();
            }

            // Writes the PDF bytes returned by the server to the file chosen in OnSavePdf. The
            // save dialog does not ask before overwriting, and File.WriteAllBytes replaces an
            // existing file. Write errors are shown in a dialog and not rethrown.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.SaveFolder && _result.Content != null)
            {
                _lohnarchivSavePrint = null;

                try
                {
                    File.WriteAllBytes(_dateiname, _result.Content);

                    MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                }
            }

            // Loads the returned PDF into GdPicture, strips all its JavaScript, and opens the
            // print dialog for pages 1 to pageCount with auto-rotation. With zero pages it returns
            // at once, so no print flag is requested.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolder && _result.Content != null)
            {
                var isPrinting = false;

                using (MemoryStream stream = new MemoryStream(_result.Content))
                {
                    GdPicturePDF GdViewer = new GdPicturePDF();

                    GdViewer.LoadFromStream(stream, false);
                    GdViewer.RemoveJavaScript(PdfRemoveJavaScriptOptions.RemoveAll);

                    int pageCount = GdViewer.GetPageCount();

                    if (pageCount == 0)
                    {
                        return;
                    }

                    GdViewer.PrintSetFromToPage(1, pageCount);
                    GdViewer.PrintSetAutoRotation(true);

                    // An error is shown only when the dialog reports failure with a status other
                    // than Aborted.
                    if (!GdViewer.PrintDialog() && GdViewer.GetStat() != GdPictureStatus.Aborted)
                    {
                        MyRadWindow.AlertAsync("Error: " + GdViewer.GetStat().ToString(), true);
                    }

                    isPrinting = GdViewer.GetStat() == GdPictureStatus.Aborted;

                    GdViewer.CloseDocument();
                    GdViewer = null;
                }

                // The print flag is requested unless the status after the dialog is Aborted; that
                // request goes through RefreshData and lands in the SetPrintFlag branches below.
                if (!isPrinting)
                {
                    ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.SetPrintFlag);
                }
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.DeleteDocument)
            {
                ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
            }

            // If the server returned updated folder rows, the current row takes them over and the
            // table is rebuilt with the selection and viewer cleared. Otherwise only the selected
            // document, if any, is marked as printed locally.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.SetPrintFlag && _result.LohnOrdnerTreeZeile != null && _result.LohnOrdnerTreeZeile.Any())
            {
                AktZeile.CopyFrom(_result.LohnOrdnerTreeZeile);

                TableDokumente.Clear();
                TableDokumente.Replace(AktZeile?.Dokumente);

                AktDocumentLohn = null;

                ParentPage.MyViewer.DmsDocumentBase = null;
            }
            else if (BackgroundAction == MyBackgroundWorkerPage.eAction.SetPrintFlag && AktDocumentLohn != null)
            {
                AktDocumentLohn.ImageGedruckt = "printer_ok16";
                AktDocumentLohn.IsGedruckt = true;
            }
        }

        /// <summary>
        /// Empties table, selection and viewer, then updates the delete button, which becomes
        /// disabled with no selection.
        /// </summary>
        public override void ClearPage()
        {
            TableDokumente.Clear();

            AktDocumentLohn = null;

            ParentPage.MyViewer.DmsDocumentBase = null;

            CheckButtons();
        }

        #region Actions

        /// <summary>
        /// Only records the selection; loading and display happen in the RefreshDocument branches
        /// of BeginRefresh and EndRefresh.
        /// </summary>
        public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn)
        {
            AktDocumentLohn = dmsDocumentLohn;

            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDocument);
        }

        /// <summary>
        /// Opens the edit dialog modally on a model from MainModel.CreateEditDocument. After it
        /// closes, the whole view reloads through RefreshMandant, whatever the dialog result. A
        /// null document does nothing.
        /// </summary>
        public void EditDocument(DataDmsDocumentLohn dmsDocumentLohn)
        {
            if (dmsDocumentLohn == null) return;

            var model = ParentPage?.MainModel?.CreateEditDocument();

            model.SelectDocument(dmsDocumentLohn);

            var dlg = new DlgLohnarchivEditDocument(model);

            dlg.ShowDialog();

            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMandant);
        }

        #endregion

        #region Save/Print

        /// <summary>
        /// Offers three choices. The first, enabled only with a selected document, uses the
        /// viewer's own save. The second saves the whole folder row as one PDF via the SaveFolder
        /// action. The third exports each document into a chosen folder. Nothing happens without a
        /// current folder row.
        /// </summary>
        public override void OnSavePdf()
        {
            if (AktZeile == null) return;

            var dlg = new DlgAuswahl("GlobalHeader-AuswahlSpeichern");
            dlg.AddMenuItem("GlobalHeader-AktuellesDokumentSpeichern", 1, (AktDocumentLohn != null));
            dlg.AddMenuItem("GlobalHeader-OrdnerSpeichern", 2, true);
            dlg.AddMenuItem("GlobalHeader-ExportPersonio", 3, true);
            dlg.ShowDialog();

            if (dlg.Auswahl == 1)
            {
                ParentPage.MyViewer.OnBtnSaveClick(null, null);
            }

            if (dlg.Auswahl == 2)
            {
                // Defaults to Lohnauswertungen.pdf in the user's Personal folder; cancelling
                // returns before any field is changed.
                var saveFileDialog = new SaveFileDialog
                {
                    Filter = "PDF-File (*.pdf)|*.pdf",
                    FileName = "Lohnauswertungen.pdf",
                    FilterIndex = 0,
                    CreatePrompt = false,
                    OverwritePrompt = false,
                    CheckPathExists = true,
                    DefaultExt = "pdf",
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                };

                if (saveFileDialog.ShowDialog() == false) return;

                _dateiname = saveFileDialog.FileName;

                _lohnarchivSavePrint = new DataLohnarchivSavePrint();
                _lohnarchivSavePrint.LohnOrdnerTreeZeile = AktZeile;

                ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.SaveFolder);
            }

            if (dlg.Auswahl == 3) //export personio
            {
                var saveFileDialog = new RadOpenFolderDialog();
                saveFileDialog.Owner = Application.Current.MainWindow as ContentControl;
                saveFileDialog.Multiselect = false;
                saveFileDialog.InitialSelectedLayout = LayoutType.Details;
                saveFileDialog.Header = MyGlobal.GetTranslation("GlobalHeader-DokumentenordnerWaehlen");

                saveFileDialog.ShowDialog();

                if (saveFileDialog.DialogResult == true)
                {
                    // Here _dateiname holds the chosen folder, which GetExportPfad uses as the
                    // base for each file.
                    _dateiname = saveFileDialog.FileName;

                    // Runs directly in this call, not through RefreshData, so every document
                    // request is made before the alert below.
                    ExportPersonio(AktZeile);

                    MyRadWindow.AlertAsync("GlobalMessage-DateienGespeichert");
                }
            }
        }

        /// <summary>
        /// Walks the folder row depth-first. It makes one ReadDocumentDatenabgleichPersonio request
        /// per document by its Id, writes the content under the file name the server returns, then
        /// recurses into each child row. A document is skipped when the answer, its content, its
        /// document data or a non-blank file name is missing, or when GetExportPfad rejects the
        /// name. Files with equal names overwrite each other. Each call has its own try/catch, so
        /// an exception stops the rest of that row and its children, while the parent call goes on
        /// with its next child.
        /// </summary>
        private void ExportPersonio(DataLohnOrdnerTreeZeile ordner)
        {
            try
            {
                foreach (var dokument in ordner.Dokumente)
                {
                    var request = new LohnRequest();
                    request.QueryParamGuid = dokument.Id;

                    var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReadDocumentDatenabgleichPersonio, request);
                    if (result != null && result.Content != null && result.DmsDocumentBase != null && !String.IsNullOrWhiteSpace(result.DmsDocumentBase.Dateiname))
                    {
                        var pfad = GetExportPfad(_dateiname, result.DmsDocumentBase.Dateiname);
                        if (pfad != null)
                        {
                            File.WriteAllBytes(pfad, result.Content);
                        }
                    }
                }

                foreach (var child in ordner.Children)
                {
                    ExportPersonio(child);
                }
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        /// <summary>
        /// Resolves dateiname inside ordnerPfad and returns null if the result lies outside it. The
        /// base gets exactly one trailing separator so that a sibling such as C:\Export2 cannot
        /// pass a prefix check against C:\Export. Example: base C:\Export\ with ..\a.pdf resolves
        /// to C:\a.pdf, which does not start with the base, so null; a.pdf gives C:\Export\a.pdf. A
        /// rooted dateiname replaces the base in Path.Combine and is rejected the same way. The
        /// comparison ignores case.
        /// </summary>
        private static String GetExportPfad(String ordnerPfad, String dateiname)
        {
            var basis = Path.GetFullPath(ordnerPfad).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var pfad = Path.GetFullPath(Path.Combine(basis, dateiname));
            return pfad.StartsWith(basis, StringComparison.OrdinalIgnoreCase) ? pfad : null;
        }

        public override void OnPrint()
        {
            if (AktZeile == null) return;

            var dlg = new DlgAuswahl("GlobalHeader-AuswahlAusdruck");
            dlg.AddMenuItem("GlobalHeader-AktuellesDokumentDrucken", 1, (AktDocumentLohn != null));
            dlg.AddMenuItem("GlobalHeader-OrdnerDrucken", 2, true);
            dlg.ShowDialog();

            // Choice 1 prints only the selected document by its Id; choice 2 prints the whole
            // folder row with IsAlleMitarbeiter set. Both go through the PrintFolder action.
            switch (dlg.Auswahl)
            {
                case 1:
                    _lohnarchivSavePrint = new DataLohnarchivSavePrint();
                    _lohnarchivSavePrint.DocumentGuid = AktDocumentLohn.Id;

                    ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.PrintFolder);

                    break;
                case 2:
                    _lohnarchivSavePrint = new DataLohnarchivSavePrint();
                    _lohnarchivSavePrint.IsAlleMitarbeiter = true;
                    _lohnarchivSavePrint.LohnOrdnerTreeZeile = AktZeile;

                    ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.PrintFolder);

                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// Works like folder printing, but the selection dialog adds its own options to the request
        /// through CopyResult; a cancelled dialog stops here.
        /// </summary>
        public override void OnPrintGear()
        {
            if (AktZeile == null) return;

            var dlg = new DlgLohnarchivDokumenteSelectForPrint();
            if (dlg.ShowDialog() != true) return;

            _lohnarchivSavePrint = new DataLohnarchivSavePrint();
            _lohnarchivSavePrint.LohnOrdnerTreeZeile = AktZeile;

            dlg.CopyResult(_lohnarchivSavePrint);

            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.PrintFolder);
        }

        /// <summary>
        /// Requires a selected document that is not festgeschrieben, has write access and has a
        /// FkLohnPersonalakteStichwortPostartLfdNr above zero, and then a confirmation.
        /// CheckButtons enables the delete button on the same three conditions.
        /// </summary>
        public override void OnDeleteDocument()
        {
            if (AktDocumentLohn == null) return;
            if ((AktDocumentLohn.IsFestgeschrieben) || (AktDocumentLohn.Zugriff != MyGlobalEnums.eZugriff.Write) || (AktDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr <= 0)) return;

            if (MyRadWindow.Confirm("GlobalHeader-DokumentLoeschen") == false) return;

            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.DeleteDocument);
        }

        public virtual void OnSaveClipboard()
        {
            ParentPage.MyViewer.OnBtnClipboardCopyClick(null, null);
        }

        #endregion

        /// <summary>
        /// Enables the delete toolbar button on the same conditions that OnDeleteDocument checks.
        /// The null chain skips the update when no page, main page or toolbar is attached.
        /// </summary>
        public override void CheckButtons()
        {
            base.CheckButtons();

            var isEnabled = (AktDocumentLohn != null) && ((AktDocumentLohn.IsFestgeschrieben == false) && (AktDocumentLohn.Zugriff == MyGlobalEnums.eZugriff.Write) && (AktDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr > 0));
            if (ParentPage?.MainPage?.ToolbarItems?.BtnDocumentDelete != null)
            {
                ParentPage.MainPage.ToolbarItems.BtnDocumentDelete.IsEnabled = isEnabled;
            }
        }

        /// <summary>
        /// Not stored here: read each time from the main model's selected folder row, and null when
        /// the page or the main model is missing.
        /// </summary>
        public DataLohnOrdnerTreeZeile AktZeile
        {
            get => ParentPage?.MainModel?.AktZeile;
        }

        public DataDmsDocumentLohn AktDocumentLohn { get; set; }
        public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }
    }
}
