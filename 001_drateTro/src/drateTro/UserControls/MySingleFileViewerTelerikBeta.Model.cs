/*
 * Shows one DMS document in a PDF viewer and keeps a second, editable PDF object (AktPicturePdf)
 * alongside it. SelectDocument loads cached bytes and feeds native PDFs to both the viewer and
 * AktPicturePdf; other formats are converted for display only. OpenFile and OnAddDragDropFile read
 * a new file, turn images into PDF and may merge it after the current document. They then upload
 * the result through SaveFile and reselect the returned record. SaveFile takes its form values
 * from Parent.MySaveFile, inserts or updates through the web API and checks the returned hash.
 * Parent must be set, because the viewer and buttons are reached through it.
 */
using Lohn = privoRo.Lohn;
using Telerik.Windows.Controls;
using System;
using System.IO;
using System.Windows;
using privoRo.Ablage;

namespace drateTro.UserControls;

public class MySingleFileViewerTelerikBetaModel
{
    /// <summary>
    /// Holds the current native PDF for editing. SaveFileModification serializes it back, so it
    /// must stay in step with DmsDocumentBase.
    /// </summary>
    public GdPicture14.GdPicturePDF AktPicturePdf;

    public MySingleFileViewerTelerikBetaModel()
    {
        Scanner = new Global.MyScanner();
        // One instance is created here and reused: each PDF selection loads into it, and non-PDF
        // selections close it.
        AktPicturePdf = new GdPicture14.GdPicturePDF();
    }

    public void ClearDocument()
    {
        // If the viewer is not loaded, DmsDocumentBase is also left unchanged.
        if (!MyPdfViewer.IsLoaded)
        {
            return;
        }

        MyPdfViewer.ClearDocument();
        DmsDocumentBase = null;
    }

    public void SelectDocument(Lohn.DataDmsDocumentBase dmsDocumentLohn)
    {
        // DmsDocumentBase is set before the loaded check, so later saves and merges target this
        // document even when nothing could be displayed.
        DmsDocumentBase = dmsDocumentLohn;
        if (!MyPdfViewer.IsLoaded)
        {
            return;
        }

        MyPdfViewer.ClearDocument();
        var content = Global.MyDocumentCache.GetDocument(DmsDocumentBase);
        // When the cache has no content, the viewer stays cleared. AktPicturePdf and
        // Parent.IsPdfLoaded keep whatever the previous selection set.
        if (content == null)
            return;

        if (dmsDocumentLohn.Dateiformat == privoRo.Global.MyGlobalEnums.eDateiformat.Pdf)
        {
            //Set picture pdf for edits
            var ms = new MemoryStream(content);
            ms.Seek(0, SeekOrigin.Begin);
            AktPicturePdf.LoadFromStream(ms, true);
            // JavaScript is removed only from the editable copy. The viewer imports the bytes
            // again from the same stream.
            AktPicturePdf.RemoveJavaScript(GdPicture14.PdfRemoveJavaScriptOptions.All);

            //Set Progress pdfViewer
            ms.Seek(0, SeekOrigin.Begin);
            // With ReadOnDemand, pages are read from the stream as needed, which is why this
            // stream is not disposed here.
            var document = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.PdfFormatProvider()
            {
                ImportSettings = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.PdfImportSettings.ReadOnDemand
            }
            .Import(ms);

            MyPdfViewer.Document = document;
            MyPdfViewer.GoToPage(1);
            // IsPdfLoaded is true only for native PDFs, whose content is also held in
            // AktPicturePdf.
            Parent.IsPdfLoaded = true;
            Parent?.CheckButtons();
        }
        else
        {
            var contentConverted = Global.MyDocumentContentConverter.ConvertToPdf(content, DmsDocumentBase.Dateiformat);
            // If conversion yields nothing, the viewer stays empty, but the buttons are still
            // rechecked.
            if (contentConverted != null && contentConverted.Length > 0)
            {
                var ms = new MemoryStream(contentConverted);
                ms.Seek(0, SeekOrigin.Begin);
                var document = new Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.PdfFormatProvider()
                {
                    ImportSettings = Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import.PdfImportSettings.ReadOnDemand
                }
                .Import(ms);
                MyPdfViewer.Document = document;
                MyPdfViewer.GoToPage(0);
            }

            // Closing the editable copy ensures a converted, non-PDF document is never held as an
            // editable PDF.
            AktPicturePdf.CloseDocument();
            Parent.IsPdfLoaded = false;
            Parent?.CheckButtons();
        }
    }

