/*
 * Checks how the PDF factory recognises PDF content and how toolbar options behave once frozen.
 */
using System;
using System.Text;
using zendedor.Controls.PdfControl;
using zendedor.PdfModel;
using Xunit;

namespace drateTro.Tests.zendedor
{
    public class PdfModelTests
    {
        [Fact]
        public void FindContentTypeKnowsPdfByDataOrFileName()
        {
            // Data that starts with the PDF header wins over the file name, and data without it
            // gives None even for a .pdf name. Only null data falls back to the extension, which
            // is matched without regard to case.
            Assert.Equal(eContentType.Pdf, MyPdfDocumentFactory.FindContentType(Encoding.ASCII.GetBytes("%PDF-1.7\n"), "scan.tif"));
            Assert.Equal(eContentType.None, MyPdfDocumentFactory.FindContentType(Encoding.ASCII.GetBytes("PK\u0003\u0004"), "brief.pdf"));
            Assert.Equal(eContentType.Pdf, MyPdfDocumentFactory.FindContentType(null, @"C:\Ablage\Beleg.PDF"));
            Assert.Equal(eContentType.None, MyPdfDocumentFactory.FindContentType(null, "Beleg.docx"));
        }

        [Fact]
        public void FrozenToolBarOptionsIgnoreOrRefuseChanges()
        {
            var options = new PdfControlToolBarOptions();
            // A plain Freeze silently drops later settings, while Freeze(true) makes them throw.
            options.Freeze();
            options.ShowPrintCommand = true;
            Assert.Null(options.ShowPrintCommand);

            var strict = new PdfControlToolBarOptions();
            strict.Freeze(true);
            Assert.Throws<InvalidOperationException>(() => strict.ShowPrintCommand = true);
        }
    }
}
