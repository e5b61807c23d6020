/*
 * Defines an attached property that lets a column collection be assigned to a Telerik grid
 * control. Whenever the property value changes, every column in the new collection is appended to
 * the control's own Columns.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.TelerikExtensions
{
    public class GridViewColumnsExtension
    {
        public static readonly DependencyProperty ColumnsCollectionProperty =
            DependencyProperty.RegisterAttached
            (
                "ColumnsCollection", 
                typeof(GridViewColumnCollection), 
                typeof(GridViewColumnsExtension), 
                new PropertyMetadata(new PropertyChangedCallback(ColumnsCollectionsChanged))
            );

        /// <summary>
        /// Only GridViewDataControl targets get columns; any other object is ignored.
        /// </summary>
        private static void ColumnsCollectionsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            GridViewDataControl element = d as GridViewDataControl;

            if (element == null)
            {
                return;
            }

            // Columns are appended without removing existing ones, so each new value adds to the
            // grid. A null NewValue makes the foreach throw NullReferenceException.
            foreach (GridViewColumn column in (GridViewColumnCollection)e.NewValue)
            {
                element.Columns.Add(column);
            }
        }

        public static void SetColumnsCollection(DependencyObject d, GridViewColumnCollection columns)
        {
            d.SetValue(ColumnsCollectionProperty, columns);
        }

        public static GridViewColumnCollection GetColumnsCollection(DependencyObject d)
        {
            return (GridViewColumnCollection)d.GetValue(ColumnsCollectionProperty);
        }
    }
}
