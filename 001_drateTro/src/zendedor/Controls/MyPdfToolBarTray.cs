/*
 * A WPF items control that holds toolbar content and shows or hides the separators between groups
 * of toolbar commands. When the tray enters the visual tree, it looks up its MyPdfControl ancestor
 * and stores it in ParentPdfControl. That property change subscribes the tray to the
 * CommandPropertyChanged event of the parent's command descriptors. OnApplyTemplate collects the
 * separator parts from the template. Applying the template and any IsVisible change reported by
 * the descriptors both run UpdateSeparators, which shows each separator when at least one command
 * in its group is visible.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using zendedor.Controls.PdfControl;
using Telerik.Windows.Controls;

namespace zendedor.Controls
{
    [ContentProperty("Items")]
    public class MyPdfToolBarTray : ItemsControl
    {
        public static readonly DependencyProperty ParentPdfControlProperty =
            DependencyProperty.Register(nameof(ParentPdfControl), typeof(MyPdfControl), typeof(MyPdfToolBarTray),
                new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty IsCurrentPageNumberVisibleProperty =
            DependencyProperty.Register(nameof(IsCurrentPageNumberVisible), typeof(bool), typeof(MyPdfToolBarTray),
                new PropertyMetadata(false));

        /// <summary>
        /// Shares the MyPdfControl property through AddOwner, so both types use the same
        /// identifier.
        /// </summary>
        public static readonly DependencyProperty ShowDefaultToolBarProperty =
            MyPdfControl.ShowDefaultToolBarProperty.AddOwner(typeof(MyPdfToolBarTray));

        public MyPdfToolBarTray()
        {
        }

        static MyPdfToolBarTray()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MyPdfToolBarTray),
                new FrameworkPropertyMetadata(typeof(MyPdfToolBarTray)));
        }

        public MyPdfControl ParentPdfControl
        {
            get => (MyPdfControl)GetValue(ParentPdfControlProperty);
            set => SetValue(ParentPdfControlProperty, value);
        }

        public bool ShowDefaultToolBar
        {
            get => (bool)GetValue(ShowDefaultToolBarProperty);
            set => SetValue(ShowDefaultToolBarProperty, value);
        }

        public bool IsCurrentPageNumberVisible
        {
            get => (bool)GetValue(IsCurrentPageNumberVisibleProperty);
            set => SetValue(IsCurrentPageNumberVisibleProperty, value);
        }

        /// <summary>
        /// Each time the visual parent changes, the MyPdfControl above the tray is looked up again
        /// and assigned. Through OnPropertyChanged, this attaches the tray to that control's
        /// command descriptors.
        /// </summary>
        protected override void OnVisualParentChanged(DependencyObject oldParent)
        {
            base.OnVisualParentChanged(oldParent);

            ParentPdfControl = this.ParentOfType<MyPdfControl>();
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Each lookup leaves its field null when the template or the named part is missing.
            _fileSeparator = (this.Template?.FindName("PART_FileSeparator", this) as Separator);
            _rotateSeparator = (this.Template?.FindName("PART_RotateSeparator", this) as Separator);
            _navigationSeparator = (this.Template?.FindName("PART_NavigationSeparator", this) as Separator);
            _zoomSeparator = (this.Template?.FindName("PART_ZoomSeparator", this) as Separator);
            _fitSeparator = (this.Template?.FindName("PART_FitSeparator", this) as Separator);
            _deleteSeparator = (this.Template?.FindName("PART_DeleteSeparator", this) as Separator);
            _signatureSeparator = (this.Template?.FindName("PART_SignatureSeparator", this) as Separator);
            // Running the update here covers a ParentPdfControl that was set before the template
            // existed, because earlier updates returned early.
            UpdateSeparators();
        }

        private Separator _fileSeparator;
        private Separator _rotateSeparator;
        private Separator _navigationSeparator;
        private Separator _zoomSeparator;
        private Separator _fitSeparator;
        /// <summary>
        /// Holds the descriptor collection last passed to AttachToCommandDescritors, which may be
        /// null.
        /// </summary>
        private PdfControlCommandDescriptors _commandDescriptors;
        private Separator _deleteSeparator;
        private Separator _signatureSeparator;

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // A new parent control brings a new descriptor collection to listen to.
            if (e.Property == ParentPdfControlProperty)
            {
                AttachToCommandDescritors(ParentPdfControl?.CommandDescriptors);
            }
        }

        /// <summary>
        /// Stores the collection and subscribes to its change event when it is not null. A null
        /// collection only replaces the stored reference.
        /// </summary>
        private void AttachToCommandDescritors(PdfControlCommandDescriptors commandDescriptors)
        {
            _commandDescriptors = commandDescriptors;
            if (_commandDescriptors != null)
            {
                commandDescriptors.CommandPropertyChanged += CommandDescriptorsOnCommandPropertyChanged;
            }
        }

        private void CommandDescriptorsOnCommandPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only visibility changes matter here, because separator visibility depends only on
            // the IsVisible values of the descriptors.
            if (e.PropertyName == "IsVisible")
            {
                UpdateSeparators();
            }
        }

        private void UpdateSeparators()
        {
            // The file separator serves as the sign that OnApplyTemplate has run; before that
            // there are no parts to update.
            if (_fileSeparator == null)
            {
                return;
            }
            // With no parent control, cd is null and every argument below becomes null, so every
            // separator collapses.
            var cd = ParentPdfControl?.CommandDescriptors;
            _fileSeparator.Visibility = GetIsVisible(cd?.OpenCommandDescriptor.IsVisible,
                cd?.SaveModificationsCommandDescriptor?.IsVisible,
                cd?.PrintCommandDescriptor?.IsVisible
                );
            _navigationSeparator.Visibility = GetIsVisible(cd?.PreviousPageCommandDescriptor.IsVisible,
                cd?.NextPageCommandDescriptor?.IsVisible,
                cd?.GotoPageCommandDescriptor?.IsVisible
            );
            // Worked case: ZoomIn hidden, ZoomOut null and Zoom visible pass false, null and true,
            // which gives Visible because one entry is true.
            _zoomSeparator.Visibility = GetIsVisible(cd?.ZoomInCommandDescriptor.IsVisible,
                cd?.ZoomOutCommandDescriptor?.IsVisible,
                cd?.ZoomCommandDescriptor?.IsVisible,
                cd?.Zoom100CommandDescriptor.IsVisible
            );
            _fitSeparator.Visibility = GetIsVisible(cd?.FitToWidthCommandDescriptor.IsVisible,
                cd?.FitToHeightCommandDescriptor?.IsVisible,
                cd?.FitToPageCommandDescriptor?.IsVisible
            );
            _rotateSeparator.Visibility = GetIsVisible(cd?.RotateRightCommandDescriptor?.IsVisible,
                cd?.RotateLeftCommandDescriptor.IsVisible
            );
            _deleteSeparator.Visibility = GetIsVisible(cd?.DeletePagesCommandDescriptor?.IsVisible);
            _signatureSeparator.Visibility = GetIsVisible(cd?.InsertSignatureCommandDescriptor.IsVisible, cd?.RemoveSignatureCommandDescriptor.IsVisible);
        }

        /// <summary>
        /// Returns Visible when any flag is exactly true. False and null count as hidden, so a
        /// group with no visible command collapses its separator.
        /// </summary>
        private Visibility GetIsVisible(params bool?[] visibles)
        {
            var show = visibles.Any(i => i == true);
            if (!show)
            {
                return Visibility.Collapsed;
            }

            return Visibility.Visible;
        }
    }
}
