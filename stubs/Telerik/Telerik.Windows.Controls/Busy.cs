// Stand-in for Telerik UI for WPF: busy indicator that covers its content while IsBusy is set.
using System.Windows;
using System.Windows.Controls;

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
            ToolTip = IsBusy ? BusyContent : null;
        }

        protected override void OnContentChanged(object oldContent, object newContent)
        {
            base.OnContentChanged(oldContent, newContent);
            UpdateState();
        }
    }
}
