/*
 * Lists stored receipts from the document service for a period range and shows the selected one in
 * Parent's viewer. A background worker drives the loading: with Verarbeiten1, BeginRefresh fetches
 * the list into a private staging list and EndRefresh sorts it into the bound collection. With
 * RefreshDocument, both hooks fetch AktBeleg's content from the document cache and EndRefresh
 * displays it. Page navigation is handed to the viewer, and AktSeite is read back from it
 * afterward. The selected receipt can also have its period changed on the server, be copied to the
 * clipboard as a PDF file, or be printed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using drateTro.DmsModel;
using drateTro.FibuPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Global;
using GdPicture14;
using Telerik.Windows.Data;

namespace drateTro.FibuModel {
    using DocumentFormat = GdPicture14.DocumentFormat;
    #region ModelFibuBelegeVerwalten

    /// <summary>
    /// Binds to a receipt-management page through Parent, which must be set before any refresh or
    /// page command runs.
    /// </summary>
    public class ModelFibuBelegeVerwalten : BindableBase, IMyBackgroundModel {
        /// <summary>
        /// Staging list filled in BeginRefresh; the bound collection is replaced from it only in
        /// EndRefresh.
        /// </summary>
        private readonly List<DataDmsDocumentKurzform> _tableBelegVerwalten;

        private RadObservableCollection<DataDmsDocumentKurzform> _tableBelegVerwalten1;
        private DateTime _periode;
        private DateTime _periodeVon;
        private DateTime _periodeBis;
        private int _aktSeite;
        private int _anzSeiten;
        private bool _isVerbuchteBelegeAnzeigen;

        /// <summary>
        /// The default range ends today and starts on day 1 of the previous month; from day 15 of a
        /// month, PeriodeVon is day 1 of the month before.
        /// </summary>
        public ModelFibuBelegeVerwalten() {
            TableBelegVerwalten = new RadObservableCollection<DataDmsDocumentKurzform>();
            _tableBelegVerwalten = new List<DataDmsDocumentKurzform>();
            DateTime myNow = DateTime.Now;
            PeriodeBis = myNow.Date;
            var myTemp = PeriodeBis;
            myTemp = myTemp.AddDays(1 - PeriodeBis.Day);
            PeriodeVon = myTemp.AddMonths(-1);
            IsVerbuchteBelegeAnzeigen = false;

            Clear();
        }

        #region Operations

        /// <summary>
        /// Resets paging and the selection; the viewer is closed only when Parent and its viewer
        /// exist, because the constructor calls this before Parent is set.
        /// </summary>
        public void Clear() {
            AktSeite = 0;
            AnzSeiten = 0;
            AktBeleg = null;
            Periode = DateTime.Now;
            TableBelegVerwalten.Clear();
            _tableBelegVerwalten.Clear();

            if (Parent != null && Parent.MyViewer != null) {
                Parent.MyViewer.CloseDocument();
            }
        }
        #endregion

        #region IMyBackgroundModel

        /// <summary>
        /// With Verarbeiten1 the list is fetched; with RefreshDocument the current receipt's
        /// content is fetched.
        /// </summary>
        public void BeginRefresh() {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Verarbeiten1) {
                _tableBelegVerwalten.Clear();
                // The checkbox is passed as 1 or 0 to choose whether booked receipts are included.
                var myRequest = new DmsRequest {
                    PeriodeVon = PeriodeVon, 
                    PeriodeBis = PeriodeBis, 
                    DatevFibuBelegtransferLfdNr = IsVerbuchteBelegeAnzeigen ? 1 : 0
                };
                var myResult = WebApiDms.Execute(DmsRequest.eCommand.SelectDmsBelegeVerwalten, myRequest);
                // A missing result leaves the staging list empty, so EndRefresh shows an empty
                // list.
                if (myResult == null || myResult.DmsDocumenteKurzform == null) 
                    return;

                _tableBelegVerwalten.AddRange(myResult.DmsDocumenteKurzform);
            }
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument) {
                if (AktBeleg == null)
                    return;
                
                // The result is discarded here; EndRefresh makes the same call with the same
                // arguments to get the content it displays.
                MyDocumentContentCache.GetDocument(AktBeleg, false, 0);
            }
        }

        public void EndRefresh() {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Verarbeiten1) {
                // Newest DatumDokument comes first, and receipts with equal dates are ordered by
                // Barcode ascending.
                var mySortiert = _tableBelegVerwalten.OrderByDescending(b => b.DatumDokument).ThenBy(b => b.Barcode);
                TableBelegVerwalten.Clear();
                TableBelegVerwalten.AddRange(mySortiert);
                AktSeite = 0;
                Parent.CheckButtons();
            }
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDocument) {
                // The viewer is always closed first; with no receipt selected, the grid selection
                // and page state are reset instead.
                Parent.MyViewer.CloseDocument();
                if (AktBeleg == null) {
                    if (Parent.GridBelege != null)
                        Parent.GridBelege.SelectedItem = null;
                    AktSeite = 0;
                    Periode = DateTime.Now;
                    return;
                }
                DataDmsDocumentContent myDocumentContent = MyDocumentContentCache.GetDocument(AktBeleg, false, 0);
                // Empty or missing content leaves the viewer closed, and AktSeite and AnzSeiten
                // keep their earlier values.
                if (myDocumentContent.Content != null && myDocumentContent.Content.Length > 0) {
                    // With the format set to unknown, the viewer works out the document type from
                    // the bytes.
                    Parent.MyViewer.DisplayFromByteArray(myDocumentContent.Content, DocumentFormat.DocumentFormatUNKNOWN);
                    Parent.MyViewer.DisplayFirstPage();
                    AktSeite = 1;
                    AnzSeiten = Parent.MyViewer.PageCount;
                    Periode = AktBeleg.Periode;
                }
            }
        }
        #endregion

        #region Events/Commands

        /// <summary>
        /// Item must be a DateTime, since it is cast without a check.
        /// </summary>
        public void OnDateChanged(object item) {
            // Read-only receipts keep their period, and the period shown for a receipt is not sent
            // again. The local value is changed before the server call and is not rolled back if
            // the call fails.
            if (AktBeleg != null && !AktBeleg.IsReadOnly && AktBeleg.Periode != (DateTime)item) {
                AktBeleg.Periode = (DateTime)item;
                var myReq = new DmsRequest {
                    DmsDocumentInfoId = AktBeleg.Id,
                    PeriodeVon = AktBeleg.Periode
                };
                WebApiDms.Execute(DmsRequest.eCommand.UpdateFibuBelegPeriode, myReq);
            }
        }

        
        /// <summary>
        /// Each navigation handler moves the viewer itself and then reads its current page back
        /// into AktSeite, so the counter follows what the viewer actually shows.
        /// </summary>
        public void OnFirstPageClick() {
            Parent.MyViewer.DisplayFirstPage();
            Parent.CheckButtons();
            AktSeite = Parent.MyViewer.CurrentPage;
        }
        public void OnPrevPageClick() {
            Parent.MyViewer.DisplayPreviousPage();
            Parent.CheckButtons();
            AktSeite = Parent.MyViewer.CurrentPage;
        }
        public void OnNextPageClick() {
            Parent.MyViewer.DisplayNextPage();
            Parent.CheckButtons();
            AktSeite = Parent.MyViewer.CurrentPage;
        }
        public void OnLastPageClick() {
            Parent.MyViewer.DisplayLastPage();
            Parent.CheckButtons();
            AktSeite = Parent.MyViewer.CurrentPage;
        }
        public void OnRotateLeftClick() {
        }
        public void OnRotateRightClick() {
        }
        public void OnRemoveClick() {
        }
        public void OnBarcodeClick() {
        }
        /// <summary>
        /// Zoom handlers only change how the viewer fits the page and leave paging state alone.
        /// </summary>
        public void OnZoomSizeClick() {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeFitPage;
        }
        public void OnZoomHeightClick() {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeFitHeight;
        }
        public void OnZoomWidthClick() {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeFitWidth;
        }

        /// <summary>
        /// Copies the current receipt so that pasting in a file explorer produces a PDF file.
        /// </summary>
        public void SaveCurrentDocumentToClipboard() {
            // Holen des Dokumentinhalts
            DataDmsDocumentContent myDocumentContent = MyDocumentContentCache.GetDocument(AktBeleg, false, 0);
            // The temp path has its .tmp part replaced by .pdf, and the bytes are written to that
            // .pdf path.
            string myFile = Path.GetTempFileName().Replace(".tmp", ".pdf");
            File.WriteAllBytes(myFile, myDocumentContent.Content);

            // It's place to return a string collection
            // containing files.
            var myDropItems = new System.Collections.Specialized.StringCollection();
            myDropItems.Add(myFile);

            // This code writes 2 into first 4 bytes of
            // the stream which indicates that the drop
            // effect of the data contained in the
            // IDataObject should be a copy type.
            var myByteArray = new byte[] { 2, 0, 0, 0 };
            var myDropEffectStream = new MemoryStream();
            myDropEffectStream.Write(myByteArray, 0, myByteArray.Length);

            // Create a DataObject that will carry data we
            // will op on.
            var myDropItemsObject = new DataObject("Preferred DropEffect", myDropEffectStream);

            // Register list of items as file drop list
            myDropItemsObject.SetFileDropList(myDropItems);

            Clipboard.Clear();
            // Passing true keeps the data on the clipboard after the application exits.
            Clipboard.SetDataObject(myDropItemsObject, true);
        }

        /// <summary>
        /// Loads the current receipt into a PDF object, strips its JavaScript, and shows the print
        /// dialog.
        /// </summary>
        public void PrintCurrentDocument() {
            // Holen des Dokumentinhalts
            DataDmsDocumentContent myDocumentContent = MyDocumentContentCache.GetDocument(AktBeleg, false, 0);
            // The print flag is set before the dialog opens, whether or not printing then
            // succeeds.
            MyDocumentContentCache.SetPrintFlag(AktBeleg);
            using (var myStream = new MemoryStream(myDocumentContent.Content)) {
                var myPdf = new GdPicturePDF();
                myPdf.LoadFromStream(myStream, false);
                // https://support.gdpicture.com/support/KnowledgeBase/sqyNQj
                myPdf.RemoveJavaScript(PdfRemoveJavaScriptOptions.PdfRemoveJavaScriptOpenAction | PdfRemoveJavaScriptOptions.PdfRemoveJavaScriptFormFields | PdfRemoveJavaScriptOptions.PdfRemoveJavaScriptAnnotationEvents | PdfRemoveJavaScriptOptions.PdfRemoveJavaScriptNames);
                // https://support.gdpicture.com/support/KnowledgeBase/sqy3mF
                myPdf.PrintSetAutoRotation(true);

                // One status check covers loading, JavaScript removal and auto-rotation; any
                // failure is reported and nothing is printed.
                if (myPdf.GetStat() != GdPictureStatus.OK) {
                    MyRadWindow.AlertAsync("Error: " + myPdf.GetStat());
                    return;
                }
                // If the dialog returns false with status Aborted, the user cancelled and no alert
                // is shown.
                if(myPdf.PrintDialog() == false && myPdf.GetStat() != GdPictureStatus.Aborted)
                    MyRadWindow.AlertAsync("Error: " + myPdf.GetStat(), true);

                myPdf.CloseDocument();
            }
        }
        #endregion

        #region Properties

        public string AktSeiteDisplay {
            get { return string.Format("{0} / {1}", AktSeite, AnzSeiten); }
        }
        public bool IsPrevPage {
            // Reads the viewer's page directly, so Parent and its viewer must exist whenever these
            // flags are evaluated.
            get { return AktBeleg != null && Parent.MyViewer.CurrentPage > 1; }
        }
        public bool IsNextPage {
            get { return AktBeleg != null && Parent.MyViewer.CurrentPage < Parent.MyViewer.PageCount; }
        }
        public bool IsRotateLeft {
            get { return false; }
        }
        public bool IsRotateRight {
            get { return false; }
        }
        public bool IsZoomHeight {
            get { return AktBeleg != null; }
        }
        public bool IsZoomSize {
            get { return AktBeleg != null; }
        }
        public bool IsZoomWidth {
            get { return AktBeleg != null; }
        }
        public bool IsRemove {
            get { return false; }
        }
        /// <summary>
        /// The period can be edited only for a selected receipt that is not read-only, matching the
        /// check in OnDateChanged.
        /// </summary>
        public bool IsPeriode {
            get { return AktBeleg != null && !AktBeleg.IsReadOnly; }
        }
        /// <summary>
        /// Enabled from the second page of the selected receipt onward.
        /// </summary>
        public bool IsBarcode {
            get { return AktBeleg != null && Parent.MyViewer.CurrentPage > 1; }
        }

        /// <summary>
        /// Bound list of receipts, replaced in full on each Verarbeiten1 refresh.
        /// </summary>
        public RadObservableCollection<DataDmsDocumentKurzform> TableBelegVerwalten {
            get { return _tableBelegVerwalten1; }
            set { SetProperty(ref _tableBelegVerwalten1, value, "TableBelegVerwalten"); }
        }
        public DateTime Periode {
            get { return _periode; }
            set { SetProperty(ref _periode, value, "Periode"); }
        }
        public DateTime PeriodeVon {
            get { return _periodeVon; }
            set { SetProperty(ref _periodeVon, value, "PeriodeVon"); }
        }
        public DateTime PeriodeBis {
            get { return _periodeBis; }
            set { SetProperty(ref _periodeBis, value, "PeriodeBis"); }
        }
        /// <summary>
        /// Only the display text is raised here; the navigation flags depend on the viewer and are
        /// refreshed through AktBeleg and CheckButtons.
        /// </summary>
        public int AktSeite {
            get { return _aktSeite; }
            set {
                if (!SetProperty(ref _aktSeite, value, "AktSeite"))
                    return;

                OnPropertyChanged("AktSeiteDisplay");
            }
        }
        public int AnzSeiten {
            get { return _anzSeiten; }
            set {
                if (!SetProperty(ref _anzSeiten, value, "AnzSeiten"))
                    return;

                OnPropertyChanged("AktSeiteDisplay");
            }
        }
        /// <summary>
        /// Sent to the server as 1 or 0 on the next list refresh.
        /// </summary>
        public bool IsVerbuchteBelegeAnzeigen {
            get { return _isVerbuchteBelegeAnzeigen; }
            set { SetProperty(ref _isVerbuchteBelegeAnzeigen, value, "IsVerbuchteBelegeAnzeigen"); }
        }
        private MyBackgroundWorkerPage.eAction _backgroundAction;
        public MyBackgroundWorkerPage.eAction BackgroundAction {
            get { return _backgroundAction; }
            set { SetProperty(ref _backgroundAction, value, "BackgroundAction"); }
        }
        private DataDmsDocumentKurzform _aktBeleg;
        /// <summary>
        /// A change of receipt re-raises the flags that depend on both the selection and the
        /// viewer's page.
        /// </summary>
        public DataDmsDocumentKurzform AktBeleg {
            get { return _aktBeleg; }
            set {
                if (!SetProperty(ref _aktBeleg, value, "AktBeleg"))
                    return;

                OnPropertyChanged("IsPrevPage");
                OnPropertyChanged("IsNextPage");
                OnPropertyChanged("IsZoomHeight");
                OnPropertyChanged("IsZoomWidth");
                OnPropertyChanged("IsZoomSize");
                OnPropertyChanged("IsPrevPage");
                OnPropertyChanged("IsBarcode");
            }
        }
        private PageFibuBelegeVerwalten _parent;
        public PageFibuBelegeVerwalten Parent {
            get { return _parent; }
            set { SetProperty(ref _parent, value, "Parent"); }
        }
        #endregion
    }
    #endregion
}
