// Stand-in for Subsembly SEPA (Subsembly.Sepa): an ISO 20022 document read from a stream, changed through its message and written back whole.
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

namespace Subsembly.Sepa
{
    /// <summary>
    /// The XML stays the document: the message objects read from and write into its elements,
    /// so elements that they do not name are written back unchanged.
    /// </summary>
    public class SepaDocument
    {
        private readonly XDocument _document;

        private SepaDocument(XDocument document, SepaMessage message)
        {
            _document = document;
            Message = message;
        }

        public SepaMessage Message { get; }

        /// <summary>
        /// Reads an ISO 20022 Document. A customer credit transfer initiation (pain.001, any
        /// version) gives a SepaPaymentInitiation; any other message is not supported.
        /// </summary>
        public static SepaDocument NewDocument(Stream stream)
        {
            var document = XDocument.Load(stream, LoadOptions.PreserveWhitespace);
            var root = document.Root;
            if (root == null || root.Name.LocalName != "Document")
                throw new XmlException("The XML is not an ISO 20022 document.");
            var body = root.Elements().FirstOrDefault();
            if (body?.Name.LocalName != "CstmrCdtTrfInitn")
                throw new NotSupportedException($"The SEPA message '{body?.Name.LocalName}' is not supported.");
            return new SepaDocument(document, new SepaPaymentInitiation(body));
        }

        /// <summary>Writes the document as UTF-8 without byte order mark.</summary>
        public void WriteDocument(Stream stream)
        {
            var settings = new XmlWriterSettings { Encoding = new UTF8Encoding(false), NewLineHandling = NewLineHandling.None };
            using (var writer = XmlWriter.Create(stream, settings))
            {
                _document.Save(writer);
            }
        }
    }
}
