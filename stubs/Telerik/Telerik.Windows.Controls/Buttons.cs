// Stand-in for Telerik UI for WPF: buttons built on the WPF buttons.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;

namespace Telerik.Windows.Controls
{
    public partial class RadButton : Button
    {
        /// <summary>
        /// This stub only stores CornerRadius, and the plain Button template it keeps never reads
        /// it, so corners stay square; Telerik's RadButton rounds its corners by this value.
        /// </summary>
        public static readonly DependencyProperty CornerRadiusProperty = DependencyProperty.Register(
            nameof(CornerRadius), typeof(CornerRadius), typeof(RadButton), new PropertyMetadata(default(CornerRadius)));

        public CornerRadius CornerRadius
        {
            get => (CornerRadius)GetValue(CornerRadiusProperty);
            set => SetValue(CornerRadiusProperty, value);
        }
    }

    public partial class RadToggleButton : ToggleButton
    {
    }

    public partial class RadRadioButton : RadioButton
    {
    }

    public partial class RadToggleSwitchButton : ToggleButton
    {
    }

    public partial class RadHyperlinkButton : Button
    {
        public static readonly DependencyProperty NavigateUriProperty = DependencyProperty.Register(
            nameof(NavigateUri), typeof(System.Uri), typeof(RadHyperlinkButton), new PropertyMetadata(null));

        public System.Uri NavigateUri
        {
            get => (System.Uri)GetValue(NavigateUriProperty);
            set => SetValue(NavigateUriProperty, value);
        }

        protected override void OnClick()
        {
            base.OnClick();
            if (NavigateUri != null)
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(NavigateUri.ToString()) { UseShellExecute = true });
        }
    }

    /// <summary>A button that opens its DropDownContent in a popup below itself.</summary>
    public partial class RadDropDownButton : Button
    {
        public static readonly DependencyProperty DropDownContentProperty = DependencyProperty.Register(
            nameof(DropDownContent), typeof(object), typeof(RadDropDownButton), new PropertyMetadata(null, (d, e) => ((RadDropDownButton)d).popup.Child = e.NewValue as UIElement ?? new ContentControl { Content = e.NewValue }));

        public static readonly DependencyProperty IsOpenProperty = DependencyProperty.Register(
            nameof(IsOpen), typeof(bool), typeof(RadDropDownButton), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadDropDownButton)d).popup.IsOpen = (bool)e.NewValue));

        public static readonly RoutedEvent DropDownOpenedEvent = EventManager.RegisterRoutedEvent(
            nameof(DropDownOpened), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadDropDownButton));

        public static readonly RoutedEvent DropDownClosedEvent = EventManager.RegisterRoutedEvent(
            nameof(DropDownClosed), RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(RadDropDownButton));

        /// <summary>
        /// Only the RadSplitButton template reads this. A RadDropDownButton in this stub keeps the
        /// plain Button look with no arrow, whereas Telerik's drop-down button shows a drop-down
        /// arrow unless this is Collapsed.
        /// </summary>
        public static readonly DependencyProperty DropDownIndicatorVisibilityProperty = DependencyProperty.Register(
            nameof(DropDownIndicatorVisibility), typeof(Visibility), typeof(RadDropDownButton), new PropertyMetadata(Visibility.Visible));

        /// <summary>
        /// This stub stores CloseOnEnter but never reads it, so pressing Enter inside the drop-down
        /// content leaves the popup open; in Telerik, true makes Enter close the drop-down.
        /// </summary>
        public static readonly DependencyProperty CloseOnEnterProperty = DependencyProperty.Register(
            nameof(CloseOnEnter), typeof(bool), typeof(RadDropDownButton), new PropertyMetadata(false));

        private readonly Popup popup;

        public RadDropDownButton()
        {
            popup = new Popup { PlacementTarget = this, Placement = PlacementMode.Bottom, StaysOpen = false };
            popup.Opened += (s, e) => RaiseEvent(new RoutedEventArgs(DropDownOpenedEvent, this));
            popup.Closed += (s, e) =>
            {
                IsOpen = false;
                RaiseEvent(new RoutedEventArgs(DropDownClosedEvent, this));
            };
        }

        public event RoutedEventHandler DropDownOpened
        {
            add => AddHandler(DropDownOpenedEvent, value);
            remove => RemoveHandler(DropDownOpenedEvent, value);
        }

        public event RoutedEventHandler DropDownClosed
        {
            add => AddHandler(DropDownClosedEvent, value);
            remove => RemoveHandler(DropDownClosedEvent, value);
        }

        public object DropDownContent
        {
            get => GetValue(DropDownContentProperty);
            set => SetValue(DropDownContentProperty, value);
        }

        public bool IsOpen
        {
            get => (bool)GetValue(IsOpenProperty);
            set => SetValue(IsOpenProperty, value);
        }

        public Visibility DropDownIndicatorVisibility
        {
            get => (Visibility)GetValue(DropDownIndicatorVisibilityProperty);
            set => SetValue(DropDownIndicatorVisibilityProperty, value);
        }

        public bool CloseOnEnter
        {
            get => (bool)GetValue(CloseOnEnterProperty);
            set => SetValue(CloseOnEnterProperty, value);
        }

        protected override void OnClick()
        {
            base.OnClick();
            if (this is not RadSplitButton)
                IsOpen = !IsOpen;
        }
    }

    /// <summary>A button with a separate drop-down part: clicking the button itself raises Click and runs
    /// Command, the arrow part beside it opens and closes DropDownContent.</summary>
    public partial class RadSplitButton : RadDropDownButton
    {
        static RadSplitButton()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadSplitButton), new FrameworkPropertyMetadata(typeof(RadSplitButton)));
            BackgroundProperty.OverrideMetadata(typeof(RadSplitButton), new FrameworkPropertyMetadata(System.Windows.Media.Brushes.Transparent));
            TemplateProperty.OverrideMetadata(typeof(RadSplitButton), new FrameworkPropertyMetadata(CreateTemplate()));
        }

        /// <summary>The content in a gray frame, and at its right the arrow part, a toggle button bound to IsOpen whose Click stays with it.</summary>
        private static ControlTemplate CreateTemplate()
        {
            var root = new FrameworkElementFactory(typeof(Border));
            root.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            root.SetValue(Border.BorderBrushProperty, System.Windows.Media.Brushes.Gray);
            root.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            var panel = new FrameworkElementFactory(typeof(DockPanel));
            var arrow = new FrameworkElementFactory(typeof(ToggleButton));
            arrow.SetValue(DockPanel.DockProperty, Dock.Right);
            arrow.SetValue(ContentProperty, "\u25BE");
            arrow.SetValue(VisibilityProperty, new TemplateBindingExtension(DropDownIndicatorVisibilityProperty));
            arrow.SetBinding(ToggleButton.IsCheckedProperty, new Binding(nameof(IsOpen)) { RelativeSource = RelativeSource.TemplatedParent, Mode = BindingMode.TwoWay });
            arrow.AddHandler(ClickEvent, new RoutedEventHandler((s, e) => e.Handled = true));
            panel.AppendChild(arrow);
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetValue(MarginProperty, new Thickness(6, 2, 6, 2));
            content.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            panel.AppendChild(content);
            root.AppendChild(panel);
            return new ControlTemplate(typeof(RadSplitButton)) { VisualTree = root };
        }
    }
}
