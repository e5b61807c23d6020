/*
 * A WPF items control that holds status bar content and has switches for the page number, page
 * count and status text parts of its template. Beyond storing properties, its only job is to keep
 * the template part PART_PageCountDivisor in step with the two page switches. OnApplyTemplate
 * looks the part up, OnPropertyChanged reacts to those switches, and both then call
 * UpdateSeparators. The divisor shows only when both the current page number and the page count
 * are shown.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;

namespace zendedor.Controls
{
    /// <summary>
    /// ContentProperty sends child elements written inside the tray in XAML into Items.
    /// </summary>
    [ContentProperty("Items")]
    public class MyPdfStatusBarTray : ItemsControl
    {
        public static readonly DependencyProperty ParentPdfControlProperty =
            DependencyProperty.Register(nameof(ParentPdfControl), typeof(MyPdfControl), typeof(MyPdfStatusBarTray),
                new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ShowCurrentPageNumberProperty =
            DependencyProperty.Register(nameof(ShowCurrentPageNumber), typeof(bool), typeof(MyPdfStatusBarTray),
                new FrameworkPropertyMetadata(true));

        public static readonly DependencyProperty ShowPageCountProperty =
            DependencyProperty.Register(nameof(ShowPageCount), typeof(bool), typeof(MyPdfStatusBarTray),
                new PropertyMetadata(true));

        public static readonly DependencyProperty ShowStatusTextProperty =
            DependencyProperty.Register(nameof(ShowStatusText), typeof(bool), typeof(MyPdfStatusBarTray),
                new FrameworkPropertyMetadata(true));

        /// <summary>
        /// AddOwner reuses the MyPdfControl property identifier, so this tray answers to the same
        /// property and starts from that property's metadata.
        /// </summary>
        public static readonly DependencyProperty ShowDefaultStatusBarProperty =
            MyPdfControl.ShowDefaultStatusBarProperty.AddOwner(typeof(MyPdfStatusBarTray));

        public MyPdfStatusBarTray()
        {
        }

        /// <summary>
        /// Overriding the default style key makes WPF look up the theme style keyed to this type,
        /// and that style supplies the template that FindName searches.
        /// </summary>
        static MyPdfStatusBarTray()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(MyPdfStatusBarTray),
                new FrameworkPropertyMetadata(typeof(MyPdfStatusBarTray)));
        }

        public MyPdfControl ParentPdfControl
        {
            get => (MyPdfControl)GetValue(ParentPdfControlProperty);
            set => SetValue(ParentPdfControlProperty, value);
        }

        public bool ShowDefaultStatusBar
        {
            get => (bool)GetValue(ShowDefaultStatusBarProperty);
            set => SetValue(ShowDefaultStatusBarProperty, value);
        }

        public bool ShowPageCount
        {
            get => (bool)GetValue(ShowPageCountProperty);
            set => SetValue(ShowPageCountProperty, value);
        }

        public bool ShowCurrentPageNumber
        {
            get => (bool)GetValue(ShowCurrentPageNumberProperty);
            set => SetValue(ShowCurrentPageNumberProperty, value);
        }

        public bool ShowStatusText
        {
            get => (bool)GetValue(ShowStatusTextProperty);
            set => SetValue(ShowStatusTextProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The null-conditional and the as cast leave the field null when there is no template
            // or no such part, and UpdateSeparators then has nothing to do.
            _pageCountDivisor = (this.Template?.FindName("PART_PageCountDivisor", this) as TextBlock);
            UpdateSeparators();
        }

        private TextBlock _pageCountDivisor;

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            // Only the two page switches affect the divisor, so changes to ShowStatusText are not
            // routed here.
            if (e.Property == ShowPageCountProperty ||
                e.Property == ShowCurrentPageNumberProperty)
            {
                UpdateSeparators();
            }
        }

        private void UpdateSeparators()
        {
            // There is no divisor to update before the template is applied or when the template
            // has no such part.
            if (_pageCountDivisor == null)
            {
                return;
            }
            // Worked case: ShowPageCount true and ShowCurrentPageNumber false give Collapsed, and
            // only true with true gives Visible.
            _pageCountDivisor.Visibility = GetIsVisibleAnd(ShowPageCount, ShowCurrentPageNumber );
        }

        /// <summary>
        /// Returns Visible when at least one flag is true. False and null both count as hidden, so
        /// an empty argument list gives Collapsed.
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

        /// <summary>
        /// Returns Visible only when at least one flag is passed and every flag is exactly true. A
        /// null flag counts as hidden, and an empty list gives Collapsed rather than Visible.
        /// </summary>
        private Visibility GetIsVisibleAnd(params bool?[] visibles)
        {
            if (visibles.Any())
            {
                var hide = visibles.Any(i => i != true);
                if (!hide)
                {
                    return Visibility.Visible;
                }
            }

            return Visibility.Collapsed;
        }
    }
}
