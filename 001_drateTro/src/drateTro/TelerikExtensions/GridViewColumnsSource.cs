using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.TelerikExtensions
{
    /// <summary>
    /// Attached property that fills a RadGridView's columns from a bound GridViewColumnCollection,
    /// e.g. GridColumns of a view model.
    /// </summary>
    public static class GridViewColumnsSource
    {
        public static readonly DependencyProperty ColumnsProperty = DependencyProperty.RegisterAttached(
            "Columns", typeof(GridViewColumnCollection), typeof(GridViewColumnsSource), new PropertyMetadata(null, OnColumnsChanged));

        public static GridViewColumnCollection GetColumns(DependencyObject d) => (GridViewColumnCollection)d.GetValue(ColumnsProperty);

        public static void SetColumns(DependencyObject d, GridViewColumnCollection value) => d.SetValue(ColumnsProperty, value);

        private static void OnColumnsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not RadGridView grid)
                return;
            grid.Columns.Clear();
            if (e.NewValue is GridViewColumnCollection columns)
            {
                foreach (var column in columns.ToList())
                    grid.Columns.Add(column);
            }
        }
    }
}
