/*
 * Backs a single-document viewer for payroll and travel-expense files. Selecting a document loads
 * its bytes from MyDocumentCache into the GdPicture viewer and the PDF control; for PDFs it also
 * keeps an editable GdPicturePDF copy that SaveFileModification can write back. New content comes
 * from a file dialog, drag-and-drop or the scanner. Images are converted to PDF, optionally
 * appended to the current document, uploaded through WebApiLohn with the insert or update command
 * that Parent.MySaveFile() supplies, checked against a SHA-256 hash and then re-selected.
 * DmsDocumentBase and AktPicturePdf are the shared state, and Parent must be set before the viewer
 * methods are used, since GdViewer1 is reached through it.
 */
using GdPicture14;
using GdPicture14.WPF;
using zendedor.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Lohn;
using Kjs.AppLife.Update.Controller;
using Microsoft.Win32;
using ReactiveUI;
using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Input;
using Telerik.Windows.DragDrop;
using static privoRo.Global.MyGlobalEnums;
using MessageBox = System.Windows.MessageBox;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls;
using DocumentFormat = GdPicture14.DocumentFormat;

public class MySingleFileViewerModelLohn
{
    /// <summary>
    /// Creates the scanner wrapper that OnScanFile later initialises, reads pages from and closes.
    /// </summary>
    public MySingleFileViewerModelLohn() => Scanner = new MyScanner();

    public MyScanner Scanner { get; set; }

    /// <summary>
    /// The document on show; SelectDocument sets it and ClearDocument resets it. It is the source
    /// for printing, clipboard, combining, and the record that SaveFile updates when it has an Id.
    /// </summary>
    public DataDmsDocumentBase DmsDocumentBase { get; set; }

    public MySingleFileViewerLohn Parent { get; set; }

    /// <summary>
    /// Both viewers are read through Parent on every access, so they follow whatever control Parent
    /// currently is.
    /// </summary>
    private GdViewer GdViewer1 => Parent?.GdViewer1;
    private MyPdfControl PdfViewer1 => Parent?.PdfControl1;


    /// <summary>
    /// Editable PDF copy of the selected document. It holds content only when the selection is a
    /// PDF, and SaveFileModification saves it back.
    /// </summary>
    public GdPicturePDF AktPicturePdf = new GdPicturePDF();

    /// <summary>
    /// When the viewer is not loaded yet, this returns before anything is cleared, so
    /// DmsDocumentBase keeps its value.
    /// </summary>
    public void ClearDocument()
    {
        if (!GdViewer1.IsLoaded)
        {
            return;
        }
        PdfViewer1?.ClearDocumentAsync();
        GdViewer1.CloseDocument();
        DmsDocumentBase = null;
    }

