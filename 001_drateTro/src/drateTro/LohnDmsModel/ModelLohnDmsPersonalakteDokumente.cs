/*
 * Backs the page that lists and shows the payroll documents of a DMS folder, and saves or prints a
 * whole folder tree as one combined PDF. Each background run is split: OnBeginRefresh does the
 * loading and PDF assembly, and OnEndRefresh fills the grid, selects the viewer document, writes
 * the file or opens the print dialog, all chosen by BackgroundAction. The combined document lives
 * in _gdPicturePdf between the two calls. _zuMarkierendeDokumente carries the unprinted documents
 * found while combining, and they get a print date only after printing succeeded.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Telerik.Windows.Data;
using GdPicture14;
using drateTro.DmsModel;
using drateTro.GlobalPages;
using drateTro.LohnDmsPages;
using drateTro.TelerikExtensions;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;

namespace drateTro.LohnDmsModel
{
    public class ModelLohnDmsPersonalakteDokumente : BindableBase
    {
        /// <summary>
        /// A null _gdPicturePdf means no combined document is pending; the save and print branches
        /// of OnEndRefresh return without action in that case.
        /// </summary>
        public ModelLohnDmsPersonalakteDokumente()
        {
            TableDetails = new RadObservableCollection<DataDmsDocumentLohn>();
            Dateiname = "";
            _gdPicturePdf = null;
        }

        /// <summary>
        /// Parent must already be assigned, since the cleared selection is also pushed to its
        /// viewer.
        /// </summary>
        public void OnClearPage()
        {
            TableDetails.Clear();
            AktDmsFolder = null;
            AktDmsDocumentLohn = null;
            Parent.MyViewer.SelectedItem = AktDmsDocumentLohn;
            _gdPicturePdf = null;
        }

        /// <summary>
        /// Keeps the folder and grid rows and only drops the shown document and any pending
        /// combined PDF.
        /// </summary>
        public void OnClearDocument()
        {
            AktDmsDocumentLohn = null;
            Parent.MyViewer.SelectedItem = AktDmsDocumentLohn;
            _gdPicturePdf = null;
        }

        public void OnBeginRefresh()
        {
            // Preload Document 
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument) {
                if (AktDmsDocumentLohn == null)
                    return;
                // The returned content is discarded; the call is made only for its effect on
                // MyDocumentContentCache before OnEndRefresh selects the document.
                MyDocumentContentCache.GetDocument(AktDmsDocumentLohn, false);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.SaveFolder
                || BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolder
                || BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolderUnprinted) {
                // Single PDFs collected by CombinePdf in folder order, whose pages are cloned into
                // _gdPicturePdf in that order. Example: documents with 2 and 3 pages give a 5-page
                // result, pages 1 and 2 from the first.
                var guds = new List<GdPicturePDF>();
                // Emptied first so documents queued by an earlier run are not marked by this one.
                _zuMarkierendeDokumente.Clear();

                _gdPicturePdf = new GdPicturePDF();
                _gdPicturePdf.NewPDF();

                CombinePdf(AktDmsFolder, guds, BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolderUnprinted);

                // Die einzelnen Dokumente eines Monats zusammenfassen
                foreach (var tempPdf in guds) {
                    var pdfPages = tempPdf.GetPageCount();
                    for (var pageIndex = 1; pageIndex <= pdfPages; pageIndex++)
                        _gdPicturePdf.ClonePage(tempPdf, pageIndex);
                    // Each source is closed once its pages are copied, so only the combined
                    // document stays open.
                    tempPdf.CloseDocument();
                }
            }
        }

        public void OnEndRefresh()
        {
            // Dokumenten-Grid füllen
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails) {
                // Grid and viewer selection are reset before the folder check, so a missing folder
                // leaves both empty. Rows are CopyFrom copies, not the folder's own objects, and
                // only current statements are shown unless the all-versions box is checked.
                TableDetails.Clear();
                AktDmsDocumentLohn = null;
                Parent.MyViewer.SelectedItem = AktDmsDocumentLohn;
                var showAlleVersionen = Parent.CbAlleVersionen.IsChecked;
                if (AktDmsFolder == null)
                    return;

                var dokL = new List<DataDmsDocumentLohn>();
                foreach (var intern in AktDmsFolder.DokumenteLohn) {
                    if (intern.IsAktuelleAbrechnung == false && showAlleVersionen == false)
                        continue;
                    var doku4Gui = new DataDmsDocumentLohn();
                    doku4Gui.CopyFrom(intern);
                    dokL.Add(doku4Gui);
                }

                // Super sortieren
                var valueTmp = dokL.OrderBy(d => d.SortString);

                TableDetails.AddRange(valueTmp);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
                Parent.MyViewer.SelectedItem = AktDmsDocumentLohn;

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.SaveFolder) {
                if (_gdPicturePdf == null)
                    return;

                // The document is closed and released before the status is checked, so a failed
                // save still frees it; Dateiname must be set by the caller beforehand.
                var saveStatus = _gdPicturePdf.SaveToFile(Dateiname);
                _gdPicturePdf.CloseDocument();
                _gdPicturePdf = null;

                if (saveStatus != GdPictureStatus.OK) {
                    MyRadWindow.Alert("Error: " + saveStatus, true);
                    return;
                }

                MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false);
            }

            if (BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolder || BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolderUnprinted) {
                if (_gdPicturePdf == null)
                    return;

                // Wegen Fehler im GVW auf ganz Docs drucken statt Range
                var anz = _gdPicturePdf.GetPageCount();
                _gdPicturePdf.PrintSetFromToPage(1, anz);

                _gdPicturePdf.PrintSetAutoRotation(true);

                // Print-Dialog des Betriebssystems öffnen
                var gedruckt = _gdPicturePdf.PrintDialog();
                // A false result with an Aborted status is treated as a cancel and gets no alert.
                if (gedruckt == false && _gdPicturePdf.GetStat() != GdPictureStatus.Aborted)
                    MyRadWindow.Alert("Error: " + _gdPicturePdf.GetStat(), true);
                // Only a successful print marks the queued documents, both in the cache and in the
                // folder tree; for a full folder print this includes every document that had no
                // print date.
                if (gedruckt)
                    foreach (var doku in _zuMarkierendeDokumente) {
                        MyDocumentContentCache.SetPrintFlag(doku);
                        SetPrintFlag(doku);
                    }
                // The queue is cleared whatever the outcome, so a cancelled print leaves those
                // documents unprinted for the next run.
                _zuMarkierendeDokumente.Clear();
                _gdPicturePdf.CloseDocument();
                _gdPicturePdf = null;
            }
        }

        public void OnYearChanged()
        {
        }

        //Durchlauft einen Ordner rekursiv, sammelt die einzelnen PDFs für die große PDF und merkt die ungedruckten Dokumente vor, die nach einem erfolgreichen Druck als gedruckt markiert werden
        private void CombinePdf(DataDmsFolder aktFolder, List<GdPicturePDF> pdfList, bool isPrintUnprintedOnly)
        {
            // Order is employee name, year, month, evaluation type, version, so versions of one
            // statement stay together; a folder's own documents come before those of its child
            // folders, depth first.
            foreach (var intern in aktFolder.DokumenteLohn.OrderBy(d => d.Mitarbeitername).ThenBy(d => d.Jahr).ThenBy(d => d.Monat).ThenBy(d => d.Lohnauswertungstyp).ThenBy(d => d.Versionsnummer)) {
                var doku4Gui = new DataDmsDocumentLohn();
                doku4Gui.CopyFrom(intern);

                // Lade den pdf-Inhalt, dann den gud
                var docContent = MyDocumentContentCache.GetDocument(doku4Gui, false);
                // Documents without content or in a format other than PDF are left out entirely,
                // neither combined nor queued.
                if (docContent == null || docContent.Content == null || docContent.Dateiformat != MyGlobalEnums.eDateiformat.Pdf)
                    continue;

                // wenn nur die nicht gedruckten gefordert sind überspringen
                if ((doku4Gui.DatumMandantGedruckt != default) && isPrintUnprintedOnly)
                    continue;

                // Ungedruckte Dokumente vormerken; das Flag wird erst nach dem Druck gesetzt
                if (doku4Gui.DatumMandantGedruckt == default) {
                    _zuMarkierendeDokumente.Add(doku4Gui);
                }

                // Each loaded PDF stays open in pdfList until OnBeginRefresh has cloned its pages
                // and closed it.
                var ms = new MemoryStream(docContent.Content);
                var gud = new GdPicturePDF();
                gud.LoadFromStream(ms);
                pdfList.Add(gud);
            }

            if (aktFolder.ChildFolder != null)
                foreach (var child in aktFolder.ChildFolder)
                    CombinePdf(child, pdfList, isPrintUnprintedOnly);
        }

        // Checkt rekursiv durch gegebenen Ordner, ob es ungedruckte Dokumente gibt
        public bool IsContainsFolderUnprintedDocs(DataDmsFolder folder)
        {
            // Returns on the first document with no print date, searching depth first; a null
            // folder, or a tree where every document has a date, yields false.
            if (folder == null)
                return false;

            foreach (var doc in folder.DokumenteLohn) {
                if (doc.DatumMandantGedruckt == default)
                    return true;
            }

            if (folder.ChildFolder != null)
                foreach (var child in folder.ChildFolder) {
                    var b = IsContainsFolderUnprintedDocs(child);
                    if (b)
                        return true;
                }

            return false;
        }

        // Markiert das übergebene (sonst das aktuelle) Dokument als gedruckt, auch im aktuellen Ordner
        public void SetPrintFlag(DataDmsDocumentLohn aktDmsDocumentLohn = null)
        {
            // With no argument the current document is used; a document that already has a print
            // date is left as it is, so its first date is kept.
            if (aktDmsDocumentLohn == null)
                aktDmsDocumentLohn = AktDmsDocumentLohn;

            if (aktDmsDocumentLohn == null)
                return;
            if (aktDmsDocumentLohn.DatumMandantGedruckt != default)
                return;

            // The date is set on the passed object, which is a CopyFrom copy when it comes from
            // the grid or CombinePdf, and then on the folder entry with the same Id, so the folder
            // tree shows it too.
            aktDmsDocumentLohn.DatumMandantGedruckt = DateTime.Now;

            // Jetzt das richtige Doc im Ordner suchen, dessen Id auch gefunden werden sollte
            SetPrintFlag(AktDmsFolder, aktDmsDocumentLohn.Id);
        }

        private void SetPrintFlag(DataDmsFolder aktDmsFolder, Guid id)
        {
            // Sets the date on every entry with the given Id anywhere below this folder, without
            // the already-printed check of the public overload; the folder passed in must not be
            // null.
            foreach (var doc in aktDmsFolder.DokumenteLohn) {
                if (doc.Id == id)
                    doc.DatumMandantGedruckt = DateTime.Now;
            }

            if (aktDmsFolder.ChildFolder == null)
                return;
            foreach (var child in aktDmsFolder.ChildFolder) {
                SetPrintFlag(child, id);
            }
        }

        #region Properties

        /// <summary>
        /// Combined document built in OnBeginRefresh and then consumed, closed and nulled in
        /// OnEndRefresh.
        /// </summary>
        private GdPicturePDF _gdPicturePdf;

        /// <summary>
        /// Documents without a print date found by the last CombinePdf run; readonly, so the same
        /// list is cleared and refilled each time.
        /// </summary>
        private readonly List<DataDmsDocumentLohn> _zuMarkierendeDokumente = new List<DataDmsDocumentLohn>();

        private string _dateiname;

        /// <summary>
        /// Target path that the SaveFolder branch of OnEndRefresh writes to.
        /// </summary>
        public string Dateiname
        {
            get => _dateiname;
            set => SetProperty(ref _dateiname, value);
        }

        private RadObservableCollection<DataDmsDocumentLohn> _tableDetails;

        public RadObservableCollection<DataDmsDocumentLohn> TableDetails
        {
            get => _tableDetails;
            set => SetProperty(ref _tableDetails, value);
        }

        private MyBackgroundWorkerPage.eAction _backgroundAction;

        public MyBackgroundWorkerPage.eAction BackgroundAction
        {
            get => _backgroundAction;
            set => SetProperty(ref _backgroundAction, value);
        }

        private DataLohnLuGMandant _lohnLuGMandant;

        public DataLohnLuGMandant LohnLuGMandant
        {
            get => _lohnLuGMandant;
            set => SetProperty(ref _lohnLuGMandant, value);
        }

        private DataDmsFolder _aktDmsFolder;

        public DataDmsFolder AktDmsFolder
        {
            get => _aktDmsFolder;
            set => SetProperty(ref _aktDmsFolder, value);
        }

        private int _aktJahr;

        public int AktJahr
        {
            get => _aktJahr;
            set => SetProperty(ref _aktJahr, value);
        }

        private int _aktMitarbeiternummer;

        public int AktMitarbeiternummer
        {
            get => _aktMitarbeiternummer;
            set => SetProperty(ref _aktMitarbeiternummer, value);
        }

        private DataDmsDocumentLohn _aktDmsDocumentLohn;

        public DataDmsDocumentLohn AktDmsDocumentLohn
        {
            get => _aktDmsDocumentLohn;
            set => SetProperty(ref _aktDmsDocumentLohn, value);
        }

        private ModelLohnDmsPersonalakteMain _parentModel;

        public ModelLohnDmsPersonalakteMain ParentModel
        {
            get => _parentModel;
            set => SetProperty(ref _parentModel, value);
        }

        /// <summary>
        /// Page whose viewer and all-versions checkbox this model reads and updates.
        /// </summary>
        private PageLohnDmsPersonalakteDokumente _parent;

        public PageLohnDmsPersonalakteDokumente Parent
        {
            get => _parent;
            set => SetProperty(ref _parent, value);
        }

        private DataLohnPersonalakteEinstellungen _aktEinstellungen;

        public DataLohnPersonalakteEinstellungen AktEinstellungen
        {
            get => _aktEinstellungen;
            set => SetProperty(ref _aktEinstellungen, value);
        }

        #endregion
    }
}
