/*
 * Turns a RadPivotGrid's export model into a one-sheet Excel workbook and writes it as XLSX to a
 * stream the caller supplies. ExportToXlsx calls GenerateWorkbook, which first gives the whole
 * grid area a base font, size and fill. It then writes each cell's text and applies colours, bold
 * and borders over the cell's full span, and finally widens every column. GetHorizontalAlignment,
 * GetBorderStyle and GenerateFill translate WPF alignment, thickness and brushes into their
 * spreadsheet equivalents. Only SolidColorBrush values produce fills, fore colours or border
 * colours.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Pivot.Export;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace drateTro.TelerikExtensions
{
    public static class MyPivotExcelExport
    {
        /// <summary>
        /// Builds the whole workbook in memory first, then serializes it in one pass to the given
        /// stream.
        /// </summary>
        public static void ExportToXlsx(this RadPivotGrid pivot, Stream stream)
        {
            var workbook = GenerateWorkbook(pivot);

            WorkbookFormatProviderBase xlsxProvider = new XlsxFormatProvider();
            // The provider is given a ten-second time span for the export.
            xlsxProvider.Export(workbook, stream, TimeSpan.FromSeconds(10d));
        }

        private static Workbook GenerateWorkbook(RadPivotGrid pivot)
        {
            PivotExportModel pivotExportModel = pivot.GenerateExport();

            Workbook workbook = new Workbook();
            // Undo history is switched off so the many formatting calls below are not recorded as
            // undoable steps.
            workbook.History.IsEnabled = false;
            Worksheet worksheet = workbook.Worksheets.Add();

            // Layout updates stay suspended during all cell formatting and column sizing, and are
            // resumed just before the workbook is returned.
            workbook.SuspendLayoutUpdate();

            var rows = pivotExportModel.RowCount;
            var columns = pivotExportModel.ColumnCount;

            // This range covers the whole export area; for example, a model of 10 rows by 4
            // columns gives cells [0,0] to [9,3]. It receives the grid's font, a fixed 12-point
            // size and the grid's background as a base fill, which per-cell fills can override
            // later.
            var allSelection = worksheet.Cells[0, 0, rows - 1, columns - 1];

            allSelection.SetFontFamily(new ThemableFontFamily(pivot.FontFamily));
            allSelection.SetFontSize(12d);
            allSelection.SetFill(GenerateFill(pivot.Background));

            foreach (PivotExportCellInfo cellInfo in pivotExportModel.Cells)
            {
                int row = cellInfo.Row;
                // Spans are inclusive: a cell at row 2 with RowSpan 3 covers rows 2 to 4, and the
                // same holds for columns.
                int borderRowEnd = row + cellInfo.RowSpan - 1;

                int col = cellInfo.Column;
                int borderColEnd = col + cellInfo.ColumnSpan - 1;
                
                // Text, alignment and indent go only to the top-left cell of a spanned block.
                CellSelection cellSelection = worksheet.Cells[row, col];
                
                object value = cellInfo.Value;
                if (value != null)
                {
                    // The value is written in its string form, so numeric pivot values land in the
                    // sheet as text.
                    cellSelection.SetValue(System.Convert.ToString(value));
                    cellSelection.SetVerticalAlignment(RadVerticalAlignment.Center);
                    cellSelection.SetHorizontalAlignment(GetHorizontalAlignment(cellInfo.TextAlignment));

                    int indent = cellInfo.Indent;
                    if (indent > 0)
                    {
                        cellSelection.SetIndent(indent);
                    }
                }

                // Colours, bold and borders are applied to the whole spanned range, not only to
                // the anchor cell, and are applied whether or not the cell has a value.
                cellSelection = worksheet.Cells[row, col, borderRowEnd, borderColEnd];
                
                SetCellProperties(cellInfo, cellSelection);
            }

            for (int col = 0; col < columns; col++)
            {
                ColumnSelection columnSelection = worksheet.Columns[col];
                // After auto-fitting, 15 is added to each column's measured width; an auto-fit
                // width of 60 becomes 75.
                columnSelection.AutoFitWidth();

                double w = worksheet.Columns[col].GetWidth().Value.Value + 15;
                columnSelection.SetWidth(new ColumnWidth(w, false));
            }


            workbook.ResumeLayoutUpdate();
            return workbook;
        }

        private static RadHorizontalAlignment GetHorizontalAlignment(TextAlignment textAlignment)
        {
            switch (textAlignment)
            {
                case TextAlignment.Center:
                    return RadHorizontalAlignment.Center;
                case TextAlignment.Left:
                    return RadHorizontalAlignment.Left;
                case TextAlignment.Right:
                    return RadHorizontalAlignment.Right;
                case TextAlignment.Justify:
                // Justify and any other TextAlignment value both map to Justify.
                default:
                    return RadHorizontalAlignment.Justify;
            }
        }

        private static void SetCellProperties(PivotExportCellInfo cellInfo, CellSelection cellSelection)
        {
            // A null fill, from a missing or non-solid brush, leaves the base fill from
            // GenerateWorkbook in place.
            IFill fill = GenerateFill(cellInfo.Background);
            if (fill is not null)
            {
                cellSelection.SetFill(fill);
            }

            SolidColorBrush? foreground = cellInfo.Foreground as SolidColorBrush;
            if (foreground is not null)
            {
                cellSelection.SetForeColor(new ThemableColor(foreground.Color));
            }

            if (cellInfo.FontWeight.HasValue)
            {
                // Any weight other than Normal, such as SemiBold or Black, is exported as plain
                // bold, because the cell only gets an on/off bold flag.
                if (cellInfo.FontWeight != FontWeights.Normal)
                {
                    cellSelection.SetIsBold(true);
                }
            }

            SolidColorBrush? border = cellInfo.BorderBrush as SolidColorBrush;
            // Borders are written only when the brush is solid and a thickness is set; otherwise
            // the range keeps the borders it had.
            if (border is not null)
            {
                if (cellInfo.BorderThickness.HasValue)
                {
                    Thickness borderThickness = cellInfo.BorderThickness.Value;
                    ThemableColor borderColor = new ThemableColor(border.Color);

                    CellBorder? leftBorder = new CellBorder(GetBorderStyle(borderThickness.Left), borderColor);
                    CellBorder? topBorder = new CellBorder(GetBorderStyle(borderThickness.Top), borderColor);
                    CellBorder? rightBorder = new CellBorder(GetBorderStyle(borderThickness.Right), borderColor);
                    CellBorder? bottomBorder = new CellBorder(GetBorderStyle(borderThickness.Bottom), borderColor);
                    CellBorder? insideVerticalBorder = null;
                    CellBorder? insideHorizontalBorder = null;
                    
                    // When the cell has a background, the inside borders of a spanned range are
                    // set to None so no lines are drawn between the cells it covers. Without a
                    // background they stay null.
                    if (cellInfo.Background is not null)
                    {
                        insideVerticalBorder = new CellBorder(CellBorderStyle.None, borderColor);
                        insideHorizontalBorder = new CellBorder(CellBorderStyle.None, borderColor);
                    }

                    CellBorder? diagonalDownBorder = null;
                    // Diagonal borders are never set.
                    CellBorder? diagonalUpBorder = null;

                    CellBorders borders = new CellBorders(leftBorder, topBorder, rightBorder, bottomBorder, insideHorizontalBorder, insideVerticalBorder, diagonalDownBorder, diagonalUpBorder);
                    cellSelection.SetBorders(borders);
                }
            }
        }

        private static CellBorderStyle GetBorderStyle(double thickness)
        {
            // Thickness maps to a style as follows: below 1 gives None, 1 up to 2 gives Thin, 2 up
            // to 3 gives Medium, and 3 or more gives Double. For example, 1.5 gives Thin and 4
            // gives Double.
            if (thickness < 1)
            {
                return CellBorderStyle.None;
            }
            else if (thickness < 2)
            {
                return CellBorderStyle.Thin;
            }
            else if (thickness < 3)
            {
                return CellBorderStyle.Medium;
            }
            else
            {
                return CellBorderStyle.Double;
            }
        }

        private static IFill? GenerateFill(Brush brush)
        {
            // Returns a solid pattern fill for a SolidColorBrush, and null for a null brush or any
            // other brush type such as a gradient.
            if (brush is not null)
            {
                SolidColorBrush? solidBrush = brush as SolidColorBrush;
                if (solidBrush is not null)
                {
                    return PatternFill.CreateSolidFill(solidBrush.Color);
                }
            }

            return null;
        }
    }
}
