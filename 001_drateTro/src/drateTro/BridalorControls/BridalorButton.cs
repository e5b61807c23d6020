/*
 * Adds mode, variant and icon support to a RadButton, with a default style keyed on this class.
 * Setting Icon drives the read-only IconVisibility through OnIconChanged. The icon brush is pushed
 * onto the template's "iconBlock" TextBlock by ApplyIconForeground. That happens when the template
 * is applied, when IconForeground changes, and when Foreground changes while IconForeground is
 * null. This lets the icon follow the button's text colour unless a separate brush is given.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace drateTro.BridalorControls
{
    public class BridalorButton : RadButton
    {
        public static readonly DependencyProperty ButtonModeProperty = DependencyProperty.Register(
            "ButtonMode",
            typeof(BridalorButtonMode),
            typeof(BridalorButton),
            new PropertyMetadata(BridalorButtonMode.Default));
        
        public static readonly DependencyProperty ButtonVariantProperty = DependencyProperty.Register(
            "ButtonVariant",
            typeof(BridalorButtonVariant),
            typeof(BridalorButton),
            new PropertyMetadata(BridalorButtonVariant.Default));

        /// <summary>
        /// Every change to Icon recomputes IconVisibility, so templates can bind to that flag
        /// instead of testing the string.
        /// </summary>
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register(
            "Icon",
            typeof(string),
            typeof(BridalorButton),
            new PropertyMetadata(null, OnIconChanged));

        public static readonly DependencyProperty IconForegroundProperty = DependencyProperty.Register(
            "IconForeground",
            typeof(Brush),
            typeof(BridalorButton),
            new PropertyMetadata(null, OnIconForegroundChanged));

        /// <summary>
        /// The key stays private so only OnIconChanged can write IconVisibility. Its Collapsed
        /// default matches the null default of Icon.
        /// </summary>
        private static readonly DependencyPropertyKey IconVisibilityPropertyKey = DependencyProperty.RegisterReadOnly(
            "IconVisibility",                        
            typeof(Visibility), 
            typeof(BridalorButton), 
            new PropertyMetadata(Visibility.Collapsed));
        
        public static readonly DependencyProperty IconVisibilityProperty = IconVisibilityPropertyKey.DependencyProperty;
        
        static BridalorButton()
        {
            // Makes the control look up a default style keyed on BridalorButton rather than
            // inheriting RadButton's.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorButton), new FrameworkPropertyMetadata(typeof(BridalorButton)));
        }

        public BridalorButtonMode ButtonMode
        {
            get => (BridalorButtonMode) GetValue(ButtonModeProperty);
            set => SetValue(ButtonModeProperty, value);
        }
        
        public BridalorButtonVariant ButtonVariant
        {
            get => (BridalorButtonVariant) GetValue(ButtonVariantProperty);
            set => SetValue(ButtonVariantProperty, value);
        }

        public string Icon
        {
            get => (string) GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        public Brush IconForeground
        {
            get => (Brush) GetValue(IconForegroundProperty);
            set => SetValue(IconForegroundProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            // The "iconBlock" part exists only once a template is applied, so earlier calls to
            // ApplyIconForeground do nothing and the brush must be pushed again here.
            ApplyIconForeground();
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // When IconForeground is set, the icon brush does not depend on Foreground, so a
            // Foreground change needs no update.
            if (e.Property == Control.ForegroundProperty && IconForeground == null)
            {
                ApplyIconForeground();
            }
        }

        public Visibility IconVisibility => (Visibility)GetValue(IconVisibilityProperty);
        
        private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var btn = (BridalorButton) d;
            // For example, Icon "" or null gives Collapsed, and Icon "x" gives Visible.
            btn.SetValue(IconVisibilityPropertyKey, string.IsNullOrEmpty((string)e.NewValue) ? Visibility.Collapsed : Visibility.Visible);
        }

        private static void OnIconForegroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var btn = (BridalorButton) d;
            btn.ApplyIconForeground();
        }
        
        private void ApplyIconForeground()
        {
            // Returns without effect before the template is applied or when the template has no
            // TextBlock named "iconBlock".
            if (GetTemplateChild("iconBlock") is not TextBlock iconBlock)
                return;

            // This is a local value on the TextBlock, so it takes precedence over any Foreground
            // the template's styles set on it.
            iconBlock.Foreground = IconForeground ?? Foreground;
        }
    }
}
