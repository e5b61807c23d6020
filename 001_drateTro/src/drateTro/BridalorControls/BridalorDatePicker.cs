/*
 * Telerik date-time picker whose static constructor points the default style key at its own type,
 * so its own theme style is used.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.BridalorControls;

public class BridalorDatePicker : RadDateTimePicker
{
    static BridalorDatePicker()
    {
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(BridalorDatePicker),
            new FrameworkPropertyMetadata(typeof(BridalorDatePicker)));
    }
}
