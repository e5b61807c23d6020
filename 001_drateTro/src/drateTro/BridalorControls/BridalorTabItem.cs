using System.Windows;
using System.Windows.Controls;

namespace drateTro.BridalorControls
{
    // Styled TabItem with an Icon dependency property
    public class BridalorTabItem : TabItem
    {
        /// <summary>
        /// Registered with a null default, so the Icon getter returns null until a value is set,
        /// whatever its non-nullable type says.
        /// </summary>
        public static readonly DependencyProperty IconProperty =
            DependencyProperty.Register("Icon", typeof(string), typeof(BridalorTabItem),
                new PropertyMetadata(null));

        public string Icon
        {
            get => (string?)GetValue(IconProperty);
            set => SetValue(IconProperty, value);
        }

        /// <summary>
        /// Static constructor points the default style key at this type, so the theme must define a
        /// style for BridalorTabItem or the tab renders without a template.
        /// </summary>
        static BridalorTabItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorTabItem),
                new FrameworkPropertyMetadata(typeof(BridalorTabItem)));
        }
    }
}
