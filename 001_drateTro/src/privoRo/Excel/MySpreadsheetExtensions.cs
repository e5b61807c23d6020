/*
 * Extension methods on GemBox.Spreadsheet cells, columns and worksheets that build and read
 * formatted sheets. The writers put a value or a formula into a cell, set a matching Excel number
 * format and an alignment, and most return the same cell so calls can be chained, such as
 * cell.SetCurrency(10m).SetBold(). Other helpers set header cells with column widths, colours,
 * fills, borders and print margins. The readers turn cell values back into strings, numbers, enums
 * or dates, and return a default on null or unusable input instead of throwing, except where a
 * conversion call is used directly. The only shared step is InitGemBox, which registers the GemBox
 * license before any workbook is built.
 */
using System;
using GemBox.Spreadsheet;
using System.Windows.Media;
using System.Globalization;

namespace privoRo.Excel
{
    /// <summary>
    /// A stateless static class. Every method works only on the cell, column or worksheet passed
    /// in, so calls from different sheets do not affect each other.
    /// </summary>
    public static class MySpreadsheetExtensions
    {
        /// <summary>
        /// Chooses the display format in SetDate and SetDateLeft. Default, and any value with no
        /// case of its own, shows day.month.year.
        /// </summary>
        public enum eDateFormat { Default, MonatJahrKurz, MonatJahrLang, DatumZeitKurz, DatumZeitLang, Jahr };
        /// <summary>
        /// Chooses the formula in SetCurrencyOperation. The Reverse members put the constant on the
        /// left, so SubReverse gives constant minus cell and DivReverse gives constant divided by
        /// cell.
        /// </summary>
        public enum eOperation { Add, Sub, SubReverse, Mul, Div, DivReverse };
        
        /// <summary>
        /// Must run once before the first workbook is created or loaded, because GemBox requires a
        /// license to be set before use.
        /// </summary>
        public static void InitGemBox()
        {
            SpreadsheetInfo.SetLicense("YOUR-GEMBOX-SPREADSHEET-LICENSE-KEY");
        }

        // Excel Cell als Währung formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetCurrency(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            cell.Value = wert;
            // With print0 false the format gets a third, empty section for zero, so 0 shows as a
            // blank cell while the value stays 0 for sums. With print0 true, zero shows as 0.00 €.
            // The same pattern is used by every writer below that takes print0.
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00 \"€\";-#,##0.00 \"€\";" : "#,##0.00 \"€\"");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als Währung formattieren und Wert einsetzen (nameSumme = Name der Summe in Excel, e.g. "A11" oder "Summen1")
        public static ExcelCell SetCurrencySum(this ExcelCell cell, string nameSumme, bool print0 = true)
        {
            // nameSumme is inserted unchecked, so it may be a range or a defined name. For
            // example, "A1:A10" gives =SUM(A1:A10).
            cell.Formula = "=SUM(" + nameSumme + ")";
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00 \"€\";-#,##0.00 \"€\";" : "#,##0.00 \"€\"");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als Währung formattieren und Summe über den Bereich y1, x1 bis y2, x2 einsetzen
        public static ExcelCell SetCurrencySum(this ExcelCell cell, int y1, int x1, int y2, int x2, bool print0 = true)
        {
            // Rows and columns are zero-based and are turned into A1 addresses. For example, (0,
            // 1, 9, 1) gives =SUM(B1:B10).
            cell.Formula = "=SUM(" + CellRange.RowColumnToPosition(y1, x1) + ":" + CellRange.RowColumnToPosition(y2, x2) + ")";
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00 \"€\";-#,##0.00 \"€\";" : "#,##0.00 \"€\"");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als Zahlen-Count formattieren und Wert einsetzen x1, y1 = links-oben, x2, y2 = rechts-unten, z.b. (1, 1, 5, 10) für B1:E10
        public static ExcelCell SetIntCount(this ExcelCell cell, int y1, int x1, int y2, int x2, bool print0 = true)
        {
            // COUNTA counts the non-empty cells in the range, text included, not only numbers, and
            // the result is shown as a whole number.
            cell.Formula = "=COUNTA(" + CellRange.RowColumnToPosition(y1, x1) + ":" + CellRange.RowColumnToPosition(y2, x2) + ")";
            cell.Style.NumberFormat = (print0 == false ? "#,##0;-#,##0;" : "#,##0");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }


