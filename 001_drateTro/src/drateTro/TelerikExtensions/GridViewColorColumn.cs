/*
 * Shows a bound value as a coloured rectangle in a Telerik grid column. The member path of
 * DataMemberBinding is bound two-way through MyBrushStringFormatter to the rectangle's Fill, so
 * the converter turns the stored value into a brush and back. The rectangle's width follows the
 * ActualWidth of the cell that contains it.
 */
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Shapes;
using drateTro.Formatter;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.TelerikExtensions
{
    public class GridViewColorColumn : Telerik.Windows.Controls.GridViewBoundColumnBase
    {
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            Binding binding = new Binding();
            binding.Mode = BindingMode.TwoWay;
            binding.NotifyOnValidationError = true;
            binding.ValidatesOnExceptions = true;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            // Only the path string is copied from DataMemberBinding; any converter or mode set on
            // it is not carried over.
            binding.Path = new PropertyPath(this.DataMemberBinding.Path.Path);

            binding.Converter = new MyBrushStringFormatter();

            Binding binding3 = new Binding();
            binding3.RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(GridViewCell), 1);
            binding3.Path = new PropertyPath("ActualWidth");

            this.BindingTarget = Shape.FillProperty;

            Rectangle el = new Rectangle { Fill = Brushes.SkyBlue, HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, Margin = new Thickness(10, 0, 10, 0) };
            el.SetBinding(this.BindingTarget, binding);
            // The width tracks the containing cell's ActualWidth, and the 10-pixel left and right
            // margins sit inside that width.
            el.SetBinding(FrameworkElement.WidthProperty, binding3);
            el.Height = 18;
            return el;
        }
    }

}