    public void SelectDocument(DataDmsDocumentBase dmsDocumentLohn)
    {
        // The selection is stored before the IsLoaded check, so it is remembered even when nothing
        // can be displayed yet.
        DmsDocumentBase = dmsDocumentLohn;

        if (!GdViewer1.IsLoaded)
        {
            return;
        }
        PdfViewer1?.ClearDocumentAsync();
        GdViewer1.CloseDocument();
        var doc = MyDocumentCache.GetDocument(DmsDocumentBase);
        // With no cached bytes the editable copy is closed, so a later SaveFileModification cannot
        // write the previous document's pages over this one.
        if (doc == null)
        {
            AktPicturePdf.CloseDocument();
            return;
        }
        if (dmsDocumentLohn.Dateiformat == eDateiformat.Pdf)
        {
            var ms = new MemoryStream(doc);
            ms.Seek(0, SeekOrigin.Begin);

            PdfViewer1?.SetDocumentAsync(ms.ToArray());

            // The editable copy is loaded and then stripped of JavaScript at open, entry, page,
            // dictionary and document level, so a PDF saved back from it carries none of those
            // scripts.
            AktPicturePdf.LoadFromStream(ms, true);
            AktPicturePdf.RemoveJavaScript(PdfRemoveJavaScriptOptions.Open | PdfRemoveJavaScriptOptions.Entry |
                                  PdfRemoveJavaScriptOptions.Page | PdfRemoveJavaScriptOptions.Dictionary | PdfRemoveJavaScriptOptions.DocLevel);
            GdViewer1.DisplayFromByteArray(doc, DocumentFormat.DocumentFormatPDF);
            GdViewer1.DisplayFirstPage();

            // IsPdfLoaded is set before CheckButtons so the buttons are updated for the newly
            // loaded document.
            Parent.IsPdfLoaded = true;
            Parent?.CheckButtons();
        }
        else
        {
            // Non-PDF formats are converted only for display; if conversion yields null or no
            // bytes, both viewers stay cleared, and the editable copy is closed in either case.
            byte[] doc2 = MyDocumentContentConverter.ConvertToPdf(doc, DmsDocumentBase.Dateiformat);
            if (doc2 != null && doc2.Length != 0)
            {
                PdfViewer1?.SetDocumentAsync(doc2);
                GdViewer1.DisplayFromByteArray(doc2, DocumentFormat.DocumentFormatPDF);
                GdViewer1.DisplayFirstPage();
            }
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

        var doc = MyDocumentCache.GetDocument(DmsDocumentBase);
        if (doc == null)
        {
            return;
        }
        // The temp file gets the extension of the stored format, so the clipboard file keeps the
        // document's original type rather than the displayed PDF.
        var ext = DataAblageFile.ConvertFileExtension(DmsDocumentBase.Dateiformat);

        // GetTempFileName creates an empty .tmp file and returns its path; replacing ".tmp" gives
        // a new name, e.g. "tmpA1.tmp" becomes "tmpA1.pdf" when the extension is ".pdf".
        var tempPath = Path.GetTempFileName().Replace(".tmp", ext);
        File.WriteAllBytes(tempPath, doc);

        var _files = new System.Collections.Specialized.StringCollection();
        _files.Add(tempPath);
        // The "Preferred DropEffect" entry is the four-byte little-endian value 2, placed next to
        // the file-drop list in one data object.
        var dropEffect = new byte[] { 2, 0, 0, 0 };

        var dropEffect2 = new MemoryStream();
        dropEffect2.Write(dropEffect, 0, dropEffect.Length);
        var dataObj = new System.Windows.DataObject("Preferred DropEffect", dropEffect2);
        dataObj.SetFileDropList(_files);

        System.Windows.Clipboard.Clear();
        // Passing true keeps the data on the clipboard after the application exits.
        System.Windows.Clipboard.SetDataObject(dataObj, true);
    }

    public void PrintCurrentDocument()
    {
        if (DmsDocumentBase == null)
        {
            return;
        }

        // Print range is always every page, from 1 to PageCount, with automatic rotation.
        var pageCount = GdViewer1.PageCount;
        GdViewer1.PrintSetFromToPage(1, pageCount);
        GdViewer1.PrintSetAutoRotation(true);
        var status = GdViewer1.PrintDialog();
        switch (status)
        {
            case GdPictureStatus.OK:
            // A dialog the user aborts is treated like success; every other status shows
            // GdViewer1.GetStat() in an alert.
            case GdPictureStatus.Aborted:
                break;
            default:
                {
                    MyRadWindow.AlertAsync("Error: " + GdViewer1.GetStat(), true);
                    break;
                }
        }
    }

    public void MailCurrentDocument()
    {
        _ = DmsDocumentBase;
    }

    public void SaveCurrentDocument(string dateiname)
    {
        if (DmsDocumentBase == null)
        {
            return;
        }

        try
        {
            var doc = MyDocumentCache.GetDocument(DmsDocumentBase);
            // Writes the cached bytes in their stored format, not the PDF rendering, and any error
            // is shown through DlgException instead of being rethrown.
            File.WriteAllBytes(dateiname, doc);
        }
        catch (Exception ex)
        {
            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
        }
    }

    /// <summary>
    /// Appends content2 after the current document and returns a single PDF, renaming dateiname to
    /// ".pdf". If either side is not PDF, JPEG, PNG or TIFF, content2 is returned unchanged; a failed
    /// merge throws, with the format error text as its message. For example, merging with
    /// "scan.tif" gives "scan.pdf".
    /// </summary>
    public byte[] CombineDocument(byte[] content2, ref string dateiname)
    {
        if (DmsDocumentBase == null)
        {
            return content2;
        }

        // The format of the incoming content is taken only from the extension of dateiname.
        var eformat2 = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
        if (DmsDocumentBase.Dateiformat != eDateiformat.Pdf
            && DmsDocumentBase.Dateiformat != eDateiformat.Jpeg
            && DmsDocumentBase.Dateiformat != eDateiformat.Png
            && DmsDocumentBase.Dateiformat != eDateiformat.Tiff)
        {
            return content2;
        }
        if (eformat2 != eDateiformat.Pdf
            && eformat2 != eDateiformat.Jpeg
            && eformat2 != eDateiformat.Png
            && eformat2 != eDateiformat.Tiff)
        {
            return content2;
        }
        try
        {
            var content1 = MyDocumentCache.GetDocument(DmsDocumentBase);
            var mOut = new MemoryStream();
            using var pdf = new GdPicturePDF();
            using GdPictureDocumentConverter imaging1 = new GdPictureDocumentConverter();
            using var mIn1 = new MemoryStream(content1);
            using var mIn2 = new MemoryStream(content2);

            mIn1.Seek(0, SeekOrigin.Begin);
            mIn2.Seek(0, SeekOrigin.Begin);

            MemoryStream m1;
            // An image document is converted to PDF into its own stream; a PDF is merged straight
            // from the input stream.
            if (DmsDocumentBase.Dateiformat != eDateiformat.Pdf)
            {
                m1 = new MemoryStream();
                MyGdPictureExtensions.ConvertToPDF(imaging1, mIn1, DmsDocumentBase.Dateiformat, m1);
                m1.Seek(0, SeekOrigin.Begin);
            }
            else
            {
                m1 = mIn1;
            }
            MemoryStream m2;
            if (eformat2 != eDateiformat.Pdf)
            {
                m2 = new MemoryStream();
                MyGdPictureExtensions.ConvertToPDF(imaging1, mIn2, eformat2, m2);
                m2.Seek(0, SeekOrigin.Begin);
            }
            else
            {
                m2 = mIn2;
            }

            // The current document comes first in the merge, with the new content appended after
            // it.
            pdf.Merge2Documents(m1, m2, mOut);



            dateiname = Path.GetFileNameWithoutExtension(dateiname) + ".pdf";
            mOut.Seek(0, SeekOrigin.Begin);
            var doc = mOut.ToArray();

            pdf.Dispose();

            return doc;
        }
        catch (Exception ex)
        {
            // Conversion and merge errors alike are wrapped here; OpenFile and OnAddDragDropFile
            // catch the exception and show it.
            throw new InvalidDataException(MyGlobal.GetTranslation("GlobalHeader-FehlerDateiformat"), ex);
        }
    }

    /// <summary>
    /// PDF content is returned as is; PNG, TIFF and JPEG become PDF under a ".pdf" name; any other
    /// format passes through unchanged. GetFileNameWithoutExtension drops the folder, so
    /// "C:\in\beleg.png" becomes "beleg.pdf".
    /// </summary>
    private (string dateiname, byte[] doc) ConvertDocument(string dateiname, byte[] content)
    {
        var eformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
        if (eformat == eDateiformat.Pdf)
        {
            return (dateiname, content);
        }
        if (eformat == eDateiformat.Png
            || eformat == eDateiformat.Tiff
            || eformat == eDateiformat.Jpeg)
        {
            using var converter = new GdPictureDocumentConverter();
            using var m = new MemoryStream(content);
            m.Seek(0, SeekOrigin.Begin);
            var m1 = new MemoryStream();
            MyGdPictureExtensions.ConvertToPDF(converter, m, eformat, m1);
            m1.Seek(0, SeekOrigin.Begin);
            return (Path.GetFileNameWithoutExtension(dateiname) + ".pdf", m1.ToArray());
        }
        return (dateiname, content);
    }


    /// <summary>
    /// Scanning runs only when the user confirms the dialog with its save choice (IsSpeichern).
    /// </summary>
    public void OnScanFile()
    {
        var dlg = new DlgScanPage(this);
        dlg.Owner = Parent.Parent as ContentControl;

        dlg.ShowDialog();
        if (!dlg.IsSpeichern)
        {
            return;
        }

        using var imaging = new GdPictureImaging();
        var pdf = new GdPicturePDF();
        pdf.NewPDF();
        Scanner.InitScanner(imaging);
        // When the scanner does the image optimisation the pages are stored uncompressed;
        // otherwise they are JPEG-compressed in the PDF.
        var format = Scanner.ScannerBildoptimierung == DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung.DurchScanner ? PdfAdvancedImageCompression.PdfAdvancedImageCompressionNone : PdfAdvancedImageCompression.PdfAdvancedImageCompressionJPEG;
        // The do-while acquires at least one page, then continues while the scanner reports
        // another. A handle of 0 means acquisition failed; it is reported and the loop goes on.
        do
        {
            int image = Scanner.AcquireImage(imaging);
            if (image != 0)
            {
                pdf.AddImageFromGdPictureImage(image, format);
                // Each page is released once it has been added to the PDF.
                imaging.ReleaseGdPictureImage(image);
            }
            else
            {
                MessageBox.Show("Image Could Not Be Loaded! " + imaging.GetStat().ToString());
            }
        } while (Scanner.IsNextPage(imaging));


        Scanner.CloseScanner(imaging);

        DataDmsDocumentBase dmsDocumentEmployee = null;
        using (MemoryStream m = new MemoryStream())
        {
            pdf.PackFonts();
            pdf.EnableCompression(true);
            pdf.SaveToStream(m, true, true);

            m.Seek(0, SeekOrigin.Begin);
            // The current document is passed as the source, so a scan replaces it when it has an
            // Id and creates a new record otherwise. With no file name the format may come out
            // unknown, which is why it is set to PDF afterwards.
            dmsDocumentEmployee = SaveFile(DmsDocumentBase, m.ToArray(), null);
            if (dmsDocumentEmployee != null)
            {
                dmsDocumentEmployee.Dateiformat = eDateiformat.Pdf;
            }
        }

        SelectDocument(dmsDocumentEmployee);
        Parent?.CheckButtons();
    }


    /// <summary>
    /// Applies only to stored PDFs (non-empty Id). The editable copy is saved with no file name,
    /// and the returned record is not used, so DmsDocumentBase stays as it is.
    /// </summary>
    public void SaveFileModification(bool isSaveOnEmpty = false)
    {
        if (DmsDocumentBase == null
            || DmsDocumentBase.Id == Guid.Empty
            || DmsDocumentBase.Dateiformat != eDateiformat.Pdf)
        {
            return;
        }
        using (MemoryStream m = new MemoryStream())
        {
            AktPicturePdf.SaveToStream(m, true, true);
            m.Seek(0, SeekOrigin.Begin);
            // isSaveOnEmpty lets SaveFile send the update even when the saved stream has no bytes.
            SaveFile(DmsDocumentBase, m.ToArray(), null, isSaveOnEmpty);
        }
    }

    /// <summary>
    /// Returns true only for a current PDF, JPEG, PNG or TIFF when the user declines the overwrite
    /// question, so "no" means append and "yes" means replace.
    /// </summary>
    private bool CheckCombineDocument()
    {
        if (DmsDocumentBase == null)
        {
            return false;
        }

        if (DmsDocumentBase.Dateiformat != eDateiformat.Pdf
            && DmsDocumentBase.Dateiformat != eDateiformat.Jpeg
            && DmsDocumentBase.Dateiformat != eDateiformat.Png
            && DmsDocumentBase.Dateiformat != eDateiformat.Tiff)
        {
            return false;
        }

        return !MyRadWindow.Confirm("GlobalHeader-FrageDokumentUeberschreiben", false, Parent);
    }

    public void OpenFile()
    {
        // The overwrite question is asked before the file dialog opens; cancelling the dialog only
        // refreshes the buttons.
        var combine = CheckCombineDocument();
        var dialog = new OpenFileDialog()
        {
            Multiselect = false,
            Title = MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen")
        };
        if (dialog.ShowDialog() != true)
        {
            Parent.CheckButtons();
            return;
        }

        try
        {
            var name = dialog.FileName;
            var content = File.ReadAllBytes(name);
            // Encryption is removed before conversion, so the GdPicture conversion and merge
            // receive unencrypted bytes.
            content = MyGdPictureExtension.RemoveEncrpytion(content);
            var c = ConvertDocument(name, content);
            name = c.dateiname;
            content = c.doc;
            var content2 = combine ? CombineDocument(content, ref name) : content;
            // With the current document as source, a document that has an Id is updated in place;
            // otherwise a new record is inserted. The returned record is then displayed.
            var dmsDocument = SaveFile(DmsDocumentBase, content2, name);
            SelectDocument(dmsDocument);
        }
        catch (Exception ex)
        {
            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
        }

        Parent.CheckButtons();
    }
    public void OnAddDragDropFile(DragEventArgs e)
    {
        try
        {
            // Drag-and-drop follows the OpenFile pipeline, but the overwrite question comes only
            // after a usable name and content have been read. The early return skips the final
            // CheckButtons call.
            var name = e.GetFileName();
            var content = e.GetFileContent();
            content = MyGdPictureExtension.RemoveEncrpytion(content);
            if (string.IsNullOrWhiteSpace(name)
                || content == null)
            {
                return;
            }
            var c = ConvertDocument(name, content);
            name = c.dateiname;
            content = c.doc;
            var content2 = CheckCombineDocument() ? CombineDocument(content, ref name) : content;
            var dmsDocument = SaveFile(DmsDocumentBase, content2, name);
            SelectDocument(dmsDocument);
        }
        catch (Exception ex)
        {
            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
        }

        Parent.CheckButtons();
    }


    private DataDmsDocumentBase SaveFile(DataDmsDocumentBase dmsDocumentSource, byte[] content, string dateiname, bool isSaveOnEmpty = false)
    {
        // Context such as commands, keys and read-only state comes from Parent. In read-only mode
        // nothing is uploaded and the source record is returned unchanged.
        var data = Parent?.MySaveFile();
        if (data.IsReadOnly)
        {
            return dmsDocumentSource;
        }
        // An active trip sends the save down the travel-expense path instead of the payroll
        // record.
        if (data.AktReise != null)
        {
            return SaveFileReise(data, dmsDocumentSource, content, dateiname);
        }


        if (string.IsNullOrWhiteSpace(dateiname) && data.TableDokumenttyp != null)
        {
            // Without a file name, one is derived from the employee, the document types and the
            // keyword key.
            dateiname = MySession.GetDateiname(data.FkMandantMitarbeiterLfdNr, data.TableDokumenttyp, data.LohnPersonalakteStichwortPostartLfdNr);
        }
        // Missing dates become DateTime.MinValue, and a missing period gives Monat and Jahr 0.
        var dmsDocument = new DataDmsDocumentLohn()
        {
            Bemerkung = data.Bezeichnung ?? "",
            Dateiformat = string.IsNullOrWhiteSpace(dateiname) ? eDateiformat.Unbekannt : DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname)),
            Dateiname = string.IsNullOrWhiteSpace(dateiname) ? "" : Path.GetFileName(dateiname),
            DatumDokument = data.DatumDokument ?? DateTime.MinValue,
            ZeitraumMonatserfassung = data.ZeitraumMonatserfassung ?? DateTime.MinValue,
            Monat = data.ZeitraumDokument?.Month ?? 0,
            Jahr = data.ZeitraumDokument?.Year ?? 0,
            FkLohnPersonalakteStichwortPostartLfdNr = data.LohnPersonalakteStichwortPostartLfdNr,
            MandantMitarbeiterLfdNr = data.FkMandantMitarbeiterLfdNr,
            FkArbeitsmittelStammArbeitsmittelLfdNr = data.FkArbeitsmittelStammLfdNr,
            IsSchnellstmoeglichBearbeiten = data.IsSchnellstmoeglichBearbeiten,
            IsNichtFuerMonatserfassung = data.IsNichtFuerMonatserfassung,
            IsAlteVersion = data.IsAlteVersion,
            FkLohnMonatsdatenVorerfassungContainerLfdNr = data.FkLohnMonatsdatenVorerfassungContainerLfdNr,
            FkInternetMandantMitarbeiterStammKindLfdNr = data.FkInternetMandantMitarbeiterStammKindLfdNr
        };
        // The loop does not stop at the first match, so the last positive key wins: entries 0, 4,
        // 7 give 7.
        if (dmsDocument.FkLohnPersonalakteStichwortPostartLfdNr < 1 && data.TableDokumenttyp != null)
        {
            foreach (var item in data.TableDokumenttyp)
            {
                if (item.FkLohnPersonalakteStichwortPostartLfdNr > 0)
                {
                    dmsDocument.FkLohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
                }
            }
        }

