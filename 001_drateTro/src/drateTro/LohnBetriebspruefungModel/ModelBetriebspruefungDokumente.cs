/*
 * Shows the documents of the tree row chosen on the audit main page, and lets the user view,
 * print, save and copy them. Each action runs as a background action: BeginRefresh does the slow
 * work, such as loading a document into MyDocumentCache or calling the payroll web API, and
 * EndRefresh updates the list, the viewer and the toolbar. Actions are started through
 * ParentPage.MainPage.RefreshData, whose model passes every action other than RefreshMandant on to
 * this child page. Printing takes two rounds: PrintFolder fetches and prints the PDF, then
 * SetPrintFlag records the print on the server.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnBetriebspruefungPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Telerik.Windows.Data;
using drateTro.LohnLohnarchivModel;
using drateTro.LohnLohnarchivPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn.Lohnarchiv;
using GdPicture14;
using System.IO;

namespace drateTro.LohnBetriebspruefungModel;

public class ModelBetriebspruefungDokumente : ModelLohnarchivBase
{
    public ModelBetriebspruefungDokumente()
    {
        TableDokumente = new RadObservableCollection<DataDmsDocumentLohn>();
        AktDocumentLohn = null;
        _lohnarchivSavePrint = null;
    }

    public override void BeginRefresh()
    {
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
        {
            // Without a selected document there is nothing to load, and EndRefresh then puts the
            // still-null document into the viewer.
            if (AktDocumentLohn == null)
                return;

            MyDocumentCache.GetDocument(AktDocumentLohn);
        }

        if (BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolder)
        {
            // _lohnarchivSavePrint was filled by OnPrint, and EndRefresh reads the returned PDF
            // bytes from _result.Content.
            var lohnRequest = new LohnRequest();
            lohnRequest.LohnarchivSavePrint = _lohnarchivSavePrint;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivPrint, lohnRequest);
        }

        // Sends the same _lohnarchivSavePrint as the PrintFolder round before it, so it names the
        // document that was just printed.
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.SetPrintFlag)
        {
            var lohnRequest = new LohnRequest();
            lohnRequest.LohnarchivSavePrint = _lohnarchivSavePrint;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnarchivSetPrintFlag, lohnRequest);
        }
    }

    public override void EndRefresh()
    {
        // Rebuilds the list from the main model's current row and drops any shown document, so the
        // three document buttons turn off until a new document is chosen.
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
        {
            TableDokumente.Clear();
            if (AktZeile != null)
                TableDokumente.AddRange(AktZeile.Dokumente);

            AktDocumentLohn = null;
            ParentPage.MyViewer.DmsDocumentBase = null;
            CheckButtons();
        }

        if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument)
        {
            ParentPage.MyViewer.DmsDocumentBase = AktDocumentLohn!;
            CheckButtons();
        }

        if (BackgroundAction == MyBackgroundWorkerPage.eAction.PrintFolder)
        {
            // A response without a PDF means no print dialog and no print flag.
            if (_result.Content == null)
                return;

            var bErrorPrint = false;
            using (var memStream = new MemoryStream(_result.Content))
            {
                var pdfPrinter = new GdPicturePDF();
                pdfPrinter.LoadFromStream(memStream, false);

                pdfPrinter.RemoveJavaScript((PdfRemoveJavaScriptOptions)31);

                var iPageCount = pdfPrinter.GetPageCount();
                // A PDF with zero pages also ends here, again without setting the print flag.
                if (iPageCount == 0)
                    return;

                // Prints the full range, for example pages 1 to 12 of a 12-page PDF, with
                // automatic rotation.
                pdfPrinter.PrintSetFromToPage(1, iPageCount);
                pdfPrinter.PrintSetAutoRotation(true);

                var printResult = pdfPrinter.PrintDialog();
                if (!printResult)
                {
                    // A cancelled dialog reports Aborted and is not shown as an error; any other
                    // status text appears in an alert.
                    var stat = pdfPrinter.GetStat();
                    if (stat != GdPictureStatus.Aborted)
                    {
                        var message = $"Error: {stat}";
                        MyRadWindow.AlertAsync(message);
                    }
                }
                // Only an Aborted status holds back the SetPrintFlag request below.
                bErrorPrint = (pdfPrinter.GetStat() == GdPictureStatus.Aborted);

                pdfPrinter.CloseDocument();    // Free the allocated resources
                pdfPrinter = null!;
            }

            if (!bErrorPrint)
                ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.SetPrintFlag);
        }

        // When the server returns rows, CopyFrom applies them to the current row, the list is
        // rebuilt from that row's documents and the selection is cleared; the return skips the
        // single-document update below.
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.SetPrintFlag
            && _result.LohnOrdnerTreeZeile is { Count: > 0 })
        {
            AktZeile.CopyFrom(_result.LohnOrdnerTreeZeile!);

            TableDokumente.Clear();
            TableDokumente.Replace(AktZeile?.Dokumente!);
            AktDocumentLohn = null;
            ParentPage.MyViewer.DmsDocumentBase = null;
            return;
        }

        // Without returned rows, only the shown document is marked as printed, in place.
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.SetPrintFlag
            && AktDocumentLohn != null)
        {
            AktDocumentLohn!.ImageGedruckt = "printer_ok16";
            AktDocumentLohn!.IsGedruckt = true;
        }
    }

    public override void ClearPage()
    {
        TableDokumente.Clear();
        AktDocumentLohn = null;
        ParentPage.MyViewer.DmsDocumentBase = null;
        CheckButtons();
    }

    /// <summary>
    /// Selection goes through the main page so that the document loads in the background before
    /// EndRefresh hands it to the viewer.
    /// </summary>
    public void SelectDocument(DataDmsDocumentLohn dmsDocumentLohn)
    {
        AktDocumentLohn = dmsDocumentLohn;
        ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDocument);
    }


    public override void OnSavePdf()
    {
        if (AktDocumentLohn == null)
            return;

        ParentPage.MyViewer.OnBtnSaveClick(null, null);
    }


    public override void OnPrint()
    {
        if (AktDocumentLohn == null)
            return;

        // A fresh request object holds the document id for both the PrintFolder round and the
        // following SetPrintFlag round.
        _lohnarchivSavePrint = new DataLohnarchivSavePrint();
        _lohnarchivSavePrint.DocumentGuid = AktDocumentLohn.Id;

        ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.PrintFolder);

    }

    public override void OnClipboardCopy()
    {
        ParentPage.MyViewer.OnBtnClipboardCopyClick(null, null);
    }

    public override void CheckButtons()
    {
        base.CheckButtons();

        var toolbarItems = ParentPage?.MainPage?.ToolbarItems;
        if (toolbarItems == null)
            return;

        // Print, PDF save and clipboard copy need a selected document; if there is no main page
        // toolbar, nothing changes after the base call.
        var enabled = AktDocumentLohn != null;
        toolbarItems.BtnPrint.IsEnabled = enabled;
        toolbarItems.BtnSavePdf.IsEnabled = enabled;
        toolbarItems.BtnClipboardCopy.IsEnabled = enabled;
    }

    /// <summary>
    /// Read from the main model on every access, so it follows the tree selection and is null while
    /// no page is attached.
    /// </summary>
    public DataLohnOrdnerTreeZeile? AktZeile => ParentPage?.MainModel?.AktZeile;

    public DataDmsDocumentLohn? AktDocumentLohn { get; set; }

    public RadObservableCollection<DataDmsDocumentLohn> TableDokumente { get; set; }

    public PageLohnBetriebspruefungDokumente ParentPage = null!;

    private DataLohnarchivSavePrint? _lohnarchivSavePrint;

    private LohnResult? _result;
}
