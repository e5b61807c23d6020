/*
 * Lists the payroll documents of the current DMS folder and prints or saves either the selected
 * document or a whole folder tree as one combined PDF. Each folder action is split in two:
 * OnBeginRefresh loads document content and builds the combined GdPicture PDF, and OnEndRefresh
 * then fills the table, writes the file or opens the print dialog. OnPrint, OnPrintGear and
 * OnSavePdf prepare the shared state (_druckEinstellungen, _dateiname) and then call
 * MainModel.RefreshData with the matching action. Documents without a print date are queued in
 * _printDocs and _printFlags while the PDF is combined, and their dates are written only after the
 * print dialog succeeds.
 */
namespace drateTro.LohnDmsModel
{
    using GdPicture14;
    using drateTro.DmsModel;
    using drateTro.GlobalPages;
    using drateTro.LohnDmsPages;
    using drateTro.TelerikExtensions;
    using privoRo.Dms;
    using privoRo.Global;
    using privoRo.Lohn;
    using Microsoft.Win32;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Windows;
    using Telerik.Windows.Data;

    /// <summary>
    /// Most members dereference MainModel and Parent without a null check, so both must be assigned
    /// before any handler or refresh runs.
    /// </summary>
    public class ModelLohnDmsLohnarchivDokumente : BindableBase
    {

        #region IElements

        /// <summary>
        /// Rows are copies made with CopyFrom, not the folder's own document objects, so print
        /// dates must be written to both separately.
        /// </summary>
        private RadObservableCollection<DataDmsDocumentLohn> _tableDetails;
        private ModelLohnDmsLohnarchivMain _mainModel;
        /// <summary>
        /// Null means nothing is selected; the current-document menu entries and the parameterless
        /// SetPrintFlag depend on it.
        /// </summary>
        private DataDmsDocumentLohn _aktDmsDocumentLohn;
        private PageLohnDmsLohnarchivDokumente _parent;

        /// <summary>
        /// The two print lists are readonly, so later code only clears them and never replaces
        /// them.
        /// </summary>
        public ModelLohnDmsLohnarchivDokumente()
        {
            TableDetails = new RadObservableCollection<DataDmsDocumentLohn>();
            _gdPicturePdf = null;
            _druckEinstellungen = null;
            _printFlags = new List<Guid>();
            _printDocs = new List<DataDmsDocumentLohn>();
        }
        #endregion

        #region update der Darstellung

        /// <summary>
        /// Resets the table, the folder and selection in the main model, and the viewer, and
        /// forgets any combined PDF.
        /// </summary>
        public void OnClearPage()
        {
            TableDetails.Clear();
            MainModel.AktDmsFolder = null;
            AktDmsDocumentLohn = null;
            Parent.MyViewer.SelectedItem = AktDmsDocumentLohn;
            _gdPicturePdf = null;
        }

        /// <summary>
        /// Heavy part of a refresh action; OnEndRefresh later completes the same action with the
        /// state prepared here.
        /// </summary>
        public void OnBeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            // GetDocument is called only to load the selected document's content; its result is
            // discarded, and with no selection nothing is loaded.
            if (action == MyBackgroundWorkerPage.eAction.RefreshDocument)
            {
                if (AktDmsDocumentLohn == null)
                {
                    return;
                }
                MyDocumentContentCache.GetDocument(AktDmsDocumentLohn, false);
            }

            // A new empty combined PDF is created and both print lists are cleared so that ids
            // from an earlier job are not stamped again. Whether CombinePdf filters depends on
            // _druckEinstellungen, which only OnPrintGear sets.
            if (action == MyBackgroundWorkerPage.eAction.SaveFolder || action == MyBackgroundWorkerPage.eAction.PrintFolder || action == MyBackgroundWorkerPage.eAction.PrintWithOptions)
            {
                // Receives one loaded GdPicturePDF per source document, in the order CombinePdf
                // visits them.
                List<GdPicturePDF> pdfList = new List<GdPicturePDF>();
                _gdPicturePdf = new GdPicturePDF();
                _gdPicturePdf.NewPDF();
                _printFlags.Clear();
                _printDocs.Clear();

                CombinePdf(MainModel.AktDmsFolder, pdfList);

                // Pages are copied one at a time with 1-based numbers, and each source is closed
                // after copying; sources with 2 and 3 pages give a 5-page result in that order.
                foreach (GdPicturePDF pdf in pdfList)
                {
                    int nrSeiten = pdf.GetPageCount();
                    for (int i = 1; i <= nrSeiten; i++)
                    {
                        _gdPicturePdf.ClonePage(pdf, i);
                    }
                    pdf.CloseDocument();
                }
            }
        }

