// Part of the Telerik UI for WPF stand-in: members the payroll archive views call, written from their callers.
using System.Windows;

namespace Telerik.Windows.Controls
{
    public partial class RadDiagram
    {
        /// <summary>Sets the zoom and scrolls the shape shown for the given graph item into view.</summary>
        public void BringIntoView(object item, double zoom, bool useAnimation)
        {
            Zoom = zoom;
            if (item != null && shapeOf.TryGetValue(item, out RadDiagramShape shape))
            {
                UpdateLayout();
                BringIntoView(shape.Bounds);
            }
        }
    }
}
