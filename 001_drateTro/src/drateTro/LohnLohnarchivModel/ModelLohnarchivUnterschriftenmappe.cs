/*
 * Drives a page that lists Unterschriftsmappe documents for one year, filtered by document status,
 * and moves selected documents through printing, PDF export, scanning or file import, and reset.
 * Command handlers prepare state in FilesToPrint or PdfsToUpload, then ask the page to run a
 * background action. BeginRefresh makes the web API calls for that action, and EndRefresh turns
 * the results into a grid reload, a print job, save dialogs or alerts. Both methods branch on
 * BackgroundAction, so the lists that BeginRefresh fills must still hold that action's data when
 * EndRefresh reads them. The handlers then request RefreshChildPage, which reloads the list and
 * rebuilds the action buttons.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn.Vorlage;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Vintasoft.Twain;

namespace drateTro.LohnLohnarchivModel
{
    public class ModelLohnarchivUnterschriftenmappe : ModelLohnarchivBase
    {
        /// <summary>
        /// Must be set before any command or refresh runs; only the SelectedDocumentStatus setter
        /// guards against it being null.
        /// </summary>
        public PageLohnLohnarchivUnterschriftenmappe ParentPage;
        /// <summary>
        /// Holds the latest web API result from BeginRefresh; in the Print, ExportPdf and Import
        /// loops every item's call overwrites it, so each item's outcome is read right after its
        /// own call.
        /// </summary>
        private privoRo.Lohn.LohnResult _result;
        /// <summary>
        /// Re-initialised from each list-load result and read by CheckButtons, so button access
        /// follows the most recent RefreshChildPage.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        private DataCombobox<MyGlobalEnums.eStatusDokumentMitVorlage> _selectedDocumentStatus;
        private bool _isStatusGedruckt;
        private DelegateCommand _commandPrintButton;
        private DelegateCommand _commandExportButton;
        private RadObservableCollection<RadMenuItem> _contextMenuItems;
        private DelegateCommand _commandReset;
        private DelegateCommand _commandDateiEinlesen;
        private DelegateCommand _commandScan;

        public ModelLohnarchivUnterschriftenmappe()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            TableDokumente = new RadObservableCollection<DataVorlageUnterschriftsmappe>();
            TableStatusDokumentMitVorlage = new RadObservableCollection<DataCombobox<MyGlobalEnums.eStatusDokumentMitVorlage>>(MyGlobalEnums.TableStatusDokumentMitVorlage);
            // At this point ParentPage is still null, so the setter skips its refresh request; if
            // the table has no Bereitgestellt entry, the selection stays null and CheckButtons
            // adds no buttons.
            this.SelectedDocumentStatus = this.TableStatusDokumentMitVorlage.FirstOrDefault(a => a.Wert == MyGlobalEnums.eStatusDokumentMitVorlage.Bereitgestellt);

            ActionButtons = new RadObservableCollection<ContentControl>();

            // Owns the Scanner used by ExecuteScan; the same instance is handed to DlgScanPage.
            Model = new MySingleFileViewerModelLohn();
            // Filled by ExecuteDateiEinlesen or ExecuteScan and consumed by the Import action; the
            // Ids must be Guid strings.
            PdfsToUpload = new List<UploadRequest>();
            // Filled per selected row by the Print and ExportPdf branches of BeginRefresh; the
            // print and export handlers clear it before starting.
            FilesToPrint = new List<UploadRequest>();
        }



        /// <summary>
        /// Does the web API work for the current BackgroundAction and stores the outcome in
        /// _result, FilesToPrint or PdfsToUpload for EndRefresh to apply.
        /// </summary>
        public override void BeginRefresh()
        {
            // Cleared first so no branch starts with the result of an earlier action.
            _result = null;
            if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                var tempRequest = new privoRo.Lohn.LohnRequest();
                tempRequest.VorlageFilter = new DataVorlageFilter();
                // For Jahr = Y the filter spans Y-01-01 through Y-12-31, the whole year of the
                // main model.
                tempRequest.VorlageFilter.VonDatum = new DateTime(ParentPage.MainModel.Jahr, 1, 1);
                tempRequest.VorlageFilter.BisDatum = new DateTime(this.ParentPage.MainModel.Jahr, 12, 31);
                // With no status selected the query falls back to Bereitgestellt, the same default
                // the constructor selects.
                tempRequest.VorlageFilter.StatusDokument = this.SelectedDocumentStatus == null ?
                    MyGlobalEnums.eStatusDokumentMitVorlage.Bereitgestellt : this.SelectedDocumentStatus.Wert;
                _result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllLohnarchivUnterschriftsmappe, tempRequest);
                // Access rights come from this list result, so they are only refreshed on
                // RefreshChildPage.
                _zugriffsrechte.Init(_result);
            }
            else if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.Print)
            {
                // Each selected row gets its own update call, which sets it to Gedruckt and
                // returns its content. Example: rows 17 and 23, where 23 fails, give FilesToPrint
                // = [17 ok with data, 23 failed]; EndRefresh alerts about 23 and prints only 17.
                foreach (var item in this.ParentPage.GridDokumente.SelectedItems)
                {
                    if (item is DataVorlageUnterschriftsmappe itemA)
                    {
                        var tempFilter = new DataVorlageFilter();
                        tempFilter.StatusDokument = MyGlobalEnums.eStatusDokumentMitVorlage.Gedruckt;
                        tempFilter.ListeAblageFileLfdNr = new List<int>() { itemA.FkAblageFileLfdNr };
                        var tempRequest = new privoRo.Lohn.LohnRequest();
                        tempRequest.VorlageFilter = tempFilter;
                        _result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateLohnarchivUnterschriftsmappen, tempRequest);
                        var file = new UploadRequest() { Id = itemA.FkAblageFileLfdNr.ToString() };
                        // The success flag and the returned content travel together, so EndRefresh
                        // can merge only the successful files.
                        file.IsSuccessfullyUploaded = _result.Fehlermeldung == privoRo.Lohn.LohnResultXamarin.eFehlermeldung.KeinFehler;
                        file.Data = _result.Content;
                        this.FilesToPrint.Add(file);
                    }
                }
            }
            else if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.Import)
            {
                // new Guid(item.Id) throws FormatException if an Id is not in Guid format, which
                // ends the loop for all remaining items.
                foreach (var item in this.PdfsToUpload)
                {
                    var filter = new DataVorlageFilter();
                    filter.BarcodeGuid = new Guid(item.Id);
                    var tempRequest = new privoRo.Lohn.LohnRequest();
                    tempRequest.VorlageFilter = filter;
                    // The PDF bytes go in Content and the Guid from the barcode in the filter, so
                    // the server can match the document to its record.
                    tempRequest.Content = item.Data;
                    _result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.ImportLohnarchivUnterschriftsmappen, tempRequest);
                    item.IsSuccessfullyUploaded = _result.Fehlermeldung == privoRo.Lohn.LohnResultXamarin.eFehlermeldung.KeinFehler;
                }
            }
            else if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.ExportPdf)
            {
                // Sends the same status update as Print, so exporting also marks every selected
                // row as Gedruckt.
                foreach (var item in ParentPage.GridDokumente.SelectedItems)
                {
                    if (item is DataVorlageUnterschriftsmappe itemA)
                    {
                        var tempFilter = new DataVorlageFilter();
                        tempFilter.StatusDokument = MyGlobalEnums.eStatusDokumentMitVorlage.Gedruckt;
                        tempFilter.ListeAblageFileLfdNr = new List<int>() { itemA.FkAblageFileLfdNr };
                        var tempRequest = new privoRo.Lohn.LohnRequest();
                        tempRequest.VorlageFilter = tempFilter;
                        _result = WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateLohnarchivUnterschriftsmappen, tempRequest);
                        var file = new UploadRequest() { Id = itemA.FkAblageFileLfdNr.ToString() };
                        file.IsSuccessfullyUploaded = _result.Fehlermeldung == privoRo.Lohn.LohnResultXamarin.eFehlermeldung.KeinFehler;
                        file.Data = _result.Content;
                        this.FilesToPrint.Add(file);
                    }
                }
            }
        }

        /// <summary>
        /// Applies what BeginRefresh produced for the same BackgroundAction on the page, then
        /// rebuilds the action buttons.
        /// </summary>
        public override void EndRefresh()
        {
            bool flag;
            if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
            {
                // The grid contents are replaced by the loaded list; _result is read with ?. in
                // case no result was stored.
                TableDokumente.Replace(_result?.VorlageUnterschriftsmappe);
                foreach (var item in this.TableDokumente)
                {
                    // Each listed item's cache entry is cleared, so views show the reloaded state
                    // instead of a cached copy.
                    MyDocumentCache.ClearDocument(item);
                }
            }
            else if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.Print)
            {
                // Collects the Ids of failed rows into one message, one Id per line after the
                // translated header.
                if (this.FilesToPrint.Any(a => a.IsSuccessfullyUploaded == false))
                {
                    var text = MyGlobal.GetTranslation("GlobalHeader-MindestensEinFehler");
                    foreach (var file in this.FilesToPrint.Where(a => a.IsSuccessfullyUploaded == false))
                    {
                        text += "\n " + file.Id;
                    }

                    // The call is not awaited; printing of the successful files below does not
                    // depend on the alert.
                    MyRadWindow.AlertAsync(text);
                }

                // Only successful files are merged into one PDF, and only a non-null merge result
                // is sent to the printer.
                var mergedDocument = MyPDFHelper.MergeDocuments(this.FilesToPrint.Where(a => a.IsSuccessfullyUploaded == true).Select(a => a.Data).ToArray());
                if (mergedDocument != null)
                {
                    var pdf = new GdPicture14.GdPicturePDF();
                    pdf.LoadFromStream(new MemoryStream(mergedDocument), false);
                    MyDocumentPrintFactory.PrintDocuments(pdf, null, new List<Guid>());
                }
                // Reloads with the current status filter, so rows just marked Gedruckt are fetched
                // with their new status.
                ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
            else if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.Import)
            {
                // Uploads that the server rejected are listed by their Guid Id, and the user is
                // offered to save them.
                if (this.PdfsToUpload.Any(a => a.IsSuccessfullyUploaded == false))
                {
                    var text = MyGlobal.GetTranslation("GlobalHeader-DatensaetzeNichtZugeordnet");
                    foreach (var item in this.PdfsToUpload.Where(a => a.IsSuccessfullyUploaded == false))
                    {
                        text += "\n " + item.Id;
                    }

                    // The question is appended to the dialog text, after the list of Ids.
                    text += "\nMöchten Sie die nicht zugeordneten Dokumente speichern?";
                    flag = false;
                    // The Closed callback runs when the user answers; only an explicit OK
                    // (DialogResult true) leads to the save, and null or false counts as No.
                    RadWindow.Confirm(new DialogParameters()
                    {
                        Header = MyGlobal.GetTranslation("GlobalHeader-DatensaetzeNichtZugeordnet"),
                        Content = text,
                        CancelButtonContent = MyGlobal.GetTranslation("GlobalLabel-Nein"),
                        OkButtonContent = MyGlobal.GetTranslation("Global-Ja"),
                        Closed = (windowSender, args) =>
                        {
                            flag = args.DialogResult ?? false;
                            if (flag)
                            {
                                // Only the unmatched PDFs are merged, so the saved file holds
                                // exactly the pages the server could not assign.
                                var mergedDocument = MyPDFHelper.MergeDocuments(this.PdfsToUpload.Where(a => a.IsSuccessfullyUploaded == false).Select(a => a.Data).ToArray());
                                var saveFileDialog = new RadSaveFileDialog();
                                saveFileDialog.Filter = "PDF-File (*.pdf)|*.pdf";
                                // The default name carries the current date and time, so repeated
                                // downloads get distinct suggestions.
                                saveFileDialog.FileName = $"Unterschriftsmappe_Download_{System.DateTime.Now.ToString("ddMMyyyy")}_{System.DateTime.Now.ToString("hhmmss")}.pdf";
                                saveFileDialog.FilterIndex = 0;
                                saveFileDialog.DefaultExt = "pdf";
                                saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                                if (saveFileDialog.ShowDialog().GetValueOrDefault())
                                {
                                    try
                                    {
                                        // Any write error is caught and reported through
                                        // DlgException instead of leaving the handler.
                                        File.WriteAllBytes(saveFileDialog.FileName, mergedDocument);
                                        MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false);
                                    }
                                    catch (Exception ex)
                                    {
                                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                                    }
                                }
                            }
                        }
                    });
                }

                // Requested right after the Confirm call, independent of the answer given inside
                // Closed.
                ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
            else if (this.BackgroundAction == MyBackgroundWorkerPage.eAction.ExportPdf)
            {
                // Error reporting matches the Print branch; the successful files are then saved
                // instead of printed.
                if (this.FilesToPrint.Any(a => a.IsSuccessfullyUploaded == false))
                {
                    var text = MyGlobal.GetTranslation("GlobalHeader-MindestensEinFehler");
                    foreach (var file in this.FilesToPrint.Where(a => a.IsSuccessfullyUploaded == false))
                    {
                        text += "\n " + file.Id;
                    }

                    MyRadWindow.AlertAsync(text);
                }

                var mergedDocument = MyPDFHelper.MergeDocuments(this.FilesToPrint.Where(a => a.IsSuccessfullyUploaded == true).Select(a => a.Data).ToArray());
                if (mergedDocument == null)
                {
                    // Returning here also skips the refresh request and the CheckButtons call
                    // below.
                    return;
                }

                var saveFileDialog = new RadSaveFileDialog();
                saveFileDialog.Filter = "PDF-File (*.pdf)|*.pdf";
                saveFileDialog.FileName = $"Unterschriftsmappe_Export_{System.DateTime.Now.ToString("ddMMyyyy")}_{System.DateTime.Now.ToString("hhmmss")}.pdf";
                saveFileDialog.FilterIndex = 0;
                saveFileDialog.DefaultExt = "pdf";
                saveFileDialog.InitialDirectory = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                if (saveFileDialog.ShowDialog().GetValueOrDefault())
                {
                    try
                    {
                        File.WriteAllBytes(saveFileDialog.FileName, mergedDocument);
                        MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false);
                    }
                    catch (Exception ex)
                    {
                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                    }
                }
                ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
            // Runs after every branch except the early return in ExportPdf.
            CheckButtons();
        }

        /// <summary>
        /// Rebuilds ActionButtons from scratch on every call, so buttons never pile up across
        /// refreshes.
        /// </summary>
        public override void CheckButtons()
        {
            base.CheckButtons();

            ActionButtons.Clear();

            // Without the Schreiben right the list stays empty after the Clear above, so no action
            // buttons are shown.
            if (!_zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Unterschriftsmappe#Schreiben"))
            {
                return;
            }
            // Bereitgestellt offers print (with export), Gedruckt offers scan (with file import)
            // and reset, and both Gescannt states offer only reset; Unbekannt, other values and
            // null offer nothing.
            switch (this.SelectedDocumentStatus?.Wert)
            {
                case MyGlobalEnums.eStatusDokumentMitVorlage.Unbekannt:
                    break;

                case MyGlobalEnums.eStatusDokumentMitVorlage.Bereitgestellt:
                    ActionButtons.Add(this.GetPrintButton());
                    break;

                case MyGlobalEnums.eStatusDokumentMitVorlage.Gedruckt:
                    ActionButtons.Add(this.GetScannenButton());
                    ActionButtons.Add(this.GetUndoButton());
                    break;

                case MyGlobalEnums.eStatusDokumentMitVorlage.GescanntOk:
                    ActionButtons.Add(this.GetUndoButton());
                    break;

                case MyGlobalEnums.eStatusDokumentMitVorlage.GescanntNachbearbeitung:
                    ActionButtons.Add(this.GetUndoButton());
                    break;

                default:
                    break;
            }
        }

        #region Exportieren

        /// <summary>
        /// Clears earlier results so the ExportPdf action only sees the rows selected now.
        /// </summary>
        private void ExecuteExportButton(object obj)
        {
            this.FilesToPrint.Clear();
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.ExportPdf);
        }



        #endregion

        #region Drucken

        /// <summary>
        /// Clears earlier results so the Print action only sees the rows selected now.
        /// </summary>
        private void ExecutePrintButton(object obj)
        {
            this.FilesToPrint.Clear();
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.Print);
        }



        /// <summary>
        /// The primary click prints; the sub-action exports the same selection as a PDF.
        /// </summary>
        public ContentControl GetPrintButton()
        {
            return new MyBridalorSplitButton()
            {
                PrimaryBezeichnung = MyGlobal.GetTranslation("GlobalHeader-Drucken"),
                IconUnicode = MyLBImageButtonIconType.Print,
                PrimaryCommand = this.CommandPrintButton,
                SubActions = new List<SubAction>()
                {
                    new SubAction()
                    {
                        IconUnicode = MyLBImageButtonIconType.FilePdf,
                        Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Exportieren"),
                        Command = this.CommandExportButton
                    }
                },
            };
        }



        /// <summary>
        /// The primary click scans through ExecuteScan; the sub-action reads a PDF file through
        /// ExecuteDateiEinlesen.
        /// </summary>
        public MyBridalorSplitButton GetScannenButton()
        {
            return new MyBridalorSplitButton()
            {
                IconUnicode = MyLBImageButtonIconType.ScannerImage,
                PrimaryBezeichnung = MyGlobal.GetTranslation("GlobalHeader-Scannen"),
                PrimaryCommand = this.CommandScan,
                SubActions = new List<SubAction>()
                {
                    new SubAction()
                    {
                        Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-DateiEinlesen"),
                        IconUnicode = "upload",
                        Command = this.CommandDateiEinlesen
                    }
                },
            };
        }

        /// <summary>
        /// The left margin depends on how many buttons are already in the list. Example: for
        /// Gedruckt the scan button comes first, so reset gets a margin of 10; for GescanntOk reset
        /// is alone and gets 0.
        /// </summary>
        public MyLBFontAwesomeButton GetUndoButton()
        {
            return new MyLBFontAwesomeButton
            {
                Unicode = MyLBImageButtonIconType.RotateLeft,
                Content = MyGlobal.GetTranslation("GlobalHeader-Zuruecksetzen"),
                Margin = new Thickness(ActionButtons.Count > 0 ? 10 : 0, 0, 0, 0),
                Command = this.CommandReset
            };
        }

        #endregion

        #region Datei einlesen

        /// <summary>
        /// Reads one PDF file, splits it by barcode on a worker task, and then starts the Import
        /// action on the dispatcher.
        /// </summary>
        private void ExecuteDateiEinlesen(object obj)
        {
            var openFileDialog = new RadOpenFileDialog() { Filter = MyGlobal.GetTranslation("Filter-PdfBelege") };
            openFileDialog.ShowDialog();
            // Cleared before the dialog result is checked, so cancelling leaves PdfsToUpload
            // empty.
            this.PdfsToUpload.Clear();
            if (openFileDialog.DialogResult.GetValueOrDefault())
            {
                // The busy indicator is set here and reset on the dispatcher in both the success
                // and the error path.
                this.ParentPage.ToolbarItems.MyBusyIndicator.IsBusy = true;

                // The file is read fully into memory before the task starts, so the task only
                // works on the byte array.
                var stream = openFileDialog.OpenFile();
                byte[] fileBytes = StreamToByteArray(stream);

                // Splitting runs off the UI thread. The busy state is reset, and the Import refresh or
                // on an error the error dialog is shown, through the Dispatcher.
                Task.Run(async () =>
                {
                    try
                    {
                        await ExecuteDateiEinlesenAsync(fileBytes);
                        ParentPage.Dispatcher.Invoke(() =>
                        {
                            this.ParentPage.ToolbarItems.MyBusyIndicator.IsBusy = false;
                            // Import is started only after the split has filled PdfsToUpload
                            // completely.
                            this.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.Import);
                        });
                    }
                    catch (Exception ex)
                    {
                        ParentPage.Dispatcher.Invoke(() =>
                        {
                            this.ParentPage.ToolbarItems.MyBusyIndicator.IsBusy = false;
                            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
                        });
                    }
                });
            }
        }

        /// <summary>
        /// Splits the bytes into separate documents, one per barcode key, and adds each one to
        /// PdfsToUpload.
        /// </summary>
        private async Task ExecuteDateiEinlesenAsync(byte[] fileBytes)
        {
            await Task.Run(() =>
            {
                // Each key becomes an UploadRequest Id through ToString, and the Import branch
                // later parses that Id with new Guid.
                var files = MyPDFHelper.SplitPdfByBarcode(fileBytes, "LBV");

                foreach (var file in files)
                {
                    var uploadRequest = new UploadRequest() { Data = file.Value, Id = file.Key.ToString() };
                    this.PdfsToUpload.Add(uploadRequest);
                }
            });
        }

        /// <summary>
        /// Copies from the stream's current position to its end and returns the bytes; the caller
        /// keeps ownership of the stream.
        /// </summary>
        public byte[] StreamToByteArray(Stream stream)
        {
            using (var memoryStream = new MemoryStream())
            {
                stream.CopyTo(memoryStream);
                return memoryStream.ToArray();
            }
        }

        #endregion

        #region Scannen
        /// <summary>
        /// Scans pages, groups them by the QR code Guid on their page, merges each group into one
        /// PDF, and starts the Import action with one upload per group.
        /// </summary>
        private void ExecuteScan(object obj)
        {
            var scanDialog = new DlgScanPage(this.Model);
            scanDialog.ShowDialog();

            // If the scan dialog was not confirmed with save, nothing is cleared or scanned.
            if (!scanDialog.IsSpeichern)
            {
                return;
            }

            ParentPage.busyIndicator.IsBusy = true;

            this.PdfsToUpload.Clear();

            // Holds one single-page PDF per acquired image, in scan order, which the grouping step
            // relies on.
            var tempScannedFiles = new List<byte[]>();
            Dictionary<Guid, List<byte[]>> guidPageDictionary = new Dictionary<Guid, List<byte[]>>();
            {
                // The outer loop opens a fresh scanner session for each batch and repeats while
                // the user confirms scanning more documents.
                do
                {
                    using (GdPicture14.GdPictureImaging gdPictureImaging = new GdPicture14.GdPictureImaging())
                    {
                        Scanner.InitScanner(gdPictureImaging);
                        var compression = GdPicture14.PdfAdvancedImageCompression.PdfAdvancedImageCompressionNone;

                        // The inner loop takes pages until the scanner reports no further page.
                        do
                        {
                            var gdPictureImage = Scanner.AcquireImage(gdPictureImaging);
                            // An image id of 0 means no image was acquired, so that pass adds no
                            // page.
                            if (gdPictureImage != 0)
                            {
                                var gdImagePdf = new GdPicture14.GdPicturePDF();
                                gdImagePdf.NewPDF();
                                gdImagePdf.AddImageFromGdPictureImage(gdPictureImage, compression);
                                // The image is released once it is in the PDF; only the saved PDF
                                // bytes are kept.
                                gdPictureImaging.ReleaseGdPictureImage(gdPictureImage);
                                using (var memoryStream = new MemoryStream())
                                {
                                    gdImagePdf.SaveToStream(memoryStream);
                                    tempScannedFiles.Add(memoryStream.ToArray());
                                }
                            }
                        } while (Scanner.IsNextPage(gdPictureImaging));

                        Scanner.CloseScanner(gdPictureImaging);
                    }
                } while (MyRadWindow.Confirm("GlobalHeader-WeitereDokumenteScannen", false));
            }

            // A page without a code joins the group of the last code seen; pages before any code
            // fall under Guid.Empty, the start value. Example: P1(A), P2(none), P3(B), P4(none),
            // P5(A) gives A=[P1,P2,P5] and B=[P3,P4].
            var currentGuid = Guid.Empty;
            foreach (var item in tempScannedFiles)
            {
                // Only the first Guid found on a page is used; any further ones are ignored.
                var guids = MyHelpers.ExtractGuidsAll(MyPDFHelper.GetBarcodes(item, MyPDFHelper.eBarcodeType.QRCode, true));
                var newGuid = guids.Count > 0 ? guids.First() : currentGuid;
                // An existing list is extended in place, so a code that appears again adds to its
                // earlier group instead of starting a new one.
                var pages = guidPageDictionary.ContainsKey(newGuid) ? guidPageDictionary[newGuid] : new List<byte[]>();
                pages.Add(item);
                if (!guidPageDictionary.ContainsKey(newGuid))
                {
                    guidPageDictionary.Add(newGuid, pages);
                }
                else
                {
                    guidPageDictionary[newGuid] = pages;
                }
                currentGuid = newGuid;
            }

            // Each group becomes one UploadRequest whose Id is the group's Guid, as the Import
            // branch expects.
            foreach (var item in guidPageDictionary)
            {
                var guid = item.Key;
                // A single page is used as it is; larger groups are folded page by page into one
                // document.
                var mergedDocument = item.Value.Count == 1 ? item.Value.First() : null;
                if (mergedDocument == null)
                {
                    foreach (var singleItem in item.Value)
                    {
                        if (mergedDocument == null)
                        {
                            mergedDocument = singleItem;
                        }
                        else
                        {
                            (var MergeFromsWidthSuccessfull, var MergedDocumentWidthAllPages) = MyPDFHelper.MergeDocuments(mergedDocument, singleItem);
                            // When a merge reports failure, that page is left out and the document
                            // merged so far is kept.
                            if (MergeFromsWidthSuccessfull)
                            {
                                mergedDocument = MergedDocumentWidthAllPages;
                            }
                        }
                    }
                }
                this.PdfsToUpload.Add(new UploadRequest() { Id = guid.ToString(), Data = mergedDocument });
            }
            // Import runs only after every group has been added to PdfsToUpload.
            ParentPage.busyIndicator.IsBusy = false;
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.Import);
        }

        /// <summary>
        /// Starts Print directly, with FilesToPrint as it currently is.
        /// </summary>
        private void PrintButton_Click(object sender, RoutedEventArgs e)
        {
            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.Print);
        }


        #endregion

        public override void OnPageExit()
        {
            base.OnPageExit();
        }

        /// <summary>
        /// Builds the context menu from the selected status; only the Gedruckt and both Gescannt
        /// states get a reset entry.
        /// </summary>
        internal void OnOpeningContextMenu(RadRoutedEventArgs e)
        {
            this.ContextMenuItems.Clear();

            switch (this.SelectedDocumentStatus?.Wert)
            {
                case MyGlobalEnums.eStatusDokumentMitVorlage.Gedruckt:
                case MyGlobalEnums.eStatusDokumentMitVorlage.GescanntOk:
                case MyGlobalEnums.eStatusDokumentMitVorlage.GescanntNachbearbeitung:
                    this.ContextMenuItems.Add(new RadMenuItem()
                    {
                        Header = MyGlobal.GetTranslation("GlobalHeader-Zuruecksetzen"),
                        Command = this.CommandReset
                    });
                    break;
            }

            // Handled is set to true only when no items were added, so an empty menu is not
            // opened.
            e.Handled = this.ContextMenuItems.Count < 1;
        }



        #region Properties
        /// <summary>
        /// True for Gedruckt, GescanntOk and GescanntNachbearbeitung, the same statuses that offer
        /// reset in the context menu.
        /// </summary>
        public bool IsStatusGedruckt
        {
            get => _isStatusGedruckt;
            set => SetProperty(ref _isStatusGedruckt, value);
        }
        public RadObservableCollection<DataVorlageUnterschriftsmappe> TableDokumente { get; set; }
        public RadObservableCollection<DataCombobox<MyGlobalEnums.eStatusDokumentMitVorlage>> TableStatusDokumentMitVorlage { get; private set; }
        /// <summary>
        /// Setting a status updates IsStatusGedruckt and reloads the list for that status.
        /// </summary>
        public DataCombobox<MyGlobalEnums.eStatusDokumentMitVorlage> SelectedDocumentStatus
        {
            get => _selectedDocumentStatus;
            set
            {
                SetProperty(ref _selectedDocumentStatus, value);
                IsStatusGedruckt = value?.Wert == MyGlobalEnums.eStatusDokumentMitVorlage.Gedruckt ||
                    value?.Wert == MyGlobalEnums.eStatusDokumentMitVorlage.GescanntOk ||
                    value?.Wert == MyGlobalEnums.eStatusDokumentMitVorlage.GescanntNachbearbeitung;

                // Every assignment, including one from a binding, requests a reload; it is skipped
                // while ParentPage or MainPage is null, for example inside the constructor.
                ParentPage?.MainPage?.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }

        #region Commands

        /// <summary>
        /// Sets all selected rows back to Bereitgestellt in one request, after the user confirms.
        /// </summary>
        private void ExecuteReset(object obj)
        {
            if (!(MyRadWindow.Confirm("GlobalHeader-UnterschriftsmappenZuruecksetzen")))
            {
                return;
            }

            var filter = new DataVorlageFilter();

            // All selected rows are collected into one shared filter, so the server receives a
            // single update for the whole selection.
            foreach (var item in ParentPage.GridDokumente.SelectedItems)
            {
                if (item is DataVorlageUnterschriftsmappe itemA)
                {
                    filter.ListeAblageFileLfdNr.Add(itemA.FkAblageFileLfdNr);
                    // The status is set only inside the loop, so with no selected rows the request
                    // has an empty list and the filter's default status.
                    filter.StatusDokument = MyGlobalEnums.eStatusDokumentMitVorlage.Bereitgestellt;
                }
            }
            var request = new privoRo.Lohn.LohnRequest();
            request.VorlageFilter = filter;
            // The result is not checked; the reload below shows whatever state the server now
            // reports.
            WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateLohnarchivUnterschriftsmappen, request);

            ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Created on first access and reused after that, so every binding gets the same command
        /// instance; the other command properties follow the same pattern.
        /// </summary>
        public DelegateCommand CommandScan
        {
            get
            {
                if (_commandScan == null)

                    _commandScan = new DelegateCommand(ExecuteScan);
                return _commandScan;
            }
        }
        public DelegateCommand CommandReset
        {
            get
            {
                if (_commandReset == null)

                    _commandReset = new DelegateCommand(ExecuteReset);
                return _commandReset;
            }
        }
        #region Scanner
        /// <summary>
        /// Read from Model, the same object DlgScanPage receives, so scanning here uses that
        /// model's scanner.
        /// </summary>
        public MyScanner Scanner { get => this.Model.Scanner; }
        #endregion
        public DelegateCommand CommandExportButton
        {
            get
            {
                if (_commandExportButton == null)

                    _commandExportButton = new DelegateCommand(ExecuteExportButton);
                return _commandExportButton;
            }
        }
        public DelegateCommand CommandPrintButton
        {
            get
            {
                if (_commandPrintButton == null)

                    _commandPrintButton = new DelegateCommand(ExecutePrintButton);
                return _commandPrintButton;
            }
        }
        public DelegateCommand CommandDateiEinlesen
        {
            get
            {
                if (_commandDateiEinlesen == null)

                    _commandDateiEinlesen = new DelegateCommand(ExecuteDateiEinlesen);
                return _commandDateiEinlesen;
            }
        }
        #endregion

        public List<UploadRequest> FilesToPrint { get; set; }
        public List<UploadRequest> PdfsToUpload { get; set; }
        private MySingleFileViewerModelLohn Model { get; set; }

        /// <summary>
        /// Carries one document through print, export or import: Id is either the FkAblageFileLfdNr
        /// number or a barcode Guid, Data holds the PDF bytes, and IsSuccessfullyUploaded records
        /// the server's answer.
        /// </summary>
        public class UploadRequest
        {
            public string Id { get; set; }
            public byte[] Data { get; set; }
            public bool IsSuccessfullyUploaded { get; set; }
            public string ErrorMessage { get; set; }
        }

        /// <summary>
        /// Rebuilt by CheckButtons; GetUndoButton reads its Count to choose the button's margin.
        /// </summary>
        public RadObservableCollection<System.Windows.Controls.ContentControl> ActionButtons { get; set; }

        /// <summary>
        /// Created on first access; OnOpeningContextMenu clears and refills it each time the menu
        /// opens.
        /// </summary>
        public RadObservableCollection<RadMenuItem> ContextMenuItems
        {
            get
            {
                if (_contextMenuItems == null)

                    _contextMenuItems = new RadObservableCollection<RadMenuItem>();
                return _contextMenuItems;
            }
        }


        #endregion
    }
}