        // Uploads when there is content, or, with isSaveOnEmpty, to update an existing record.
        // Otherwise the new record is returned unsaved with an empty Id.
        if ((content != null
                && content.Length > 0)
            || (isSaveOnEmpty && dmsDocumentSource != null
                && dmsDocumentSource.Id != Guid.Empty))
        {
            // The hash is taken before upload and compared with the one the server returns, to
            // check the stored bytes.
            var hash1 = MyHash.Hash256(content);
            LohnResult result;
            var request = new LohnRequest()
            {
                WorkflowAufgabe = data.WorkflowAufgabe,
                LohnPersonalakteDatei = dmsDocument,
                Content = content,
                MitarbeiterportalDokumentPosteingang = data.AktPosteingang
            };
            if (dmsDocumentSource == null
                || dmsDocumentSource.Id == Guid.Empty)
            {
                //neu
                result = WebApiLohn.Execute(data.CmdInsert, request);
                // The new Id comes from the result, or stays Guid.Empty when no file record comes
                // back. The first inbox entry returned is copied into the current inbox item.
                dmsDocument.Id = result?.LohnPersonalakteDatei == null ? Guid.Empty : result.LohnPersonalakteDatei.Id;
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
                //update
                request.LohnPersonalakteDatei.Id = dmsDocumentSource.Id;
                result = WebApiLohn.Execute(data.CmdUpdate, request);
                // After an update the cache entry for the old record is dropped, so the next
                // GetDocument loads the new content.
                dmsDocument.CopyFrom(result.LohnPersonalakteDatei);
                MyDocumentCache.ClearDocument(dmsDocumentSource);
            }
            // A missing or different hash raises an alert; otherwise the save button is enabled
            // only when a keyword key is set and the document date is not MinValue.
            if (result?.Hash256 == null || !hash1.SequenceEqual(result.Hash256))
            {
                MyRadWindow.AlertAsync("GlobalHeader-FehlerDateiSpeichern");
            }
            else if (data.BtnSpeichern != null)
            {
                data.BtnSpeichern.IsEnabled = (data.LohnPersonalakteStichwortPostartLfdNr > 0
                    && data.DatumDokument != DateTime.MinValue);
            }
        }

