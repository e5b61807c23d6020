// Stand-in for the PDF4NET library: merging is handed on to PDFsharp.
using System.Collections.Generic;
using System.IO;
using PdfSharp.Pdf;
using PdfSharp.Pdf.IO;

namespace O2S.Components.PDF4NET.Utilities
{
    /// <summary>Joins PDFs in the order they were appended.</summary>
    public class PDFMerger
    {
        private readonly List<(Stream Stream, string Password)> _files = new List<(Stream, string)>();

        public void AppendFile(Stream stream, string password)
        {
            _files.Add((stream, password));
        }

        /// <summary>Writes the merged PDF; with closeInputs the appended streams are closed.</summary>
        public void Save(Stream output, string password, bool closeInputs)
        {
            using (var target = new PdfDocument())
            {
                foreach (var file in _files)
                {
                    using (PdfDocument source = string.IsNullOrEmpty(file.Password)
                        ? PdfReader.Open(file.Stream, PdfDocumentOpenMode.Import)
                        : PdfReader.Open(file.Stream, file.Password, PdfDocumentOpenMode.Import))
                    {
                        foreach (PdfPage page in source.Pages)
                        {
                            target.AddPage(page);
                        }
                    }
                    if (closeInputs)
                    {
                        file.Stream.Dispose();
                    }
                }
                if (!string.IsNullOrEmpty(password))
                {
                    target.SecuritySettings.UserPassword = password;
                }
                target.Save(output, false);
            }
        }

        /// <summary>Merges the input PDFs, in order, into output.</summary>
        public static void MergeFiles(Stream output, params Stream[] inputs)
        {
            var merger = new PDFMerger();
            foreach (Stream input in inputs)
            {
                merger.AppendFile(input, null);
            }
            merger.Save(output, null, false);
        }
    }
}
