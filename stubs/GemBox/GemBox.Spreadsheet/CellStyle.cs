// Stand-in for GemBox.Spreadsheet (cell styles, fonts, borders and colours), handing on to ClosedXML.
using System;
using ClosedXML.Excel;

namespace GemBox.Spreadsheet
{
    public enum HorizontalAlignmentStyle { General, Left, Center, Right }

    public enum VerticalAlignmentStyle { Top, Center, Bottom }

    public enum UnderlineStyle { None, Single }

    public enum LineStyle { None, Thin, Medium }

    public enum ColorName { Black }

    [Flags]
    public enum MultipleBorders
    {
        None = 0,
        Top = 1,
        Bottom = 2,
        Left = 4,
        Right = 8,
        Outside = Top | Bottom | Left | Right
    }

    public struct SpreadsheetColor
    {
        private readonly int _rgb;

        private SpreadsheetColor(int rgb) { _rgb = rgb & 0xFFFFFF; }

        /// <summary>Colour from 0xRRGGBB.</summary>
        public static SpreadsheetColor FromArgb(int rgb) => new SpreadsheetColor(rgb);

        /// <summary>Colour from its red, green and blue parts (0-255 each).</summary>
        public static SpreadsheetColor FromArgb(int red, int green, int blue) => new SpreadsheetColor(((red & 0xFF) << 16) | ((green & 0xFF) << 8) | (blue & 0xFF));

        /// <summary>
        /// Any name gives black here, and this ColorName enum has only Black, whereas
        /// GemBox.Spreadsheet names many colours.
        /// </summary>
        public static SpreadsheetColor FromName(ColorName name) => new SpreadsheetColor(0x000000);

        internal XLColor ToXL() => XLColor.FromArgb(255, (_rgb >> 16) & 0xFF, (_rgb >> 8) & 0xFF, _rgb & 0xFF);
    }

    /// <summary>Style of one cell or of every cell of a range.</summary>
    public sealed class CellStyle
    {
        private readonly IXLRange _range;

        internal CellStyle(IXLRange range) { _range = range; }

        private IXLStyle Style => _range.Style;

        public string NumberFormat
        {
            get => Style.NumberFormat.Format;
            set => Style.NumberFormat.Format = value;
        }

        public HorizontalAlignmentStyle HorizontalAlignment
        {
            get
            {
                // ClosedXML alignments with no value in this enum, such as justify, fill or
                // distributed, read back as General. GemBox.Spreadsheet has values of its own for
                // them.
                switch (Style.Alignment.Horizontal)
                {
                    case XLAlignmentHorizontalValues.Left: return HorizontalAlignmentStyle.Left;
                    case XLAlignmentHorizontalValues.Center: return HorizontalAlignmentStyle.Center;
                    case XLAlignmentHorizontalValues.Right: return HorizontalAlignmentStyle.Right;
                    default: return HorizontalAlignmentStyle.General;
                }
            }
            set
            {
                switch (value)
                {
                    case HorizontalAlignmentStyle.Left: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Left; break;
                    case HorizontalAlignmentStyle.Center: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Center; break;
                    case HorizontalAlignmentStyle.Right: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.Right; break;
                    default: Style.Alignment.Horizontal = XLAlignmentHorizontalValues.General; break;
                }
            }
        }

        public VerticalAlignmentStyle VerticalAlignment
        {
            get
            {
                // Justify and distributed vertical alignments read back as Bottom here, since this
                // enum lacks them and GemBox.Spreadsheet's has them.
                switch (Style.Alignment.Vertical)
                {
                    case XLAlignmentVerticalValues.Top: return VerticalAlignmentStyle.Top;
                    case XLAlignmentVerticalValues.Center: return VerticalAlignmentStyle.Center;
                    default: return VerticalAlignmentStyle.Bottom;
                }
            }
            set
            {
                switch (value)
                {
                    case VerticalAlignmentStyle.Top: Style.Alignment.Vertical = XLAlignmentVerticalValues.Top; break;
                    case VerticalAlignmentStyle.Center: Style.Alignment.Vertical = XLAlignmentVerticalValues.Center; break;
                    default: Style.Alignment.Vertical = XLAlignmentVerticalValues.Bottom; break;
                }
            }
        }

        public bool WrapText
        {
            get => Style.Alignment.WrapText;
            set => Style.Alignment.WrapText = value;
        }

        /// <summary>Text rotation in degrees, counterclockwise.</summary>
        public int Rotation
        {
            get => Style.Alignment.TextRotation;
            set => Style.Alignment.TextRotation = value;
        }

        public ExcelFont Font => new ExcelFont(Style.Font);

        public FillPattern FillPattern => new FillPattern(Style.Fill);

        public CellBorders Borders => new CellBorders(_range);
    }

    public sealed class ExcelFont
    {
        public const int BoldWeight = 700;

        private readonly IXLFont _font;

        internal ExcelFont(IXLFont font) { _font = font; }

        public int Weight
        {
            get => _font.Bold ? BoldWeight : 400;
            set => _font.Bold = value >= BoldWeight;
        }

        /// <summary>Size in twentieths of a point.</summary>
        public int Size
        {
            get => (int)Math.Round(_font.FontSize * 20);
            set => _font.FontSize = value / 20.0;
        }

        public SpreadsheetColor Color
        {
            // The colour can only be set here; in GemBox.Spreadsheet the font colour can also be
            // read.
            set => _font.FontColor = value.ToXL();
        }

        public UnderlineStyle UnderlineStyle
        {
            get => _font.Underline == XLFontUnderlineValues.None ? UnderlineStyle.None : UnderlineStyle.Single;
            set => _font.Underline = value == UnderlineStyle.Single ? XLFontUnderlineValues.Single : XLFontUnderlineValues.None;
        }
    }

    public sealed class FillPattern
    {
        private readonly IXLFill _fill;

        internal FillPattern(IXLFill fill) { _fill = fill; }

        public void SetSolid(SpreadsheetColor color)
        {
            _fill.PatternType = XLFillPatternValues.Solid;
            _fill.BackgroundColor = color.ToXL();
        }
    }

    /// <summary>Borders along the edges of a cell or of a range as a whole.</summary>
    public sealed class CellBorders
    {
        private readonly IXLRange _range;

        internal CellBorders(IXLRange range) { _range = range; }

        public void SetBorders(MultipleBorders borders, SpreadsheetColor color, LineStyle lineStyle)
        {
            XLColor c = color.ToXL();
            XLBorderStyleValues line = lineStyle == LineStyle.Medium ? XLBorderStyleValues.Medium
                : lineStyle == LineStyle.Thin ? XLBorderStyleValues.Thin : XLBorderStyleValues.None;
            if (borders.HasFlag(MultipleBorders.Top)) _range.FirstRow().Style.Border.SetTopBorder(line).Border.SetTopBorderColor(c);
            if (borders.HasFlag(MultipleBorders.Bottom)) _range.LastRow().Style.Border.SetBottomBorder(line).Border.SetBottomBorderColor(c);
            if (borders.HasFlag(MultipleBorders.Left)) _range.FirstColumn().Style.Border.SetLeftBorder(line).Border.SetLeftBorderColor(c);
            if (borders.HasFlag(MultipleBorders.Right)) _range.LastColumn().Style.Border.SetRightBorder(line).Border.SetRightBorderColor(c);
        }
    }
}