        /// <summary>
        /// Only the first branch tests the action parameter; the later branches test
        /// MainModel.BackgroundAction.
        /// </summary>
        public void OnEndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.RefreshDetails)
            {
                TableDetails.Clear();
                AktDmsDocumentLohn = null;
                Parent.MyViewer.SelectedItem = AktDmsDocumentLohn;

                // The checkbox is nullable; only an explicit false drops documents that are not
                // the current payroll, while true or null keep every version.
                bool? isAktuell = Parent.CbAlleVersionen.IsChecked;

                if (MainModel.AktDmsFolder == null)
                {
                    return;
                }
                bool isAll;
                // When isAll comes back true the returned number list is ignored and every
                // employee passes.
                List<int> filterMitarbeiternummern = MainModel.FilterMitarbeiternummern(out isAll);

                List<DataDmsDocumentLohn> tmpList = new List<DataDmsDocumentLohn>();
                foreach (DataDmsDocumentLohnIntern d in MainModel.AktDmsFolder.DokumenteLohn)
                {
                    if (!d.IsAktuelleAbrechnung && isAktuell == false)
                    {
                        continue;
                    }

                    if (isAll || filterMitarbeiternummern.Contains(d.Mitarbeiternummer))
                    {
                        DataDmsDocumentLohn dd = new DataDmsDocumentLohn();//eigentlich braucht man das nicht, kapseln ist aber auch für den Fall, wenn die Arbeitsmappe schließt besser
                        dd.CopyFrom(d);
                        tmpList.Add(dd);
                    }
                }
                // Rows are ordered by SortString with the default string comparer before they are
                // added in one call.
                IOrderedEnumerable<DataDmsDocumentLohn> orderList = tmpList.OrderBy(d => d.SortString);
                TableDetails.AddRange(orderList);
            }

            // The viewer receives the document whose content OnBeginRefresh loaded.
            if (MainModel.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
            {
                Parent.MyViewer.SelectedItem = AktDmsDocumentLohn;
            }

            // Writes the combined PDF to the path OnSavePdf stored; if nothing was combined,
            // nothing is saved and no message appears.
            if (MainModel.BackgroundAction == MyBackgroundWorkerPage.eAction.SaveFolder)
            {
                if (_gdPicturePdf == null)
                {
                    return;
                }

                GdPictureStatus saveStatus = _gdPicturePdf.SaveToFile(_dateiname);
                // The document is closed and released before the status is checked, so a failed
                // save also frees it.
                _gdPicturePdf.CloseDocument();
                _gdPicturePdf = null;
                if (saveStatus != GdPictureStatus.OK)
                {
                    MyRadWindow.Alert("Error: " + saveStatus.ToString(), true);
                    return;
                }
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }

            // Both print actions share this path; only how CombinePdf selected the documents
            // differs.
            if (MainModel.BackgroundAction == MyBackgroundWorkerPage.eAction.PrintWithOptions || MainModel.BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolder)
            {
                if (_gdPicturePdf == null)
                {
                    return;
                }

                int pages = _gdPicturePdf.GetPageCount();
                // If the combined document has no pages, the same cleanup as further down runs
                // before the method returns.
                if (pages == 0)
                {
                    _gdPicturePdf.CloseDocument();
                    _gdPicturePdf = null;
                    _druckEinstellungen = null;
                    _printFlags.Clear();
                    _printDocs.Clear();
                    return;
                }
                else
                {
                    // The print range covers the whole combined document, from page 1 to the last
                    // page.
                    _gdPicturePdf.PrintSetFromToPage(1, pages);
                }

                _gdPicturePdf.PrintSetAutoRotation(true);
                // A false return means nothing was printed; an Aborted status is not reported,
                // while any other status is shown as an error.
                bool retValue = _gdPicturePdf.PrintDialog();
                if (!retValue)
                {
                    if (_gdPicturePdf.GetStat() != GdPictureStatus.Aborted)
                    {
                        MyRadWindow.Alert("Error: " + _gdPicturePdf.GetStat().ToString(), true);
                    }
                }

                // Only ids collected during this print job are stamped, and only after the print
                // dialog has returned. The stamp is applied only when printing succeeded.
                if (retValue)
                {
                    // _printDocs updates the content cache, while _printFlags stamps the table
                    // rows and the folder tree by id.
                    foreach (DataDmsDocumentLohn doc in _printDocs)
                    {
                        MyDocumentContentCache.SetPrintFlag(doc);
                    }
                    foreach (Guid id in _printFlags)
                    {
                        SetPrintFlag(MainModel.AktDmsFolder, id);
                    }
                }

                // This cleanup runs whether printing succeeded or not, so the next job starts with
                // no settings and empty lists.
                _gdPicturePdf.CloseDocument();
                _gdPicturePdf = null;
                _druckEinstellungen = null;
                _printFlags.Clear();
                _printDocs.Clear();
            }
        }

        /// <summary>
        /// Walks the folder depth-first: it takes this folder's documents in sorted order, then
        /// recurses into each child folder. Documents without content or not in PDF format are
        /// skipped. Each kept document is loaded into its own GdPicturePDF and appended to pdfList,
        /// which the caller closes after copying the pages.
        /// </summary>
        private void CombinePdf(DataDmsFolder aktFolder, List<GdPicturePDF> pdfList)
        {
            // Sort order is employee name, year, month, evaluation type and version, so one
            // employee's months come together, with their versions side by side.
            IOrderedEnumerable<DataDmsDocumentLohnIntern> list = aktFolder.DokumenteLohn.OrderBy(d => d.Mitarbeitername).ThenBy(d => d.Jahr).ThenBy(d => d.Monat).ThenBy(d => d.Lohnauswertungstyp).ThenBy(d => d.Versionsnummer);
            // Without print settings every PDF document is taken; this branch serves PrintFolder
            // and SaveFolder.
            if (_druckEinstellungen == null)
            {
                foreach (DataDmsDocumentLohnIntern intern in list)
                {
                    DataDmsDocumentLohn docExtern = new DataDmsDocumentLohn();
                    docExtern.CopyFrom(intern);
                    DataDmsDocumentContent document = MyDocumentContentCache.GetDocument(docExtern);
                    if (document == null || document.Content == null)
                    {
                        continue;
                    }

                    if (document.Dateiformat != MyGlobalEnums.eDateiformat.Pdf)
                    {
                        continue;
                    }

                    // The document is queued while being combined, before anything has been
                    // printed. The cache, the displayed rows and the folder tree are stamped
                    // later, in OnEndRefresh, only after a successful print.
                    if (docExtern.DatumMandantGedruckt == DateTime.MinValue)
                    {
                        _printDocs.Add(docExtern);
                        SetPrintFlag(docExtern);
                    }
                    // The stream wraps the stored bytes directly, and each document gets its own
                    // PDF object so its pages can be cloned later.
                    MemoryStream ms = new MemoryStream(document.Content);
                    GdPicturePDF newPdf = new GdPicturePDF();
                    newPdf.LoadFromStream(ms, false);
                    pdfList.Add(newPdf);
                }

                // nun die Unterordner
                if (aktFolder.ChildFolder != null)
                {
                    foreach (DataDmsFolder folder in aktFolder.ChildFolder)
                    {
                        CombinePdf(folder, pdfList);
                    }
                }
            }
            else
            {
                // With settings from OnPrintGear the same walk applies the dialog's filters to
                // each document.
                bool einstellungInfoprivat = false;
                List<int> einstellungMitarbeiternummer = new List<int>();
                // The employee numbers from all selected filter rows are merged without
                // duplicates. If any row is of the Alle type, the employee check is switched
                // off entirely and every employee passes.
                foreach (DataLohnMitarbeiterFilterZeile zeile in _druckEinstellungen.TableFilterSelected)
                {
                    if (zeile.ArtZuordnung == DataLohnMitarbeiterFilterZeile.eArtZuordnung.Alle)
                    {
                        einstellungInfoprivat = true;
                    }
                    foreach (int nr in zeile.Mitarbeiternummer)
                    {
                        if (einstellungMitarbeiternummer.Contains(nr))
                        {
                            continue;
                        }
                        else
                        {
                            einstellungMitarbeiternummer.Add(nr);
                        }
                    }
                }
                // Checks run in order: employee, content, format, version, print state and online
                // access. For example, an older version of an allowed employee is dropped unless
                // IsAlleVersionenDrucken is set.
                foreach (DataDmsDocumentLohnIntern intern in list)
                {
                    if (!einstellungInfoprivat && !einstellungMitarbeiternummer.Contains(intern.Mitarbeiternummer))
                    {
                        continue;
                    }

                    DataDmsDocumentLohn docExtern = new DataDmsDocumentLohn();
                    docExtern.CopyFrom(intern);
                    DataDmsDocumentContent document = MyDocumentContentCache.GetDocument(docExtern);
                    if (document == null || document.Content == null) {
 continue;
}

                    if (document.Dateiformat != MyGlobalEnums.eDateiformat.Pdf) {
 continue;
}

                    if (!docExtern.IsAktuelleAbrechnung && !_druckEinstellungen.IsAlleVersionenDrucken)
                    {
                        continue;
                    }

                    // Documents that already carry a print date are left out when
                    // IsOhneGedruckteDokumente is set.
                    if (docExtern.DatumMandantGedruckt != DateTime.MinValue && _druckEinstellungen.IsOhneGedruckteDokumente)
                    {
                        continue;
                    }

                    // Employees who have online access to their documents are left out when
                    // IsOhneMitarbeiterMitOnlineZugriff is set.
                    if (docExtern.IsMitarbeiterDokumenteOnline && _druckEinstellungen.IsOhneMitarbeiterMitOnlineZugriff)
                    {
                        continue;
                    }

                    // Same queuing as in the unfiltered branch: only documents with no print date
                    // yet are stamped after a successful print.
                    if (docExtern.DatumMandantGedruckt == DateTime.MinValue)
                    {
                        _printDocs.Add(docExtern);
                        SetPrintFlag(docExtern);
                    }
                    MemoryStream ms = new MemoryStream(document.Content);
                    GdPicturePDF newPdf = new GdPicturePDF();
                    newPdf.LoadFromStream(ms, false);
                    pdfList.Add(newPdf);
                }

                // nun die Unterordner
                if (aktFolder.ChildFolder != null)
                {
                    foreach (DataDmsFolder folder in aktFolder.ChildFolder)
                    {
                        // Child folders are walked with the same settings, because
                        // _druckEinstellungen is read again on each call.
                        CombinePdf(folder, pdfList);
                    }
                }
            }
        }

        /// <summary>
        /// Only queues the id for stamping and writes no date itself. A null argument falls back to
        /// the selected document, and nothing is queued without a loaded folder or when the
        /// document already has a print date.
        /// </summary>
        public void SetPrintFlag(DataDmsDocumentLohn aktDmsDocumentLohn)
        {
            if (aktDmsDocumentLohn == null)
            {
                aktDmsDocumentLohn = AktDmsDocumentLohn;
            }

            if (aktDmsDocumentLohn == null)
            {
                return;
            }

            if (MainModel.AktDmsFolder == null)
            {
                return;
            }

            if (aktDmsDocumentLohn.DatumMandantGedruckt != DateTime.MinValue)
            {
                return;
            }
            _printFlags.Add(aktDmsDocumentLohn.Id);
        }

        /// <summary>
        /// Stamps the selected document at once, without the queue, under the same guards as the
        /// overload above.
        /// </summary>
        public void SetPrintFlag()
        {
            if (AktDmsDocumentLohn == null)
            {
                return;
            }

            if (MainModel.AktDmsFolder == null)
            {
                return;
            }

            if (AktDmsDocumentLohn.DatumMandantGedruckt != DateTime.MinValue)
            {
                return;
            }
            SetPrintFlag(MainModel.AktDmsFolder, AktDmsDocumentLohn.Id);
        }

        /// <summary>
        /// Every match is stamped, not just the first, both in the displayed rows and in every
        /// folder entry. The recursion rescans TableDetails for each child folder, which only sets
        /// the same rows again.
        /// </summary>
        private void SetPrintFlag(DataDmsFolder aktDmsFolder, Guid id)
        {
            foreach (DataDmsDocumentLohn docExtern in TableDetails)
            {
                if (docExtern.Id == id)
                {
                    docExtern.DatumMandantGedruckt = DateTime.Now;
                }
            }

            foreach (DataDmsDocumentLohnIntern intern in aktDmsFolder.DokumenteLohn)
            {
                if (intern.Id == id)
                {
                    intern.DatumMandantGedruckt = DateTime.Now;
                }
            }

            if (aktDmsFolder.ChildFolder == null)
            {
                return;
            }

            foreach (DataDmsFolder subFolder in aktDmsFolder.ChildFolder)
            {
                SetPrintFlag(subFolder, id);
            }
        }

        /// <summary>
        /// Does nothing on this page; OnPageEntry keeps the save button collapsed.
        /// </summary>
        public void OnSave()
        {
        }

        /// <summary>
        /// Does nothing on this page; OnPageEntry keeps the list-label button collapsed.
        /// </summary>
        public void OnListLabel()
        {
        }

        /// <summary>
        /// Offers the selected document, only when one exists, or the whole folder. Any other
        /// choice, such as closing the dialog, does nothing.
        /// </summary>
        public void OnPrint()
        {
            if (MainModel.AktDmsFolder == null)
            {
                return;
            }

            DlgAuswahl dlg = new DlgAuswahl("GlobalHeader-AuswahlAusdruck");
            dlg.AddMenuItem("GlobalHeader-AktuellesDokumentDrucken", 1, AktDmsDocumentLohn != null);
            dlg.AddMenuItem("GlobalHeader-OrdnerDrucken", 2, true);
            dlg.ShowDialog();
            switch (dlg.Auswahl)
            {
                case 1:
                    // The selected document is stamped right after the viewer's print call and
                    // does not wait for OnEndRefresh.
                    Parent.MyViewer.PrintCurrentDocument();
                    SetPrintFlag();
                    break;
                case 2:
                    // Folder printing goes through the refresh cycle, and OnEndRefresh opens the
                    // print dialog.
                    MainModel.RefreshData(MyBackgroundWorkerPage.eAction.PrintFolder);
                    break;
            }
        }

        /// <summary>
        /// The confirmed settings dialog is kept in a field so CombinePdf takes its filtered
        /// branch. On cancel the field is reset to null, so later folder jobs stay unfiltered.
        /// </summary>
        public void OnPrintGear()
        {
            if (MainModel.AktDmsFolder == null)
            {
                return;
            }

            _druckEinstellungen = new DlgLohnDmsLohnarchivDruckenEinstellungen(MainModel);
            _druckEinstellungen.ShowDialog();
            if (!_druckEinstellungen.IsDrucken)
            {
                _druckEinstellungen = null;
                return;
            }
            MainModel.RefreshData(MyBackgroundWorkerPage.eAction.PrintWithOptions);
        }

        /// <summary>
        /// Both choices first ask for a target file; cancelling that dialog ends the method with
        /// nothing saved.
        /// </summary>
        public void OnSavePdf()
        {
            if (MainModel.AktDmsFolder == null)
            {
                return;
            }

            DlgAuswahl dlg = new DlgAuswahl("GlobalHeader-AuswahlSpeichern");
            dlg.AddMenuItem("GlobalHeader-AktuellesDokumentSpeichern", 1, AktDmsDocumentLohn != null);
            dlg.AddMenuItem("GlobalHeader-OrdnerSpeichern", 2, true);
            dlg.ShowDialog();
            if (dlg.Auswahl == 1 || dlg.Auswahl == 2)
            {
                SaveFileDialog sfd = new SaveFileDialog();
                sfd.Filter = $"PDF-File (*.pdf)|*.pdf";
                sfd.FileName = $"Lohnauswertungen.pdf";
                sfd.FilterIndex = 0;
                sfd.CreatePrompt = false;
                // With OverwritePrompt off, no warning is shown when the chosen file already
                // exists.
                sfd.OverwritePrompt = false;
                sfd.CheckPathExists = true;
                sfd.DefaultExt = $"pdf";
                // Starts in the user's personal documents folder.
                sfd.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (sfd.ShowDialog() == false) {
 return;
}

                // Kept for OnEndRefresh, which reads it when the SaveFolder action finishes.
                _dateiname = sfd.FileName;
                switch (dlg.Auswahl)
                {
                    case 1:
                        Parent.MyViewer.SaveCurrentDocument(_dateiname);
                        break;
                    case 2:
                        MainModel.RefreshData(MyBackgroundWorkerPage.eAction.SaveFolder);
                        break;

                }
            }
        }

        /// <summary>
        /// Shows print, print with options, save as PDF and copy; save and list label stay
        /// collapsed.
        /// </summary>
        public void OnPageEntry()
        {
            MainModel.ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Visible;
            MainModel.ParentPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Visible;
            MainModel.ParentPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Visible;
            MainModel.ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Visible;
            MainModel.ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Hides all six toolbar buttons this page uses.
        /// </summary>
        public void OnPageExit()
        {
            MainModel.ParentPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnPrintGear.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnSave.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainModel.ParentPage.ToolbarItems.BtnListLabel.Visibility = Visibility.Collapsed;
        }

        /// <summary>
        /// Print, print with options and save are enabled when the folder's own documents, not its
        /// subfolders, include one whose year matches the toolbar year. Copy needs a selected
        /// document.
        /// </summary>
        public void OnCheckButtons()
        {
            bool enabledAktDokument = false;
            bool enabledCopy = AktDmsDocumentLohn != null;
            if (MainModel.AktDmsFolder != null)
            {
                // TryParse leaves 0 for text that is not a number, so then only documents with
                // Jahr 0 would enable the buttons.
                int.TryParse(MainModel.ParentPage.ToolbarItems.DateJahr.CurrentDateTimeText, out int selectedJahr);
                enabledAktDokument = MainModel.AktDmsFolder.DokumenteLohn.Where(d =>  d.Jahr == selectedJahr).Count() > 0;
            }
            else
            {
                // Without a folder, the buttons follow the selection alone.
                enabledAktDokument = AktDmsDocumentLohn != null;
            }
            MainModel.ParentPage.ToolbarItems.BtnPrint.IsEnabled = enabledAktDokument;
            MainModel.ParentPage.ToolbarItems.BtnPrintGear.IsEnabled = enabledAktDokument;
            MainModel.ParentPage.ToolbarItems.BtnSavePdf.IsEnabled = enabledAktDokument;
            MainModel.ParentPage.ToolbarItems.BtnClipboardCopy.IsEnabled = enabledCopy;
        }

        #endregion

        #region Method and Events

        public RadObservableCollection<DataDmsDocumentLohn> TableDetails
        {
            get { return _tableDetails; }
            set { SetProperty(ref _tableDetails, value); }
        }

        public ModelLohnDmsLohnarchivMain MainModel
        {
            get => _mainModel;
            set => SetProperty(ref _mainModel, value);
        }

        public DataDmsDocumentLohn AktDmsDocumentLohn
        {
            get => _aktDmsDocumentLohn;
            set => SetProperty(ref _aktDmsDocumentLohn, value);
        }

        public PageLohnDmsLohnarchivDokumente Parent
        {
            get => _parent;
            set => SetProperty(ref _parent, value);
        }

        /// <summary>
        /// Ids of documents without a print date, queued during combining and stamped in
        /// OnEndRefresh only after a successful print.
        /// </summary>
        private readonly List<Guid> _printFlags;
        /// <summary>
        /// Copies whose cache entries get the print flag once printing has succeeded.
        /// </summary>
        private readonly List<DataDmsDocumentLohn> _printDocs;
        /// <summary>
        /// Non-null only from a confirmed OnPrintGear until its print job ends in OnEndRefresh.
        /// </summary>
        private DlgLohnDmsLohnarchivDruckenEinstellungen _druckEinstellungen;

        #endregion

        /// <summary>
        /// Combined document built in OnBeginRefresh and closed and cleared in OnEndRefresh after
        /// saving or printing.
        /// </summary>
        private GdPicturePDF _gdPicturePdf;
        /// <summary>
        /// Target path chosen in OnSavePdf and used by the folder save in OnEndRefresh.
        /// </summary>
        private string _dateiname;
    }
}
