/*
 * Drives a screen that brings onboarding personnel-file documents into the Lohn system through the
 * web API. Loading fetches document types, enterprise employees and the imported documents, then
 * builds an employee list headed by an "Alle Mitarbeiter" entry. Importing walks each open
 * employee folder under the client's import path, turns supported files and mail attachments into
 * PDF bytes, and uploads them in two phases. The first phase is a validation pass that flags
 * duplicates; after the user confirms, the real upload runs and a reload follows. Selecting a
 * document feeds a lazily created viewer, and its OK and delete events update or remove that
 * document on the server and then reload.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using O2S.Components.PDF4NET;
using O2S.Components.PDF4NET.Graphics;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Onboarding;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel
{
    /// <summary>
    /// Reactive view model whose commands run web calls on background signals and apply their
    /// results on the main thread scheduler.
    /// </summary>
    internal class ModelLohnPersonalakteUebernahme : ReactiveObject
    {
        private bool _isBusy;
        /// <summary>
        /// Backing list for TableDokumenttypen, created on first access and refilled in place by
        /// each load.
        /// </summary>
        private List<DataLohnBridalorDokumenttyp> _tableDokumenttypen;
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Raises change notification through the same pattern as the other properties; nothing in
        /// this class assigns it.
        /// </summary>
        private DateTime _uiChangeTriggerDate;
        private bool _canImport;
        private DataBridalorOnboardingMandant _aktMandantEinstellungen;

        /// <summary>
        /// Wires every command and subscription and then starts the first load, so a new instance
        /// begins fetching data as soon as it is constructed.
        /// </summary>
        public ModelLohnPersonalakteUebernahme()
        {
            // Befehle
            CommandLoad = ReactiveCommand.CreateFromObservable(LoadAsync);

            // Import is enabled only while CanImport is true, which is recomputed whenever the
            // client settings change.
            var canImportCommand = this.WhenAnyValue(x => x.CanImport);
            CommandImport = ReactiveCommand.CreateFromObservable(ImportAsync, canImportCommand);

            // wg. der Busy Anzeige pro Seite
            CommandLoad.IsExecuting.Subscribe(x => IsBusy = x);
            // Both commands write the same IsBusy flag, so the latest IsExecuting signal from
            // either command decides what the busy display shows.
            CommandImport.IsExecuting.Subscribe(x => IsBusy = x);

            // Dokumente Upload
            CommandUploadDokumenteValidieren = ReactiveCommand.CreateFromObservable((List<MyDokumenteUpload> _) =>
            {
                // Runs off the UI thread, sending one validation request per document, one after
                // another.
                return Signal.Start(() =>
                {
                    foreach (MyDokumenteUpload a in _)
                    {
                        // QueryParamBool1 set to false asks the server only to check the document;
                        // the upload command sends the same request with true to store it.
                        LohnRequest q = new LohnRequest
                        {
                            LohnPersonalakteDatei = new DataDmsDocumentLohn
                            {
                                Dateiname = a.Dateiname,
                                DatumDokument = a.DateiDatum,
                                MandantMitarbeiterLfdNr = a.MandantMitarbeiterLfdNr,
                            },
                            Content = a.ByteArray,
                            QueryParamBool1 = false, // -> validieren
                        };

                        LohnResult r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportOnboardingPersonalakteDokument, q);
                        // A DoppelterDatensatz reply marks the document as already on the server;
                        // the flag is kept on the item, so the later upload sends the same objects
                        // with the flag set.
                        if (r.Fehlermeldung == LohnResultXamarin.eFehlermeldung.DoppelterDatensatz)
                        {
                            a.IsAlreadyUploaded = true;
                        }
                    }

                    // Returns the same list instance so the subscriber can count flagged items and
                    // pass it on unchanged.
                    return _;
                });
            });

            // Runs on the main thread because it opens confirmation dialogs; the lambda reads
            // CommandUploadDokumente only when a result arrives, after the constructor has
            // assigned it below.
            CommandUploadDokumenteValidieren.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(p =>
            {
                // Any flagged duplicate switches to a stronger confirmation text; both branches
                // upload the whole list, duplicates included, once the user agrees.
                if (p.Count(a => a.IsAlreadyUploaded) > 0)
                {
                    // Declining either dialog stops here, and no upload request is sent.
                    if (!MyRadWindow.Confirm("GlobalHeader-MindestensEinDokumentBereitsHochgeladen"))
                    {
                        return;
                    }

                    CommandUploadDokumente.Execute(p).Subscribe();
                }
                else
                {
                    if (!MyRadWindow.Confirm("GlobalHeader-ImportStarten"))
                    {
                        return;
                    }

                    CommandUploadDokumente.Execute(p).Subscribe();
                }
            });

            // Stores each document on the server by repeating the validation request with the
            // store flag set.
            CommandUploadDokumente = ReactiveCommand.CreateFromObservable((List<MyDokumenteUpload> _) =>
            {
                return Signal.Start(() =>
                {
                    foreach (MyDokumenteUpload a in _)
                    {
                        LohnRequest q = new LohnRequest
                        {
                            LohnPersonalakteDatei = new DataDmsDocumentLohn
                            {
                                Dateiname = a.Dateiname,
                                DatumDokument = a.DateiDatum,
                                MandantMitarbeiterLfdNr = a.MandantMitarbeiterLfdNr,
                            },
                            Content = a.ByteArray,
                            QueryParamBool1 = true,
                        };

                        // Each reply is ignored, so a rejected document does not stop the
                        // remaining uploads.
                        WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportOnboardingPersonalakteDokument, q);
                    }

                    // Triggers a reload once all documents are sent, so the employee and document
                    // lists show the new uploads.
                    CommandLoad.Execute(RxVoid.Default).Subscribe();
                    return RxVoid.Default;
                });
            });

            // Consumes the server's import start result on the main thread, then collects files
            // from disk for upload.
            CommandImport.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(lohnResult =>
            {
                // A missing result or any error code ends the import silently, with no files read.
                if (lohnResult == null || lohnResult.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                {
                    return;
                }

                DataBridalorOnboardingMandant ma = lohnResult.BridalorOnboardingMandant;
                List<DataBridalorOnboardingPersonalakteMitarbeiterClient> mitarbeiterList = lohnResult.BridalorOnboardingPersonalakteMitarbeiter;
                // Both the client settings, for the import root path, and the employee list are
                // needed to find folders.
                if (ma == null || mitarbeiterList == null)
                {
                    return;
                }
                List<MyDokumenteUpload> dokumentUploadList = new List<MyDokumenteUpload>();

                foreach (DataBridalorOnboardingPersonalakteMitarbeiterClient mitarbeiter in mitarbeiterList)
                {
                    // Skips employees without a folder name and those whose folder is already
                    // marked finished.
                    if (string.IsNullOrEmpty(mitarbeiter.Verzeichnis) == false && mitarbeiter.IsVerzeichnisAbgeschlossen == false)
                    {
                        // The folder is resolved under the client's import root, e.g. root
                        // "Import" and folder "A12" become "Import\A12"; a missing folder is
                        // skipped without error.
                        string verzeichnis = Path.Combine(ma.PersonalakteDatenpfadImport, mitarbeiter.Verzeichnis);
                        if (Directory.Exists(verzeichnis))
                        {
                            // Searches subfolders too, so files nested at any depth inside the
                            // employee folder are picked up.
                            string[] files = Directory.GetFiles(verzeichnis, "*", SearchOption.AllDirectories);
                            foreach (string s in files)
                            {
                                FileInfo fileInfo = new FileInfo(s);
                                // Each file is read fully into memory before its extension is
                                // checked, including files that turn out to be unsupported.
                                byte[] content = File.ReadAllBytes(s);
                                byte[] convertedContent = null;
                                // The extension is lowercased, so ".PDF" and ".pdf" take the same
                                // branch; extensions not listed here leave convertedContent null
                                // and the file is skipped.
                                switch (fileInfo.Extension.ToLower())
                                {
                                    // just upload!
                                    case ".pdf":
                                        convertedContent = content;
                                        break;

                                    case ".doc":
                                        convertedContent = MyDocumentContentConverter.ConvertToPdf(content, MyGlobalEnums.eDateiformat.Doc);
                                        break;

                                    case ".docx":
                                        convertedContent = MyDocumentContentConverter.ConvertToPdf(content, MyGlobalEnums.eDateiformat.DocX);
                                        break;

                                    case ".xls":
                                        convertedContent = MyDocumentContentConverter.ConvertToPdf(content, MyGlobalEnums.eDateiformat.Xls);
                                        break;

                                    case ".xlsx":
                                        convertedContent = MyDocumentContentConverter.ConvertToPdf(content, MyGlobalEnums.eDateiformat.XlsX);
                                        break;

                                    case ".tif":
                                    case ".tiff":
                                        convertedContent = MyDocumentContentConverter.ConvertToPdf(content, MyGlobalEnums.eDateiformat.Tiff);
                                        break;

                                    case ".msg":
                                        // A mail file is not uploaded itself; convertedContent
                                        // stays null and only its attachments are added, each
                                        // dated with the message date.
                                        var message = GemBox.Email.MailMessage.Load(s);

                                        foreach (var attachmentMessage in message.Attachments)
                                        {
                                            string filePath = attachmentMessage.FileName;
                                            // Attachments go through ConvertFileToPdfByteArray,
                                            // which also accepts .rtf, so an .rtf attachment is
                                            // uploaded while an .rtf file lying in the folder is
                                            // skipped.
                                            byte[] pdfByteArray = ConvertFileToPdfByteArray(filePath, attachmentMessage.Data.ToArray());

                                            if (pdfByteArray != null)
                                            {
                                                dokumentUploadList.Add(new MyDokumenteUpload
                                                {
                                                    ByteArray = pdfByteArray,
                                                    DateiDatum = message.Date,
                                                    Dateiname = attachmentMessage.FileName,
                                                    MandantMitarbeiterLfdNr = mitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr,
                                                });
                                            }
                                        }

                                        break;
                                }

                                // Direct files are dated with the file's creation time and keep
                                // their original name, including the non-PDF extension.
                                if (convertedContent != null)
                                {
                                    dokumentUploadList.Add(new MyDokumenteUpload
                                    {
                                        ByteArray = convertedContent,
                                        DateiDatum = fileInfo.CreationTime,
                                        Dateiname = fileInfo.Name,
                                        MandantMitarbeiterLfdNr = mitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr,
                                    });
                                }
                            }
                        }
                    }
                }

                // Starts the validation pass; an empty list still goes through validation and
                // reaches the "ImportStarten" confirmation.
                CommandUploadDokumenteValidieren.Execute(dokumentUploadList).Subscribe();
            });

            // Every load result, including those from reloads after upload, delete or OK, is
            // applied on the main thread.
            CommandLoad.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(ApplyLoadResult);

            // Deletes the document currently selected in the list after confirmation, then
            // reloads.
            CommandDeletePersonalakteDokument = ReactiveCommand.Create(() =>
            {
                if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen"))
                {
                    return RxVoid.Default;
                }

                LohnRequest q = new LohnRequest
                {
                    LohnPersonalakteDatei = SelectedDocument,
                };

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveImportOnboardingPersonalakteDokument, q);
                RefreshDocumentList();
                return RxVoid.Default;
            });

            // CanImport requires a client settings number above zero and the onboarding
            // personnel-file access right; the value is recomputed when AktMandantEinstellungen or
            // its number changes.
            this.WhenAny(x => x.AktMandantEinstellungen.BridalorOnboardingMandantLfdNr, a => a).Subscribe(p => { CanImport = p.Value > 0 && Zugriffsrechte.IsAccess("Lohn#Einstellungen#OnboardingBetrieb#Personalakte"); });

            // Dokumente für selektierten Mitarbeiter in die Liste hängen

            this.WhenAnyValue(x => x.SelectedMitarbeiter).Subscribe(p => { TableDokumente = p == null || p.Dokumente == null ? new RadObservableCollection<DataDashboardDokument>() : new RadObservableCollection<DataDashboardDokument>(p.Dokumente); });

            // Ausgewähltes Dokument in den Nachbearbeiter schieben

            this.WhenAnyValue(x => x.SelectedDocument).Subscribe(p =>
            {
                // Clearing the selection leaves the viewer and the error flag as they were.
                if (p != null)
                {
                    // The cached content is fetched before the format check, so it is requested
                    // for unsupported formats too.
                    var cacheContent = MyDocumentCache.GetDocument(p);
                    // Fresh copies of the employee and document type lists are handed to the
                    // viewer on each selection, so later loads do not change the viewer's lists
                    // until the next selection.
                    MyBridalorDocumentViewer.TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>(TableMitarbeiterEnterprise);
                    MyBridalorDocumentViewer.Dokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>(TableDokumenttypen);
                    // Unknown formats and mail files cannot be shown in the viewer; for them the
                    // title reports the format instead of loading the document.
                    ShowDateiformatError = p.Dateiformat == MyGlobalEnums.eDateiformat.Unbekannt || p.Dateiformat == MyGlobalEnums.eDateiformat.Msg;
                    if (!ShowDateiformatError)
                    {
                        MyBridalorDocumentViewer.SetDocumentProperties(p, cacheContent);
                    }
                    else
                    {
                        // The translated text is a format string whose placeholder receives the
                        // file format name.
                        TitleErrorDateiformat = string.Format(MyGlobal.GetTranslation("GlobalHeader-DateiformatNichtUnterstuetzt"), p.Dateiformat);
                    }
                }
            });

            CommandLoad.Execute(RxVoid.Default).Subscribe();
        }

        /// <summary>
        /// Subscribed to the viewer's cancel event; it does nothing.
        /// </summary>
        private void BridalorDokumentViewer_OnCancel(object sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Removes the document the viewer reports, the same server call as
        /// CommandDeletePersonalakteDokument but without a confirmation dialog.
        /// </summary>
        private void _bridalorDokumentViewer_OnDelete(object sender, RoutedEventArgs e)
        {
            // Events that do not carry viewer arguments are ignored.
            if (e is BridalorDocumentViewer.DocumentViewerEventHandlerArgs args)
            {
                LohnRequest q = new LohnRequest
                {
                    LohnPersonalakteDatei = args.DmsDocumentLohn
                };

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveImportOnboardingPersonalakteDokument, q);
                RefreshDocumentList();
            }
        }

        /// <summary>
        /// Saves the document type chosen in the viewer and reloads so the list shows the change.
        /// </summary>
        private void BridalorDokumentViewer_OnOk(object sender, RoutedEventArgs e)
        {
            if (e is BridalorDocumentViewer.DocumentViewerEventHandlerArgs args)
            {
                LohnRequest q = new LohnRequest
                {
                    LohnPersonalakteDatei = args.DmsDocumentLohn
                };

                // Only the keyword and post type key is copied from the chosen type; the rest of
                // the document comes as the viewer passed it.
                q.LohnPersonalakteDatei.FkLohnPersonalakteStichwortPostartLfdNr = args.BridalorDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;

                WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateImportOnboardingPersonalakteDokument, q);
                RefreshDocumentList();
            }
        }

        /// <summary>
        /// Reloads by executing the load command and discarding its observable; the result reaches
        /// ApplyLoadResult through the constructor's subscription.
        /// </summary>
        private void RefreshDocumentList()
        {
            CommandLoad.Execute(RxVoid.Default).Subscribe();
        }

        /// <summary>
        /// Reports whether a PDF could not be opened: true when creating a PDFFixedDocument from
        /// the path throws any exception, false when it opens.
        /// </summary>
        public static bool DecryptPdfIfIsEncrypted(string path, string personalakteImportPasswort1 = null, string personalakteImportPasswort2 = null, string personalakteImportPasswort3 = null)
        {
            // Non-empty passwords are collected in parameter order; null and empty ones are
            // dropped.
            List<string> passwortList = new List<string>();
            if (!string.IsNullOrEmpty(personalakteImportPasswort1))
            {
                passwortList.Add(personalakteImportPasswort1);
            }

            if (!string.IsNullOrEmpty(personalakteImportPasswort2))
            {
                passwortList.Add(personalakteImportPasswort2);
            }

            if (!string.IsNullOrEmpty(personalakteImportPasswort3))
            {
                passwortList.Add(personalakteImportPasswort3);
            }

            try
            {
                PDFFixedDocument doc = new PDFFixedDocument(path);
            }
            catch (Exception e)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Converts a multi-frame TIFF to a PDF with one page per frame, each frame stretched to
        /// the full width and height of a default-sized page.
        /// </summary>
        public static byte[] TiffToPdf(byte[] input)
        {
            PDFFixedDocument doc = new PDFFixedDocument();
            PDFTiffImage tiffImage = new PDFTiffImage(new MemoryStream(input));
            for (int i = 0; i < tiffImage.FrameCount; i++)
            {
                // Selecting the frame before drawing makes each page show its own frame; e.g. a
                // 3-frame TIFF yields pages for frames 0, 1 and 2.
                tiffImage.ActiveFrame = i;
                PDFPage page = doc.Pages.Add();
                page.Canvas.DrawImage(tiffImage, 0, 0, page.Width, page.Height);
            }

            using (MemoryStream stream = new MemoryStream())
            {
                doc.Save(stream);
                return stream.ToArray();
            }
        }

        /// <summary>
        /// Loads in two server calls on a background signal: the onboarding personnel file first,
        /// then the imported documents, whose result goes to ApplyLoadResult.
        /// </summary>
        private IObservable<LohnResult> LoadAsync() => Signal.Start(() =>
        {
            LohnRequest q = new LohnRequest();
            LohnResult r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectOnboardingPersonalakte, q);
            // A null reply becomes an error result, so ApplyLoadResult and its callers never get
            // null from this command.
            if (r == null)
            {
                return new LohnResult { Fehlermeldung = LohnResultXamarin.eFehlermeldung.AufrufparameterUngueltig };
            }

            if (r.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                return r;
            }

            // The lists are cleared and refilled in place, keeping the same instances; the viewer
            // was created with the TableDokumenttypen instance.
            TableDokumenttypen.Clear();
            TableDokumenttypen.AddRange(r.BridalorDokumenttypen);
            TableMitarbeiterEnterprise.Clear();
            TableMitarbeiterEnterprise.AddRange(r.MitarbeiterlisteEnterprise);

            q = new LohnRequest();
            // Any error from this second call is passed on as it is and is filtered out by
            // ApplyLoadResult.
            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectImportOnboardingPersonalakteDokumente, q);
        });

        private IObservable<LohnResult> ImportAsync() => Signal.Start(() =>
        {
            LohnRequest q = new LohnRequest();

            // The reply carries the client settings and the employee folders that the
            // CommandImport subscription reads.
            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportStartenOnboardingPersonalakte, q);
        });

        /// <summary>
        /// Maps a file name's extension to PDF bytes: PDF content passes through, Office, TIFF and
        /// RTF formats are converted, and anything else, including a name without an extension,
        /// returns null.
        /// </summary>
        private byte[] ConvertFileToPdfByteArray(string filePath, byte[] fileStream)
        {
            // The null-conditional keeps a null extension on the null case, which falls to the
            // default branch.
            switch (Path.GetExtension(filePath)?.ToLower())
            {
                // just upload!
                case ".pdf":
                    return fileStream;

                case ".doc":
                    return MyDocumentContentConverter.ConvertToPdf(fileStream, MyGlobalEnums.eDateiformat.Doc);

                case ".docx":
                    return MyDocumentContentConverter.ConvertToPdf(fileStream, MyGlobalEnums.eDateiformat.DocX);

                case ".xls":
                    return MyDocumentContentConverter.ConvertToPdf(fileStream, MyGlobalEnums.eDateiformat.Xls);

                case ".xlsx":
                    return MyDocumentContentConverter.ConvertToPdf(fileStream, MyGlobalEnums.eDateiformat.XlsX);

                case ".tif":
                case ".tiff":
                    return MyDocumentContentConverter.ConvertToPdf(fileStream, MyGlobalEnums.eDateiformat.Tiff);

                case ".rtf":
                    return MyDocumentContentConverter.ConvertToPdf(fileStream, MyGlobalEnums.eDateiformat.Rtf);

                default:
                    return null;
            }
        }

        public DateTime UIChangeTriggerDate
        {
            get => _uiChangeTriggerDate;
            set => this.RaiseAndSetIfChanged(ref _uiChangeTriggerDate, value);
        }

        public DataBridalorOnboardingMandant AktMandantEinstellungen
        {
            get => _aktMandantEinstellungen;
            set => this.RaiseAndSetIfChanged(ref _aktMandantEinstellungen, value);
        }

        /// <summary>
        /// Created on first access; its rights are filled by Init in ApplyLoadResult, and until
        /// then it is only an empty instance.
        /// </summary>
        public MyZugriffsrechte Zugriffsrechte => _zugriffsrechte ??= new MyZugriffsrechte();

        public bool IsBusy
        {
            get => _isBusy;
            set => this.RaiseAndSetIfChanged(ref _isBusy, value);
        }

        public ReactiveCommand<RxVoid, LohnResult> CommandImport { get; }
        public ReactiveCommand<RxVoid, LohnResult> CommandLoad { get; }
        public ReactiveCommand<List<MyDokumenteUpload>, RxVoid> CommandUploadDokumente { get; }
        public ReactiveCommand<List<MyDokumenteUpload>, List<MyDokumenteUpload>> CommandUploadDokumenteValidieren { get; }

        public bool CanImport
        {
            get => _canImport;
            set => this.RaiseAndSetIfChanged(ref _canImport, value);
        }

        private RadObservableCollection<MyMitarbeiterDokumente> _tableMitarbeiter;

        public RadObservableCollection<MyMitarbeiterDokumente> TableMitarbeiter
        {
            get => _tableMitarbeiter;
            set => this.RaiseAndSetIfChanged(ref _tableMitarbeiter, value);
        }

        private MyMitarbeiterDokumente _selectedMitarbeiter;

        public MyMitarbeiterDokumente SelectedMitarbeiter
        {
            get => _selectedMitarbeiter;
            set => this.RaiseAndSetIfChanged(ref _selectedMitarbeiter, value);
        }

        private RadObservableCollection<DataDashboardDokument> _tableDokumente;

        public RadObservableCollection<DataDashboardDokument> TableDokumente
        {
            get => _tableDokumente;
            set => this.RaiseAndSetIfChanged(ref _tableDokumente, value);
        }

        private BridalorDocumentViewer _bridalorDokumentViewer;

        /// <summary>
        /// The viewer is created once on first access with its three event handlers, so each
        /// handler is attached only once.
        /// </summary>
        public BridalorDocumentViewer MyBridalorDocumentViewer
        {
            get
            {
                if (_bridalorDokumentViewer == null)
                {
                    // The viewer is opened with the document type list instance, which later loads
                    // refill, and today's date.
                    _bridalorDokumentViewer = new BridalorDocumentViewer(TableDokumenttypen, false) { Datum = DateTime.Now };
                    _bridalorDokumentViewer.OnOk += BridalorDokumentViewer_OnOk;
                    _bridalorDokumentViewer.OnCancel += BridalorDokumentViewer_OnCancel;
                    _bridalorDokumentViewer.OnDelete += _bridalorDokumentViewer_OnDelete;
                }

                return _bridalorDokumentViewer;
            }
        }

        private DataDashboardDokument _selectedDocument;
        private List<DataLohnMitarbeiterlisteEnterprise> _tableMitarbeiterEnterprise;
        private string _titleErrorDateiformat;
        private string _descriptionErrorDateiformat;
        private bool _showDateiformatError;

        public DataDashboardDokument SelectedDocument
        {
            get => _selectedDocument;
            set => this.RaiseAndSetIfChanged(ref _selectedDocument, value);
        }

        public ReactiveCommand<RxVoid, RxVoid> CommandDeletePersonalakteDokument { get; set; }

        /// <summary>
        /// Created on first access so load and viewer code can use the list without a null check.
        /// </summary>
        public List<DataLohnBridalorDokumenttyp> TableDokumenttypen => _tableDokumenttypen ??= new List<DataLohnBridalorDokumenttyp>();

        public List<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterEnterprise => _tableMitarbeiterEnterprise ??= new List<DataLohnMitarbeiterlisteEnterprise>();

        /// <summary>
        /// One document ready for upload: PDF bytes, display name, date, employee number and the
        /// duplicate flag set by validation.
        /// </summary>
        internal class MyDokumenteUpload
        {
            public byte[] ByteArray { get; set; }
            public string Dateiname { get; set; }
            public DateTime DateiDatum { get; set; }
            public int MandantMitarbeiterLfdNr { get; set; }
            public bool IsAlreadyUploaded { get; set; }
        }

        internal class MyMitarbeiterDokumente
        {
            public string Kurzname { get; set; }

            public int FkInternetMandantLohnMitarbeiterLfdNr { get; set; }

            public List<DataDashboardDokument> Dokumente { get; set; }

            /// <summary>
            /// Returns 0 when no document list is set.
            /// </summary>
            public int AnzahlDokumente => Dokumente != null ? Dokumente.Count : 0;
        }

        public string TitleErrorDateiformat
        {
            get => _titleErrorDateiformat;
            set => this.RaiseAndSetIfChanged(ref _titleErrorDateiformat, value);
        }

        public string DescriptionErrorDateiformat
        {
            get => _descriptionErrorDateiformat;
            set => this.RaiseAndSetIfChanged(ref _descriptionErrorDateiformat, value);
        }

        public bool ShowDateiformatError
        {
            get => _showDateiformatError;
            set => this.RaiseAndSetIfChanged(ref _showDateiformatError, value);
        }

        /// <summary>
        /// Applies a successful load result only; any error or null result leaves the current lists
        /// and selections unchanged.
        /// </summary>
        private void ApplyLoadResult(LohnResult lohnResult)
        {
            if (lohnResult != null && lohnResult.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                // Rights are initialized before the client settings are assigned, so the CanImport
                // check triggered by that assignment already sees the loaded rights.
                Zugriffsrechte.Init(lohnResult);

                AktMandantEinstellungen = lohnResult.BridalorOnboardingMandant;
                // Remembers the selected employee number to restore after rebuilding; -1 means
                // nothing or the "Alle Mitarbeiter" entry was selected.
                int lastSelectedMitarbeiter = SelectedMitarbeiter?.FkInternetMandantLohnMitarbeiterLfdNr ?? -1;
                List<DataDashboardDokument> dashboardDokuments = lohnResult?.DashboardDokument;

                // fake "Alle Mitarbeiter" itemsource
                TableMitarbeiter = new RadObservableCollection<MyMitarbeiterDokumente>
                {
                    new MyMitarbeiterDokumente { Kurzname = "Alle Mitarbeiter", FkInternetMandantLohnMitarbeiterLfdNr = -1, Dokumente = dashboardDokuments.ToList() }
                };

                foreach (DataBridalorOnboardingPersonalakteMitarbeiterClient mitarbeiter in lohnResult?.BridalorOnboardingPersonalakteMitarbeiter)
                {
                    // Employees are added only when there is at least one document in total; each
                    // entry then gets only its own documents. E.g. 3 documents, 2 for A and 0 for
                    // B, give "Alle Mitarbeiter" (3), A (2) and B (0).
                    if (dashboardDokuments.Count > 0)
                    {
                        TableMitarbeiter.Add(new MyMitarbeiterDokumente
                        {
                            Kurzname = $"{mitarbeiter.Nachname}, {mitarbeiter.Vorname} ({mitarbeiter.Mitarbeiternummer})",
                            FkInternetMandantLohnMitarbeiterLfdNr = mitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr,
                            Dokumente = dashboardDokuments.Where(a => a.MandantMitarbeiterLfdNr == mitarbeiter.FkInternetMandantLohnMitarbeiterLfdNr).ToList(),
                        });
                    }
                }

                // Only a real employee number, above zero, is restored; if that employee is no
                // longer listed, the first entry is selected instead.
                if (lastSelectedMitarbeiter > 0)
                {
                    SelectedMitarbeiter = TableMitarbeiter.Any(a => a.FkInternetMandantLohnMitarbeiterLfdNr == lastSelectedMitarbeiter) ? TableMitarbeiter.FirstOrDefault(a => a.FkInternetMandantLohnMitarbeiterLfdNr == lastSelectedMitarbeiter) : TableMitarbeiter.FirstOrDefault();
                }
                else
                {
                    SelectedMitarbeiter = TableMitarbeiter.FirstOrDefault();
                }

                // Selects the first document of the restored employee, which pushes it into the
                // viewer through the SelectedDocument subscription.
                SelectedDocument = SelectedMitarbeiter?.Dokumente.FirstOrDefault();
            }
        }
    }
}
