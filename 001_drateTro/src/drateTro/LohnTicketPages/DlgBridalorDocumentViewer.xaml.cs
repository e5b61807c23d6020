/*
 * Hosts a BridalorDocumentViewer control in a window sized to 80 percent of the main window. The
 * constructor configures the control's flags and document content, then wires its OK and Cancel
 * events to this window. OK stores the viewer's event args in
 * DocumentViewerEventHandlerArgsResult, sets DialogResult and closes. Cancel clears that result
 * and closes. OnClosing asks for confirmation before discarding a dirty document whenever no
 * result is stored, so the caller reads the result property after the dialog returns.
 */
using System.Collections.Generic;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Lohn;

namespace drateTro.LohnTicketPages
{
    public partial class DlgBridalorDocumentViewer : MyRadWindowBase
    {
        public DlgBridalorDocumentViewer(List<DataLohnBridalorDokumenttyp> tableDokumenttypen, DataDmsDocumentLohn dmsDocumentLohn,
            byte[] docContent, bool isReadOnly,
            bool isSchnellmoeglichBearbeitenVisible)
        {
            InitializeComponent();

            BridalorDocumentViewer uc = new BridalorDocumentViewer(tableDokumenttypen, false);

            uc.IsMitarbeitervisible = false;
            uc.IsSchnellstmoeglichBearbeitenVisible = isSchnellmoeglichBearbeitenVisible;
            uc.IsReadOnly = isReadOnly;
            // The document and its raw bytes go to the viewer before the event handlers are
            // attached.
            uc.SetDocumentProperties(dmsDocumentLohn, docContent, null);
            uc.OnOk += BridalorDocumentViewer_OnOk;

            uc.OnCancel += BridalorDocumentViewer_OnCancel;

            uc.IsReadWrite = false;
            DocumentViewerHost.Content = uc;

            // Sizing uses the application's main window as reference, so it must exist when this
            // dialog is built.
            this.MyResizeToPercent(Application.Current.MainWindow, 80);

            IsReadOnly = isReadOnly;

            WindowBaseShadowEx.SetIsShadow(this, true);
        }

        protected override bool OnClosing()
        {
            // A null result covers Cancel, the window's own close and an OK whose args were not
            // DocumentViewerEventHandlerArgs, so all of these can trigger the discard prompt.
            if (DocumentViewerEventHandlerArgsResult == null)
            {
                BridalorDocumentViewer? bridalorDocumentViewer = DocumentViewerHost.Content as BridalorDocumentViewer;
                if (bridalorDocumentViewer != null)
                {
                    if (bridalorDocumentViewer.IsDirty)
                    {
                        // Returning false cancels the close and keeps the viewer and its unsaved
                        // changes open.
                        if (!MyRadWindow.ConfirmFluent("Möchtest du die Änderungen wirklich verwerfen?", true, null))
                        {
                            return false;
                        }
                    }
                }
            }

            return base.OnClosing();
        }

        private void BridalorDocumentViewer_OnCancel(object sender, RoutedEventArgs e)
        {
            // Clearing the result routes this close through the dirty check in OnClosing.
            DocumentViewerEventHandlerArgsResult = null;
            Close();
        }

        private void BridalorDocumentViewer_OnOk(object sender, RoutedEventArgs e)
        {
            if (e is BridalorDocumentViewer.DocumentViewerEventHandlerArgs args)
            {
                // Only args of the expected type are kept; otherwise the result stays as it was
                // while DialogResult still becomes true.
                DocumentViewerEventHandlerArgsResult = args;
            }

            DialogResult = true;
            Close();
        }

        public BridalorDocumentViewer.DocumentViewerEventHandlerArgs?
            DocumentViewerEventHandlerArgsResult { get; set; }
    }
}
