/*
 * Writes a ZIP file holding an XML index named "document.xml" and one PDF entry for each document
 * that has content, named by the document GUID. The static entry point fills a short-lived
 * instance with the file name, the two numbers and the document sequence, then runs the instance
 * method. That method derives a two-level folder name from the latest document date, builds the
 * XML with ErzeugeXml and then writes the PDFs. ErzeugeXml reads _ordner, so the folder name must
 * be set before it runs. The document sequence is enumerated three times, so it must yield the
 * same items on each pass.
 */
using System;
using System.Collections.Generic;
using System.IO.Compression;
using System.Text;
using System.Xml.Linq;

namespace drateTro.Datev
{
    /// <summary>
    /// Erzeugt die Informationen für den DATEV-Beleg-Transfer
    /// </summary>
    public class ModelDatevBelegtransferErzeugen
    {
        /// <summary>
        /// Per-call state, set only by the static entry point before the instance method runs.
        /// </summary>
        private int _berater;
        private int _mandant;
        private string _dateiname;
        /// <summary>
        /// Holds the two folder levels joined by a pipe. ErzeugeXml splits it back into two parts
        /// for the header.
        /// </summary>
        private string _ordner;
        private IEnumerable<DataDatevBelegtransfer> _belege;

        /// <summary>
        /// An existing file at dateiname is replaced, not appended to.
        /// </summary>
        public static void SchreibeDatevBelegtransfer(string dateiname, int berater, int mandant, IEnumerable<DataDatevBelegtransfer> belege)
        {
            ModelDatevBelegtransferErzeugen mde = new ModelDatevBelegtransferErzeugen();
            mde._dateiname = dateiname;
            mde._berater = berater;
            mde._mandant = mandant;
            mde._belege = belege;

            mde.SchreibeDatevBelegtransfer();
        }

