/*
 * Shows one stored document in a viewer control owned by Parent. RefreshSeletectedItem looks the
 * content up in the document cache by one of two ids, converts it to PDF and displays it from the
 * first page. RefreshMemoryStream displays raw PDF bytes instead. The save, clipboard and print
 * actions all work on AktDoc, the content loaded by the last RefreshSeletectedItem. GdViewer1 is
 * read through Parent on every access, so Parent must be set before any method that touches the
 * viewer.
 */
using System.IO;
using System;
using System.Windows;
using privoRo.Ablage;

namespace drateTro.UserControls;

public class MySingleFileViewerModel
{
    public string BezeichnungDokument;

    public MySingleFileViewerModel()
    {
    }

    public void RefreshItemsSource()
    {
    }

    public void ClearDocument()
    {
        // When the viewer control is not loaded yet, the call does nothing.
        if (!GdViewer1.IsLoaded)
        {
            return;
        }

        GdViewer1.CloseDocument();
    }

    public void RefreshSeletectedItem()
    {
        if (!GdViewer1.IsLoaded)
        {
            return;
        }

        GdViewer1.CloseDocument();
        // AktDoc is cleared before the lookup, so a failed or skipped lookup leaves the save,
        // clipboard and print actions with nothing to act on.
        AktDoc = null;
        if (DmsDocumentInfoLfdNr == 0 && AblageFileLfdNr == 0)
        {
            return;
        }

        // DmsDocumentInfoLfdNr takes precedence. With DmsDocumentInfoLfdNr 5 and AblageFileLfdNr
        // 7, only info id 5 is looked up. Negative values in both ids match neither branch, and
        // AktDoc stays null.
        if (DmsDocumentInfoLfdNr > 0)
        {
            AktDoc = DmsModel.MyDocumentContentCache.GetDocumentByInfoId(DmsDocumentInfoLfdNr);
        }
        else if (AblageFileLfdNr > 0)
        {
            AktDoc = DmsModel.MyDocumentContentCache.GetDocumentByAblageFile(AblageFileLfdNr);
        }

        if (AktDoc == null)
        {
            return;
        }

        var pdfContent = drateTro.Global.MyDocumentContentConverter.ConvertToPdf(AktDoc.Content, AktDoc.Dateiformat);
        // If conversion yields no bytes, the viewer stays closed but AktDoc keeps the original
        // content, so saving and copying still work.
        if (pdfContent != null && pdfContent.Length > 0)
        {
            GdViewer1.DisplayFromByteArray(pdfContent);
            GdViewer1.DisplayFirstPage();
        }
    }

    public void RefreshMemoryStream(MemoryStream ms)
    {
        if (!GdViewer1.IsLoaded)
        {
            return;
        }

        GdViewer1.CloseDocument();
        // Bytes shown from a stream are not tied to any stored document, so AktDoc is reset and
        // the content-based actions return early afterwards.
        AktDoc = null;
        if (ms != null && ms.Length > 0)
        {
            ms.Seek(0, SeekOrigin.Begin);
            var content = ms.ToArray();
            GdViewer1.DisplayFromByteArray(content);
            GdViewer1.DisplayFirstPage();
        }
    }

    public void SaveCurrentDocumentToClipboard()
    {
        if (AktDoc == null || AktDoc.Content == null)
        {
            return;
        }

        // The temp file gets the extension that matches the stored format, so the pasted file
        // opens with the right program.
        var ext = DataAblageFile.ConvertFileExtension(AktDoc.Dateiformat);
        var tmpFile = Path.GetTempFileName();
        var tmpFileName = tmpFile.Replace(".tmp", ext);
        File.WriteAllBytes(tmpFileName, AktDoc.Content);

        var filelist = new System.Collections.Specialized.StringCollection();
        filelist.Add(tmpFileName);

        var data = new byte[] { 2, 0, 0, 0 };
        var ms = new MemoryStream();
        ms.Write(data, 0, data.Length);

        // The clipboard object carries both the file drop list and a "Preferred DropEffect"
        // stream. A paste in a file manager then receives the temp file itself.
        var dataObj = new DataObject("Preferred DropEffect", ms);
        dataObj.SetFileDropList(filelist);
        Clipboard.Clear();
        // Passing true keeps the data on the system clipboard after the application exits.
        Clipboard.SetDataObject(dataObj, true);
    }

    public void PrintCurrentDocument()
    {
        if (AktDoc == null || AktDoc.Content == null)
        {
            return;
        }

        // Every page from 1 to PageCount is printed, and auto rotation is on.
        var countPage = GdViewer1.PageCount;
        GdViewer1.PrintSetFromToPage(1, countPage);
        GdViewer1.PrintSetAutoRotation(true);
        var resp = GdViewer1.PrintDialog();
        switch (resp)
        {
            case GdPicture14.GdPictureStatus.OK:
                break;

            // A cancelled dialog is treated like success. Only other statuses show an alert with
            // the viewer's last status.
            case GdPicture14.GdPictureStatus.Aborted:
                break;

            default:
                TelerikExtensions.MyRadWindow.AlertAsync(("Error: " + GdViewer1.GetStat().ToString()), true);
                break;
        }
    }

    public void MailCurrentDocument()
    {
        if (AktDoc == null || AktDoc.Content == null)
        {
            return;
        }
    }

    public void SaveCurrentDocument(string dateiname)
    {
        if (AktDoc == null || AktDoc.Content == null)
        {
            return;
        }

        try
        {
            // This writes the stored original bytes, not the PDF conversion shown in the viewer.
            // I/O errors are reported in the error dialog and not rethrown.
            File.WriteAllBytes(dateiname, AktDoc.Content);
        }
        catch (Exception ex)
        {
            GlobalPages.DlgException.Fehler(drateTro.Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
        }
    }

    public void DeletePage()
    {
        if (AktDoc == null)
        {
            return;
        }
    }

    public void OpenFile()
    {
    }

    public privoRo.Dms.DataDmsDocumentContent AktDoc { get; set; }
    public int DmsDocumentInfoLfdNr { get; set; }
    public int AblageFileLfdNr { get; set; }
    public MySingleFileViewer Parent { get; set; }

    /// <summary>
    /// A null Parent makes every access throw.
    /// </summary>
    private GdPicture14.WPF.GdViewer GdViewer1 { get { return Parent.GdViewer1; } }
}
