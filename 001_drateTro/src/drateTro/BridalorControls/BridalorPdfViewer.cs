/*
 * Wraps MyPdfControl so it opens fitted to the viewer and picks its toolbar itself. While
 * UseDefaultToolbar is true, every change of IsReadOnly or UseDefaultToolbar, and construction
 * itself, sets ToolBarOptions to the read-only preset or to the full toolbar.
 */
using System.Windows;
using zendedor.Controls;

namespace drateTro.BridalorControls
{
    public class BridalorPdfViewer : MyPdfControl
    {
        public static readonly DependencyProperty UseDefaultToolbarProperty =
            DependencyProperty.Register(
                nameof(UseDefaultToolbar),
                typeof(bool),
                typeof(BridalorPdfViewer),
                new PropertyMetadata(true, OnUseDefaultToolbarChanged));

        static BridalorPdfViewer()
        {
            // Changes only this subclass's defaults. A viewer set to another zoom mode in XAML
            // keeps that value.
            ZoomModeProperty.OverrideMetadata(
                typeof(BridalorPdfViewer),
                new FrameworkPropertyMetadata(zendedor.Controls.PdfControl.eViewerZoomMode.ZoomModeFitToViewer));

            // The change callback is the only hook that reselects the toolbar when IsReadOnly
            // changes.
            IsReadOnlyProperty.OverrideMetadata(
                typeof(BridalorPdfViewer),
                new FrameworkPropertyMetadata(false, OnIsReadOnlyChanged));
        }

        public BridalorPdfViewer()
        {
            // Takes the style keyed by MyPdfControl, so the subclass looks the same as the base
            // control and needs no style of its own.
            SetResourceReference(StyleProperty, typeof(MyPdfControl));
            ApplyDefaultToolbar();
        }

        public bool UseDefaultToolbar
        {
            get => (bool)GetValue(UseDefaultToolbarProperty);
            set => SetValue(UseDefaultToolbarProperty, value);
        }

        private static void OnIsReadOnlyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is BridalorPdfViewer pdfViewer)
            {
                pdfViewer.ApplyDefaultToolbar();
            }
        }

        private static void OnUseDefaultToolbarChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is BridalorPdfViewer pdfViewer)
            {
                pdfViewer.ApplyDefaultToolbar();
            }
        }

        private void ApplyDefaultToolbar()
        {
            // With UseDefaultToolbar false, ToolBarOptions keeps whatever it was last set to.
            // Switching the flag off does not reset the toolbar.
            if (!UseDefaultToolbar)
            {
                return;
            }

            ToolBarOptions = IsReadOnly
                ? zendedor.Controls.PdfControl.PdfControlToolBarOptions.DefaultDocumentReadOnlyToolbar
                : zendedor.Controls.PdfControl.PdfControlToolBarOptions.All(true);
        }
    }
}
