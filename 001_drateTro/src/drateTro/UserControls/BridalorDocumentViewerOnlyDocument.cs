/*
 * Opens a modal-style preview window over the main window that shows PDF bytes passed in through
 * SetDocumentProperties. Its PdfAction callback suppresses the standard open dialog, converts
 * opened .docx files to PDF, and mirrors document changes into MyPdfDocument. CommandClose closes
 * the window.
 */
using System;
using ReactiveUI;
using ReactiveUI.Primitives;
using zendedor.PdfModel;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using System.Windows;
using System.Threading.Tasks;
using drateTro.Global;
using zendedor.Controls;
using privoRo.Global;
using zendedor.Controls.PdfControl;
using System.IO;

namespace drateTro.UserControls
{
    public partial class BridalorDocumentViewerOnlyDocument : MyRadWindowBase
    {

        private IMyPdfDocument _myPdfDocument;

        private string _titleHeader;

        public BridalorDocumentViewerOnlyDocument()
        {
            InitializeComponent();
            Owner = Application.Current.MainWindow;
            WindowBaseShadowEx.SetIsShadow(this, true);
            MyViewer.PdfAction += MyViewer_PdfAction;
            // Sizes the window to 80 percent of the main window.
            MyRadWindow.MyResizeToPercent(this, Application.Current.MainWindow, 80);
            TitleHeader = "Vorschau";

            CommandClose = ReactiveCommand.Create(() =>
            {
                Close();
                return RxVoid.Default;
            });
            DataContext = this;
        }

        /// <summary>
        /// Unlike the editor, this performs no format conversion, so data must already be PDF
        /// bytes. Any loading error is caught and dropped, leaving the viewer without the new
        /// document.
        /// </summary>
        public async void SetDocumentProperties(byte[] data)
        {
            try
            {
                MyViewer.Document = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(data);
            }
            catch (Exception)
            {
            }
        }

        private async Task MyViewer_PdfAction(object sender, PdfActionEventArgs e)
        {
            switch (e.Action)
            {
                case ePdfControlAction.Opening:
                    e.Handled = true; // verhindert ein Oeffnen des Standarddialogs
                    break;
                case ePdfControlAction.Opened:
                    FileInfo fileInfo = new FileInfo(e.FileDialogFileName);
                    // The case-insensitive .docx match mirrors the editor's handling. Other file
                    // types go to the viewer's default preview.
                    if (fileInfo.Extension.ToLower() == ".docx")
                    {
                        var binary = MyDocumentContentConverter.ConvertToPdf(File.ReadAllBytes(e.FileDialogFileName), MyGlobalEnums.eDateiformat.DocX);
                        MyPdfDocument = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(binary);
                        e.Handled = true; // verhindert die Vorschau.
                    }

                    break;
                case ePdfControlAction.DocumentChanged:
                    MyPdfDocument = e.InputDocument;
                    break;
            }
        }

        public string TitleHeader
        {
            get { return _titleHeader; }
            set
            {
                this.SetProperty(ref _titleHeader, value);
            }
        }

        public IMyPdfDocument MyPdfDocument
        {
            get { return _myPdfDocument; }
            set
            {
                this.SetProperty(ref _myPdfDocument, value);
            }
        }

        public ReactiveCommand<RxVoid, RxVoid> CommandClose { get; }
    }
}
