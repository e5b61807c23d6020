/*
 * A selector for step items that keeps exactly the last visible step flagged, so it can be styled
 * as the final step.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;

namespace drateTro.UserControls;

public class BridalorStepProgressBar : Selector
{
    internal void OnIsVisibleChanged()
    {
        // When no item is visible, this is null and every item's IsLastItem becomes false.
        BridalorStepProgressBarItem lastVisibleItem = this.Items.OfType<BridalorStepProgressBarItem>().LastOrDefault(i => i.IsVisible);
        foreach (BridalorStepProgressBarItem item in this.Items.OfType<BridalorStepProgressBarItem>())
        {
            item.IsLastItem = item == lastVisibleItem;
        }
    }
}
