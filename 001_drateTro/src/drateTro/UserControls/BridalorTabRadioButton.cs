/*
 * A radio button styled as a tab. Its extra settings are a tab position and four brushes, all
 * stored as dependency properties so that styles, triggers and bindings can read and set them. All
 * five are registered in the static constructor, which also points the control at a default style
 * keyed to its own type. The instance constructor then fixes font size and cursor.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace drateTro.UserControls
{
    public class BridalorTabRadioButton : RadioButton
    {
        public static readonly DependencyProperty TabPositionProperty;
        public static readonly DependencyProperty ActiveBackgroundProperty;
        public static readonly DependencyProperty InactiveBackgroundProperty;
        public static readonly DependencyProperty ActiveForegroundProperty;
        public static readonly DependencyProperty InactiveForegroundProperty;

        /// <summary>
        /// The static constructor runs once, before the type is first used, so every
        /// DependencyProperty field is assigned before any instance reads or writes it. TabPosition
        /// starts as Single.
        /// </summary>
        static BridalorTabRadioButton()
        {
            TabPositionProperty = DependencyProperty.Register("TabPosition",
                typeof(TabPosition), typeof(BridalorTabRadioButton),
                new PropertyMetadata(TabPosition.Single));
            // ActiveBackground is registered without metadata, so its default is null until a
            // style or caller supplies a brush.
            ActiveBackgroundProperty = DependencyProperty.Register("ActiveBackground",
                typeof(Brush), typeof(BridalorTabRadioButton));
            InactiveBackgroundProperty = DependencyProperty.Register(nameof(InactiveBackground),
                typeof(Brush), typeof(BridalorTabRadioButton), new PropertyMetadata(Brushes.White));
            ActiveForegroundProperty = DependencyProperty.Register(nameof(ActiveForeground),
                typeof(Brush), typeof(BridalorTabRadioButton), new PropertyMetadata(Brushes.White));
            // The default gray brush (102, 102, 102) is created once here and shared by every
            // instance that does not set its own InactiveForeground.
            InactiveForegroundProperty = DependencyProperty.Register(nameof(InactiveForeground),
                typeof(Brush), typeof(BridalorTabRadioButton),
                new PropertyMetadata(new SolidColorBrush(Color.FromRgb((byte)102, (byte)102, (byte)102))));
            // Overriding the default style key makes WPF resolve the theme style registered for
            // BridalorTabRadioButton instead of the plain RadioButton style.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorTabRadioButton),
                new FrameworkPropertyMetadata(typeof(BridalorTabRadioButton)));
        }

        public BridalorTabRadioButton()
        {
            // These are local values, which take precedence over style setters, so a style cannot
            // change font size or cursor unless the instance values are cleared.
            FontSize = 14;
            Cursor = Cursors.Hand;
        }

        public TabPosition TabPosition
        {
            get => (TabPosition)GetValue(TabPositionProperty);
            set => SetValue(TabPositionProperty, value);
        }

        public Brush ActiveBackground
        {
            get => (Brush)GetValue(ActiveBackgroundProperty);
            set => SetValue(ActiveBackgroundProperty, value);
        }

        public Brush InactiveBackground
        {
            get => (Brush)GetValue(InactiveBackgroundProperty);
            set => SetValue(InactiveBackgroundProperty, value);
        }

        public Brush ActiveForeground
        {
            get => (Brush)GetValue(ActiveForegroundProperty);
            set => SetValue(ActiveForegroundProperty, value);
        }

        public Brush InactiveForeground
        {
            get => (Brush)GetValue(InactiveForegroundProperty);
            set => SetValue(InactiveForegroundProperty, value);
        }
    }
}
