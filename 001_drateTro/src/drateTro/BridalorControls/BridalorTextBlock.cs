using System.Windows;
using System.Windows.Controls;

namespace drateTro.BridalorControls
{
    public class BridalorTextBlock : TextBlock
    {
        /// <summary>
        /// Looks up an implicit style keyed on BridalorTextBlock; without one in resources the block
        /// keeps no theme styling of its own.
        /// </summary>
        static BridalorTextBlock()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorTextBlock),
                new FrameworkPropertyMetadata(typeof(BridalorTextBlock)));
        }
    }
}
