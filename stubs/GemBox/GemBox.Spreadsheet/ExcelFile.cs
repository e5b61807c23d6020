// Stand-in for GemBox.Spreadsheet (workbook, load and save), handing on to ClosedXML, ExcelDataReader and an own CSV reader.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using ClosedXML.Excel;
using ExcelDataReader;

namespace GemBox.Spreadsheet
{
    /// <summary>Licence call of the program's start; the stand-in neither checks nor keeps the key.</summary>
    public static class SpreadsheetInfo
    {
        public static void SetLicense(string serialKey) { }
    }

    /// <summary>A workbook; its sheets, cells and styles live in a ClosedXML workbook.</summary>
    public sealed class ExcelFile
    {
        internal readonly XLWorkbook Book;

        public ExcelFile() : this(new XLWorkbook()) { }

        private ExcelFile(XLWorkbook book)
        {
            Book = book;
            Worksheets = new ExcelWorksheetCollection(this);
        }

        public ExcelWorksheetCollection Worksheets { get; }

        public static ExcelFile Load(string path, LoadOptions options)
        {
            using (var stream = File.OpenRead(path))
            {
                return Load(stream, options ?? LoadOptions.ForExtension(path));
            }
        }

        public static ExcelFile Load(Stream stream, LoadOptions options)
        {
            switch (options ?? LoadOptions.XlsxDefault)
            {
                case CsvLoadOptions csv: return new ExcelFile(csv.Read(stream));
                case XlsLoadOptions _: return new ExcelFile(XlsLoadOptions.Read(stream));
                default: return new ExcelFile(new XLWorkbook(stream));
            }
        }

        public void Save(string path)
        {
            // Only a .pdf extension changes the format here. Every other path, .xls and .csv
            // included, is written as xlsx, whereas GemBox.Spreadsheet writes the format that the
            // extension names.
            Save(path, SaveOptions.ForExtension(path));
        }

        public void Save(string path, SaveOptions options)
        {
            options.Check();
            Book.SaveAs(path);
        }

        public void Save(Stream stream, SaveOptions options)
        {
            options.Check();
            Book.SaveAs(stream);
        }
    }

    /// <summary>The sheets of a workbook, by zero-based index or by name.</summary>
    public sealed class ExcelWorksheetCollection : IEnumerable<ExcelWorksheet>
    {
        private readonly ExcelFile _file;

        internal ExcelWorksheetCollection(ExcelFile file) { _file = file; }

        public int Count => _file.Book.Worksheets.Count;

        /// <summary>
        /// Each call makes a new wrapper, so two lookups of one sheet give distinct objects, while
        /// GemBox.Spreadsheet hands back the same worksheet object.
        /// </summary>
        public ExcelWorksheet this[int index] => new ExcelWorksheet(_file.Book.Worksheet(index + 1));

        public ExcelWorksheet this[string name] => new ExcelWorksheet(_file.Book.Worksheet(name));

        public ExcelWorksheet Add(string name) => new ExcelWorksheet(_file.Book.Worksheets.Add(name));

        public bool Contains(string name) => _file.Book.Worksheets.Contains(name);

        public void Remove(string name) => _file.Book.Worksheets.Delete(name);

        public IEnumerator<ExcelWorksheet> GetEnumerator()
        {
            foreach (var sheet in _file.Book.Worksheets) yield return new ExcelWorksheet(sheet);
        }

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }

    /// <summary>How a file is read: xlsx, xls or CSV.</summary>
    public abstract class LoadOptions
    {
        static LoadOptions()
        {
            // xls files and the callers' CSV files use Windows code pages.
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
        }

        public static LoadOptions XlsxDefault => new XlsxLoadOptions();
        public static LoadOptions XlsDefault => new XlsLoadOptions();
        public static LoadOptions CsvDefault => new CsvLoadOptions(CsvType.Delimited);

        internal static LoadOptions ForExtension(string path)
        {
            switch (Path.GetExtension(path).ToLowerInvariant())
            {
                case ".xls": return XlsDefault;
                case ".csv": case ".txt": return CsvDefault;
                default: return XlsxDefault;
            }
        }
    }

    public sealed class XlsxLoadOptions : LoadOptions { }

