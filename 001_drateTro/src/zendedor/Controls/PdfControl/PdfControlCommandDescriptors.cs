/*
 * Defines the viewer's routed UI commands as shared statics and, for each control instance, wraps
 * each command in a PdfControlCommandDescriptor exposed as its own property. The constructor
 * creates every descriptor first, then gathers them by reflection into AllCommandDescriptors and
 * subscribes to each one's PropertyChanged. A single CommandPropertyChanged event therefore relays
 * a change from any descriptor, with that descriptor as sender. Check marks on the Zoom100 and fit
 * descriptors are not tracked automatically; the owner must call OnZoomModeChanged after the
 * control's ZoomMode changes.
 */
using zendedor.PdfModel.Core;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows.Input;

namespace zendedor.Controls.PdfControl
{
    /// <summary>
    /// One descriptor set exists per control; the stored control reference is read only by
    /// OnZoomModeChanged.
    /// </summary>
    public class PdfControlCommandDescriptors : BaseNotifyPropertyChanged
    {
        #region Commands
        #region Zoom
        /// <summary>
        /// These static commands are shared by every instance and every control. The first
        /// constructor argument is the display text, the second is the command name, and this class
        /// is the owner type. A routed command does nothing on its own: it runs only if a
        /// CommandBinding somewhere on the element route handles it, and this class registers none.
        /// </summary>
        public static readonly RoutedUICommand ZoomInCommand = new RoutedUICommand("ZoomIn", "ZoomInCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand ZoomOutCommand = new RoutedUICommand("ZoomOut", "ZoomOutCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand Zoom100Command = new RoutedUICommand("Zoom 100", "Zoom100Command", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand ZoomCommand = new RoutedUICommand("Zoom", "ZoomCommand", typeof(PdfControlCommandDescriptors));
        #endregion

        #region Fit
        public static readonly RoutedUICommand FitToPageCommand = new RoutedUICommand("FitToPage", "FitToPageCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand FitToWidthCommand = new RoutedUICommand("FitToWidth", "FitToWidthCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand FitToHeightCommand = new RoutedUICommand("FitToHeight", "FitToHeightCommand", typeof(PdfControlCommandDescriptors));
        #endregion

        #region Page
        /// <summary>
        /// Display text and command name differ for the two page commands, so code that identifies
        /// commands should compare the field, not the text.
        /// </summary>
        public static readonly RoutedUICommand PreviousPageCommand = new RoutedUICommand("PageUp", "PreviousPageCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand NextPageCommand = new RoutedUICommand("PageDown", "NextPageCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand GotoPageCommand = new RoutedUICommand("GotoPage", "GotoPageCommand", typeof(PdfControlCommandDescriptors));
        #endregion

        #region Action
        public static readonly RoutedUICommand PrintCommand = new RoutedUICommand("Print", "PrintCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand MailCommand = new RoutedUICommand("Mail", "MailCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand CopyToClipboardCommand = new RoutedUICommand("Save", "CopyToClipboardCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand SaveToFileCommand = new RoutedUICommand("Save", "SaveToFileCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand SaveModificationsCommand = new RoutedUICommand("Save", "SaveModificationsCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand RotateLeftCommand = new RoutedUICommand("RotateCounterClockwise", "RotateLeftCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand RotateRightCommand = new RoutedUICommand("CounterClockwise", "RotateRightCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand DeletePagesCommand = new RoutedUICommand("Delete", "DeletePagesCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand ScanCommand = new RoutedUICommand("Scan", "ScanCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand OpenCommand = new RoutedUICommand("Open", "OpenCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand InsertSignatureCommand = new RoutedUICommand("InsertSignature", "InsertSignatureCommand", typeof(PdfControlCommandDescriptors));
        public static readonly RoutedUICommand RemoveSignatureCommand = new RoutedUICommand("RemoveSignature", "RemoveSignatureCommand", typeof(PdfControlCommandDescriptors));
        #endregion
        #endregion

        /// <summary>
        /// This is separate from the base class's own change notification. It forwards descriptor
        /// events unchanged, so sender is the descriptor that changed and e.PropertyName names a
        /// descriptor property, not a property of this class.
        /// </summary>
        public event PropertyChangedEventHandler CommandPropertyChanged;

        public PdfControlCommandDescriptors(MyPdfControl pdfControl)
        {
            // Nothing in the constructor dereferences pdfControl, and OnZoomModeChanged reads it
            // with a null-conditional.
            PdfControl = pdfControl;

            #region Create command descriptors
            // Every descriptor must be assigned before the reflection scan below. One assigned
            // later would read as null there, be filtered out, and never be relayed through
            // CommandPropertyChanged.
            this.RotateLeftCommandDescriptor = new PdfControlCommandDescriptor() { Command = RotateLeftCommand };
            this.RotateRightCommandDescriptor = new PdfControlCommandDescriptor() { Command = RotateRightCommand };

            this.ZoomInCommandDescriptor = new PdfControlCommandDescriptor() { Command = ZoomInCommand };
            this.ZoomOutCommandDescriptor = new PdfControlCommandDescriptor() { Command = ZoomOutCommand };
            this.FitToPageCommandDescriptor = new PdfControlCommandDescriptor() { Command = FitToPageCommand };
            this.FitToWidthCommandDescriptor = new PdfControlCommandDescriptor() { Command = FitToWidthCommand };
            this.FitToHeightCommandDescriptor = new PdfControlCommandDescriptor() { Command = FitToHeightCommand };

            this.PreviousPageCommandDescriptor = new PdfControlCommandDescriptor() { Command = PreviousPageCommand };
            this.NextPageCommandDescriptor = new PdfControlCommandDescriptor() { Command = NextPageCommand };

            this.ScanCommandDescriptor = new PdfControlCommandDescriptor { Command = ScanCommand };
            this.OpenCommandDescriptor = new PdfControlCommandDescriptor { Command = OpenCommand };
            this.SaveModificationsCommandDescriptor = new PdfControlCommandDescriptor() { Command = SaveModificationsCommand };
            this.SaveToFileCommandDescriptor = new PdfControlCommandDescriptor() { Command = SaveToFileCommand };
            this.CopyToClipboardCommandDescriptor = new PdfControlCommandDescriptor() { Command = CopyToClipboardCommand };

            this.MailCommandDescriptor = new PdfControlCommandDescriptor() { Command = MailCommand };
            this.PrintCommandDescriptor = new PdfControlCommandDescriptor() { Command = PrintCommand };
            this.GotoPageCommandDescriptor = new PdfControlCommandDescriptor() { Command = GotoPageCommand };

            this.ZoomCommandDescriptor = new PdfControlCommandDescriptor() { Command = ZoomCommand };
            this.Zoom100CommandDescriptor = new PdfControlCommandDescriptor() { Command = Zoom100Command };

            this.DeletePagesCommandDescriptor = new PdfControlCommandDescriptor() { Command = DeletePagesCommand };

            this.InsertSignatureCommandDescriptor = new PdfControlCommandDescriptor() { Command = InsertSignatureCommand };
            this.RemoveSignatureCommandDescriptor = new PdfControlCommandDescriptor() { Command = RemoveSignatureCommand };

            // GetProperties() with no flags returns only public properties, and the type test is
            // exact. A new descriptor therefore appears here only if it is a public property typed
            // exactly PdfControlCommandDescriptor, not a subclass. Reflection does not guarantee
            // property order, so the collection's order should not be relied on. ToArray takes a
            // snapshot, so the collection does not change after construction.
            AllCommandDescriptors = new ReadOnlyCollection<PdfControlCommandDescriptor>(GetType().GetProperties()
                .Where(i => i.PropertyType == typeof(PdfControlCommandDescriptor))
                .Select(i => i.GetValue(this) as PdfControlCommandDescriptor)
                .Where(i => i != null)
                .ToArray());
            #endregion

            #region Attach event handlers
            // Subscriptions are made once and not removed in this class, so each descriptor keeps
            // a reference back to this object.
            foreach (var descriptor in AllCommandDescriptors)
            {
                descriptor.PropertyChanged += DescriptorOnPropertyChanged;
            }
            #endregion
        }

        /// <summary>
        /// The null-conditional invoke lets descriptor changes arrive before anyone has subscribed.
        /// </summary>
        private void DescriptorOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            CommandPropertyChanged?.Invoke(sender, e);
        }

        public MyPdfControl PdfControl { get; }

        #region Zoom
        public PdfControlCommandDescriptor ZoomInCommandDescriptor { get; }

        public PdfControlCommandDescriptor ZoomOutCommandDescriptor { get; }

        public PdfControlCommandDescriptor Zoom100CommandDescriptor { get; }
        public PdfControlCommandDescriptor ZoomCommandDescriptor { get; }
        #endregion

        #region Fitting
        public PdfControlCommandDescriptor FitToPageCommandDescriptor { get; }
        public PdfControlCommandDescriptor FitToWidthCommandDescriptor { get; }
        public PdfControlCommandDescriptor FitToHeightCommandDescriptor { get; }
        #endregion

        #region Navigation
        public PdfControlCommandDescriptor PreviousPageCommandDescriptor { get; }
        public PdfControlCommandDescriptor NextPageCommandDescriptor { get; }
        public PdfControlCommandDescriptor GotoPageCommandDescriptor { get; }
        #endregion

        #region Common
        public PdfControlCommandDescriptor PrintCommandDescriptor { get; }

        public PdfControlCommandDescriptor MailCommandDescriptor { get; }

        public PdfControlCommandDescriptor CopyToClipboardCommandDescriptor { get; }

        public PdfControlCommandDescriptor SaveToFileCommandDescriptor { get; }

        public PdfControlCommandDescriptor SaveModificationsCommandDescriptor { get; }
        #endregion

        #region Modification
        public PdfControlCommandDescriptor RotateLeftCommandDescriptor { get; }

        public PdfControlCommandDescriptor RotateRightCommandDescriptor { get; }

        public PdfControlCommandDescriptor DeletePagesCommandDescriptor { get; }
        #endregion

        public PdfControlCommandDescriptor ScanCommandDescriptor { get; }
        public PdfControlCommandDescriptor OpenCommandDescriptor { get; }
        public PdfControlCommandDescriptor InsertSignatureCommandDescriptor { get; }
        public PdfControlCommandDescriptor RemoveSignatureCommandDescriptor { get; }

        /// <summary>
        /// A read-only wrapper over the array built in the constructor. It holds the same
        /// descriptor instances as the individual properties, so a change made through either route
        /// is the same change.
        /// </summary>
        public IReadOnlyCollection<PdfControlCommandDescriptor> AllCommandDescriptors { get; }

        /// <summary>
        /// Maps the control's current zoom mode onto the check state of the four exclusive zoom/fit
        /// descriptors; the ZoomIn, ZoomOut and Zoom descriptors are not touched. For example,
        /// ZoomModeWidthViewer sets FitToWidth true and the other three false. If PdfControl is
        /// null, the switch value is null, no case matches, and all flags keep their previous
        /// values. The same happens for any enum value not listed.
        /// </summary>
        public void OnZoomModeChanged()
        {
            switch (PdfControl?.ZoomMode)
            {
                case eViewerZoomMode.ZoomMode100:
                    Zoom100CommandDescriptor.IsChecked = true;
                    FitToWidthCommandDescriptor.IsChecked = false;
                    FitToPageCommandDescriptor.IsChecked = false;
                    FitToHeightCommandDescriptor.IsChecked = false;
                    break;

                // The fit-to-viewer mode is shown on the FitToPage descriptor.
                case eViewerZoomMode.ZoomModeFitToViewer:
                    Zoom100CommandDescriptor.IsChecked = false;
                    FitToWidthCommandDescriptor.IsChecked = false;
                    FitToPageCommandDescriptor.IsChecked = true;
                    FitToHeightCommandDescriptor.IsChecked = false;
                    break;

                case eViewerZoomMode.ZoomModeWidthViewer:
                    Zoom100CommandDescriptor.IsChecked = false;
                    FitToWidthCommandDescriptor.IsChecked = true;
                    FitToPageCommandDescriptor.IsChecked = false;
                    FitToHeightCommandDescriptor.IsChecked = false;
                    break;

                // A custom zoom level matches none of the fixed modes, so all four flags are
                // cleared rather than leaving the last one checked.
                case eViewerZoomMode.ZoomModeCustom:
                    Zoom100CommandDescriptor.IsChecked = false;
                    FitToWidthCommandDescriptor.IsChecked = false;
                    FitToPageCommandDescriptor.IsChecked = false;
                    FitToHeightCommandDescriptor.IsChecked = false;
                    break;

                case eViewerZoomMode.ZoomModeHeightViewer:
                    Zoom100CommandDescriptor.IsChecked = false;
                    FitToWidthCommandDescriptor.IsChecked = false;
                    FitToPageCommandDescriptor.IsChecked = false;
                    FitToHeightCommandDescriptor.IsChecked = true;
                    break;
            }
        }
    }
}
