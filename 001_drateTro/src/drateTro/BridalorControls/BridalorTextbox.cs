using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.BridalorControls
{
    public class BridalorTextbox : RadWatermarkTextBox
    {
        /// <summary>
        /// Re-keys the default style to this subclass, so the watermark box needs its own style
        /// keyed on BridalorTextbox in the theme.
        /// </summary>
        static BridalorTextbox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorTextbox),
                new FrameworkPropertyMetadata(typeof(BridalorTextbox)));
        }
    }
}