        // Excel Cell als Zahlen-Summe formattieren und Wert einsetzen x1, y1 = links-oben, x2, y2 = rechts-unten, z.b. (1, 1, 5, 10) für B1:E10

        public static ExcelCell SetIntSum(this ExcelCell cell, int y1, int x1, int y2, int x2, bool print0 = true)
        {
            // Same zero-based addressing as SetCurrencySum. The result is shown with thousands
            // grouping and no decimals, so a sum of 1234.6 shows as 1,235.
            cell.Formula = "=SUM(" + CellRange.RowColumnToPosition(y1, x1) + ":" + CellRange.RowColumnToPosition(y2, x2) + ")";
            cell.Style.NumberFormat = (print0 == false ? "#,##0;-#,##0;" : "#,##0");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als Zahlen-Summe formattieren und Wert einsetzen x1, y1 = links-oben, x2, y2 = rechts-unten, z.b. (1, 1, 5, 10) für B1:E10

        public static ExcelCell SetIntSumCenter(this ExcelCell cell, int y1, int x1, int y2, int x2, bool print0 = true)
        {
            // Identical to SetIntSum except that the result is centred.
            cell.Formula = "=SUM(" + CellRange.RowColumnToPosition(y1, x1) + ":" + CellRange.RowColumnToPosition(y2, x2) + ")";
            cell.Style.NumberFormat = (print0 == false ? "#,##0;-#,##0;" : "#,##0");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            return cell;
        }

        // Excel Cell als Währung formattieren und Formel mit Konstante einsetzen
        public static ExcelCell SetCurrencyOperation(this ExcelCell cell, int y1, int x1, decimal constant, eOperation operation, bool print0 = true)
        {
            // The referenced cell is addressed zero-based. For example, y1 = 2, x1 = 3, constant
            // 1.19 and Mul give =D3*1.19. With SubReverse, the same arguments give =1.19-D3.
            switch (operation)
            {
                // The constant is turned into text by decimal.ToString with the invariant culture
                // and inserted into the formula as is.
                case eOperation.Add: cell.Formula = "=" + CellRange.RowColumnToPosition(y1, x1) + "+" + constant.ToString(CultureInfo.InvariantCulture); break;
                case eOperation.Sub: cell.Formula = "=" + CellRange.RowColumnToPosition(y1, x1) + "-" + constant.ToString(CultureInfo.InvariantCulture); break;
                case eOperation.SubReverse: cell.Formula = "=" + constant.ToString(CultureInfo.InvariantCulture) + "-" + CellRange.RowColumnToPosition(y1, x1); break;
                case eOperation.Mul: cell.Formula = "=" + CellRange.RowColumnToPosition(y1, x1) + "*" + constant.ToString(CultureInfo.InvariantCulture); break;
                case eOperation.Div: cell.Formula = "=" + CellRange.RowColumnToPosition(y1, x1) + "/" + constant.ToString(CultureInfo.InvariantCulture); break;
                case eOperation.DivReverse: cell.Formula = "=" + constant.ToString(CultureInfo.InvariantCulture) + "/" + CellRange.RowColumnToPosition(y1, x1); break;
            }

            // The result of any of the operations is shown as currency, even a quotient or product
            // that is not an amount.
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00 \"€\";-#,##0.00 \"€\";" : "#,##0.00 \"€\"");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell formattieren (wert = decimal)
        public static ExcelCell SetPercent(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            // The argument is a percentage number, and the cell stores the fraction that the %
            // format expects. For example, 12.5 is stored as 0.125 and shown as 12.50 %.
            cell.Value = wert / 100;
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00 %;-#,##0.00 %;" : "#,##0.00 %");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als Prozent formattieren (als Formel)
        public static ExcelCell SetPercentFormula(this ExcelCell cell, string formula, bool print0 = true)
        {
            // The formula text is stored as given. It must already produce a fraction, because the
            // % format multiplies the shown value by 100.
            cell.Formula = formula;
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00 %;-#,##0.00 %;" : "#,##0.00 %");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als 1 Nachkommastelle formattieren (als Formel)
        public static ExcelCell SetDecimal1Formula(this ExcelCell cell, string formula, bool print0 = true)
        {
            cell.Formula = formula;
            // Shows the result of the given formula with one decimal place and thousands grouping.
            cell.Style.NumberFormat = (print0 == false ? "#,##0.0;-#,##0.0;" : "#,##0.0");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetInt(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            cell.Value = wert;
            // The format "0" has no grouping and no decimals. The stored value keeps its fraction,
            // so 7.6 shows as 8 but sums as 7.6.
            cell.Style.NumberFormat = (print0 == false ? "0;-0;" : "0");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        public static ExcelCell SetBool(this ExcelCell cell, bool wert, string check = "x")
        {
            // False writes an empty string rather than leaving the cell untouched, so an older
            // value is cleared.
            cell.Value = wert ? check : "";
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            return cell;
        }

        // Excel Cell formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetIntCenter(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            cell.Value = wert;
            // Same format as SetInt. Only the alignment differs.
            cell.Style.NumberFormat = (print0 == false ? "0;-0;" : "0");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            return cell;
        }

        // Excel Cell formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetDecimal0(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            cell.Value = wert;
            // Displays whole numbers with grouping. Decimals are kept in the value and only
            // rounded for display.
            cell.Style.NumberFormat = (print0 == false ? "#,##0;-#,##0;" : "#,##0");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetDecimal0Unit(this ExcelCell cell, decimal wert, string unit, bool print0 = true)
        {
            // The unit is put inside quotes in the format, so it is shown as literal text after
            // the number. For example, 1500 with "kg" shows as 1,500 kg.
            string format1 = $"#,##0 \"{unit}\"";
            string format2 = $"#,##0 \"{unit}\";-#,##0 \"{unit}\";";
            cell.Value = wert;
            cell.Style.NumberFormat = (print0 == false ? format2 : format1);
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als 2 Nachkommastellen formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetDecimal2(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            cell.Value = wert;
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00;-#,##0.00;" : "#,##0.00");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als 1 Nachkommastellen formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetDecimal1(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            cell.Value = wert;
            cell.Style.NumberFormat = (print0 == false ? "#,##0.0;-#,##0.0;" : "#,##0.0");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }



        // Excel Cell als 2 Nachkommastellen formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetDecimal2Unit(this ExcelCell cell, decimal wert, string unit, bool print0 = true)
        {
            // Same as SetDecimal0Unit but with two decimals, so 2.5 with "m" shows as 2.50 m.
            string format1 = $"#,##0.00 \"{unit}\"";
            string format2 = $"#,##0.00 \"{unit}\";-#,##0.00 \"{unit}\";";
            cell.Value = wert;
            cell.Style.NumberFormat = (print0 == false ? format2 : format1);
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als 2 Nachkommastellen mit Einheit formattieren als Summe und Wert einsetzen (wert = decimal)
        public static ExcelCell SetDecimal2UnitSum(this ExcelCell cell, int x1, int y1, int x2, int y2, string unit, bool print0 = true)
        {
            string format1 = $"#,##0.00 \"{unit}\"";
            string format2 = $"#,##0.00 \"{unit}\";-#,##0.00 \"{unit}\";";
            // x1/x2 are used as rows and y1/y2 as columns, both zero-based. For example, (0, 2, 4,
            // 2) gives =SUM(C1:C5).
            cell.Formula = "=SUM(" + CellRange.RowColumnToPosition(x1, y1) + ":" + CellRange.RowColumnToPosition(x2, y2) + ")";
            cell.Style.NumberFormat = (print0 == false ? format2 : format1);
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als 2 Nachkommastellen formattieren und Wert einsetzen (wert = double)
        public static ExcelCell SetDecimal2(this ExcelCell cell, double wert, bool print0 = true)
        {
            // Overload for double input. It has the same format and alignment as the decimal
            // version.
            cell.Value = wert;
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00;-#,##0.00;" : "#,##0.00");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }
        // Excel Cell als Zeitformattieren und Wert einsetzen (wert = decimal) - (min / 60) = h
        public static ExcelCell SetTime2(this ExcelCell cell, decimal wert, bool print0 = true, bool isMinuten60 = false)
        {
            // Selects between two representations. The flag true means wert is decimal hours shown
            // as a clock duration. False means wert is decimal hours shown as a number.
            if (isMinuten60)
            {
                // The [h]:mm format reads the value as days, so the hours are divided by 24 and
                // 1.5 shows as 1:30 h. The sign is dropped here and a negative value is marked in
                // red instead.
                cell.Value = Math.Abs(wert) / 24;
                cell.Style.NumberFormat = (print0 == false ? "[h]:mm \"h\";-[h]:mm \"h\";" : "[h]:mm \"h\"");
                if (wert < 0) cell.Style.Font.Color = SpreadsheetColor.FromArgb(0xFF0000);
            }
            else
            {
                // In this branch the value stays in hours as a plain number, so 1.5 shows as 1.50
                // h and no colour is set.
                cell.Value = wert;
                cell.Style.NumberFormat = (print0 == false ? "#,##0.00 \"h\";-#,##0.00 \"h\";" : "#,##0.00 \"h\"");
            }

            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als Minuten formattieren und Wert einsetzen (wert = decimal)


        public static ExcelCell SetTimeMinutes2(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            cell.Value = wert;
            // The value is written as it is. No conversion to hours or days takes place, so 90
            // shows as 90.00 min.
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00 \"min\";-#,##0.00 \"min\";" : "#,##0.00 \"min\"");

            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als Zeit formattieren und Wert einsetzen (wert = decimal) als Summe
        public static ExcelCell SetTime2Sum(this ExcelCell cell, int x1, int y1, int x2, int y2, bool print0 = true)
        {
            // x1/x2 are rows and y1/y2 are columns, as in SetDecimal2UnitSum. The sum uses the
            // decimal-hours format, so it fits cells filled by SetTime2 with the flag false, not
            // the [h]:mm cells.
            cell.Formula = "=SUM(" + CellRange.RowColumnToPosition(x1, y1) + ":" + CellRange.RowColumnToPosition(x2, y2) + ")";
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00 \"h\";-#,##0.00 \"h\";" : "#,##0.00 \"h\"");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als Datumformattieren und Wert einsetzen (wert = DateTime)
        public static ExcelCell SetDate(this ExcelCell cell, DateTime? wert)
        {
            // A null or MinValue date leaves the cell's current value as it is, but the date
            // format is still applied.
            if ((wert != null) && (wert != DateTime.MinValue)) cell.Value = wert;
            cell.Style.NumberFormat = "dd.MM.yyyy";
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Excel Cell als Datum formattieren und Wert einsetzen (wert = DateTime)
        public static ExcelCell SetDateCenter(this ExcelCell cell, DateTime? wert)
        {
            // Centred variant of the nullable SetDate. It uses the same null and MinValue rule.
            if ((wert != null) && (wert != DateTime.MinValue)) cell.Value = wert;
            cell.Style.NumberFormat = "dd.MM.yyyy";
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            return cell;
        }

        public static ExcelCell SetStringLeft(this ExcelCell cell, string wert)
        {
            cell.Value = wert;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Left;
            return cell;
        }

        public static ExcelCell SetStringCenter(this ExcelCell cell, string wert)
        {
            cell.Value = wert;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            return cell;
        }

        public static ExcelCell SetStringRight(this ExcelCell cell, string wert)
        {
            cell.Value = wert;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        public static void SetHeaderLeft(this ExcelCell cell, string text)
        {
            cell.Value = text;
            // Header cells are written with bold text. This overload returns nothing, so it cannot
            // be chained.
            cell.Style.Font.Weight = ExcelFont.BoldWeight;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Left;
        }

        public static void SetHeaderLeft(this ExcelColumn column, int width, string text, int row = 0)
        {
            // Writes into the given row of this column, which defaults to the first row, and also
            // sets the column width. A call with only width and text binds to the overload without
            // the row parameter, which returns the cell.
            var cell = column.Cells[row];
            cell.Value = text;
            cell.Style.Font.Weight = ExcelFont.BoldWeight;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Left;
            column.Width = width;
        }

        public static void SetHeaderRight(this ExcelCell cell, string text)
        {
            cell.Value = text;
            cell.Style.Font.Weight = ExcelFont.BoldWeight;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
        }

        /// <summary>
        /// Right-aligned counterpart of the column header overload, with the same row default and
        /// width handling.
        /// </summary>
        public static void SetHeaderRight(this ExcelColumn column, int width, string text, int row = 0)
        {
            var cell = column.Cells[row];
            cell.Value = text;
            cell.Style.Font.Weight = ExcelFont.BoldWeight;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            column.Width = width;
        }

        public static void SetHeaderCenter(this ExcelCell cell, string text)
        {
            cell.Value = text;
            cell.Style.Font.Weight = ExcelFont.BoldWeight;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
        }

        public static ExcelCell SetBoldBlue(this ExcelCell cell)
        {
            cell.Style.Font.Weight = ExcelFont.BoldWeight;
            // Also sets bold, so this is SetBold and SetBlue in a single call.
            cell.Style.Font.Color = SpreadsheetColor.FromArgb(0xFF);
            return cell;
        }

        public static ExcelCell SetBlue(this ExcelCell cell)
        {
            cell.Style.Font.Color = SpreadsheetColor.FromArgb(0xFF);
            return cell;
        }

        public static ExcelCell SetRed(this ExcelCell cell)
        {
            cell.Style.Font.Color = SpreadsheetColor.FromArgb(0xFF0000);
            return cell;
        }


        public static ExcelCell SetGray(this ExcelCell cell)
        {
            cell.Style.Font.Color = SpreadsheetColor.FromArgb(0xC0C0C0);
            return cell;
        }
        public static ExcelCell SetBold(this ExcelCell cell)
        {
            cell.Style.Font.Weight = ExcelFont.BoldWeight;
            return cell;
        }

        public static ExcelCell SetWordWrap(this ExcelCell cell)
        {
            cell.Style.WrapText = true;
            return cell;
        }

        public static ExcelCell Set10(this ExcelCell cell)
        {
            // GemBox takes the font size in twentieths of a point, so 10 * 20 = 200 gives 10 pt
            // text.
            cell.Style.Font.Size = 10 * 20;
            return cell;
        }

        public static ExcelCell SetRotate90(this ExcelCell cell)
        {
            // The text is turned by 90 degrees and centred both ways, which suits narrow header
            // columns.
            cell.Style.Rotation = 90;
            cell.Style.VerticalAlignment = VerticalAlignmentStyle.Center;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
            return cell;
        }

        public static ExcelCell SetTop(this ExcelCell cell)
        {
            cell.Style.VerticalAlignment = VerticalAlignmentStyle.Top;
            return cell;
        }

        public static ExcelCell SetUnderline(this ExcelCell cell)
        {
            cell.Style.Font.UnderlineStyle = UnderlineStyle.Single;
            return cell;
        }

        // Hintergrundfarbe setzen
        public static ExcelCell SetBackground(this ExcelCell cell, SpreadsheetColor backgroundColor)
        {
            // Fills the background with a solid colour. A fill pattern set earlier is replaced.
            cell.Style.FillPattern.SetSolid(backgroundColor);
            return cell;
        }

        // Datum im Format (Jahr, Monat +Jahr, Tag+Monat+Jahr, Tag+Monat+Jahr+ Zeit)
        public static ExcelCell SetDateLeft(this ExcelCell cell, DateTime wert, eDateFormat dateFormat = eDateFormat.Default)
        {
            // The full SetDate sets right alignment first, and the next line overrides it. The two
            // lines therefore have to stay in this order.
            MySpreadsheetExtensions.SetDate(cell, wert, dateFormat);
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Left;
            return cell;
        }

        public static ExcelCell SetHeaderLeft(this ExcelColumn column, int width, string text)
        {
            // Always writes into the first row. Because it has no optional parameter, a call with
            // three arguments binds here and gets the cell back for chaining.
            var cell = column.Cells[0];
            cell.Value = text;
            cell.Style.Font.Weight = ExcelFont.BoldWeight;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Left;
            column.Width = width;
            return cell;
        }

        public static ExcelCell SetHeaderRight(this ExcelColumn column, int width, string text)
        {
            var cell = column.Cells[0];
            cell.Value = text;
            cell.Style.Font.Weight = ExcelFont.BoldWeight;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            column.Width = width;
            return cell;
        }

        // Excel Cell als Währung formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetCurrencyLeft(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            cell.Value = wert;
            // Like SetCurrency, but left-aligned and with € written in the format without quotes.
            cell.Style.NumberFormat = (print0 == false ? "#,##0.00 €;-#,##0.00 €;" : "#,##0.00 €");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Left;
            return cell;
        }

        // Excel Cell formattieren und Wert einsetzen (wert = decimal)
        public static ExcelCell SetAccount(this ExcelCell cell, decimal wert, bool print0 = true)
        {
            // Shows the value as a whole number without grouping, so 1234 does not get a thousands
            // separator.
            cell.Value = wert;
            cell.Style.NumberFormat = (print0 == false ? "0;-0;" : "0");
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Datum im Format (Jahr, Monat +Jahr, Tag+Monat+Jahr, Tag+Monat+Jahr+ Zeit)
        public static ExcelCell SetDate(this ExcelCell cell, DateTime wert, eDateFormat dateFormat = eDateFormat.Default)
        {
            // A MinValue date is not written, but the format below is still applied.
            if (wert != DateTime.MinValue) cell.Value = wert;
            switch (dateFormat)
            {
                case eDateFormat.Jahr: cell.Style.NumberFormat = "yyyy"; break;
                case eDateFormat.MonatJahrKurz: cell.Style.NumberFormat = "MMM yyyy"; break;
                case eDateFormat.MonatJahrLang: cell.Style.NumberFormat = "MMMM yyyy"; break;
                case eDateFormat.DatumZeitKurz: cell.Style.NumberFormat = "dd.MM.yyyy hh:mm:ss"; break;
                // This case stores text instead of a date and leaves the number format unchanged.
                // It always runs, so even a MinValue date is written as text, and Excel will not
                // treat the cell as a date.
                case eDateFormat.DatumZeitLang: cell.Value = wert.ToString("dd.MM.yyyy HH:mm:ss.fff"); break;

                default: cell.Style.NumberFormat = "dd.MM.yyyy"; break;
            }
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }

        // Datum im Format (Jahr, Monat +Jahr, Tag+Monat+Jahr, Tag+Monat+Jahr+ Zeit)
        public static ExcelCell SetDate(this ExcelCell cell, DateTime wert, string numberFormat)
        {
            // The caller's format string is applied unchecked, so it must be a valid Excel number
            // format.
            if (wert != DateTime.MinValue) cell.Value = wert;
            cell.Style.NumberFormat = numberFormat;
            cell.Style.HorizontalAlignment = HorizontalAlignmentStyle.Right;
            return cell;
        }


        // Hintergrundfarbe setzen
        public static void SetBackground(this ExcelWorksheet ws, int row1, int col1, int row2, int col2, SpreadsheetColor backgroundColor)
        {
            // Both bounds are inclusive, and x runs over rows and y over columns. If row1 > row2
            // or col1 > col2 nothing is filled.
            for (int x=row1; x<=row2; x++)
            {
                for (int y=col1; y<=col2; y++)
                {
                    ws.Cells[x, y].Style.FillPattern.SetSolid(backgroundColor);
                }
            }
            
        }

        // Drucker-Einstellung
        // isPortrait: false => Querformat
        public static void SetMargins(this ExcelWorksheet ws, double left, double right, double top, double bottom, bool isPortrait = true)
        {
            // The flag true gives portrait and false gives landscape. The four margins are passed
            // on unchanged.
            ws.PrintOptions.Portrait = isPortrait;
            ws.PrintOptions.LeftMargin = left;
            ws.PrintOptions.RightMargin = right;
            ws.PrintOptions.TopMargin = top;
            ws.PrintOptions.BottomMargin = bottom;
        }

        // value = string || ""
        public static string GetString(this ExcelCell cell)
        {
            // A call with no argument binds to this overload rather than the one with
            // removeQuotes, and it gives "" for a null cell or null value.
            if ((cell == null) || (cell.Value == null)) return "";
            return cell.Value.ToString();
        }

        // Enum

        public static T GetEnum<T>(this ExcelCell cell, T vorgabe) where T : struct
        {
            // Null, missing or empty values return vorgabe. Enum.TryParse is case-sensitive here
            // and also accepts numeric text, so "1" gives the member with value 1 even if none is
            // defined.
            if ((cell == null) || (cell.Value == null)) return vorgabe;
            string cellString = cell.Value.ToString();
            if (cellString.Length < 1) return vorgabe;
            if (!Enum.TryParse(cellString, out T e)) return vorgabe;
            return e;
        }

        // value = DateTime || DateTime.MinValue
        public static DateTime GetDate(this ExcelCell cell)
        {
            // Only a value already stored as DateTime is returned. A date held as text or as a
            // number gives MinValue, so use the format overload for text.
            if ((cell == null) || (cell.Value == null)) return DateTime.MinValue;
            if (cell.Value is DateTime) return (DateTime)cell.Value;
            return DateTime.MinValue;
        }

        public static decimal GetDecimal(this ExcelCell cell)
        {
            if ((cell == null) || (cell.Value == null)) return 0;

            // Types are tried in order int, double, decimal and string. Any other type, such as
            // bool, gives 0. Converting a double that is NaN, infinite or larger than decimal
            // allows throws OverflowException.
            if (cell.Value is int) return (decimal)((int)cell.Value);
            if (cell.Value is double) return (decimal)((double)cell.Value);
            if (cell.Value is decimal) return (decimal)cell.Value;
            if (cell.Value is string)
            {
                decimal d = 0;
                // Uses the current culture. When parsing fails, TryParse leaves d at 0, so "abc"
                // gives 0.
                decimal.TryParse(cell.Value as string, out d);
                return d;
            }
            return 0;
        }
        public static double GetDouble(this ExcelCell cell)
        {
            if ((cell == null) || (cell.Value == null)) return 0;

            // Unlike GetDecimal, a string value is not parsed here and gives 0.
            if (cell.Value is int) return (int)cell.Value;
            if (cell.Value is double) return (double)cell.Value;
            if (cell.Value is decimal) return (double)(decimal)cell.Value;
            return 0;
        }

        public static decimal GetDecimal(this ExcelCell cell, CultureInfo cultureZahlen)
        {
            if ((cell == null) || (cell.Value == null)) return 0;
            // Unlike the other readers, this one converts any value type with the given culture.
            // Text that cannot be parsed throws FormatException instead of returning 0.
            return Convert.ToDecimal(cell.Value, cultureZahlen);
        }

        public static int GetInt(this ExcelCell cell)
        {
            if ((cell == null) || (cell.Value == null)) return 0;

            // Casts truncate toward zero, so 7.9 gives 7 and -7.9 gives -7. A decimal outside the
            // int range throws OverflowException.
            if (cell.Value is decimal) return (int)(decimal)cell.Value;
            if (cell.Value is double) return (int)(double)cell.Value;
            if (cell.Value is string)
            {
                string s = cell.Value as string;
                // The text is trimmed before parsing, so " 42 " gives 42. Blank or unparsable text
                // gives 0.
                s = s.Trim();
                if (s.Length < 1) return 0;
                int i = 0;
                int.TryParse(s, out i);
                return i;
            }
            if (cell.Value is int) return (int)cell.Value;
            return 0;
        }

        public static Int64 GetInt64(this ExcelCell cell)
        {
            if ((cell == null) || (cell.Value == null)) return 0;

            // Same order and rules as GetInt, but with the 64-bit range.
            if (cell.Value is decimal) return (Int64)(decimal)cell.Value;
            if (cell.Value is double) return (Int64)(double)cell.Value;
            if (cell.Value is string)
            {
                string s = cell.Value as string;
                s = s.Trim();
                if (s.Length < 1) return 0;
                Int64 i = 0;
                Int64.TryParse(s, out i);
                return i;
            }
            if (cell.Value is int) return (Int64)(int)cell.Value;
            return 0;
        }

        public static DateTime GetDate(this ExcelCell cell, string format, string extString = "")
        {
            if ((cell == null) || (cell.Value == null)) return DateTime.MinValue;
            // The German culture supplies the month names used by MMM and MMMM patterns. extString
            // is appended to the cell text before parsing, so a partial value can be completed to
            // match the format.
            CultureInfo provider = new CultureInfo("de-de");
            string dateString = cell.Value.ToString() + extString;
            DateTime ret = DateTime.MinValue;
            // On failure TryParseExact leaves ret at MinValue. The caller gets the same sentinel
            // for an empty cell and for text that does not fit the format.
            DateTime.TryParseExact(dateString, format, provider, DateTimeStyles.None, out ret);
            return ret;
        }

        // GetString with remove quotes
        public static string GetString(this ExcelCell cell, bool removeQuotes = false)
        {
            if ((cell == null) || (cell.Value == null)) return "";
            string s = cell.Value.ToString();
            // Removes at most one leading and one trailing double quote, each checked on its own.
            // "\"abc\"" gives abc. A single '"' is returned as it is, and "\"\"" gives an empty
            // string.
            if (removeQuotes)
            {
                if (s.Length < 2) return s;
                if (s[0] == '"') s = s.Substring(1);
                if (s[s.Length - 1] == '"') s = s.Substring(0, s.Length - 1);
            }
            return s;
        }

        // Set Umrandungen

        // Range mit dünner Linie umranden
        public static CellRange SetBorderThin(this ExcelWorksheet ws, int x1, int y1, int x2, int y2, MultipleBorders borders)
        {
            // x1/x2 are the first and last rows and y1/y2 the first and last columns, all
            // zero-based. The range is returned so that further styles can be applied.
            CellRange range = ws.Cells.GetSubrangeAbsolute(x1, y1, x2, y2);
            range.Style.Borders.SetBorders(borders, SpreadsheetColor.FromName(ColorName.Black), LineStyle.Thin);
            return range;
        }

        // Range mit mittlerer Linie umranden
        public static CellRange SetBorderMedium(this ExcelWorksheet ws, int x1, int y1, int x2, int y2, MultipleBorders borders)
        {
            CellRange range = ws.Cells.GetSubrangeAbsolute(x1, y1, x2, y2);
            // Like SetBorderThin but with a medium black line, for example to frame totals more
            // strongly.
            range.Style.Borders.SetBorders(borders, SpreadsheetColor.FromName(ColorName.Black), LineStyle.Medium);
            return range;
        }
        
        // Helper-Methoden für Zellbereichs-Adressen

        public static string GetRange(int x1, int y1, int x2, int y2)
        {
            // Not an extension method. Rows x and columns y are zero-based, so (0, 0, 2, 1) gives
            // "A1:B3", which can be passed to SetCurrencySum(string) or placed in a formula.
            return CellRange.RowColumnToPosition(x1, y1) + ":" + CellRange.RowColumnToPosition(x2, y2);
        }
    }
}
