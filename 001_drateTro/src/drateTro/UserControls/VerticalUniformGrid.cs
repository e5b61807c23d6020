/*
 * Arranges children in a uniform grid column by column instead of row by row. Measuring still
 * comes from UniformGrid, while ArrangeOverride lays out the cells. When Rows or Columns is 0, the
 * missing count is derived from the number of children. Every cell receives an equal share of the
 * available size.
 */
using System.Windows;
using System.Windows.Controls.Primitives;
using System;
using System.Windows.Controls;

namespace drateTro.UserControls
{
    public class VerticalUniformGrid : UniformGrid
    {
        protected override System.Windows.Size ArrangeOverride(System.Windows.Size arrangeSize)
        {
            int nColumns = this.Columns;
            int nRows = this.Rows;

            // Example: 5 children with neither count set gives ceil(sqrt(5)) = 3, so a 3 by 3
            // grid.
            if ((nRows == 0) && (nColumns == 0))
            {
                nRows = nColumns = (int)Math.Ceiling(
                    Math.Sqrt(InternalChildren.Count));
            }
            else if (nColumns == 0)
            {
                // Example: 7 children with Rows = 3 gives ceil(7 / 3) = 3 columns.
                nColumns = (int)Math.Ceiling(((double)InternalChildren.Count)
                    / ((double)nRows));
            }
            else if (nRows == 0)
            {
                nRows = (int)Math.Ceiling(((double)InternalChildren.Count)
                    / ((double)nColumns));
            }

            double cellWidth = arrangeSize.Width / ((double)nColumns);
            double cellHeight = arrangeSize.Height / ((double)nRows);

            for (int i = 0; i < InternalChildren.Count; i++)
            {
                // Filling goes down each column first. Example: with 3 rows, child 4 lands at row
                // 1, column 1.
                var rowIndex = i % nRows;
                var columnIndex = i / nRows;
                Rect bounds = new Rect(columnIndex * cellWidth, rowIndex * cellHeight,
                    cellWidth, cellHeight);
                InternalChildren[i].Arrange(bounds);
            }

            // The whole offered size is reported as used, whatever the number of cells.
            return arrangeSize;
        }
    }
}
