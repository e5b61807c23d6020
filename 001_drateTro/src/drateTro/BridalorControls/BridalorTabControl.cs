/*
 * Makes TabControl look up the style keyed by BridalorTabControl instead of the standard
 * TabControl style.
 */
using System.Windows;

namespace drateTro.BridalorControls
{
    public class BridalorTabControl : System.Windows.Controls.TabControl
    {
        static BridalorTabControl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorTabControl), new FrameworkPropertyMetadata(typeof(BridalorTabControl)));
        }
    }
}
