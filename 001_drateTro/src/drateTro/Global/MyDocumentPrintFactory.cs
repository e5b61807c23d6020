/*
 * Collects the documents of a folder tree into one merged GdPicture PDF and prints it.
 * LoadDocuments walks the tree through CombinePdf. CombinePdf filters each document by the print
 * options, fetches its bytes from MyDocumentCache, converts them to PDF and loads them with
 * JavaScript stripped. PrintDocuments then shows the print dialog for the merged file. Only when
 * printing succeeds does it mark the listed document IDs as printed in the in-memory tree, via
 * SetPrintFlag.
 */
using privoRo.Global;
using privoRo.Lohn;
using GdPicture14;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;

namespace drateTro.Global
{
    public class MyDocumentPrintFactory
    {
        /// <summary>
        /// Passing null options includes every document that the cache and converter can deliver.
        /// The merged result belongs to the caller. The source PDFs are closed here once they are
        /// merged.
        /// </summary>
        public static GdPicturePDF LoadDocuments(DataLohnOrdnerTreeZeile aktFolder, DataDocumentPrintFactoryOptions druckEinstellungen = null)
        {
            var printFlags = new List<Guid>();
            var listPdf = new List<GdPicturePDF>();

            CombinePdf(aktFolder, listPdf, druckEinstellungen, printFlags);
            // Pages follow tree order: a folder's own documents come first, then each child
            // folder, depth-first.
            var sammelmappe = new GdPicturePDF().MergeDocuments(listPdf.ToArray());
            foreach (var pdf in listPdf)
            {
                pdf.CloseDocument();
            }
            return sammelmappe;
        }

        private static void CombinePdf(DataLohnOrdnerTreeZeile aktFolder, List<GdPicturePDF> pdfList, DataDocumentPrintFactoryOptions druckEinstellungen, List<Guid> printFlags)
        {
            foreach (var doc in aktFolder.Dokumente)
            {
                // A document is skipped when options are given and any one of these holds: its
                // employee number is not in the selection while not all employees are chosen, it
                // is already printed and printed ones are excluded, or its employee has online
                // access and such employees are excluded.
                if (druckEinstellungen != null && ((!druckEinstellungen.IsAlleMitarbeiterDrucken && !druckEinstellungen.MandantMitarbeiterListeLfdNr.Contains(doc.MandantMitarbeiterLfdNr))
                       || (doc.IsGedruckt && druckEinstellungen.IsOhneGedruckteDokumente)
                       || (doc.IsMitarbeiterDokumenteOnline && druckEinstellungen.IsOhneMitarbeiterMitOnlineZugriff)))
                    continue;

                var docBytes = MyDocumentCache.GetDocument(doc);
                // Documents the cache can't supply, or that the converter can't turn into PDF, are
                // dropped without notice.
                if (docBytes == null)
                {
                    continue;
                }
                var pdfBytes = MyDocumentContentConverter.ConvertToPdf(docBytes, doc.Dateiformat);
                if (pdfBytes != null)
                {
                    // After a successful print, SetPrintFlag sets ImageGedruckt to a printer icon
                    // name, so a document already marked in this tree is not flagged again.
                    if (string.IsNullOrWhiteSpace(doc.ImageGedruckt))
                    {
                        // Schreiben einer Flag fürs Drucken nur, wenn das Dokument noch nicht gedruckt ist.
                        // Dadurch wird vermieden, dass auch "privat" abgestempelte Dokumente geflag werden.
                        // Somit muss keine Differenzierung in der WebApi stattfinden.
                        MyDocumentCache.SetPrintFlag(doc);
                        printFlags.Add(doc.Id);
                    }

                    var mem = new MemoryStream(pdfBytes);
                    var filePdf = new GdPicturePDF();
                    filePdf.LoadFromStream(mem, false);
                    filePdf.RemoveJavaScript(PdfRemoveJavaScriptOptions.All);

                    pdfList.Add(filePdf);
                }
            }

            if (aktFolder.Children != null)
            {
                foreach (var folder in aktFolder.Children)
                {
                    CombinePdf(folder, pdfList, druckEinstellungen, printFlags);
                }
            }
        }

        public static void PrintDocuments(GdPicturePDF sammelmappe, DataLohnOrdnerTreeZeile aktFolder, List<Guid> printFlags)
        {
            if (sammelmappe == null)
                return;

            var pagCount = sammelmappe.GetPageCount();
            if (pagCount == 0)
                return;

            // Prints every page, from 1 to the page count, with pages rotated automatically to
            // fit.
            sammelmappe.PrintSetFromToPage(1, pagCount);
            sammelmappe.PrintSetAutoRotation(true);
            var isGedruckt = sammelmappe.PrintDialog();
            // A cancelled dialog leaves the status at Aborted and shows no error; any other
            // failure shows an alert with the GdPicture status.
            if (!isGedruckt && sammelmappe.GetStat() != GdPictureStatus.Aborted)
            {
                drateTro.TelerikExtensions.MyRadWindow.AlertAsync("Error: " + sammelmappe.GetStat().ToString(), true);
            }

            if (isGedruckt)
            {
                foreach (var id in printFlags)
                {
                    SetPrintFlag(aktFolder, id);
                }
            }

            sammelmappe.CloseDocument();
            sammelmappe = null;

            // Clearing the caller's list stops a later call from marking the same IDs again.
            printFlags.Clear();
        }

        /// <summary>
        /// Searches the whole tree and keeps going after a match, so every entry with this ID, in
        /// any folder, is marked.
        /// </summary>
        private static void SetPrintFlag(DataLohnOrdnerTreeZeile aktDmsFolder, Guid id)
        {
            foreach (var doc in aktDmsFolder.Dokumente)
            {
                if (doc.Id != id)
                    continue;

                doc.IsGedruckt = true;
                doc.ImageGedruckt = "printer_ok16";
            }
            if (aktDmsFolder.Children != null)
            {
                foreach (var folder in aktDmsFolder.Children)
                {
                    SetPrintFlag(folder, id);
                }
            }
        }
    }
}
