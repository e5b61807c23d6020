/*
 * A ListBox subclass whose look comes from a style keyed to its own type.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    public class BridalorRadioListBox : ListBox
    {
        static BridalorRadioListBox()
        {
            // Without this override, the control would keep ListBox's default style.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(BridalorRadioListBox),
                new FrameworkPropertyMetadata(typeof(BridalorRadioListBox)));
        }
    }
}
