/*
 * Gives CheckBox a default style keyed on this class instead of the inherited CheckBox style.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.BridalorControls
{
    public class BridalorCheckBox : CheckBox
    {
        static BridalorCheckBox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorCheckBox), new FrameworkPropertyMetadata(typeof(BridalorCheckBox)));
        }
    }
}