        return dmsDocument;

    }

    private DataDmsDocumentBase SaveFileReise(DataMySingleFileViewerLohn data, DataDmsDocumentBase dmsDocumentSource, byte[] content, string dateiname)
    {
        // The default name is the trip number, a space, today's date as yyyyMMdd and ".pdf"; the
        // remark is the name without its extension.
        if (string.IsNullOrWhiteSpace(dateiname))
        {
            dateiname = data.AktReise.Reisenummer + " " + DateTime.Now.ToString("yyyyMMdd") + ".pdf";
        }
        var dmsDocument = new DataDmsDocumentReise()
        {
            Bemerkung = Path.GetFileNameWithoutExtension(dateiname),
            Dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname)),
            Dateiname = Path.GetFileName(dateiname),
            FkReisekostenReiseStammLfdNr = data.AktReise.ReisekostenReiseStammLfdNr
        };


        // Uploads only non-empty content (there is no save-on-empty option here); both insert and
        // update copy the returned file record, and an update also clears the old cache entry.
        if (content != null
            && content.Length > 0)
        {
            var hash1 = MyHash.Hash256(content);
            LohnResult result;
            var request = new LohnRequest()
            {
                ReisekostenReiseDatei = dmsDocument,
                Content = content
            };
            if (dmsDocumentSource == null
                || dmsDocumentSource.Id == Guid.Empty)
            {
                //neu
                result = WebApiLohn.Execute(data.CmdInsert, request);
                dmsDocument.CopyFrom(result.ReisekostenDatei);
            }
            else
            {
                //update
                request.ReisekostenReiseDatei.Id = dmsDocumentSource.Id;
                result = WebApiLohn.Execute(data.CmdUpdate, request);
                dmsDocument.CopyFrom(result.ReisekostenDatei);
                MyDocumentCache.ClearDocument(dmsDocumentSource);
            }
            if (!hash1.SequenceEqual(result.Hash256))
            {
                MyRadWindow.AlertAsync("GlobalHeader-FehlerDateiSpeichern");
            }
        }

        return dmsDocument;

    }




}
