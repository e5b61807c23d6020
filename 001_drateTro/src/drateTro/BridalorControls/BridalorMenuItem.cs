/*
 * Adds an optional icon to a Telerik button. Setting Icon switches the read-only IconVisibility
 * between Collapsed and Visible. The icon's brush goes onto the template's "iconBlock" TextBlock:
 * IconForeground when it is set, otherwise the button's own Foreground. The brush is re-applied
 * after the template loads, when IconForeground changes, and when Foreground changes while no
 * IconForeground is set.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.BridalorControls
{
    public class BridalorMenuItem : Telerik.Windows.Controls.RadButton
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            nameof(Icon),
            typeof(string),
            typeof(BridalorMenuItem),
            new PropertyMetadata(null, OnIconChanged));

        public static readonly DependencyProperty IconForegroundProperty = DependencyProperty.Register(
            nameof(IconForeground),
            typeof(System.Windows.Media.Brush),
            typeof(BridalorMenuItem),
            new PropertyMetadata(null, OnIconForegroundChanged));

        /// <summary>
        /// Registered read-only so only this class can set it, through the key in OnIconChanged. It
        /// starts Collapsed, so a button whose Icon was never set shows no icon slot.
        /// </summary>
        private static readonly DependencyPropertyKey IconVisibilityPropertyKey =
            DependencyProperty.RegisterReadOnly(nameof(IconVisibility), typeof(Visibility), typeof(BridalorMenuItem), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty IconVisibilityProperty = IconVisibilityPropertyKey.DependencyProperty;

        static BridalorMenuItem()
        {
            // Points the default style key at this type, so a style keyed by BridalorMenuItem is
            // used instead of the RadButton style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorMenuItem), new FrameworkPropertyMetadata(typeof(BridalorMenuItem)));
        }

        public string Icon
        {
            get => (string)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public System.Windows.Media.Brush IconForeground
        {
            get => (System.Windows.Media.Brush)GetValue(IconForegroundProperty);
            set => SetValue(IconForegroundProperty, value);
        }

        public Visibility IconVisibility => (Visibility)GetValue(IconVisibilityProperty);

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // Before the template is applied "iconBlock" does not exist and ApplyIconForeground
            // does nothing. Calling it here applies a brush that was set earlier.
            ApplyIconForeground();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Foreground only matters as the fallback brush. Once IconForeground is set,
            // Foreground changes leave the icon alone.
            if (e.Property == ForegroundProperty && IconForeground == null)
            {
                ApplyIconForeground();
            }
        }

        /// <summary>
        /// Null and empty strings both count as "no icon": "" gives Collapsed and any other text
        /// gives Visible.
        /// </summary>
        private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((BridalorMenuItem)d).SetValue(IconVisibilityPropertyKey, string.IsNullOrEmpty((string)e.NewValue) ? Visibility.Collapsed : Visibility.Visible);
        }

        /// <summary>
        /// This also runs when IconForeground is reset to null, which hands the icon back to the
        /// button's Foreground.
        /// </summary>
        private static void OnIconForegroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((BridalorMenuItem)d).ApplyIconForeground();
        }

        private void ApplyIconForeground()
        {
            if (GetTemplateChild("iconBlock") is not TextBlock iconBlock)
            {
                return;
            }

            // Example: IconForeground null and Foreground red gives a red icon. Setting
            // IconForeground to blue gives blue, and later changes to Foreground no longer reach
            // the icon.
            iconBlock.Foreground = IconForeground ?? Foreground;
        }
    }
}
