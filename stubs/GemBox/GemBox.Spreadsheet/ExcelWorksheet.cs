// Stand-in for GemBox.Spreadsheet (sheets, rows, columns, cells and ranges), handing on to ClosedXML.
using System;
using System.Collections;
using System.Collections.Generic;
using ClosedXML.Excel;

namespace GemBox.Spreadsheet
{
    /// <summary>One sheet; rows and columns are counted from 0 as in the program.</summary>
    public sealed class ExcelWorksheet
    {
        internal const int MaxRow = 1048575;
        internal const int MaxColumn = 16383;

        internal readonly IXLWorksheet Sheet;

        internal ExcelWorksheet(IXLWorksheet sheet) { Sheet = sheet; }

        public string Name
        {
            get => Sheet.Name;
            set => Sheet.Name = value;
        }

        public CellRange Cells => new CellRange(Sheet, 0, 0, MaxRow, MaxColumn);

        public ExcelRowCollection Rows => new ExcelRowCollection(Sheet);

        public ExcelColumnCollection Columns => new ExcelColumnCollection(Sheet);

        public ExcelPrintOptions PrintOptions => new ExcelPrintOptions(Sheet.PageSetup);

        public NamedRangeCollection NamedRanges => new NamedRangeCollection(Sheet);

        /// <summary>Frozen rows and columns at the top left.</summary>
        public WorksheetPanes Panes
        {
            get => new WorksheetPanes(PanesState.Frozen, Sheet.SheetView.SplitColumn, Sheet.SheetView.SplitRow,
                CellRange.RowColumnToPosition(Sheet.SheetView.SplitRow, Sheet.SheetView.SplitColumn), PanePosition.BottomLeft);
            set => Sheet.SheetView.Freeze(value.YSplit, value.XSplit);
        }
    }

    public enum PanesState { Frozen }

    public enum PanePosition { BottomLeft }

    /// <summary>Split of a sheet: XSplit columns and YSplit rows stay in view.</summary>
    public sealed class WorksheetPanes
    {
        public WorksheetPanes(PanesState state, int xSplit, int ySplit, string topLeftCell, PanePosition activePane)
        {
            State = state;
            XSplit = xSplit;
            YSplit = ySplit;
            TopLeftCell = topLeftCell;
            ActivePane = activePane;
        }

        public PanesState State { get; }
        public int XSplit { get; }
        public int YSplit { get; }
        public string TopLeftCell { get; }
        public PanePosition ActivePane { get; }
    }

    /// <summary>The rows of a sheet; enumerating runs from row 0 to the last row in use.</summary>
    public sealed class ExcelRowCollection : IEnumerable<ExcelRow>
    {
        private readonly IXLWorksheet _sheet;

        internal ExcelRowCollection(IXLWorksheet sheet) { _sheet = sheet; }

        public int Count => _sheet.LastRowUsed()?.RowNumber() ?? 0;

        public ExcelRow this[int index] => new ExcelRow(_sheet, index);