    public void SaveCurrentDocumentToClipboard()
    {
        if (DmsDocumentBase == null)
        {
            return;
        }

        var content = Global.MyDocumentCache.GetDocument(DmsDocumentBase);
        if (content == null)
        {
            return;
        }

        // Same clipboard scheme as the single-file viewer: a temp file with the stored format's
        // extension, offered as a file drop list with a drop-effect stream.
        var ext = DataAblageFile.ConvertFileExtension(DmsDocumentBase.Dateiformat);
        var tmpFile = Path.GetTempFileName();
        var tmpFileName = tmpFile.Replace(".tmp", ext);
        File.WriteAllBytes(tmpFileName, content);

        var filelist = new System.Collections.Specialized.StringCollection();
        filelist.Add(tmpFileName);

        var data = new byte[] { 2, 0, 0, 0 };
        var ms = new MemoryStream();
        ms.Write(data, 0, data.Length);

        var dataObj = new DataObject("Preferred DropEffect", ms);
        dataObj.SetFileDropList(filelist);
        Clipboard.Clear();
        Clipboard.SetDataObject(dataObj, true);
    }

    public void PrintCurrentDocument()
    {
        if (DmsDocumentBase == null)
        {
            return;
        }
    }

    public void MailCurrentDocument()
    {
        if (DmsDocumentBase == null)
        {
            return;
        }
    }

    public void SaveCurrentDocument(string dateiname)
    {
        if (DmsDocumentBase == null)
        {
            return;
        }

        try
        {
            // The original cached bytes are written. A null cache result makes WriteAllBytes
            // throw, and that error is shown in the dialog like any other.
            var content = Global.MyDocumentCache.GetDocument(DmsDocumentBase);
            File.WriteAllBytes(dateiname, content);
        }
        catch (Exception ex)
        {
            GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
        }
    }