        private void SchreibeDatevBelegtransfer()
        {
            // FileMode.Create truncates any existing file. Because leaveOpen is false, disposing
            // the archive also closes the file stream, and disposing the archive is what completes
            // the ZIP file.
            using (var fs = System.IO.File.Open(_dateiname, System.IO.FileMode.Create))
            {
                using (var zip = new ZipArchive(fs, ZipArchiveMode.Create, false))
                {
                    // Starting at MinValue lets any real date win. With no documents, or only
                    // default dates, the folder names carry year 0001.
                    DateTime datum = DateTime.MinValue;

                    // Datum für den Ordner holen.
                    foreach (var beleg in _belege)
                    {
                        if (beleg.Datum > datum)
                        {
                            datum = beleg.Datum;
                        }
                    }

                    // Builds "Buchführung" plus the four-digit year, then a pipe, then the full
                    // month name and year. The month name comes from the current culture, so under
                    // a German culture a date in March yields "März" in the second level.
                    _ordner = String.Format("Buchführung {0:yyyy}|{0:MMMM yyyy}", datum);
                    
                    // XML-Datei mit den Stammdaten erstellen.
                    ZipArchiveEntry zipEntryXml = zip.CreateEntry("document.xml");
                    // The index entry is created and written completely before any PDF entry is
                    // opened. Entries in a ZipArchive opened for creation are written one at a
                    // time.
                    XDocument document = ErzeugeXml();
                    using (var zipEntryStream = zipEntryXml.Open())
                    {
                        // new UTF8Encoding() does not emit a byte-order mark, so the XML entry
                        // starts directly with the declaration.
                        using (var zipEntryWriter = new System.Xml.XmlTextWriter(zipEntryStream, new UTF8Encoding()))
                        {
                            document.Save(zipEntryWriter);
                            zipEntryWriter.Flush();
                        }
                    }

                    // PDF-Dateien.
                    foreach (var beleg in _belege)
                    {
                        // Uses the same filter as ErzeugeXml: null or zero-length content gets
                        // neither an index element nor a PDF entry, so the index and the files
                        // stay in step.
                        if (beleg.DocumentContent != null)
                        {
                            if (beleg.DocumentContent.Length >= 1)
                            {
                                // This name must match the "name" attribute that ErzeugeXml writes
                                // for the same document. Both use the GUID's default string form
                                // plus ".pdf".
                                string dateiname = beleg.DmsDocumentInfo.ToString() + ".pdf";
                                using (var zipEntryStream = zip.CreateEntry(dateiname).Open())
                                {
                                    zipEntryStream.Write(beleg.DocumentContent, 0, beleg.DocumentContent.Length);
                                    zipEntryStream.Flush();
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Builds the archive index: an archive root with a header (creation time, the two numbers,
        /// two folder levels) and a content element holding one document element per document with
        /// content.
        /// </summary>
        private XDocument ErzeugeXml()
        {
            XNamespace ns2 = XNamespace.Get("http://xml.datev.de/bedi/tps/document/v04.0");
            XNamespace ns1 = XNamespace.Get("http://www.w3.org/2001/XMLSchema-instance");
            XNamespace schemaLoc = XNamespace.Get("http://xml.datev.de/bedi/tps/document/v04.0 Document_v040.xsd");

            List<XElement> documents = new List<XElement>();
            foreach (var beleg in _belege)
            {
                if (beleg.DocumentContent != null)
                {
                    if (beleg.DocumentContent.Length >= 1)
                    {
                        string dateiname = beleg.DmsDocumentInfo.ToString() + ".pdf";
                        string guid = beleg.DmsDocumentInfo.ToString();
                        string typ = beleg.FibuBelegart;

                        // Chooses one of four element shapes. The processID attribute is written
                        // only when FibuProcessId is exactly "1", so the default "0" omits it. A
                        // keywords element holding Notizfeld is written only when Notizfeld is not
                        // blank, and it always comes before the extension element.
                        if (beleg.FibuProcessId == "1")
                        {
                            // 1 - Buchhalterischer Prozess mit OCR-Datenerfassung per German Standard File Format (GSFF)
                            if (String.IsNullOrWhiteSpace(beleg.Notizfeld))
                            {
                                // Ohne Schlagworte.
                                XElement xml = new XElement(ns2 + "document",
                                    new XAttribute("processID", "1"),
                                    new XAttribute("type", typ),
                                    new XAttribute("guid", guid),
                                    new XElement(ns2 + "extension",
                                        new XAttribute(ns1 + "type", "File"), new XAttribute("name", dateiname)));
                                documents.Add(xml);
                            }
                            else
                            {
                                // Mit Schlagworten.
                                XElement xml = new XElement(ns2 + "document",
                                    new XAttribute("processID", "1"),
                                    new XAttribute("type", typ),
                                    new XAttribute("guid", guid),
                                    new XElement(ns2 + "keywords", beleg.Notizfeld),
                                    new XElement(ns2 + "extension",
                                        new XAttribute(ns1 + "type", "File"), new XAttribute("name", dateiname)));
                                documents.Add(xml);
                            }
                        }
                        else
                        {
                            // Same as above but without processID; any FibuProcessId other than
                            // "1" lands here.
                            if (!String.IsNullOrWhiteSpace(beleg.Notizfeld))
                            {
                                // Mit Schlagworten.
                                XElement xml = new XElement(ns2 + "document",
                                    new XAttribute("type", typ),
                                    new XAttribute("guid", guid),
                                    new XElement(ns2 + "keywords", beleg.Notizfeld),
                                    new XElement(ns2 + "extension",
                                        new XAttribute(ns1 + "type", "File"), new XAttribute("name", dateiname)));
                                documents.Add(xml);
                            }
                            else
                            {
                                // Ohne Schlagworte.
                                XElement xml = new XElement(ns2 + "document",
                                    new XAttribute("type", typ),
                                    new XAttribute("guid", guid),
                                    new XElement(ns2 + "extension",
                                        new XAttribute(ns1 + "type", "File"), new XAttribute("name", dateiname)));
                                documents.Add(xml);
                            }
                        }
                    }
                }
            }

            // The header stays null when _ordner does not split into exactly two parts. XElement
            // ignores null content, so the archive is then written without a header element.
            XElement header = null;
            string[] ordnerArray = _ordner.Split('|');
            if (ordnerArray.Length == 2)
            {
                // The date uses the sortable "s" format of local time, yyyy-MM-ddTHH:mm:ss with no
                // time zone. It is the time the index is built, not a document date.
                header = new XElement(ns2 + "header",
                    new XElement(ns2 + "date", DateTime.Now.ToString("s")),
                    new XElement(ns2 + "consultantNumber", _berater),
                    new XElement(ns2 + "clientNumber", _mandant),
                    new XElement(ns2 + "repository",
                        new XElement(ns2 + "level",
                            new XAttribute("id", "1"), new XAttribute("name", ordnerArray[0])),
                        new XElement(ns2 + "level",
                            new XAttribute("id", "2"), new XAttribute("name", ordnerArray[1]))));
            }

            // The documents list is passed as content, so each element becomes a child of content.
            // With no qualifying documents the content element is empty. The xsi prefix is
            // declared explicitly so that schemaLocation is written with that prefix.
            XDocument document = new XDocument(
                new XElement(ns2 + "archive",
                    new XAttribute("version", "4.0"),
                    new XAttribute("generatingSystem", "Sollebex Accounting"),
                    new XAttribute(XNamespace.Xmlns + "xsi", ns1.ToString()),
                    new XAttribute(ns1 + "schemaLocation", schemaLoc.ToString()),
                    header,
                    new XElement(ns2 + "content", documents)));

            return document;
        }
    }
}
