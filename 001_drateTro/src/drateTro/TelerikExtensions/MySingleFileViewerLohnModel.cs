/*
 * Backs a single-document viewer for payroll and travel documents. It holds the selected DMS
 * document, shows it in the parent's Telerik PDF viewer and writes new or changed content back
 * through the Lohn web API. Files come from an open dialog or from drag-and-drop. ConvertDocument
 * turns images into PDF, CombineDocument can merge them with the current document, SaveFile stores
 * them, and SelectDocument then reloads the result. Parent supplies the viewer, the save context
 * and the button refresh, so it must be set before documents are loaded or saved. AktPicturePdf
 * keeps a GdPicture copy of a loaded PDF, and SaveFileModification writes that copy back.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Lohn;
using GdPicture14;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.DragDrop;

namespace drateTro.TelerikExtensions
{
    public class MySingleFileViewerLohnModel
    {

        #region MyPdfViewer

        public MyScanner Scanner { get; set; }

        /// <summary>
        /// The currently selected document. Null means nothing is selected, and the clipboard,
        /// save, print, mail and combine actions then return early.
        /// </summary>
        public DataDmsDocumentBase? DmsDocumentBase { get; set; }

        /// <summary>
        /// Created once in the constructor and reused for every selection. It is loaded only when
        /// the selected document is a PDF, which is why SaveFileModification refuses any other
        /// format.
        /// </summary>
        public GdPicturePDF AktPicturePdf;


        public MySingleFileViewerLohnModel()
        {
            Scanner = new MyScanner();
            AktPicturePdf = new GdPicturePDF();
        }

        public void ClearDocument()
        {
            // If the viewer is not loaded yet, the method returns before DmsDocumentBase is reset,
            // so the selection survives.
            if (!MyPdfViewer.IsLoaded)
            {
                return;
            }
            MyPdfViewer.ClearDocument();
            DmsDocumentBase = null;
        }

        public void SelectDocument(DataDmsDocumentBase dmsDocumentLohn)
        {
            DmsDocumentBase = dmsDocumentLohn;
            // The selection is stored and the previous GdPicture document is closed before the
            // viewer check. A stale PDF is released even when nothing can be displayed.
            AktPicturePdf.CloseDocument();

            if (!MyPdfViewer.IsLoaded)
            {
                return;
            }
            MyPdfViewer.ClearDocument();

            // Content is fetched from the document cache. A null result leaves the viewer cleared,
            // and the parent's PDF flag and buttons are not touched.
            byte[] data = MyDocumentCache.GetDocument(DmsDocumentBase);
            if (data == null)
            {
                return;
            }
            if (dmsDocumentLohn.Dateiformat == MyGlobalEnums.eDateiformat.Pdf)
            {
                MemoryStream stream = new MemoryStream(data);
                stream.Seek(0, SeekOrigin.Begin);
                // The same bytes are loaded into AktPicturePdf, so edits made there can later be
                // saved by SaveFileModification. JavaScript is stripped from this copy only. The
                // stream is rewound afterwards because the GdPicture load may have moved its
                // position before the Telerik import reads it.
                AktPicturePdf.LoadFromStream(stream, true);
                AktPicturePdf.RemoveJavaScript();
                stream.Seek(0, SeekOrigin.Begin);

                PdfFormatProvider pdfFormatProvider = new PdfFormatProvider();
                // ReadOnDemand makes Telerik read page content lazily from the stream, so the
                // stream is left open and stays referenced by the imported document.
                pdfFormatProvider.ImportSettings = PdfImportSettings.ReadOnDemand;

                RadFixedDocument fixedDocument = pdfFormatProvider.Import(stream);
                MyPdfViewer.Document = fixedDocument;
                MyPdfViewer.GoToPage(1);

                // The flag is true only for native PDFs, which have an editable GdPicture copy.
                // Converted previews set it to false below.
                Parent.IsPdfLoaded = true;
                Parent?.CheckButtons();
                return;
            }

            // Any other format is converted to PDF for display only. If conversion returns null or
            // no bytes, the viewer stays empty but the flag and buttons are still updated.
            byte[] dataPdf = MyDocumentContentConverter.ConvertToPdf(data, DmsDocumentBase.Dateiformat);
            if (dataPdf != null && dataPdf.Length > 0)
            {
                MemoryStream stream = new MemoryStream(dataPdf);
                stream.Seek(0, SeekOrigin.Begin);

                PdfFormatProvider pdfFormatProvider = new PdfFormatProvider();
                pdfFormatProvider.ImportSettings = PdfImportSettings.ReadOnDemand;

                RadFixedDocument fixedDocument = pdfFormatProvider.Import(stream);
                MyPdfViewer.Document = fixedDocument;
                MyPdfViewer.GoToPage(1);
            }
            Parent.IsPdfLoaded = false;
            Parent?.CheckButtons();
        }

        #endregion

        #region Klassenfunktionen

        /// <summary>
        /// Writes the cached bytes to a temporary file and places that file on the clipboard as a
        /// file drop list, so pasting into a file window produces a real file.
        /// </summary>
        public void SaveCurrentDocumentToClipboard()
        {
            if (DmsDocumentBase == null)
            {
                return;
            }
            byte[] bytes = MyDocumentCache.GetDocument(DmsDocumentBase);
            if (bytes == null)
            {
                return;
            }
            string ext = DataAblageFile.ConvertFileExtension(DmsDocumentBase.Dateiformat);
            // GetTempFileName creates an empty .tmp file. Replace then swaps every ".tmp" in the
            // path for the extension derived from the document format, and the content is written
            // to that new path.
            string temporaryFile = Path.GetTempFileName().Replace(".tmp", ext);
            File.WriteAllBytes(temporaryFile, bytes);

            StringCollection filelist = new StringCollection();
            filelist.Add(temporaryFile);

            //  See: http://www.codeproject.com/KB/cs/SetClipboardFilesUsingCs.aspx
            //  The second 4 byte value must be set to 2 to ensure Windows
            //  thinks the source was cut and not copied.  This makes for a
            //  more elegant file move.

            byte[] copyEffect = new byte[] { 2, 0, 0, 0 };
            MemoryStream dropEffect = new MemoryStream();
            dropEffect.Write(copyEffect, 0, copyEffect.Length);

            System.Windows.DataObject data = new System.Windows.DataObject("Preferred DropEffect", dropEffect);
            data.SetFileDropList(filelist);

            System.Windows.Clipboard.Clear();

            // Passing true keeps the data object on the clipboard after the application exits.
            System.Windows.Clipboard.SetDataObject(data, true);
        }

        public void PrintCurrentDocument()
        {
            if (DmsDocumentBase == null)
            {
                return;
            }
        }

        public void MailCurrentDocument()
        {
            if (DmsDocumentBase == null)
            {
                return;
            }
        }

        public void SaveCurrentDocument(string dateiname)
        {
            if (DmsDocumentBase == null)
            {
                return;
            }
            try
            {
                byte[] bytes = MyDocumentCache.GetDocument(DmsDocumentBase);
                // A null result from the cache makes WriteAllBytes throw, and that error is
                // reported through the same error dialog as a write failure.
                File.WriteAllBytes(dateiname, bytes);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        /// <summary>
        /// Merges the current document (pages first) with content2 (appended) into one PDF. Both
        /// sides must be JPEG, PNG, TIFF or PDF; otherwise content2 is returned unchanged and
        /// dateiname is left untouched. On success dateiname loses its directory and gets a .pdf
        /// extension, e.g. "C:\scan\beleg.png" becomes "beleg.pdf".
        /// </summary>
        public byte[] CombineDocument(byte[] content2, ref string dateiname)
        {
            if (DmsDocumentBase == null)
            {
                return content2;
            }
            MyGlobalEnums.eDateiformat dateiformat2 = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
            if (DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Jpeg &&
                DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Png &&
                DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Tiff &&
                DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Pdf)
            {
                return content2;
            }
            if (dateiformat2 != MyGlobalEnums.eDateiformat.Jpeg &&
                dateiformat2 != MyGlobalEnums.eDateiformat.Png &&
                dateiformat2 != MyGlobalEnums.eDateiformat.Tiff &&
                dateiformat2 != MyGlobalEnums.eDateiformat.Pdf)
            {
                return content2;
            }
            try
            {
                byte[] content1 = MyDocumentCache.GetDocument(DmsDocumentBase);

                MemoryStream pdfStream1 = new MemoryStream();
                using (GdPicturePDF gdPicturePDF1 = new GdPicturePDF())
                {
                    using (GdPictureDocumentConverter documentConverter1 = new GdPictureDocumentConverter())
                    {
                        using (MemoryStream stream1 = new MemoryStream(content1))
                        {
                            using (MemoryStream stream2 = new MemoryStream(content2))
                            {
                                stream1.Seek(0, SeekOrigin.Begin);
                                stream2.Seek(0, SeekOrigin.Begin);
                                MemoryStream pdfStream2;
                                // A non-PDF current document is converted into a fresh stream. A
                                // PDF is fed to the merge directly from its source stream.
                                if (DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Pdf)
                                {
                                    pdfStream2 = new MemoryStream();
                                    MyGdPictureExtensions.ConvertToPDF(documentConverter1,
                                        stream1, DmsDocumentBase.Dateiformat, pdfStream2);
                                    pdfStream2.Seek(0, SeekOrigin.Begin);
                                }
                                else
                                {
                                    pdfStream2 = stream1;
                                }

                                MemoryStream pdfStream3;
                                if (dateiformat2 != MyGlobalEnums.eDateiformat.Pdf)
                                {
                                    pdfStream3 = new MemoryStream();
                                    MyGdPictureExtensions.ConvertToPDF(documentConverter1,
                                        stream2, dateiformat2, pdfStream3);
                                    pdfStream3.Seek(0, SeekOrigin.Begin);
                                }
                                else
                                {
                                    pdfStream3 = stream2;
                                }

                                // Argument order fixes page order: current document first, then
                                // the incoming file, written into pdfStream1.
                                gdPicturePDF1.Merge2Documents(pdfStream2, pdfStream3, pdfStream1);

                                dateiname = Path.GetFileNameWithoutExtension(dateiname) + ".pdf";
                                pdfStream1.Seek(0, SeekOrigin.Begin);
                                byte[] content = pdfStream1.ToArray();

                                gdPicturePDF1.Dispose();

                                return content;
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Any conversion or merge failure surfaces as InvalidDataException with a
                // translated message. OpenFile and OnAddDragDropFile catch it and show the error
                // dialog.
                throw new InvalidDataException(MyGlobal.GetTranslation("GlobalHeader-FehlerDateiformat"), ex);
            }
        }

        /// <summary>
        /// Only PNG, TIFF and JPEG are converted, judged by the file extension. PDF and every other
        /// format pass through unchanged. Example: "foto.jpg" with image bytes returns "foto.pdf"
        /// with PDF bytes and the directory removed.
        /// </summary>
        private (string dateiname, byte[] content) ConvertDocument(string dateiname, byte[] content)
        {
            MyGlobalEnums.eDateiformat dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
            if (dateiformat == MyGlobalEnums.eDateiformat.Pdf)
            {
                return (dateiname, content);
            }

            if (dateiformat == MyGlobalEnums.eDateiformat.Png ||
                dateiformat == MyGlobalEnums.eDateiformat.Tiff ||
                dateiformat == MyGlobalEnums.eDateiformat.Jpeg)
            {
                using (GdPictureDocumentConverter gdDocumentConverter = new GdPictureDocumentConverter())
                {
                    using (MemoryStream pdfStream = new MemoryStream(content))
                    {
                        pdfStream.Seek(0, SeekOrigin.Begin);
                        MemoryStream memoryStream = new MemoryStream();
                        MyGdPictureExtensions.ConvertToPDF(gdDocumentConverter,
                            pdfStream, dateiformat, memoryStream);
                        memoryStream.Seek(0, SeekOrigin.Begin);
                        return (Path.GetFileNameWithoutExtension(dateiname) + ".pdf", memoryStream.ToArray());
                    };
                };
            }
            return (dateiname, content);
        }

        public void OnScanFile()
        {
        }

        /// <summary>
        /// Saves the GdPicture copy, including any changes made to it, as the new content of the
        /// current document. This runs only for a stored document (non-empty Id) in PDF format. If
        /// GdPicture does not report OK, nothing is sent. The null file name lets SaveFile derive
        /// one from the save context.
        /// </summary>
        public void SaveFileModification(bool isSaveOnEmpty = false)
        {
            if (DmsDocumentBase == null || DmsDocumentBase.Id == Guid.Empty || DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Pdf)
            {
                return;
            }
            using (MemoryStream memoryStream = new MemoryStream())
            {
                if (AktPicturePdf.SaveToStream(memoryStream, true, true) != GdPictureStatus.OK)
                {
                    return;
                }
                memoryStream.Seek(0, SeekOrigin.Begin);
                SaveFile(DmsDocumentBase, memoryStream.ToArray(), null, isSaveOnEmpty);
            }
        }

        /// <summary>
        /// Returns true when the incoming file should be merged. That requires a current document
        /// in a mergeable format and a user who declines to overwrite it in the confirmation
        /// dialog.
        /// </summary>
        private bool CheckCombineDocument()
        {
            if (DmsDocumentBase == null)
            {
                return false;
            }
            if (DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Pdf &&
                DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Jpeg &&
                DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Png &&
                DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Tiff)
            {
                return false;
            }
            return !MyRadWindow.Confirm("GlobalHeader-FrageDokumentUeberschreiben", false, Parent);
        }

        public void OpenFile()
        {
            // The question is asked before the dialog opens, so the user answers it even if the
            // dialog is then cancelled.
            bool checkCombineDocument = CheckCombineDocument();

            Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Multiselect = false;
            dlg.Title = MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen");

            if (dlg.ShowDialog() == true)
            {
                try
                {
                    string displayName = dlg.FileName;
                    byte[] content = File.ReadAllBytes(displayName);
                    content = content.RemoveEncrpytion();
                    (displayName, content) = ConvertDocument(displayName, content);
                    // Conversion runs before the merge, so an image arriving here is usually
                    // already a PDF. CombineDocument accepts either form.
                    if(checkCombineDocument)
                    {
                        content = CombineDocument(content, ref displayName);
                    }
                    // The current document is passed as the source: one with an Id is updated,
                    // otherwise a new one is inserted. The returned document is then selected to
                    // refresh the viewer.
                    DataDmsDocumentBase dmsDocumentLohnAlt = SaveFile(DmsDocumentBase, content, displayName);
                    SelectDocument(dmsDocumentLohnAlt);
                }
                catch (Exception ex)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
                }
            }
            // Runs after cancel and after errors too, so the buttons always reflect the final
            // state.
            Parent.CheckButtons();
        }

        public void OnAddDragDropFile(DragEventArgs e)
        {
            try
            {
                string displayName = MyDragDropExtension.GetFileName(e);
                byte[] content = MyDragDropExtension.GetFileContent(e);
                content = content.RemoveEncrpytion();

                // This early return leaves the method before the button refresh at its end.
                if (string.IsNullOrWhiteSpace(displayName) || content == null)
                {
                    return;
                }

                (displayName, content) = ConvertDocument(displayName, content);
                // Unlike OpenFile, the overwrite question comes after the dropped file has been
                // read and converted.
                bool checkCombineDocument = CheckCombineDocument();
                if (checkCombineDocument)
                {
                    content = CombineDocument(content, ref displayName);
                }
                DataDmsDocumentBase dmsDocumentLohnAlt = SaveFile(DmsDocumentBase, content, displayName);
                SelectDocument(dmsDocumentLohnAlt);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
            }
            Parent.CheckButtons();
        }

        /// <summary>
        /// Gets the save context from the parent's MySaveFile delegate. A read-only context returns
        /// the source unchanged, and a travel context is handed to SaveFileReise. Otherwise it
        /// builds a payroll document from the context, inserts or updates it through the web API,
        /// and checks the server's hash against the local content.
        /// </summary>
        private DataDmsDocumentBase SaveFile(DataDmsDocumentBase? dmsDocumentSource, byte[] content, string? dateiname, bool isSaveOnEmpty = false)
        {
            DataMySingleFileViewerLohn data = Parent?.MySaveFile.Invoke();
            if (data.IsReadOnly)
            {
                return dmsDocumentSource;
            }
            if (data.AktReise != null)
            {
                return SaveFileReise(data, dmsDocumentSource, content, dateiname);
            }
            // With no file name given, one is derived from the session using the employee, the
            // document type table and the Postart number.
            if (string.IsNullOrWhiteSpace(dateiname) && data.TableDokumenttyp != null)
            {
                dateiname = MySession.GetDateiname(
                    data.FkMandantMitarbeiterLfdNr,
                    data.TableDokumenttyp,
                    data.LohnPersonalakteStichwortPostartLfdNr);
            }

            DataDmsDocumentLohn dmsDocumentDest = new DataDmsDocumentLohn();
            dmsDocumentDest.Bemerkung = data.Bezeichnung ?? "";
            // An empty name yields the format Unbekannt and an empty Dateiname, so the format
            // depends entirely on the name's extension.
            dmsDocumentDest.Dateiformat = string.IsNullOrWhiteSpace(dateiname) ? MyGlobalEnums.eDateiformat.Unbekannt : DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
            dmsDocumentDest.Dateiname = string.IsNullOrWhiteSpace(dateiname) ? "" : Path.GetFileName(dateiname);
            // Missing dates become DateTime.MinValue and a missing period gives Monat and Jahr 0.
            // A period in month 3 gives Monat 3 and the period's year.
            dmsDocumentDest.DatumDokument = (data.DatumDokument == null ? DateTime.MinValue : data.DatumDokument.Value);
            dmsDocumentDest.ZeitraumMonatserfassung = (data.ZeitraumMonatserfassung == null ? DateTime.MinValue : data.ZeitraumMonatserfassung.Value);
            dmsDocumentDest.Monat = data.ZeitraumDokument == null ? 0 : data.ZeitraumDokument.Value.Month;
            dmsDocumentDest.Jahr = data.ZeitraumDokument == null ? 0 : data.ZeitraumDokument.Value.Year;
            dmsDocumentDest.FkLohnPersonalakteStichwortPostartLfdNr = data.LohnPersonalakteStichwortPostartLfdNr;
            dmsDocumentDest.MandantMitarbeiterLfdNr = data.FkMandantMitarbeiterLfdNr;
            dmsDocumentDest.FkArbeitsmittelStammArbeitsmittelLfdNr = data.FkArbeitsmittelStammLfdNr;
            dmsDocumentDest.IsSchnellstmoeglichBearbeiten = data.IsSchnellstmoeglichBearbeiten;
            dmsDocumentDest.IsNichtFuerMonatserfassung = data.IsNichtFuerMonatserfassung;
            dmsDocumentDest.IsAlteVersion = data.IsAlteVersion;
            dmsDocumentDest.FkLohnMonatsdatenVorerfassungContainerLfdNr = data.FkLohnMonatsdatenVorerfassungContainerLfdNr;

            // When no Postart is set (below 1), one is taken from the document type table. The
            // loop does not stop at the first match, so the last positive entry wins: entries 0,
            // 5, 7 give 7.
            if (dmsDocumentDest.FkLohnPersonalakteStichwortPostartLfdNr < 1 && data.TableDokumenttyp != null)
            {
                foreach (DataLohnBridalorDokumenttyp item in data.TableDokumenttyp)
                {
                    if (item.FkLohnPersonalakteStichwortPostartLfdNr > 0)
                    {
                        dmsDocumentDest.FkLohnPersonalakteStichwortPostartLfdNr = item.FkLohnPersonalakteStichwortPostartLfdNr;
                    }
                }
            }

            // Empty content returns the unsaved document with an empty Id. The exception is
            // isSaveOnEmpty with a stored source, where an update with empty content is still
            // sent.
            if (content == null || content.Length == 0)
            {
                if (!isSaveOnEmpty || dmsDocumentSource == null || dmsDocumentSource.Id == Guid.Empty)
                {
                    return dmsDocumentDest;
                }
            }

            // The local SHA-256 is compared with the hash the server returns, to confirm the
            // stored bytes match.
            byte[] hash = MyHash.Hash256(content);
            LohnResult? lohnResult;
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.WorkflowAufgabe = data.WorkflowAufgabe;
            lohnRequest.LohnPersonalakteDatei = dmsDocumentDest;
            lohnRequest.Content = content;
            lohnRequest.MitarbeiterportalDokumentPosteingang = data.AktPosteingang;

            // A source without an Id is inserted. The new Id comes from the result, or stays
            // Guid.Empty if none was returned. The first returned inbox entry's keys and metadata
            // are copied back into the context's current inbox record.
            if (dmsDocumentSource == null || dmsDocumentSource.Id == Guid.Empty)
            {
                lohnResult = WebApiLohn.Execute(data.CmdInsert, lohnRequest);
                dmsDocumentDest.Id = lohnResult?.LohnPersonalakteDatei == null ? Guid.Empty : lohnResult.LohnPersonalakteDatei.Id;

                if (lohnResult?.MitarbeiterportalDokumentPosteingang != null && lohnResult.MitarbeiterportalDokumentPosteingang.Count > 0)
                {
                    data.AktPosteingang.MitarbeiterportalDokumentPosteingangLfdNr = lohnResult.MitarbeiterportalDokumentPosteingang[0].MitarbeiterportalDokumentPosteingangLfdNr;
                    data.AktPosteingang.FkInternetMandantMitarbeiterLfdNr = lohnResult.MitarbeiterportalDokumentPosteingang[0].FkInternetMandantMitarbeiterLfdNr;
                    data.AktPosteingang.CreationDate = lohnResult.MitarbeiterportalDokumentPosteingang[0].CreationDate;
                    data.AktPosteingang.BelegId = lohnResult.MitarbeiterportalDokumentPosteingang[0].BelegId;
                }
            }
            else
            {
                // An update keeps the source Id, replaces the local fields with the server's copy
                // and clears the cache entry, so the next SelectDocument fetches the new bytes.
                lohnRequest.LohnPersonalakteDatei.Id = dmsDocumentSource.Id;
                lohnResult = WebApiLohn.Execute(data.CmdUpdate, lohnRequest);
                dmsDocumentDest.CopyFrom(lohnResult.LohnPersonalakteDatei);
                MyDocumentCache.ClearDocument(dmsDocumentSource);
            }

            // A missing or different hash raises an alert, but the document is still returned and
            // selected. Only a verified save updates the save button.
            if (lohnResult?.Hash256 == null || !hash.SequenceEqual(lohnResult.Hash256))
            {
                MyRadWindow.AlertAsync("GlobalHeader-FehlerDateiSpeichern");
            }
            else if (data.BtnSpeichern != null)
            {
                // The save button is enabled only when a Postart number is set and the document
                // date is not DateTime.MinValue.
                bool result = (data.LohnPersonalakteStichwortPostartLfdNr > 0 && data.DatumDokument != DateTime.MinValue);
                data.BtnSpeichern.IsEnabled = result;
            }
            return dmsDocumentDest;
        }

        /// <summary>
        /// Saves a travel-expense file. Without a name it uses the trip number, today's date as
        /// yyyyMMdd and a .pdf extension. Bemerkung is the name without its extension. Nothing is
        /// sent when the content is null or empty; the unsaved document is returned instead.
        /// </summary>
        private DataDmsDocumentBase SaveFileReise(DataMySingleFileViewerLohn data ,DataDmsDocumentBase? dmsDocumentSource, byte[] content, string? dateiname)
        {
            if (string.IsNullOrWhiteSpace(dateiname))
            {
                dateiname = data.AktReise.Reisenummer + " " + DateTime.Now.ToString("yyyyMMdd") + ".pdf";
            }
            DataDmsDocumentReise dmsDocumentDest = new DataDmsDocumentReise();
            dmsDocumentDest.Bemerkung = Path.GetFileNameWithoutExtension(dateiname);
            dmsDocumentDest.Dateiformat = DataAblageFile.ConvertFileExtension(Path.GetExtension(dateiname));
            dmsDocumentDest.Dateiname = Path.GetFileName(dateiname);
            dmsDocumentDest.FkReisekostenReiseStammLfdNr = data.AktReise.ReisekostenReiseStammLfdNr;

            if (content != null && content.Length > 0)
            {
                byte[] hash = MyHash.Hash256(content);
                LohnResult lohnResult;
                LohnRequest lohnRequest = new LohnRequest();
                lohnRequest.ReisekostenReiseDatei = dmsDocumentDest;
                lohnRequest.Content = content;

                if (dmsDocumentSource == null || dmsDocumentSource.Id == Guid.Empty)
                {
                    lohnResult = WebApiLohn.Execute(data.CmdInsert, lohnRequest);
                    // Both insert and update replace the local fields with the server's copy of
                    // the travel file. An update also clears the cache for the source.
                    dmsDocumentDest.CopyFrom<DataDmsDocumentReise>(lohnResult.ReisekostenDatei);
                }
                else
                {
                    lohnRequest.ReisekostenReiseDatei.Id = dmsDocumentSource.Id;
                    lohnResult = WebApiLohn.Execute(data.CmdUpdate, lohnRequest);
                    dmsDocumentDest.CopyFrom<DataDmsDocumentReise>(lohnResult.ReisekostenDatei);
                    MyDocumentCache.ClearDocument(dmsDocumentSource);
                }

                // A differing hash only shows an alert; the document is still returned.
                if (!hash.SequenceEqual(lohnResult.Hash256))
                {
                    MyRadWindow.AlertAsync("GlobalHeader-FehlerDateiSpeichern");
                }
            }
            return dmsDocumentDest;
        }

        #endregion

        /// <summary>
        /// The owning control. It provides the viewer, the save-context delegate, the PDF flag and
        /// the button refresh.
        /// </summary>
        public MySingleFileViewerLohn? Parent { get; set; }
        private RadPdfViewer MyPdfViewer
        {
            get
            {
                // Null whenever Parent is null.
                return Parent?.MyPdfViewer;
            }
        }

    }
}
