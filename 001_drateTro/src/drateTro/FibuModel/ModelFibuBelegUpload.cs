/*
 * Groups the scanned pages in TableBelege into documents and uploads each one to the storage web
 * API. Pages that are deleted or already uploaded are skipped, and the first remaining page is
 * made a cover sheet. Each cover sheet (IsBarcode) opens a group, and the pages after it are
 * merged into that group. Each group is saved as a compressed PDF and hashed with MyHash.Hash256,
 * then sent with the running queue number. When a reply arrives, the group's pages get the stored
 * file number, and IsUploadOk is set if the returned hash matches. UploadBelegeSync does all of
 * this on the calling thread. UploadBelege hands the groups to a lock-guarded list that a
 * BackgroundWorker drains, and page updates go back through Dispatcher.
 */
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.FibuModel {
    public class ModelFibuBelegUpload {

        #region "Private member"

        /// <summary>
        /// Dispatcher of the thread that owns TableBelege and MyBusyIndicator. It must be set
        /// before UploadBelege, because the worker sends page updates and the busy-indicator reset
        /// through it.
        /// </summary>
        public Dispatcher Dispatcher;
        /// <summary>
        /// Lock object for _queue; every read or write of the list takes this lock.
        /// </summary>
        private object _semUploadQueue;
        /// <summary>
        /// Queue number from the last upload reply, sent with the next request. It is written only
        /// inside the dispatcher callback, read by the worker, and set back to 0 by the completion
        /// handler.
        /// </summary>
        private int _dataAblageQueueLfdNr;
        /// <summary>
        /// Groups waiting for upload. The head stays in the list while it is being uploaded, so a
        /// non-empty list means a worker is still draining it.
        /// </summary>
        private List<DataBelegImport> _queue;
        #endregion

        public ModelFibuBelegUpload() {
            _semUploadQueue = new object();
            _queue = new List<DataBelegImport>();
        }

        /// <summary>
        /// Blocking variant: all groups are collected first, then uploaded one after another, and
        /// the queue number from each reply is carried into the next request.
        /// </summary>
        public void UploadBelegeSync() {
            DataBelegImport? qdoc = null;
            bool isErsterBeleg = true;
            var uploads = new List<DataBelegImport>();
            int queueLfdNr = 0;

            foreach (var doc in TableBelege) {
                if (doc.IsDeleted || doc.IsUploadOk) {
                    continue;
                }

                // This sets IsBarcode on the page itself, so the first pending page always opens a
                // group and stays a cover sheet in later runs.
                if (isErsterBeleg) {
                    doc.IsBarcode = true;
                    isErsterBeleg = false;
                }

                if (doc.IsBarcode) {
                    if (qdoc != null) {
                        uploads.Add(qdoc);
                        qdoc = null;
                    }

                    qdoc = new DataBelegImport();
                    qdoc.Barcode = doc.Barcode;
                    qdoc.Barcodes.AddRange(doc.Barcodes);
                    // The group takes the cover page's own document object, not a copy; the
                    // dispose check after the upload depends on this.
                    qdoc.Content = doc.Content;
                    qdoc.Periode = doc.Periode;
                    qdoc.SpecialFunction = doc.SpecialFunction;
                    qdoc.Notizfeld = doc.Notizfeld;
                    // The cover page's Seite is the group's key; after the upload it marks where
                    // the group's pages begin in TableBelege.
                    qdoc.Seite = doc.Seite;
                } else {
                    if (qdoc != null) {
                        // A cover sheet without a period takes it from the first following page
                        // that has one. For example, a cover with MinValue followed by a March
                        // page gives the group March.
                        if (qdoc.Periode == DateTime.MinValue) {
                            qdoc.Periode = doc.Periode;
                        }

                        // Each following page is merged into a new document that replaces the
                        // group's content, so a three-page group takes two merges.
                        GdPicture14.GdPicturePDF[] qdocs = { qdoc.Content, doc.Content };
                        var destDoc = qdoc.Content.MergeDocuments(qdocs);
                        qdoc.Content = destDoc;
                    }
                }
            }

            // The last group has no following cover sheet to flush it, so it is added here.
            if (qdoc != null) {
                uploads.Add(qdoc);
            }

            foreach (var upload in uploads) {
                // Fonts are packed and compression enabled before saving, and the saved bytes are
                // what gets hashed and sent.
                var stream = new MemoryStream();
                upload.Content.PackFonts();
                upload.Content.EnableCompression(true);
                upload.Content.SaveToStream(stream, true, true);
                stream.Seek(0, SeekOrigin.Begin);
                byte[] content = stream.ToArray();
                if (content == null) {
                    continue;
                }

                byte[] hash = MyHash.Hash256(content);

                var request = new AblageRequest();
                request.Barcodes.AddRange(upload.Barcodes);
                request.Monat = upload.Periode.Month;
                request.Jahr = upload.Periode.Year;
                request.SpecialFunction = upload.SpecialFunction;
                request.Notizfeld = upload.Notizfeld;
                request.Content = content;
                request.Command = AblageRequest.eCommand.UploadPdfFibuBeleg;
                request.DataAblageQueueLfdNr = queueLfdNr;

                var result = WebApi.WebApiAblage.Execute(AblageRequest.eCommand.UploadPdfFibuBeleg, request);
                // Without a reply or a file, the group's pages stay pending and keep their old
                // file number; the loop goes on with the next group.
                if (result != null && result.AblageFile != null) {
                    upload.AblageFileLfdNr = result.AblageFile.AblageFileLfdNr;
                    queueLfdNr = result.AblageFile.FkAblageQueueLfdNr;
                    // With a hash mismatch the pages still get the file number, but IsUploadOk
                    // stays false, so the next run uploads them again.
                    bool isHashOk = hash.SequenceEqual(result.Hash256);

                    bool isZugehoerig = false;
                    // Walks the whole table: membership starts at the page whose Seite equals the
                    // group's and ends at the next cover sheet that is not deleted. Deleted pages in
                    // that range are left unchanged.
                    foreach (var beleg in TableBelege) {
                        if (beleg.IsBarcode && !beleg.IsDeleted) {
                            isZugehoerig = false;
                        }
                        if (beleg.Seite == upload.Seite) {
                            isZugehoerig = true;
                        }
                        if (isZugehoerig && !beleg.IsDeleted) {
                            beleg.AblageFileLfdNr = upload.AblageFileLfdNr;
                            beleg.IsUploadOk = isHashOk;
                        }
                    }
                }

                // A single-page group holds the page's own document, which stays with the page;
                // only merged group documents are disposed.
                if (!TableBelege.Any(beleg => beleg.Content == upload.Content)) {
                    upload.Content.Dispose();
                }
            }

            // The queue is closed once after all groups, even when nothing was uploaded and
            // queueLfdNr is still 0.
            var closeRequest = new AblageRequest();
            closeRequest.DataAblageQueueLfdNr = queueLfdNr;
            WebApi.WebApiAblage.Execute(AblageRequest.eCommand.ClosePdfUploadQueue, closeRequest);
        }

        /// <summary>
        /// Asynchronous variant. Groups are queued, and only the call that finds the queue empty
        /// starts a worker, which drains the queue until it is empty. The busy indicator stays on
        /// until the last worker finishes.
        /// </summary>
        public void UploadBelege() {
            DataBelegImport? qdoc = null;
            // The indicator is cleared here only when no group is collected; otherwise the
            // worker's completion handler clears it.
            MyBusyIndicator.IsBusy = true;
            bool isErsterBeleg = true;
            foreach (var doc in TableBelege) {
                if (doc.IsDeleted || doc.IsUploadOk) {
                    continue;
                }

                if (isErsterBeleg) {
                    doc.IsBarcode = true;
                    isErsterBeleg = false;
                }

                if (doc.IsBarcode) {
                    if (qdoc != null) {
                        // AddToUploadQueue returns false only when the list was empty, and only
                        // then is a worker started. The first group starts a worker; a second
                        // group added while the first is still uploading just joins the list.
                        if (!AddToUploadQueue(qdoc)) {
                            var worker = new BackgroundWorker();
                            worker.DoWork += UploadDocument;
                            worker.RunWorkerCompleted += UploadDocumentCompleted;
                            worker.RunWorkerAsync();
                        }
                        qdoc = null;
                    }

                    qdoc = new DataBelegImport();
                    qdoc.Barcode = doc.Barcode;
                    qdoc.Barcodes.AddRange(doc.Barcodes);
                    // Unlike the blocking variant, the group gets a new PDF with the cover's pages
                    // cloned in (page numbers start at 1). The worker can then dispose it without
                    // touching the page's document.
                    qdoc.Content = new GdPicture14.GdPicturePDF();
                    qdoc.Content.NewPDF();
                    for (int i = 1; i <= doc.Content.GetPageCount(); i++) {
                        qdoc.Content.ClonePage(doc.Content, i);
                    }
                    qdoc.Periode = doc.Periode;
                    qdoc.Seite = doc.Seite;
                    qdoc.SpecialFunction = doc.SpecialFunction;
                    qdoc.Notizfeld = doc.Notizfeld;
                } else {
                    if (qdoc != null) {
                        if (qdoc.Periode == DateTime.MinValue) {
                            qdoc.Periode = doc.Periode;
                        }

                        GdPicture14.GdPicturePDF[] qdocs = { qdoc.Content, doc.Content };
                        var destDoc = qdoc.Content.MergeDocuments(qdocs);
                        qdoc.Content = destDoc;
                    }
                }
            }

            // qdoc is null here only when there was no pending page at all, because every pending
            // page either opens a group or joins one.
            if (qdoc != null) {
                if (!AddToUploadQueue(qdoc)) {
                    var worker = new BackgroundWorker();
                    worker.DoWork += UploadDocument;
                    worker.RunWorkerCompleted += UploadDocumentCompleted;
                    worker.RunWorkerAsync();
                }
            } else {
                MyBusyIndicator.IsBusy = false;
            }
        }

        /// <summary>
        /// Runs on the worker thread. It uploads the head of the list, removes it only afterwards,
        /// and loops while entries remain.
        /// </summary>
        private void UploadDocument(object sender, DoWorkEventArgs e) {
            bool isWeitere = true;
            // The setting is read once per worker run, so a change made meanwhile applies from the
            // next worker.
            var bildoptimierung = MySession.AktFibuEinstellungenGlobal.Fibu.ScannerBildoptimierung;

            while (isWeitere) {
                var docImport = GetNextUploadQueue();

                // Stark re-encodes every embedded image: bitonal images with CCITT4, colour images
                // with JPEG. Images deeper than 8 bits use quality 70; 8-bit images use 90 if
                // grayscale and 70 otherwise. For example, a 24-bit colour scan is saved at 70.
                if (bildoptimierung == DataGlobalEinstellungen.eScannerBildoptimierung.Stark) {
                    var imaging = new GdPicture14.GdPictureImaging();
                    docImport.Content.SetCompressionForBitonalImage(GdPicture14.PdfCompression.PdfCompressionCCITT4);
                    docImport.Content.SetCompressionForColorImage(GdPicture14.PdfCompression.PdfCompressionJPEG);

                    for (int page = 1; page <= docImport.Content.GetPageCount(); page++) {
                        docImport.Content.SelectPage(page);
                        int imageCount = docImport.Content.GetPageImageCount();
                        for (int imageIdx = 0; imageIdx < imageCount; imageIdx++) {
                            // ExtractPageImage takes a 1-based index; an id of 0 means nothing was
                            // extracted, and that image is skipped.
                            int imageId = docImport.Content.ExtractPageImage(imageIdx + 1);
                            if (imageId == 0) {
                                continue;
                            }

                            int bitDepth = docImport.Content.GetPageImageBitDepth(imageId);
                            if (bitDepth > 8) {
                                docImport.Content.SetJpegQuality(70);
                            } else if (bitDepth == 8) {
                                docImport.Content.SetJpegQuality(imaging.IsGrayscale(imageId) ? 90 : 70);
                            }

                            string resName = docImport.Content.GetPageImageResName(imageIdx);
                            docImport.Content.ReplaceImage(resName, imageId, false, true);
                            docImport.Content.AddImageFromGdPictureImage(imageId, false, false);
                            // Each extracted image is released after it replaces the page
                            // resource, so handles do not build up across pages.
                            imaging.ReleaseGdPictureImage(imageId);
                        }
                    }
                }

                var stream = new MemoryStream();
                docImport.Content.PackFonts();
                docImport.Content.EnableCompression(true);
                docImport.Content.SaveToStream(stream, true, true);
                stream.Seek(0, SeekOrigin.Begin);
                byte[] content = stream.ToArray();

                if (content != null) {
                    byte[] hash = MyHash.Hash256(content);

                    var request = new AblageRequest();
                    request.Barcodes.AddRange(docImport.Barcodes);
                    request.Monat = docImport.Periode.Month;
                    request.Jahr = docImport.Periode.Year;
                    request.SpecialFunction = docImport.SpecialFunction;
                    request.Notizfeld = docImport.Notizfeld;
                    request.Content = content;
                    request.Command = AblageRequest.eCommand.UploadPdfFibuBeleg;
                    request.DataAblageQueueLfdNr = _dataAblageQueueLfdNr;

                    var result = WebApi.WebApiAblage.Execute(AblageRequest.eCommand.UploadPdfFibuBeleg, request);
                    if (result != null && result.AblageFile != null) {
                        // Page marking runs on the dispatcher thread, and Wait blocks the worker
                        // until it is done. This way the next request already carries the new
                        // queue number.
                        Dispatcher.InvokeAsync(() => {
                            docImport.AblageFileLfdNr = result.AblageFile.AblageFileLfdNr;
                            _dataAblageQueueLfdNr = result.AblageFile.FkAblageQueueLfdNr;
                            bool isHashOk = hash.SequenceEqual(result.Hash256);

                            bool isZugehoerig = false;
                            foreach (var beleg in TableBelege) {
                                if (beleg.IsBarcode && !beleg.IsDeleted) {
                                    isZugehoerig = false;
                                }
                                if (beleg.Seite == docImport.Seite) {
                                    isZugehoerig = true;
                                }
                                if (isZugehoerig && !beleg.IsDeleted) {
                                    beleg.AblageFileLfdNr = docImport.AblageFileLfdNr;
                                    beleg.IsUploadOk = isHashOk;
                                }
                            }
                        }).Wait();
                    }
                }

                // Removal happens after the upload, so the list stays non-empty meanwhile and
                // UploadBelege does not start a second worker. Disposing affects only the group's
                // cloned document.
                isWeitere = RemoveFromUploadQueue(docImport);
                docImport.Content.Dispose();
            }
        }

        /// <summary>
        /// Closes the storage queue with the last number received and resets the number, so the
        /// next upload opens a new queue, then clears the busy indicator on the UI thread. When
        /// the worker failed, the entries it left are dropped, so the next upload starts a worker
        /// again, and the error is shown; their pages stay pending. While a worker started later
        /// still has entries to upload, nothing is done here; that worker's completion closes the
        /// queue.
        /// </summary>
        private void UploadDocumentCompleted(object sender, RunWorkerCompletedEventArgs e) {
            if (e.Error != null) {
                lock (_semUploadQueue) {
                    _queue.Clear();
                }
            }

            lock (_semUploadQueue) {
                if (_queue.Count > 0) {
                    return;
                }
            }

            var request = new AblageRequest();
            request.DataAblageQueueLfdNr = _dataAblageQueueLfdNr;
            WebApi.WebApiAblage.Execute(AblageRequest.eCommand.ClosePdfUploadQueue, request);
            _dataAblageQueueLfdNr = 0;

            Dispatcher.BeginInvoke(new Action(() => {
                MyBusyIndicator.IsBusy = false;
                if (e.Error != null) {
                    MyRadWindow.AlertAsync(e.Error.GetString(), true);
                }
            }));
        }

        /// <summary>
        /// Returns whether the list already held entries before this one was added, which tells the
        /// caller a worker is already running.
        /// </summary>
        private bool AddToUploadQueue(DataBelegImport doc) {
            lock (_semUploadQueue) {
                bool isRunning = _queue.Count > 0;
                _queue.Add(doc);
                return isRunning;
            }
        }

        /// <summary>
        /// Returns the head without removing it, or null on an empty list.
        /// </summary>
        private DataBelegImport? GetNextUploadQueue() {
            lock (_semUploadQueue) {
                if (_queue.Count > 0) {
                    return _queue[0];
                }
                return null;
            }
        }

        /// <summary>
        /// Removes the entry by reference and reports whether more remain; the worker uses that as
        /// its loop condition.
        /// </summary>
        private bool RemoveFromUploadQueue(DataBelegImport doc) {
            lock (_semUploadQueue) {
                if (_queue.Contains(doc)) {
                    _queue.Remove(doc);
                }
                return _queue.Count > 0;
            }
        }

        public Telerik.Windows.Controls.RadBusyIndicator MyBusyIndicator {
            get;
            set;
        } = null!;
        /// <summary>
        /// Pages in scan order; grouping depends on each cover sheet being followed directly by its
        /// pages.
        /// </summary>
        public RadObservableCollection<DataBelegImport> TableBelege {
            get;
            set;
        }
    }
}
