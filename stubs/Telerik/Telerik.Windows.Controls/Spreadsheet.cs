// Stand-in for Telerik UI for WPF: spreadsheet model (workbook, sheets, cells, formatting) with XLSX import/export through DocumentFormat.OpenXml.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders;
using Telerik.Windows.Documents.Spreadsheet.Model;
using Telerik.Windows.Documents.Spreadsheet.Model.Protection;
using X = DocumentFormat.OpenXml.Spreadsheet;

namespace Telerik.Windows.Documents.Spreadsheet.Model.Protection
{
    public partial class WorksheetProtectionOptions
    {
        public static WorksheetProtectionOptions Default { get; } = new WorksheetProtectionOptions();

        public bool AllowFormatCells { get; set; }

        public bool AllowInsertRows { get; set; }

        public bool AllowDeleteRows { get; set; }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.Model
{
    public enum RadHorizontalAlignment
    {
        General,
        Left,
        Center,
        Right,
        Fill,
        Justify,
        CenterContinuous,
        Distributed
    }

    public enum RadVerticalAlignment
    {
        Bottom,
        Center,
        Top,
        Justify,
        Distributed
    }

    public enum CellBorderStyle
    {
        None,
        Thin,
        Medium,
        Thick,
        Double,
        Dotted,
        Dashed
    }

    public enum PatternType
    {
        None,
        Solid
    }

    public partial class ThemableColor
    {
        public ThemableColor(Color color)
        {
            LocalValue = color;
        }

        public Color LocalValue { get; }
    }

    public partial class ThemableFontFamily
    {
        public ThemableFontFamily(FontFamily fontFamily)
        {
            LocalValue = fontFamily;
        }

        public ThemableFontFamily(string familyName) : this(new FontFamily(familyName))
        {
        }

        public FontFamily LocalValue { get; }
    }

    public interface IFill
    {
    }

    public partial class PatternFill : IFill
    {
        public PatternFill(PatternType patternType, Color patternColor, Color backgroundColor)
        {
            PatternType = patternType;
            PatternColor = new ThemableColor(patternColor);
            BackgroundColor = new ThemableColor(backgroundColor);
        }

        public PatternFill(PatternType patternType, ThemableColor patternColor, ThemableColor backgroundColor)
        {
            PatternType = patternType;
            PatternColor = patternColor;
            BackgroundColor = backgroundColor;
        }

        public PatternType PatternType { get; }

        public ThemableColor PatternColor { get; }

        public ThemableColor BackgroundColor { get; }

        public static PatternFill CreateSolidFill(Color color) => new PatternFill(PatternType.Solid, color, color);
    }

    public partial class CellBorder
    {
        public CellBorder(CellBorderStyle style, ThemableColor color)
        {
            Style = style;
            Color = color;
        }

        public CellBorderStyle Style { get; }

        public ThemableColor Color { get; }
    }

    public partial class CellBorders
    {
        public CellBorders(CellBorder left, CellBorder top, CellBorder right, CellBorder bottom, CellBorder insideHorizontal, CellBorder insideVertical, CellBorder diagonalUp, CellBorder diagonalDown)
        {
            Left = left;
            Top = top;
            Right = right;
            Bottom = bottom;
            InsideHorizontal = insideHorizontal;
            InsideVertical = insideVertical;
            DiagonalUp = diagonalUp;
            DiagonalDown = diagonalDown;
        }

        public CellBorder Left { get; }

        public CellBorder Top { get; }

        public CellBorder Right { get; }

        public CellBorder Bottom { get; }

        public CellBorder InsideHorizontal { get; }

        public CellBorder InsideVertical { get; }

        public CellBorder DiagonalUp { get; }

        public CellBorder DiagonalDown { get; }
    }

    /// <summary>The look of one cell.</summary>
    internal sealed class CellFormat
    {
        public bool Bold;
        public double? FontSize;
        public string FontFamily;
        public Color? ForeColor;
        public Color? FillColor;
        public RadHorizontalAlignment Horizontal;
        public RadVerticalAlignment Vertical;
        public int Indent;
        public bool HasBorder;
        public string NumberFormat;

        public CellFormat Copy() => (CellFormat)MemberwiseClone();

        public string Key => string.Join("|", Bold, FontSize, FontFamily, ForeColor, FillColor, Horizontal, Vertical, Indent, HasBorder, NumberFormat);
    }

    internal sealed class Cell
    {
        public object Value;
        public CellFormat Format = new CellFormat();
    }

    public struct CellIndex
    {
        public CellIndex(int rowIndex, int columnIndex)
        {
            RowIndex = rowIndex;
            ColumnIndex = columnIndex;
        }

        public int RowIndex { get; }

        public int ColumnIndex { get; }
    }

    public partial class CellRange
    {
        public CellRange(int fromRow, int fromColumn, int toRow, int toColumn)
        {
            FromIndex = new CellIndex(fromRow, fromColumn);
            ToIndex = new CellIndex(toRow, toColumn);
        }

        public CellIndex FromIndex { get; }

        public CellIndex ToIndex { get; }

        public int RowCount => ToIndex.RowIndex - FromIndex.RowIndex + 1;

        public int ColumnCount => ToIndex.ColumnIndex - FromIndex.ColumnIndex + 1;
    }

    public partial class RangePropertyValue<T>
    {
        public RangePropertyValue(bool isIndeterminate, T value)
        {
            IsIndeterminate = isIndeterminate;
            Value = value;
        }

        public bool IsIndeterminate { get; }

        public T Value { get; }
    }

    public partial class ColumnWidth
    {
        public ColumnWidth(double value, bool isCustom)
        {
            Value = value;
            IsCustom = isCustom;
        }

        public double Value { get; }

        public bool IsCustom { get; }
    }

    /// <summary>A rectangle of cells whose value and look are set together.</summary>
    public partial class CellSelection
    {
        private readonly Worksheet sheet;

        internal CellSelection(Worksheet sheet, CellRange range)
        {
            this.sheet = sheet;
            CellRanges = new[] { range };
        }

        public IEnumerable<CellRange> CellRanges { get; }

        private IEnumerable<Cell> Cells()
        {
            foreach (var range in CellRanges)
                for (int r = range.FromIndex.RowIndex; r <= range.ToIndex.RowIndex; r++)
                    for (int c = range.FromIndex.ColumnIndex; c <= range.ToIndex.ColumnIndex; c++)
                        yield return sheet.GetCell(r, c, true);
        }

        private bool Apply(Action<Cell> action)
        {
            foreach (var cell in Cells())
                action(cell);
            sheet.Workbook?.OnContentChanged();
            return true;
        }

        /// <summary>
        /// Unlike Telerik, where SetValue(string) parses the text into a number, date, boolean or
        /// formula and only SetValueAsText keeps it as plain text, this stub stores the string
        /// unchanged in both methods.
        /// </summary>
        public bool SetValue(string value) => Apply(c => c.Value = value);

        public bool SetValue(double value) => Apply(c => c.Value = value);

        public bool SetValue(bool value) => Apply(c => c.Value = value);

        public bool SetValue(DateTime value) => Apply(c => c.Value = value);

        public bool SetValueAsText(string value) => Apply(c => c.Value = value);

        public bool ClearValue() => Apply(c => c.Value = null);

        public RangePropertyValue<object> GetValue()
        {
            var values = Cells().Select(c => c.Value).Distinct().ToList();
            return new RangePropertyValue<object>(values.Count > 1, values.FirstOrDefault());
        }

        public bool SetFontFamily(ThemableFontFamily fontFamily) => Apply(c => c.Format.FontFamily = fontFamily?.LocalValue?.Source);

        public bool SetFontSize(double size) => Apply(c => c.Format.FontSize = size);

        public bool SetIsBold(bool isBold) => Apply(c => c.Format.Bold = isBold);

        public bool SetForeColor(ThemableColor color) => Apply(c => c.Format.ForeColor = color?.LocalValue);

        /// <summary>
        /// Only the pattern colour is kept, as one fill colour per cell, and the background colour
        /// is dropped, while Telerik keeps the whole fill object and gives it back when the fill is
        /// read.
        /// </summary>
        public bool SetFill(IFill fill) => Apply(c => c.Format.FillColor = fill is PatternFill pattern && pattern.PatternType != PatternType.None ? pattern.PatternColor?.LocalValue : (Color?)null);

        public bool SetHorizontalAlignment(RadHorizontalAlignment alignment) => Apply(c => c.Format.Horizontal = alignment);

        public bool SetVerticalAlignment(RadVerticalAlignment alignment) => Apply(c => c.Format.Vertical = alignment);

        public bool SetIndent(int indent) => Apply(c => c.Format.Indent = indent);

        public bool SetFormat(string numberFormat) => Apply(c => c.Format.NumberFormat = numberFormat);

        /// <summary>
        /// The four outer borders collapse into one on/off flag, so each border's style and colour
        /// and the inside and diagonal borders are lost; Telerik keeps each border with its own
        /// style and colour.
        /// </summary>
        public bool SetBorders(CellBorders borders)
        {
            bool any = borders != null && new[] { borders.Left, borders.Top, borders.Right, borders.Bottom }.Any(b => b != null && b.Style != CellBorderStyle.None);
            return Apply(c => c.Format.HasBorder = any);
        }
    }

    public partial class ColumnSelection
    {
        private readonly Worksheet sheet;
        private readonly int from;
        private readonly int to;

        internal ColumnSelection(Worksheet sheet, int from, int to)
        {
            this.sheet = sheet;
            this.from = from;
            this.to = to;
        }

        /// <summary>Sets the width from the longest text of the column (about 7 pixels a character).</summary>
        public void AutoFitWidth()
        {
            for (int c = from; c <= to; c++)
            {
                // Telerik measures the rendered text in the cell's font, while this stub estimates
                // from the character count with a floor of 8 characters: a column whose longest
                // text has 3 characters gets 8 * 7 + 10 = 66 pixels, and one with 20 characters
                // gets 20 * 7 + 10 = 150.
                int longest = sheet.CellsInColumn(c).Select(cell => Convert.ToString(cell.Value, CultureInfo.CurrentCulture)?.Length ?? 0).DefaultIfEmpty(8).Max();
                sheet.ColumnWidths[c] = new ColumnWidth(Math.Max(8, longest) * 7 + 10, true);
            }
        }

        public RangePropertyValue<ColumnWidth> GetWidth()
            => new RangePropertyValue<ColumnWidth>(false, sheet.ColumnWidths.TryGetValue(from, out var width) ? width : new ColumnWidth(65, false));

        public bool SetWidth(ColumnWidth width)
        {
            for (int c = from; c <= to; c++)
                sheet.ColumnWidths[c] = width;
            return true;
        }
    }

    public partial class CellsIndexer
    {
        private readonly Worksheet sheet;

        internal CellsIndexer(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public CellSelection this[int rowIndex, int columnIndex] => new CellSelection(sheet, new CellRange(rowIndex, columnIndex, rowIndex, columnIndex));

        public CellSelection this[int fromRow, int fromColumn, int toRow, int toColumn] => new CellSelection(sheet, new CellRange(fromRow, fromColumn, Math.Max(fromRow, toRow), Math.Max(fromColumn, toColumn)));

        public CellSelection this[CellRange range] => new CellSelection(sheet, range);
    }

    public partial class ColumnsIndexer
    {
        private readonly Worksheet sheet;

        internal ColumnsIndexer(Worksheet sheet)
        {
            this.sheet = sheet;
        }

        public ColumnSelection this[int columnIndex] => new ColumnSelection(sheet, columnIndex, columnIndex);

        public ColumnSelection this[int fromIndex, int toIndex] => new ColumnSelection(sheet, fromIndex, toIndex);
    }

    /// <summary>Turns a column index into its header text (A, B, … or a caller's names).</summary>
    public partial class HeaderNameRenderingConverterBase
    {
        public string ConvertColumnIndexToName(HeaderNameRenderingConverterContext context, int columnIndex) => ConvertColumnIndexToNameOverride(context, columnIndex);

        protected virtual string ConvertColumnIndexToNameOverride(HeaderNameRenderingConverterContext context, int columnIndex) => Worksheet.ColumnName(columnIndex);

        public string ConvertRowIndexToName(HeaderNameRenderingConverterContext context, int rowIndex) => ConvertRowIndexToNameOverride(context, rowIndex);

        protected virtual string ConvertRowIndexToNameOverride(HeaderNameRenderingConverterContext context, int rowIndex) => (rowIndex + 1).ToString(CultureInfo.InvariantCulture);
    }

    public partial class HeaderNameRenderingConverterContext
    {
        public HeaderNameRenderingConverterContext(Worksheet worksheet)
        {
            Worksheet = worksheet;
        }

        public Worksheet Worksheet { get; }
    }

    public partial class Worksheet
    {
        private readonly Dictionary<(int, int), Cell> cells = new Dictionary<(int, int), Cell>();

        internal Worksheet(Workbook workbook, string name)
        {
            Workbook = workbook;
            Name = name;
            Cells = new CellsIndexer(this);
            Columns = new ColumnsIndexer(this);
        }

        public string Name { get; set; }

        public Workbook Workbook { get; }

        public CellsIndexer Cells { get; }

        public ColumnsIndexer Columns { get; }

        public bool IsProtected { get; private set; }

        public HeaderNameRenderingConverterBase HeaderNameRenderingConverter { get; set; }

        internal Dictionary<int, ColumnWidth> ColumnWidths { get; } = new Dictionary<int, ColumnWidth>();

        internal string Password { get; private set; }

        public CellRange UsedCellRange
        {
            get
            {
                var used = cells.Where(c => c.Value.Value != null).Select(c => c.Key).ToList();
                return used.Count == 0 ? new CellRange(0, 0, 0, 0) : new CellRange(0, 0, used.Max(k => k.Item1), used.Max(k => k.Item2));
            }
        }

        /// <summary>
        /// The options argument is ignored, so what Telerik would still allow on a protected sheet
        /// (formatting cells, inserting or deleting rows) is not tracked; the only effect is the
        /// flag and the stored password.
        /// </summary>
        public void Protect(string password, WorksheetProtectionOptions options)
        {
            Password = password;
            IsProtected = true;
        }

        public bool Unprotect(string password)
        {
            if (IsProtected && password != Password)
                return false;
            IsProtected = false;
            return true;
        }

        internal Cell GetCell(int row, int column, bool create)
        {
            if (!cells.TryGetValue((row, column), out var cell) && create)
                cells[(row, column)] = cell = new Cell();
            return cell;
        }

        internal IEnumerable<Cell> CellsInColumn(int column) => cells.Where(c => c.Key.Item2 == column).Select(c => c.Value);

        internal IEnumerable<KeyValuePair<(int row, int column), Cell>> AllCells => cells.Select(c => new KeyValuePair<(int, int), Cell>(c.Key, c.Value));

        internal static string ColumnName(int index)
        {
            string name = string.Empty;
            for (index++; index > 0; index = (index - 1) / 26)
                name = (char)('A' + (index - 1) % 26) + name;
            return name;
        }
    }

    public partial class WorksheetCollection : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        private readonly Workbook workbook;

        internal WorksheetCollection(Workbook workbook)
        {
            this.workbook = workbook;
        }

        public int Count => sheets.Count;

        public Worksheet this[int index] => sheets[index];

        public Worksheet this[string name] => sheets.FirstOrDefault(s => s.Name == name);

        public Worksheet Add()
        {
            int n = sheets.Count + 1;
            while (sheets.Any(s => s.Name == "Sheet" + n))
                n++;
            return Add("Sheet" + n);
        }

        internal Worksheet Add(string name)
        {
            var sheet = new Worksheet(workbook, name);
            sheets.Add(sheet);
            if (workbook.ActiveWorksheet == null)
                workbook.ActiveWorksheet = sheet;
            workbook.OnContentChanged();
            return sheet;
        }

        public bool Remove(Worksheet sheet) => sheets.Remove(sheet);

        public IEnumerator<Worksheet> GetEnumerator() => sheets.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public partial class WorkbookHistory
    {
        /// <summary>
        /// This stub has no undo or redo stack, so the flag changes nothing; in Telerik it decides
        /// whether changes are recorded in the workbook history.
        /// </summary>
        public bool IsEnabled { get; set; } = true;
    }

    public partial class Workbook
    {
        private int layoutSuspended;

        public Workbook()
        {
            Worksheets = new WorksheetCollection(this);
        }

        public WorksheetCollection Worksheets { get; }

        public Worksheet ActiveWorksheet { get; set; }

        public WorkbookHistory History { get; } = new WorkbookHistory();

        public bool IsProtected { get; private set; }

        private string password;

        public event EventHandler WorkbookContentChanged;

        public void SuspendLayoutUpdate() => layoutSuspended++;

        public void ResumeLayoutUpdate()
        {
            if (layoutSuspended > 0)
                layoutSuspended--;
            if (layoutSuspended == 0)
                OnContentChanged();
        }

        public void Protect(string password)
        {
            this.password = password;
            IsProtected = true;
        }

        public bool Unprotect(string password)
        {
            if (IsProtected && password != this.password)
                return false;
            IsProtected = false;
            return true;
        }

        internal void OnContentChanged()
        {
            if (layoutSuspended == 0)
                WorkbookContentChanged?.Invoke(this, EventArgs.Empty);
        }
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders
{
    public interface IWorkbookFormatProvider
    {
        Workbook Import(Stream input);

        void Export(Workbook workbook, Stream output);
    }

    public abstract partial class WorkbookFormatProviderBase : IWorkbookFormatProvider
    {
        public abstract Workbook Import(Stream input);

        public abstract void Export(Workbook workbook, Stream output);

        /// <summary>
        /// The timeout is ignored here and in the other overloads that take one; Telerik cancels an
        /// import or export that runs past the timeout.
        /// </summary>
        public Workbook Import(Stream input, TimeSpan? timeout) => Import(input);

        public Workbook Import(byte[] input) => Import(new MemoryStream(input ?? new byte[0]));

        public Workbook Import(byte[] input, TimeSpan? timeout) => Import(input);

        public void Export(Workbook workbook, Stream output, TimeSpan? timeout) => Export(workbook, output);

        public byte[] Export(Workbook workbook)
        {
            using (var stream = new MemoryStream())
            {
                Export(workbook, stream);
                return stream.ToArray();
            }
        }

        public byte[] Export(Workbook workbook, TimeSpan? timeout) => Export(workbook);
    }
}

namespace Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx
{
    using DocumentFormat.OpenXml;
    using DocumentFormat.OpenXml.Packaging;

    /// <summary>Reads and writes XLSX files: values, column widths and the basic cell look.</summary>
    public partial class XlsxFormatProvider : WorkbookFormatProviderBase
    {
        /// <summary>
        /// Only sheet names, column widths and cell values are read; styles, formulas, merged cells
        /// and protection in the file are skipped, unlike Telerik's XLSX import, so a date cell
        /// comes back as its serial number (a double) and a formula cell as its cached result.
        /// </summary>
        public override Workbook Import(Stream input)
        {
            var workbook = new Workbook();
            using (var copy = new MemoryStream())
            {
                input.CopyTo(copy);
                copy.Position = 0;
                using (var document = SpreadsheetDocument.Open(copy, false))
                {
                    var part = document.WorkbookPart;
                    var shared = part.SharedStringTablePart?.SharedStringTable?.Elements<X.SharedStringItem>().Select(i => i.InnerText).ToList() ?? new List<string>();
                    foreach (var sheetInfo in part.Workbook.Sheets.Elements<X.Sheet>())
                    {
                        var sheet = workbook.Worksheets.Add(sheetInfo.Name?.Value ?? "Sheet");
                        var sheetPart = (WorksheetPart)part.GetPartById(sheetInfo.Id);
                        foreach (var column in sheetPart.Worksheet.Descendants<X.Column>())
                        {
                            if (column.Width == null)
                                continue;
                            for (uint c = column.Min ?? 1; c <= (column.Max ?? column.Min ?? 1); c++)
                                sheet.ColumnWidths[(int)c - 1] = new ColumnWidth(column.Width.Value * 7 + 5, column.CustomWidth?.Value ?? false);
                        }
                        foreach (var cell in sheetPart.Worksheet.Descendants<X.Cell>())
                        {
                            var (row, col) = Parse(cell.CellReference?.Value);
                            if (row < 0)
                                continue;
                            sheet.GetCell(row, col, true).Value = ReadValue(cell, shared);
                        }
                    }
                }
            }
            if (workbook.Worksheets.Count == 0)
                workbook.Worksheets.Add();
            return workbook;
        }

        /// <summary>
        /// Sheet and workbook protection set with Protect is not written, unlike Telerik, which
        /// saves protection to the file.
        /// </summary>
        public override void Export(Workbook workbook, Stream output)
        {
            using (var buffer = new MemoryStream())
            {
                using (var document = SpreadsheetDocument.Create(buffer, SpreadsheetDocumentType.Workbook))
                {
                    var part = document.AddWorkbookPart();
                    part.Workbook = new X.Workbook();
                    var styles = new StyleTable();
                    var sheets = part.Workbook.AppendChild(new X.Sheets());
                    uint id = 1;
                    foreach (var sheet in workbook.Worksheets)
                    {
                        var sheetPart = part.AddNewPart<WorksheetPart>();
                        var data = new X.SheetData();
                        var worksheet = new X.Worksheet();
                        if (sheet.ColumnWidths.Count > 0)
                        {
                            var columns = new X.Columns();
                            foreach (var width in sheet.ColumnWidths.OrderBy(w => w.Key))
                                columns.Append(new X.Column { Min = (uint)width.Key + 1, Max = (uint)width.Key + 1, Width = Math.Max(1, (width.Value.Value - 5) / 7), CustomWidth = true });
                            worksheet.Append(columns);
                        }
                        foreach (var row in sheet.AllCells.GroupBy(c => c.Key.row).OrderBy(g => g.Key))
                        {
                            var xrow = new X.Row { RowIndex = (uint)row.Key + 1 };
                            foreach (var entry in row.OrderBy(c => c.Key.column))
                            {
                                var xcell = new X.Cell { CellReference = Worksheet.ColumnName(entry.Key.column) + (entry.Key.row + 1).ToString(CultureInfo.InvariantCulture) };
                                WriteValue(xcell, entry.Value.Value);
                                uint style = styles.IndexOf(entry.Value.Format, entry.Value.Value is DateTime);
                                if (style != 0)
                                    xcell.StyleIndex = style;
                                xrow.Append(xcell);
                            }
                            data.Append(xrow);
                        }
                        worksheet.Append(data);
                        sheetPart.Worksheet = worksheet;
                        sheets.Append(new X.Sheet { Id = part.GetIdOfPart(sheetPart), SheetId = id++, Name = sheet.Name });
                    }
                    var stylesPart = part.AddNewPart<WorkbookStylesPart>();
                    stylesPart.Stylesheet = styles.Build();
                    part.Workbook.Save();
                }
                buffer.Position = 0;
                buffer.CopyTo(output);
            }
        }

        private static (int row, int col) Parse(string reference)
        {
            if (string.IsNullOrEmpty(reference))
                return (-1, -1);
            int col = 0, i = 0;
            for (; i < reference.Length && char.IsLetter(reference[i]); i++)
                col = col * 26 + (char.ToUpperInvariant(reference[i]) - 'A' + 1);
            return int.TryParse(reference.Substring(i), out int row) ? (row - 1, col - 1) : (-1, -1);
        }

        private static object ReadValue(X.Cell cell, List<string> shared)
        {
            var text = cell.CellValue?.Text;
            var type = cell.DataType?.Value;
            if (type == X.CellValues.SharedString)
                return int.TryParse(text, out int index) && index < shared.Count ? shared[index] : text;
            if (type == X.CellValues.InlineString)
                return cell.InlineString?.InnerText;
            if (type == X.CellValues.Boolean)
                return text == "1";
            if (type == X.CellValues.String || type == X.CellValues.Error)
                return text;
            if (text == null)
                return null;
            return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double number) ? number : (object)text;
        }

        private static void WriteValue(X.Cell cell, object value)
        {
            switch (value)
            {
                case null:
                    break;
                case bool b:
                    cell.DataType = X.CellValues.Boolean;
                    cell.CellValue = new X.CellValue(b ? "1" : "0");
                    break;
                case DateTime d:
                    cell.CellValue = new X.CellValue(d.ToOADate().ToString(CultureInfo.InvariantCulture));
                    break;
                case double or float or int or long or decimal:
                    cell.CellValue = new X.CellValue(Convert.ToDouble(value, CultureInfo.InvariantCulture).ToString("R", CultureInfo.InvariantCulture));
                    break;
                default:
                    cell.DataType = X.CellValues.InlineString;
                    cell.InlineString = new X.InlineString(new X.Text(Convert.ToString(value, CultureInfo.CurrentCulture)) { Space = SpaceProcessingModeValues.Preserve });
                    break;
            }
        }

        /// <summary>Collects the distinct cell looks into fonts, fills, borders and cell formats.</summary>
        private sealed class StyleTable
        {
            private readonly List<CellFormat> formats = new List<CellFormat> { new CellFormat() };
            private readonly List<bool> isDate = new List<bool> { false };
            private readonly Dictionary<string, uint> index = new Dictionary<string, uint> { { new CellFormat().Key + "|False", 0 } };

            public uint IndexOf(CellFormat format, bool date)
            {
                var key = format.Key + "|" + date;
                if (!index.TryGetValue(key, out uint i))
                {
                    i = (uint)formats.Count;
                    formats.Add(format.Copy());
                    isDate.Add(date);
                    index[key] = i;
                }
                return i;
            }

            private static string Hex(Color c) => "FF" + c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");

            public X.Stylesheet Build()
            {
                var fonts = new X.Fonts();
                var fills = new X.Fills(new X.Fill(new X.PatternFill { PatternType = X.PatternValues.None }), new X.Fill(new X.PatternFill { PatternType = X.PatternValues.Gray125 }));
                var borders = new X.Borders(new X.Border(), new X.Border(new X.LeftBorder { Style = X.BorderStyleValues.Thin }, new X.RightBorder { Style = X.BorderStyleValues.Thin },
                    new X.TopBorder { Style = X.BorderStyleValues.Thin }, new X.BottomBorder { Style = X.BorderStyleValues.Thin }, new X.DiagonalBorder()));
                var numberFormats = new X.NumberingFormats();
                var cellFormats = new X.CellFormats();
                uint customFormatId = 164;
                for (int i = 0; i < formats.Count; i++)
                {
                    var f = formats[i];
                    var font = new X.Font();
                    if (f.Bold)
                        font.Append(new X.Bold());
                    font.Append(new X.FontSize { Val = f.FontSize ?? 11 });
                    if (f.ForeColor.HasValue)
                        font.Append(new X.Color { Rgb = Hex(f.ForeColor.Value) });
                    font.Append(new X.FontName { Val = f.FontFamily ?? "Calibri" });
                    fonts.Append(font);
                    uint fillId = 0;
                    if (f.FillColor.HasValue)
                    {
                        fills.Append(new X.Fill(new X.PatternFill(new X.ForegroundColor { Rgb = Hex(f.FillColor.Value) }) { PatternType = X.PatternValues.Solid }));
                        fillId = (uint)fills.ChildElements.Count - 1;
                    }
                    uint numberFormatId = isDate[i] ? 14u : 0u;
                    if (!string.IsNullOrEmpty(f.NumberFormat))
                    {
                        numberFormats.Append(new X.NumberingFormat { NumberFormatId = customFormatId, FormatCode = f.NumberFormat });
                        numberFormatId = customFormatId++;
                    }
                    var xf = new X.CellFormat { FontId = (uint)i, FillId = fillId, BorderId = f.HasBorder ? 1u : 0u, NumberFormatId = numberFormatId, ApplyFont = true, ApplyFill = fillId != 0, ApplyBorder = f.HasBorder, ApplyNumberFormat = numberFormatId != 0 };
                    if (f.Horizontal != RadHorizontalAlignment.General || f.Vertical != RadVerticalAlignment.Bottom || f.Indent > 0)
                    {
                        // CenterContinuous and Distributed horizontal alignments fall back to
                        // General, and vertical Justify and Distributed fall back to Bottom, so
                        // they are lost on export, while Telerik writes each of them.
                        xf.Alignment = new X.Alignment
                        {
                            Horizontal = f.Horizontal switch
                            {
                                RadHorizontalAlignment.Left => X.HorizontalAlignmentValues.Left,
                                RadHorizontalAlignment.Center => X.HorizontalAlignmentValues.Center,
                                RadHorizontalAlignment.Right => X.HorizontalAlignmentValues.Right,
                                RadHorizontalAlignment.Justify => X.HorizontalAlignmentValues.Justify,
                                RadHorizontalAlignment.Fill => X.HorizontalAlignmentValues.Fill,
                                _ => X.HorizontalAlignmentValues.General,
                            },
                            Vertical = f.Vertical switch
                            {
                                RadVerticalAlignment.Center => X.VerticalAlignmentValues.Center,
                                RadVerticalAlignment.Top => X.VerticalAlignmentValues.Top,
                                _ => X.VerticalAlignmentValues.Bottom,
                            },
                            Indent = f.Indent > 0 ? (uint)f.Indent : null,
                        };
                        xf.ApplyAlignment = true;
                    }
                    cellFormats.Append(xf);
                }
                var sheet = new X.Stylesheet();
                if (numberFormats.HasChildren)
                    sheet.Append(numberFormats);
                sheet.Append(fonts, fills, borders, new X.CellStyleFormats(new X.CellFormat()), cellFormats);
                return sheet;
            }
        }
    }
}

namespace Telerik.Windows.Controls.Spreadsheet.Dialogs
{
    public enum MessageBoxNotificationType
    {
        Information,
        Warning,
        Error
    }
}

namespace Telerik.Windows.Controls.Spreadsheet
{
    public partial class MessageShowingEventArgs : EventArgs
    {
        public MessageShowingEventArgs(string header, string content, Dialogs.MessageBoxNotificationType notificationType)
        {
            Header = header;
            Content = content;
            NotificationType = notificationType;
        }

        public string Header { get; }

        public string Content { get; }

        public Dialogs.MessageBoxNotificationType NotificationType { get; }

        public bool IsHandled { get; set; }
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.Spreadsheet;

    /// <summary>Shows the active worksheet of Workbook as an editable table with column headers.</summary>
    public partial class RadSpreadsheet : ContentControl
    {
        public static readonly DependencyProperty WorkbookProperty = DependencyProperty.Register(
            nameof(Workbook), typeof(Workbook), typeof(RadSpreadsheet), new PropertyMetadata(null, (d, e) => ((RadSpreadsheet)d).InvalidateLayout()));

        private readonly DataGrid grid = new DataGrid { AutoGenerateColumns = false, CanUserAddRows = false, CanUserDeleteRows = false, HeadersVisibility = DataGridHeadersVisibility.All };

        public RadSpreadsheet()
        {
            Content = grid;
            grid.LoadingRow += (s, e) => e.Row.Header = (e.Row.GetIndex() + 1).ToString(CultureInfo.InvariantCulture);
            grid.CellEditEnding += Grid_CellEditEnding;
        }

        public Workbook Workbook
        {
            get => (Workbook)GetValue(WorkbookProperty);
            set => SetValue(WorkbookProperty, value);
        }

        public IList<IWorkbookFormatProvider> FormatProviders { get; } = new List<IWorkbookFormatProvider>();

        public event EventHandler<MessageShowingEventArgs> MessageShowing;

        /// <summary>Redraws the active worksheet.</summary>
        public void InvalidateLayout()
        {
            grid.Columns.Clear();
            var sheet = Workbook?.ActiveWorksheet ?? Workbook?.Worksheets.FirstOrDefault();
            if (sheet == null)
            {
                grid.ItemsSource = null;
                return;
            }
            var used = sheet.UsedCellRange;
            // The grid is a fixed window of at least 10 columns by 30 rows, grown only to the used
            // range, while Telerik's sheet scrolls over its full grid.
            int columns = Math.Max(used.ToIndex.ColumnIndex + 1, 10);
            int rows = Math.Max(used.ToIndex.RowIndex + 1, 30);
            var context = new HeaderNameRenderingConverterContext(sheet);
            var converter = sheet.HeaderNameRenderingConverter ?? new HeaderNameRenderingConverterBase();
            for (int c = 0; c < columns; c++)
            {
                // Each column shows only the value text; fonts, fills, borders, alignment and
                // number formats set on a selection are not drawn, unlike Telerik's control.
                grid.Columns.Add(new DataGridTextColumn
                {
                    Header = converter.ConvertColumnIndexToName(context, c),
                    Binding = new System.Windows.Data.Binding("[" + c + "]") { Mode = System.Windows.Data.BindingMode.TwoWay },
                    IsReadOnly = sheet.IsProtected,
                });
            }
            var data = new List<SheetRow>();
            for (int r = 0; r < rows; r++)
                data.Add(new SheetRow(sheet, r));
            grid.ItemsSource = data;
        }

        private void Grid_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            if (Workbook?.ActiveWorksheet?.IsProtected == true && e.EditAction == DataGridEditAction.Commit)
            {
                var args = new MessageShowingEventArgs("Geschützt", "Das Blatt ist geschützt.", Spreadsheet.Dialogs.MessageBoxNotificationType.Error);
                MessageShowing?.Invoke(this, args);
                if (!args.IsHandled)
                    MessageBox.Show(args.Content, args.Header);
                e.Cancel = true;
            }
        }

        /// <summary>One row of the sheet; the indexer reads and writes the cells.</summary>
        public sealed partial class SheetRow
        {
            private readonly Worksheet sheet;
            private readonly int row;

            internal SheetRow(Worksheet sheet, int row)
            {
                this.sheet = sheet;
                this.row = row;
            }

            public string this[int column]
            {
                get => Convert.ToString(sheet.GetCell(row, column, false)?.Value, CultureInfo.CurrentCulture);
                set
                {
                    // Only numbers in the current culture are recognised; dates, booleans and
                    // formulas typed into a cell stay plain text, while Telerik parses such input.
                    if (double.TryParse(value, NumberStyles.Float, CultureInfo.CurrentCulture, out double number))
                        sheet.Cells[row, column].SetValue(number);
                    else
                        sheet.Cells[row, column].SetValue(value);
                }
            }
        }
    }
}
