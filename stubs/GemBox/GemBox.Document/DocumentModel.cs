// Stand-in for GemBox.Document (document, load and save), handing on to DocumentFormat.OpenXml.
using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using DocumentFormat.OpenXml.Packaging;
using W = DocumentFormat.OpenXml.Wordprocessing;

namespace GemBox.Document
{
    /// <summary>Licence call of the program's start; the stand-in neither checks nor keeps the key.</summary>
    public static class ComponentInfo
    {
        /// <summary>
        /// SetLicense ignores the key here, while GemBox.Document uses it to choose between
        /// licensed and free limited mode.
        /// </summary>
        public static void SetLicense(string serialKey) { }
    }

    /// <summary>A document: sections of paragraphs made of runs and special characters.</summary>
    public sealed class DocumentModel
    {
        public SectionCollection Sections { get; } = new SectionCollection();

        public static DocumentModel Load(Stream stream, LoadOptions options)
        {
            var document = new DocumentModel();
            var section = new Section(document);
            document.Sections.Add(section);
            switch ((options ?? LoadOptions.DocxDefault).Format)
            {
                case LoadOptions.Kind.Docx: ReadDocx(document, section, stream); break;
                case LoadOptions.Kind.Txt: ReadTxt(document, section, stream); break;
                default: throw new NotSupportedException("Only .docx and .txt documents are read here.");
            }
            return document;
        }

        public void Save(Stream stream, SaveOptions options)
        {
            // Rendering to PDF is a whole engine that no served package gives.
            throw new NotSupportedException("Documents are not rendered to PDF here.");
        }

        private static void ReadTxt(DocumentModel document, Section section, Stream stream)
        {
            using (var reader = new StreamReader(stream, true))
            {
                string line;
                while ((line = reader.ReadLine()) != null) section.Blocks.Add(new Paragraph(document, new Run(document, line)));
            }
        }

        private static void ReadDocx(DocumentModel document, Section section, Stream stream)
        {
            using (var word = WordprocessingDocument.Open(stream, false))
            {
                var body = word.MainDocumentPart?.Document?.Body;
                if (body == null) return;
                // Every paragraph in the body becomes a block of the one section, including
                // paragraphs inside table cells. Tables and further sections are not kept here,
                // whereas GemBox.Document loads them as Table elements and separate sections.
                foreach (var p in body.Descendants<W.Paragraph>())
                {
                    var paragraph = new Paragraph(document);
                    foreach (var r in p.Descendants<W.Run>())
                    {
                        // Only text, tabs and breaks are taken from a run. Pictures, fields and
                        // other content are dropped here, while GemBox.Document loads them as
                        // inlines of their own.
                        foreach (var child in r.ChildElements)
                        {
                            switch (child)
                            {
                                case W.Text text:
                                    paragraph.Inlines.Add(new Run(document, text.Text) { CharacterFormat = ReadFormat(r.RunProperties) });
                                    break;
                                case W.TabChar _:
                                    paragraph.Inlines.Add(new SpecialCharacter(document, SpecialCharacterType.Tab));
                                    break;
                                case W.Break br:
                                    paragraph.Inlines.Add(new SpecialCharacter(document,
                                        br.Type?.Value == W.BreakValues.Page ? SpecialCharacterType.PageBreak : SpecialCharacterType.LineBreak));
                                    break;
                            }
                        }
                    }
                    section.Blocks.Add(paragraph);
                }
            }
        }

        /// <summary>
        /// Only the run's own properties are read; paragraph and character styles and document
        /// defaults are not applied. GemBox.Document also takes format values from styles.
        /// </summary>
        private static CharacterFormat ReadFormat(W.RunProperties properties)
        {
            var format = new CharacterFormat();
            if (properties == null) return format;
            if (properties.Bold != null) format.Bold = properties.Bold.Val == null || properties.Bold.Val.Value;
            if (double.TryParse(properties.FontSize?.Val?.Value, out double halfPoints)) format.Size = halfPoints / 2;
            string rgb = properties.Color?.Val?.Value;
            if (rgb != null && rgb.Length == 6 && int.TryParse(rgb, System.Globalization.NumberStyles.HexNumber, null, out int c))
                format.FontColor = new Color((byte)(c >> 16), (byte)(c >> 8), (byte)c);
            string language = properties.Languages?.Val?.Value;
            if (!string.IsNullOrEmpty(language))
            {
                try { format.Language = new System.Globalization.CultureInfo(language); }
                catch (System.Globalization.CultureNotFoundException) { }
            }
            return format;
        }
    }

    public sealed class SectionCollection : Collection<Section> { }

    /// <summary>How a file is read: docx and plain text; .doc and .rtf are not read here.</summary>
    public sealed class LoadOptions
    {
        internal enum Kind { Doc, Docx, Txt, Rtf }

        internal readonly Kind Format;

        private LoadOptions(Kind format) { Format = format; }

        public static LoadOptions DocDefault => new LoadOptions(Kind.Doc);
        public static LoadOptions DocxDefault => new LoadOptions(Kind.Docx);
        public static LoadOptions TxtDefault => new LoadOptions(Kind.Txt);
        public static LoadOptions RtfDefault => new LoadOptions(Kind.Rtf);
    }

    public sealed class SaveOptions
    {
        private SaveOptions() { }

        public static SaveOptions PdfDefault => new SaveOptions();
    }
}
