/*
 * A chat control with two additions: optional PDF drag-and-drop, and saving and restoring the
 * vertical scroll position. IsDragDropEnabled drives UpdateDragDrop, both on Loaded and whenever
 * the property changes. That method toggles AllowDrop and attaches the drag handlers. Each dropped
 * PDF is read into memory and passed to listeners through PdfFileDropped. SaveScrollPosition and
 * RestoreScrollPosition share _lastScrollOffset, so a restore only has an effect after a save.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using System.Windows.Controls;

namespace drateTro.UserControls
{
    public class BridalorRadChat : RadChat
    {
        public static readonly DependencyProperty IsDragDropEnabledProperty =
            DependencyProperty.Register(
                nameof(IsDragDropEnabled),
                typeof(bool),
                typeof(BridalorRadChat),
                new PropertyMetadata(false, OnIsDragDropEnabledChanged));

        public static readonly DependencyProperty UploadCommandProperty =
    DependencyProperty.Register(
        nameof(UploadCommand),
        typeof(ICommand),
        typeof(BridalorRadChat));

        public bool IsDragDropEnabled
        {
            get => (bool)GetValue(IsDragDropEnabledProperty);
            set => SetValue(IsDragDropEnabledProperty, value);
        }

        public ICommand UploadCommand
        {
            get => (ICommand)GetValue(UploadCommandProperty);
            set => SetValue(UploadCommandProperty, value);
        }

        public event EventHandler<PdfFileDroppedEventArgs>? PdfFileDropped;

        public BridalorRadChat()
        {
            this.Loaded += BridalorRadChat_Loaded;
        }

        private void BridalorRadChat_Loaded(object sender, RoutedEventArgs e)
        {
            // Also applied on Loaded, so a value set before loading, including the default false,
            // is reflected in AllowDrop.
            UpdateDragDrop();
        }

        private static void OnIsDragDropEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is BridalorRadChat control)
            {
                control.UpdateDragDrop();
            }
        }

        private void UpdateDragDrop()
        {
            AllowDrop = IsDragDropEnabled;

            // Unsubscribing first means repeated calls never attach the handlers twice. Removing a
            // handler that was not attached does nothing.
            PreviewDragOver -= BridalorRadChat_PreviewDragOver;
            Drop -= BridalorRadChat_Drop;

            if (IsDragDropEnabled)
            {
                PreviewDragOver += BridalorRadChat_PreviewDragOver;
                Drop += BridalorRadChat_Drop;
            }
        }

        private void BridalorRadChat_PreviewDragOver(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                var files = (string[])e.Data.GetData(DataFormats.FileDrop);
                // Copy is offered when at least one file is a PDF, so a mixed drop is accepted and
                // non-PDF files are discarded in the Drop handler.
                e.Effects = files.Any(f => f.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                    ? DragDropEffects.Copy
                    : DragDropEffects.None;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }

            // Marks the preview as handled so the chat's inner elements do not override the chosen
            // effect.
            e.Handled = true;
        }

        private void BridalorRadChat_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                // Keeps only paths ending in ".pdf" in any letter case. A drop with no PDFs raises
                // no event.
                var files = ((string[])e.Data.GetData(DataFormats.FileDrop))
                    .Where(f => f.EndsWith(".pdf", StringComparison.OrdinalIgnoreCase))
                    .ToList();

                foreach (var file in files)
                {
                    // Read the PDF file as byte[]
                    var pdfBytes = File.ReadAllBytes(file);

                    // Raise the event so the parent can handle the PDF upload
                    PdfFileDropped?.Invoke(this, new PdfFileDroppedEventArgs(file, pdfBytes));
                }
            }
        }

        /// <summary>
        /// Null until SaveScrollPosition finds a ScrollViewer, which makes RestoreScrollPosition do
        /// nothing until then.
        /// </summary>
        private double? _lastScrollOffset;

        /// <summary>
        /// Saves the current scroll position.
        /// </summary>
        public void SaveScrollPosition()
        {
            var scrollViewer = FindScrollViewer(this);

            if (scrollViewer != null)
            {
                _lastScrollOffset = scrollViewer.VerticalOffset;
            }
        }

        /// <summary>
        /// Restores the last saved scroll position.
        /// </summary>
        public void RestoreScrollPosition()
        {
            var scrollViewer = FindScrollViewer(this);

            if (scrollViewer != null && _lastScrollOffset.HasValue)
            {
                scrollViewer.ScrollToVerticalOffset(_lastScrollOffset.Value);
            }
        }


        /// <summary>
        /// Helper method to find the ScrollViewer within the visual tree.
        /// </summary>
        /// <param name="d">Starting point, typically the parent element.</param>
        /// <returns>The found ScrollViewer or null.</returns>
        private static ScrollViewer? FindScrollViewer(DependencyObject d)
        {
            // Depth-first search that returns the first ScrollViewer found, starting with the
            // element itself. Before the template is applied there are no children, and the result
            // is null.
            if (d is ScrollViewer scrollViewer)
            {
                return scrollViewer;
            }

            int childCount = System.Windows.Media.VisualTreeHelper.GetChildrenCount(d);
            for (int i = 0; i < childCount; i++)
            {
                var result = FindScrollViewer(System.Windows.Media.VisualTreeHelper.GetChild(d, i));
                if (result != null)
                {
                    return result;
                }
            }

            return null;
        }

    }

    public class PdfFileDroppedEventArgs : EventArgs
    {
        /// <summary>
        /// The dropped path as supplied by the drag source, not just the file name.
        /// </summary>
        public string FileName { get; }
        public byte[] FileContent { get; }

        public PdfFileDroppedEventArgs(string fileName, byte[] fileContent)
        {
            FileName = fileName;
            FileContent = fileContent;
        }
    }
}