    /// <summary>Old binary .xls, read by ExcelDataReader into a new workbook.</summary>
    internal sealed class XlsLoadOptions : LoadOptions
    {
        internal static XLWorkbook Read(Stream stream)
        {
            var book = new XLWorkbook();
            using (var reader = ExcelReaderFactory.CreateBinaryReader(stream))
            {
                do
                {
                    // Only cell values are copied from the .xls here; its formats, formulas,
                    // merged cells and column widths are lost, which GemBox.Spreadsheet keeps when
                    // loading.
                    var sheet = book.Worksheets.Add(reader.Name);
                    int row = 1;
                    while (reader.Read())
                    {
                        for (int col = 0; col < reader.FieldCount; col++)
                        {
                            object value = reader.GetValue(col);
                            if (value != null) ExcelCell.Assign(sheet.Cell(row, col + 1), value);
                        }
                        row++;
                    }
                }
                while (reader.NextResult());
            }
            return book;
        }
    }

    public enum CsvType { Delimited, SemicolonDelimited }

    /// <summary>Text file with one record a line; each record becomes a row of one sheet.</summary>
    public sealed class CsvLoadOptions : LoadOptions
    {
        public CsvLoadOptions(CsvType type)
        {
            Separator = type == CsvType.SemicolonDelimited ? ';' : ',';
        }

        private readonly char Separator;
        public Encoding Encoding { get; set; } = Encoding.UTF8;
        public bool ParseNumbers { get; set; } = true;
        public bool ParseDates { get; set; } = true;

        internal XLWorkbook Read(Stream stream)
        {
            var book = new XLWorkbook();
            var sheet = book.Worksheets.Add("Sheet1");
            using (var reader = new StreamReader(stream, Encoding ?? Encoding.UTF8, true))
            {
                int row = 1;
                List<string> fields;
                while ((fields = ReadRecord(reader)) != null)
                {
                    for (int col = 0; col < fields.Count; col++)
                    {
                        if (fields[col].Length > 0) ExcelCell.Assign(sheet.Cell(row, col + 1), Convert(fields[col]));
                    }
                    row++;
                }
            }
            return book;
        }

        private object Convert(string text)
        {
            if (ParseNumbers && double.TryParse(text, NumberStyles.Float, CultureInfo.CurrentCulture, out double number)) return number;
            // Only a whole date of the current culture, with or without its time, reads as a date.
            var info = CultureInfo.CurrentCulture.DateTimeFormat;
            if (ParseDates && DateTime.TryParseExact(text, info.GetAllDateTimePatterns('d').Concat(info.GetAllDateTimePatterns('G')).ToArray(),
                CultureInfo.CurrentCulture, DateTimeStyles.None, out DateTime date)) return date;
            return text;
        }

        // One record; quoted fields may hold separators, doubled quotes and line breaks.
        private List<string> ReadRecord(TextReader reader)
        {
            if (reader.Peek() < 0) return null;
            var fields = new List<string>();
            var field = new StringBuilder();
            bool quoted = false;
            while (true)
            {
                int c = reader.Read();
                if (c < 0) break;
                char ch = (char)c;
                if (quoted)
                {
                    if (ch != '"') field.Append(ch);
                    else if (reader.Peek() == '"') field.Append((char)reader.Read());
                    else quoted = false;
                }
                else if (ch == '"') quoted = true;
                else if (ch == Separator) { fields.Add(field.ToString()); field.Clear(); }
                else if (ch == '\r' || ch == '\n')
                {
                    if (ch == '\r' && reader.Peek() == '\n') reader.Read();
                    break;
                }
                else field.Append(ch);
            }
            fields.Add(field.ToString());
            return fields;
        }
    }

    /// <summary>How a file is written: xlsx, or PDF, which no served package renders.</summary>
    public sealed class SaveOptions
    {
        private readonly bool _pdf;

        private SaveOptions(bool pdf) { _pdf = pdf; }

        public static SaveOptions XlsxDefault => new SaveOptions(false);
        public static SaveOptions PdfDefault => new SaveOptions(true);

        internal static SaveOptions ForExtension(string path) =>
            string.Equals(Path.GetExtension(path), ".pdf", StringComparison.OrdinalIgnoreCase) ? PdfDefault : XlsxDefault;

        internal void Check()
        {
            if (_pdf) throw new NotSupportedException("Spreadsheets are not rendered to PDF here.");
        }
    }
}