        public IEnumerator<ExcelRow> GetEnumerator()
        {
            int count = Count;
            for (int i = 0; i < count; i++) yield return new ExcelRow(_sheet, i);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public sealed class ExcelColumnCollection
    {
        private readonly IXLWorksheet _sheet;

        internal ExcelColumnCollection(IXLWorksheet sheet) { _sheet = sheet; }

        public ExcelColumn this[int index] => new ExcelColumn(_sheet, index);
    }

    public sealed class ExcelRow
    {
        private readonly IXLWorksheet _sheet;

        internal ExcelRow(IXLWorksheet sheet, int index)
        {
            _sheet = sheet;
            Index = index;
        }

        public int Index { get; }

        public CellRange Cells => new CellRange(_sheet, Index, 0, Index, ExcelWorksheet.MaxColumn);

        /// <summary>Height in twentieths of a point.</summary>
        public int Height
        {
            get => (int)Math.Round(_sheet.Row(Index + 1).Height * 20);
            set => _sheet.Row(Index + 1).Height = value / 20.0;
        }
    }

    public sealed class ExcelColumn
    {
        private readonly IXLWorksheet _sheet;

        internal ExcelColumn(IXLWorksheet sheet, int index)
        {
            _sheet = sheet;
            Index = index;
        }

        public int Index { get; }

        public CellRange Cells => new CellRange(_sheet, 0, Index, ExcelWorksheet.MaxRow, Index);

        /// <summary>Width in 1/256 of a character.</summary>
        public int Width
        {
            get => (int)Math.Round(_sheet.Column(Index + 1).Width * 256);
            set => _sheet.Column(Index + 1).Width = value / 256.0;
        }
    }

    /// <summary>A rectangle of cells, both corners included.</summary>
    public sealed class CellRange
    {
        private readonly IXLWorksheet _sheet;
        private readonly int _firstRow, _firstColumn, _lastRow, _lastColumn;

        internal CellRange(IXLWorksheet sheet, int firstRow, int firstColumn, int lastRow, int lastColumn)
        {
            _sheet = sheet;
            _firstRow = firstRow;
            _firstColumn = firstColumn;
            _lastRow = lastRow;
            _lastColumn = lastColumn;
        }

        private int Width => _lastColumn - _firstColumn + 1;

        /// <summary>The cell at a row and column counted from the range's first cell.</summary>
        public ExcelCell this[int relativeRow, int relativeColumn] =>
            new ExcelCell(_sheet, _firstRow + relativeRow, _firstColumn + relativeColumn);

        /// <summary>The cell at a position counted row by row from the range's first cell.</summary>
        public ExcelCell this[int relativeIndex] => this[relativeIndex / Width, relativeIndex % Width];

        public CellRange GetSubrangeAbsolute(int firstRow, int firstColumn, int lastRow, int lastColumn) =>
            new CellRange(_sheet, firstRow, firstColumn, lastRow, lastColumn);

        public bool Merged
        {
            get => Range.IsMerged();
            set
            {
                if (value) Range.Merge();
                else Range.Unmerge();
            }
        }

        public CellStyle Style => new CellStyle(Range);

        private IXLRange Range => _sheet.Range(_firstRow + 1, _firstColumn + 1, _lastRow + 1, _lastColumn + 1);

        /// <summary>A1 name of a zero-based row and column, e.g. (9, 4) gives E10.</summary>
        public static string RowColumnToPosition(int row, int column)
        {
            string letters = "";
            for (int c = column + 1; c > 0; c = (c - 1) / 26) letters = (char)('A' + (c - 1) % 26) + letters;
            return letters + (row + 1);
        }
    }

    public sealed class ExcelCell
    {
        private readonly IXLWorksheet _sheet;
        private readonly int _row, _column;

        internal ExcelCell(IXLWorksheet sheet, int row, int column)
        {
            _sheet = sheet;
            _row = row;
            _column = column;
        }

        private IXLCell Cell => _sheet.Cell(_row + 1, _column + 1);

        /// <summary>null, string, double, bool, DateTime or TimeSpan; a number of any type is kept as double.</summary>
        public object Value
        {
            get
            {
                XLCellValue v = Cell.Value;
                switch (v.Type)
                {
                    case XLDataType.Blank: return null;
                    case XLDataType.Boolean: return v.GetBoolean();
                    case XLDataType.Number: return v.GetNumber();
                    case XLDataType.DateTime: return v.GetDateTime();
                    case XLDataType.TimeSpan: return v.GetTimeSpan();
                    default: return v.ToString();
                }
            }
            set => Assign(Cell, value);
        }

        /// <summary>Formula with its leading '=', or null.</summary>
        public string Formula
        {
            get => Cell.HasFormula ? "=" + Cell.FormulaA1 : null;
            set => Cell.FormulaA1 = value == null ? null : value.TrimStart('=');
        }

        public CellStyle Style => new CellStyle(Cell.AsRange());

        public ExcelColumn Column => new ExcelColumn(_sheet, _column);

        internal static void Assign(IXLCell cell, object value)
        {
            switch (value)
            {
                case null: cell.Value = Blank.Value; break;
                case string s: cell.Value = s; break;
                case bool b: cell.Value = b; break;
                case DateTime d: cell.Value = d; break;
                case TimeSpan t: cell.Value = t; break;
                case double _: case float _: case decimal _: case int _: case long _: case short _:
                case byte _: case uint _: case ulong _: case ushort _: case sbyte _:
                    // Every numeric type is stored here as a double, so it reads back as a double.
                    // GemBox keeps an int value typed as int.
                    cell.Value = Convert.ToDouble(value); break;
                default: cell.Value = value.ToString(); break;
            }
        }
    }

    /// <summary>Page set-up for printing; margins in inches.</summary>
    public sealed class ExcelPrintOptions
    {
        private readonly IXLPageSetup _page;

        internal ExcelPrintOptions(IXLPageSetup page) { _page = page; }

        public bool Portrait
        {
            get => _page.PageOrientation != XLPageOrientation.Landscape;
            set => _page.PageOrientation = value ? XLPageOrientation.Portrait : XLPageOrientation.Landscape;
        }

        public double LeftMargin { get => _page.Margins.Left; set => _page.Margins.Left = value; }
        public double RightMargin { get => _page.Margins.Right; set => _page.Margins.Right = value; }
        public double TopMargin { get => _page.Margins.Top; set => _page.Margins.Top = value; }
        public double BottomMargin { get => _page.Margins.Bottom; set => _page.Margins.Bottom = value; }

        public bool PrintGridlines
        {
            get => _page.ShowGridlines;
            set => _page.ShowGridlines = value;
        }
    }

    public sealed class NamedRangeCollection
    {
        private readonly IXLWorksheet _sheet;

        internal NamedRangeCollection(IXLWorksheet sheet) { _sheet = sheet; }

        /// <summary>Repeats rows on each printed page, from the given row on.</summary>
        public void SetPrintTitles(ExcelRow firstRow, int numberOfRows)
        {
            // In GemBox, print titles are kept as a built-in named range of the sheet. This stub
            // only sets the rows to repeat on the page setup and adds no named range. For example,
            // a first row with Index 1 and two rows repeats rows 2 to 3.
            _sheet.PageSetup.SetRowsToRepeatAtTop(firstRow.Index + 1, firstRow.Index + numberOfRows);
        }
    }
}