    /// <summary>
    /// Returns one PDF made of the current document followed by content2, and renames dateiname to
    /// ".pdf" on success. Returns content2 unchanged, with dateiname untouched, when there is no
    /// current document or either side is not PDF, JPEG, PNG or TIFF. A failed merge throws, with
    /// the format error text as its message.
    /// </summary>
    public byte[] CombineDocument(byte[] content2, ref string dateiname)
    {
        if (DmsDocumentBase == null)
        {
            return content2;
        }

        // The format of content2 comes from the extension of dateiname, not from its bytes.
        var formatFile = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));

        if (DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Pdf && DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Jpeg && DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Png && DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Tiff)
        {
            return content2;
        }

        if (formatFile != privoRo.Global.MyGlobalEnums.eDateiformat.Pdf && formatFile != privoRo.Global.MyGlobalEnums.eDateiformat.Jpeg && formatFile != privoRo.Global.MyGlobalEnums.eDateiformat.Png && formatFile != privoRo.Global.MyGlobalEnums.eDateiformat.Tiff)
        {
            return content2;
        }

        try
        {
            // The cache lookup is inside the try block, so a failure there also surfaces as
            // InvalidDataException.
            var content1 = Global.MyDocumentCache.GetDocument(DmsDocumentBase);
            var msTarget = new MemoryStream();
            using var pdfDocument = new GdPicture14.GdPicturePDF();
            using var doc = new GdPicture14.GdPictureDocumentConverter();
            using (var ms1 = new MemoryStream(content1))
            using (var ms2 = new MemoryStream(content2))
            {
                ms1.Seek(0, SeekOrigin.Begin);
                ms2.Seek(0, SeekOrigin.Begin);

                MemoryStream msFormat1;
                // Each side is turned into a PDF stream first, because the merge takes two PDFs.
                // Example: the current document is Jpeg and dateiname is "C:\in\b.png". Both sides
                // are converted, the merge succeeds and dateiname becomes "b.pdf", without the
                // directory.
                if (DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Pdf)
                {
                    msFormat1 = new MemoryStream();
                    Global.MyGdPictureExtensions.ConvertToPDF(doc, ms1, DmsDocumentBase.Dateiformat, msFormat1);
                    msFormat1.Seek(0, SeekOrigin.Begin);
                }
                else
                {
                    msFormat1 = ms1;
                }

                MemoryStream msFormat2;
                if (formatFile != privoRo.Global.MyGlobalEnums.eDateiformat.Pdf)
                {
                    msFormat2 = new MemoryStream();
                    // ConvertDocument has already turned image files into PDF with a .pdf name, so
                    // in the OpenFile and drag-drop paths this branch is not reached. There, only
                    // the current document may need converting.
                    Global.MyGdPictureExtensions.ConvertToPDF(doc, ms2, formatFile, msFormat2);
                    msFormat2.Seek(0, SeekOrigin.Begin);
                }
                else
                {
                    msFormat2 = ms2;
                }

                // The current document's pages come first and the new content follows.
                pdfDocument.Merge2Documents(msFormat1, msFormat2, msTarget);
                // The name is changed only after the merge has succeeded, so a throwing merge
                // leaves the caller's dateiname as it was.
                dateiname = Path.GetFileNameWithoutExtension(dateiname) + ".pdf";

                msTarget.Seek(0, SeekOrigin.Begin);
                var cont = msTarget.ToArray();
                pdfDocument.Dispose();
                return cont;
            }
        }
        catch (Exception ex)
        {
            throw new InvalidDataException(Global.MyGlobal.GetTranslation("GlobalHeader-FehlerDateiformat"), ex);
        }
    }

    /// <summary>
    /// Returns the file name and content to upload. PDFs and unsupported formats pass through
    /// unchanged. PNG, TIFF and JPEG are converted to PDF, and the name is replaced by the bare
    /// file name with ".pdf". Example: ("C:\x\scan.tif", bytes) becomes ("scan.pdf", PDF bytes).
    /// </summary>
    private (string, byte[]) ConvertDocument(string dateiname, byte[] content)
    {
        var formatFile = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));

        if (formatFile == privoRo.Global.MyGlobalEnums.eDateiformat.Pdf)
        {
            return (dateiname, content);
        }
        else if (formatFile == privoRo.Global.MyGlobalEnums.eDateiformat.Png || formatFile == privoRo.Global.MyGlobalEnums.eDateiformat.Tiff || formatFile == privoRo.Global.MyGlobalEnums.eDateiformat.Jpeg)
        {
            using var doc = new GdPicture14.GdPictureDocumentConverter();
            using var ms2 = new MemoryStream(content);

            ms2.Seek(0, SeekOrigin.Begin);

            var msFormat2 = new MemoryStream();
            Global.MyGdPictureExtensions.ConvertToPDF(doc, ms2, formatFile, msFormat2);
            msFormat2.Seek(0, SeekOrigin.Begin);
            return (Path.GetFileNameWithoutExtension(dateiname) + ".pdf", msFormat2.ToArray());
        }
        else
        {
            return (dateiname, content);
        }
    }

    public void OnScanFile()
    {
    }

    public void SaveFileModification(bool isSaveOnEmpty = false)
    {
        // Only a stored PDF (non-empty Id) can be written back, since edits live only in
        // AktPicturePdf.
        if (DmsDocumentBase == null || DmsDocumentBase.Id == Guid.Empty || DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Pdf)
        {
            return;
        }

        using var ms = new MemoryStream();
        AktPicturePdf.SaveToStream(ms, true, true);
        ms.Seek(0, SeekOrigin.Begin);
        // A null name makes SaveFile take the name from the parent's data. The update then keeps
        // the same record Id.
        SaveFile(DmsDocumentBase, ms.ToArray(), null, isSaveOnEmpty);
    }

    /// <summary>
    /// Returns true, meaning merge, only when a current document in PDF, JPEG, PNG or TIFF exists
    /// and the user answers no to the overwrite question. A yes replaces the content.
    /// </summary>
    private bool CheckCombineDocument()
    {
        if (DmsDocumentBase == null)
        {
            return false;
        }

        if (DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Pdf && DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Jpeg && DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Png && DmsDocumentBase.Dateiformat != privoRo.Global.MyGlobalEnums.eDateiformat.Tiff)
        {
            return false;
        }

        var result = TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-FrageDokumentUeberschreiben", false, Parent);
        return !result;
    }

    public void OpenFile()
    {
        // The overwrite question is asked before the file dialog opens, so it appears even if the
        // dialog is then cancelled.
        var combineDocument = CheckCombineDocument();

        var openMyDocumentDialog = new Microsoft.Win32.OpenFileDialog();
        openMyDocumentDialog.Multiselect = false;
        openMyDocumentDialog.Title = Global.MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen");
        if (openMyDocumentDialog.ShowDialog() == true)
        {
            try
            {
                var dateiname = openMyDocumentDialog.FileName;
                var content = System.IO.File.ReadAllBytes(dateiname);
                // Encryption is removed before conversion and merging, which read the bytes.
                content = MyGdPictureExtension.RemoveEncrpytion(content);

                (dateiname, content) = ConvertDocument(dateiname, content);

                var contentSave = combineDocument ? CombineDocument(content, ref dateiname) : content;
                // With an existing record, both merge and overwrite update that same record.
                // Without one, a new record is inserted.
                var datei = SaveFile(DmsDocumentBase, contentSave, dateiname, false);
                // Reselecting the returned record refreshes the viewer and AktPicturePdf with what
                // was saved.
                SelectDocument(datei);
            }
            catch (Exception ex)
            {
                GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
            }
        }

        // Buttons are rechecked whether the dialog was confirmed, cancelled or failed.
        Parent.CheckButtons();
    }

    public void OnAddDragDropFile(Telerik.Windows.DragDrop.DragEventArgs e)
    {
        try
        {
            var dateiname = TelerikExtensions.MyDragDropExtension.GetFileName(e);
            var content = TelerikExtensions.MyDragDropExtension.GetFileContent(e);
            content = MyGdPictureExtension.RemoveEncrpytion(content);

            // This early return also skips the CheckButtons call at the end.
            if (string.IsNullOrWhiteSpace(dateiname) || content == null)
            {
                return;
            }

            (dateiname, content) = ConvertDocument(dateiname, content);

            // Here the overwrite question comes only after a usable file has been dropped.
            var combineDocument = CheckCombineDocument();
            var contentSave = combineDocument ? CombineDocument(content, ref dateiname) : content;
            var datei = SaveFile(DmsDocumentBase, contentSave, dateiname, false);
            SelectDocument(datei);
        }
        catch (Exception ex)
        {
            GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
        }

        Parent.CheckButtons();
    }

    private Lohn.DataDmsDocumentBase SaveFile(Lohn.DataDmsDocumentBase dmsDocumentSource, byte[] content, string dateiname, bool isSaveOnEmpty = false)
    {
        var data = Parent?.MySaveFile();

        // A read-only context skips the upload and hands back the source record, so the caller
        // reselects the unchanged document.
        if (data.IsReadOnly)
        {
            return dmsDocumentSource;
        }

        // Travel documents take a separate, simpler path with their own record type.
        if (data.AktReise != null)
        {
            return SaveFileReise(data, dmsDocumentSource, content, dateiname);
        }

        if (string.IsNullOrWhiteSpace(dateiname))
        {
            if (data.TableDokumenttyp != null)
            {
                // Without a file name, one is generated from the employee and document type. If no
                // document type table exists either, the name stays empty and the format becomes
                // Unbekannt.
                dateiname = Session.MySession.GetDateiname(data.FkMandantMitarbeiterLfdNr, data.TableDokumenttyp, data.LohnPersonalakteStichwortPostartLfdNr);
            }
        }

        var dmsDocumentLohn = new Lohn.DataDmsDocumentLohn();
        dmsDocumentLohn.Bemerkung = data.Bezeichnung ?? "";
        dmsDocumentLohn.Dateiformat = string.IsNullOrWhiteSpace(dateiname) ? privoRo.Global.MyGlobalEnums.eDateiformat.Unbekannt : DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
        dmsDocumentLohn.Dateiname = string.IsNullOrWhiteSpace(dateiname) ? "" : Path.GetFileName(dateiname);

        // Missing dates are stored as DateTime.MinValue, and a missing period as month 0 and year
        // 0.
        dmsDocumentLohn.DatumDokument = data.DatumDokument ?? DateTime.MinValue;
        dmsDocumentLohn.ZeitraumMonatserfassung = data.ZeitraumMonatserfassung ?? DateTime.MinValue;
        dmsDocumentLohn.Monat = data.ZeitraumDokument?.Month ?? 0;
        dmsDocumentLohn.Jahr = data.ZeitraumDokument?.Year ?? 0;

        dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr = data.LohnPersonalakteStichwortPostartLfdNr;
        dmsDocumentLohn.MandantMitarbeiterLfdNr = data.FkMandantMitarbeiterLfdNr;
        dmsDocumentLohn.FkArbeitsmittelStammArbeitsmittelLfdNr = data.FkArbeitsmittelStammLfdNr;
        dmsDocumentLohn.IsSchnellstmoeglichBearbeiten = data.IsSchnellstmoeglichBearbeiten;
        dmsDocumentLohn.IsNichtFuerMonatserfassung = data.IsNichtFuerMonatserfassung;
        dmsDocumentLohn.IsAlteVersion = data.IsAlteVersion;
        dmsDocumentLohn.FkLohnMonatsdatenVorerfassungContainerLfdNr = data.FkLohnMonatsdatenVorerfassungContainerLfdNr;
        dmsDocumentLohn.FkInternetMandantMitarbeiterStammKindLfdNr = data.FkInternetMandantMitarbeiterStammKindLfdNr;

        // When no key is set, the loop takes one from the document type table; the last positive
        // entry wins. Example: entries 0, 4 and 9 give 9.
        if (dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr < 1)
        {
            if (data.TableDokumenttyp != null)
            {
                foreach (var item in data.TableDokumenttyp)
                {
                    if (item.FkLohnPersonalakteStichwortPostartLfdNr > 0)
                    {
                        dmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
                    }
                }
            }
        }

        // An upload happens for non-empty content, or for empty content only when isSaveOnEmpty is
        // set and the record already exists.
        if ((content != null && content.Length > 0) || (isSaveOnEmpty && dmsDocumentSource != null && dmsDocumentSource.Id != Guid.Empty))
        {
            var hash = privoRo.Global.MyHash.Hash256(content);
            Lohn.LohnResult result = null;
            if (dmsDocumentSource == null || dmsDocumentSource.Id == Guid.Empty)
            {
                result = WebApi.WebApiLohn.Execute<Lohn.LohnRequest, Lohn.LohnResult>(data.CmdInsert, new Lohn.LohnRequest() { WorkflowAufgabe = data.WorkflowAufgabe, LohnPersonalakteDatei = dmsDocumentLohn, Content = content, MitarbeiterportalDokumentPosteingang = data.AktPosteingang });
                // A failed or empty insert result leaves Id as Guid.Empty, so a later save inserts
                // again.
                dmsDocumentLohn.Id = result?.LohnPersonalakteDatei == null ? Guid.Empty : result.LohnPersonalakteDatei.Id;
                // Only the first returned inbox entry is copied back into data.AktPosteingang.
                if (result?.MitarbeiterportalDokumentPosteingang != null && result.MitarbeiterportalDokumentPosteingang.Count > 0)
                {
                    data.AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr = result.MitarbeiterportalDokumentPosteingang[0].MitarbeiterportalDokumentPosteingangLfdNr;
                    data.AktPosteingang.FkInternetMandantMitarbeiterLfdNr = result.MitarbeiterportalDokumentPosteingang[0].FkInternetMandantMitarbeiterLfdNr;
                    data.AktPosteingang.CreationDate = result.MitarbeiterportalDokumentPosteingang[0].CreationDate;
                    data.AktPosteingang.BelegId = result.MitarbeiterportalDokumentPosteingang[0].BelegId;
                }
            }
            else
            {
                dmsDocumentLohn.Id = dmsDocumentSource.Id;
                result = WebApi.WebApiLohn.Execute<Lohn.LohnRequest, Lohn.LohnResult>(data.CmdUpdate, new Lohn.LohnRequest() { WorkflowAufgabe = data.WorkflowAufgabe, LohnPersonalakteDatei = dmsDocumentLohn, Content = content, MitarbeiterportalDokumentPosteingang = data.AktPosteingang });
                dmsDocumentLohn.CopyFrom(result.LohnPersonalakteDatei);
                // The stale cache entry is dropped so the next GetDocument fetches the updated
                // content.
                Global.MyDocumentCache.ClearDocument(dmsDocumentSource);
            }

            // The hash of the sent bytes must match the hash the server returns. A missing or
            // different hash shows an error instead of enabling the save button.
            if (result?.Hash256 == null || !hash.SequenceEqual(result.Hash256))
            {
                TelerikExtensions.MyRadWindow.AlertAsync("GlobalHeader-FehlerDateiSpeichern", false);
            }
            else if (data.BtnSpeichern != null)
            {
                // The save button is enabled only when a document key is set and the document date
                // differs from DateTime.MinValue.
                var enable = data.LohnPersonalakteStichwortPostartLfdNr > 0 && data.DatumDokument != DateTime.MinValue;
                data.BtnSpeichern.IsEnabled = enable;
            }
        }

        // The new record is returned even when no upload took place. For a new document its Id is
        // then Guid.Empty.
        return dmsDocumentLohn;
    }

    private Lohn.DataDmsDocumentBase SaveFileReise(DataMySingleFileViewerLohn data, Lohn.DataDmsDocumentBase dmsDocumentSource, byte[] content, string dateiname)
    {
        if (string.IsNullOrWhiteSpace(dateiname))
        {
            // The default name is the travel number, a space, today's date as yyyyMMdd and ".pdf".
            dateiname = data.AktReise.Reisenummer + " " + DateTime.Now.ToString("yyyyMMdd") + ".pdf";
        }

        var dmsDocumentLohn = new Lohn.DataDmsDocumentReise();
        // The remark is the file name without its extension.
        dmsDocumentLohn.Bemerkung = Path.GetFileNameWithoutExtension(dateiname);
        dmsDocumentLohn.Dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
        dmsDocumentLohn.Dateiname = Path.GetFileName(dateiname);
        dmsDocumentLohn.FkReisekostenReiseStammLfdNr = data.AktReise.ReisekostenReiseStammLfdNr;

        // Unlike SaveFile, empty content is never uploaded here, and there is no save-on-empty
        // option.
        if (content != null && content.Length > 0)
        {
            var hash = privoRo.Global.MyHash.Hash256(content);
            Lohn.LohnResult result;
            if (dmsDocumentSource == null || dmsDocumentSource.Id == Guid.Empty)
            {
                result = WebApi.WebApiLohn.Execute<Lohn.LohnRequest, Lohn.LohnResult>(data.CmdInsert, new Lohn.LohnRequest() { ReisekostenReiseDatei = dmsDocumentLohn, Content = content });
                // Both insert and update copy the server's travel file record into the returned
                // object.
                dmsDocumentLohn.CopyFrom(result.ReisekostenDatei);
            }
            else
            {
                dmsDocumentLohn.Id = dmsDocumentSource.Id;
                result = WebApi.WebApiLohn.Execute<Lohn.LohnRequest, Lohn.LohnResult>(data.CmdUpdate, new Lohn.LohnRequest() { ReisekostenReiseDatei = dmsDocumentLohn, Content = content });
                dmsDocumentLohn.CopyFrom(result.ReisekostenDatei);
                Global.MyDocumentCache.ClearDocument(dmsDocumentSource);
            }

            // A mismatch between the local and returned hash shows the same save error alert as
            // SaveFile.
            if (!hash.SequenceEqual(result.Hash256))
            {
                TelerikExtensions.MyRadWindow.AlertAsync("GlobalHeader-FehlerDateiSpeichern", false);
            }
        }

        return dmsDocumentLohn;
    }

    public Global.MyScanner Scanner { get; set; }

    /// <summary>
    /// The document every action works on. SelectDocument and ClearDocument set it.
    /// </summary>
    public Lohn.DataDmsDocumentBase DmsDocumentBase { get; set; }

    public MySingleFileViewerTelerikBeta Parent { get; set; }
    /// <summary>
    /// Resolved through Parent on every access, so it is null while Parent is unset.
    /// </summary>
    private RadPdfViewer MyPdfViewer { get { return Parent?.MyPdfViewer; } }
}
