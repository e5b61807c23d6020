/*
 * Shows a 16-pixel-wide image per row in a column fixed to 24 units. The bound string goes through
 * MyStringToImageFormatter to produce the image source.
 */
using drateTro.Formatter;
using Telerik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;

namespace drateTro.TelerikExtensions
{
    public class GridViewImageColumn : GridViewBoundColumnBase
    {
        public GridViewImageColumn() : base()
        {
            this.SetValue(GridViewColumn.WidthProperty, new GridViewLength(24));
            this.SetValue(GridViewColumn.MinWidthProperty, 24d);
        }

        public override FrameworkElement CreateCellElement(Telerik.Windows.Controls.GridView.GridViewCell cell, object dataItem)
        {
            // The binding has no Source, so it resolves the column's member path against the
            // image's inherited DataContext.
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
            binding.NotifyOnValidationError = true;
            binding.ValidatesOnExceptions = true;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            binding.Path = new PropertyPath(DataMemberBinding.Path.Path);
            binding.Converter = new MyStringToImageFormatter();
           
            // Records Image.SourceProperty as the column's binding target, matching the element
            // this method returns.
            BindingTarget = Image.SourceProperty;
            Image MyImage = new Image { Width = 16 };
            MyImage.SetBinding(BindingTarget, binding);

            return MyImage;
        }
    }
}
