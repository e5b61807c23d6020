// Stand-in for Telerik UI for WPF: busy indicator that covers its content while IsBusy is set.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public partial class RadBusyIndicator : ContentControl
    {
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            nameof(IsBusy), typeof(bool), typeof(RadBusyIndicator), new PropertyMetadata(false, (d, e) => ((RadBusyIndicator)d).UpdateState()));

        public static readonly DependencyProperty BusyContentProperty = DependencyProperty.Register(
            nameof(BusyContent), typeof(object), typeof(RadBusyIndicator), new PropertyMetadata("Loading...", (d, e) => ((RadBusyIndicator)d).UpdateState()));

        public static readonly DependencyProperty IsIndeterminateProperty = DependencyProperty.Register(
            nameof(IsIndeterminate), typeof(bool), typeof(RadBusyIndicator), new PropertyMetadata(true));

        public static readonly DependencyProperty ProgressValueProperty = DependencyProperty.Register(
            nameof(ProgressValue), typeof(double), typeof(RadBusyIndicator), new PropertyMetadata(0d));

        static RadBusyIndicator()
        {
            // The look is a fixed template built in code and set as the default value of Template,
            // whereas Telerik UI for WPF takes the template from the style of the chosen theme; a
            // Template set directly or by a style still overrides this default.
            TemplateProperty.OverrideMetadata(typeof(RadBusyIndicator), new FrameworkPropertyMetadata(CreateTemplate()));
        }

        /// <summary>The content, and over it while busy a pale cover with BusyContent and a progress bar in the middle.</summary>
        private static ControlTemplate CreateTemplate()
        {
            var root = new FrameworkElementFactory(typeof(Grid));
            root.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));

            var cover = new FrameworkElementFactory(typeof(Border));
            cover.SetValue(Border.BackgroundProperty, new SolidColorBrush(Color.FromArgb(0x80, 0xFF, 0xFF, 0xFF)));
            cover.SetBinding(VisibilityProperty, new Binding(nameof(IsBusy)) { RelativeSource = RelativeSource.TemplatedParent, Converter = new BooleanToVisibilityConverter() });
            var box = new FrameworkElementFactory(typeof(Border));
            box.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            box.SetValue(VerticalAlignmentProperty, VerticalAlignment.Center);
            box.SetValue(Border.BackgroundProperty, Brushes.White);
            box.SetValue(Border.BorderBrushProperty, Brushes.Gray);
            box.SetValue(Border.BorderThicknessProperty, new Thickness(1));
            box.SetValue(Border.PaddingProperty, new Thickness(12));
            var panel = new FrameworkElementFactory(typeof(StackPanel));
            var busyContent = new FrameworkElementFactory(typeof(ContentPresenter));
            busyContent.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(BusyContentProperty));
            busyContent.SetValue(HorizontalAlignmentProperty, HorizontalAlignment.Center);
            panel.AppendChild(busyContent);
            var progress = new FrameworkElementFactory(typeof(ProgressBar));
            progress.SetValue(WidthProperty, 150d);
            progress.SetValue(HeightProperty, 8d);
            progress.SetValue(MarginProperty, new Thickness(0, 8, 0, 0));
            progress.SetValue(ProgressBar.IsIndeterminateProperty, new TemplateBindingExtension(IsIndeterminateProperty));
            progress.SetValue(System.Windows.Controls.Primitives.RangeBase.ValueProperty, new TemplateBindingExtension(ProgressValueProperty));
            panel.AppendChild(progress);
            box.AppendChild(panel);
            cover.AppendChild(box);
            root.AppendChild(cover);
            return new ControlTemplate(typeof(RadBusyIndicator)) { VisualTree = root };
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public object BusyContent
        {
            get => GetValue(BusyContentProperty);
            set => SetValue(BusyContentProperty, value);
        }

        public bool IsIndeterminate
        {
            get => (bool)GetValue(IsIndeterminateProperty);
            set => SetValue(IsIndeterminateProperty, value);
        }

        public double ProgressValue
        {
            get => (double)GetValue(ProgressValueProperty);
            set => SetValue(ProgressValueProperty, value);
        }

        private void UpdateState()
        {
            // The content stays in place; while busy it takes no input and the cursor shows the wait state.
            if (Content is UIElement element)
                element.IsEnabled = !IsBusy;
            Cursor = IsBusy ? System.Windows.Input.Cursors.Wait : null;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            UpdateState();
        }
    }
}
