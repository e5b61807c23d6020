/*
 * Manages a list of document templates for one template kind. It loads, uploads, replaces, edits
 * and deletes them through reactive commands, and previews the selected one either as PDF (DocX)
 * or as text in an HTML syntax editor. OnLoad must run first because it creates every command and
 * wires them together. Upload, delete and update each trigger CommandSelectVorlagen, which refills
 * Dokumentvorlagen, sets CanDeleteDokument from the access rights and reselects the previous
 * template by Id. Selection changes drive the preview and the toolbar, and PdfControl events send
 * file open and save requests back to this view model.
 */
using zendedor.Controls;
using zendedor.Controls.PdfControl;
using zendedor.PdfModel;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.Session;
using drateTro.LohnPersonalaktePages;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.SyntaxEditor.Taggers;
using Telerik.Windows.Data;
using Telerik.Windows.SyntaxEditor.Core.Tagging;
using Telerik.Windows.SyntaxEditor.Core.Text;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using MyGlobal = drateTro.Global.MyGlobal;
#pragma warning disable CS1591 // Missing XML comment for publicly visible type or member

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenVerwaltenViewModel : ModelPersonalakteDokumentvorlagenBaseViewModel
    {
        /// <summary>
        /// Set only when a reload result arrives, from the access right that matches Vorlagenart;
        /// until then it keeps its previous value, false at first.
        /// </summary>
        private bool _canDeleteDokument;
        private RadObservableCollection<DataDokumentvorlage> _dokumentvorlagen;
        private DataDokumentvorlage _selectedDokumentvorlage;
        /// <summary>
        /// Created on first use by DialogSeriendruckFelder and reused for every later showing of
        /// the merge-field dialog.
        /// </summary>
        private RadWindow _dialogSeriendruckFelder;
        /// <summary>
        /// Holds the PDF preview of the selected DocX template; it is null while no template is
        /// selected.
        /// </summary>
        private IMyPdfDocument? _myPdfDocument;
        
        public override void OnLoad()
        {
            base.OnLoad();

            CommandSelectVorlagen = ReactiveCommand.CreateFromObservable<RxVoid, LohnResult>(SelectVorlagen);

            // Runs for every selection change, including a change to null, and rebuilds or clears
            // the preview.
            this.WhenAnyValue(x => x.SelectedDokumentvorlage).Subscribe(UpdateDocumentViewerContent);

            // The open command on the toolbar is offered only while a template is selected, since
            // a replacement file is applied to the selected template.
            this.WhenAnyValue(x => x.SelectedDokumentvorlage).ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(doc => {
                DefaultToolbarOptions.ShowOpenCommand = doc != null;
            });
            
            CommandSelectVorlage = ReactiveCommand.CreateFromTask<MySelectVorlagenParams, byte[]>(SelectVorlage);
            CommandUploadVorlage = ReactiveCommand.CreateFromObservable<LohnRequest, LohnResult>(UploadVorlageAsync);          
            CommandUpdateVorlage = ReactiveCommand.CreateFromObservable<Tuple<DataDokumentvorlage, byte[]>, LohnResult>(UpdateVorlageAsync);

            // Each execution with a MyPdfControl adds one more PdfAction handler, so open and save
            // events from that control reach PdfControl_PdfAction.
            CommandLoadPdfControl = ReactiveCommand.Create<object?, RxVoid>(o =>
            {
                if (o is MyPdfControl myPdfControl)
                {
                    myPdfControl.PdfAction += this.PdfControl_PdfAction;
                }
                
                return RxVoid.Default;
            });


            // Shared by the delete and edit commands, so both stay disabled while
            // SelectedDokumentvorlage is null.
            var canExecuteDelete = this.WhenAnyValue(x => x.SelectedDokumentvorlage, (Func<DataDokumentvorlage, bool>)(dokument => dokument != null));
            CommandDeleteVorlage = ReactiveCommand.CreateFromObservable<DataDokumentvorlage, LohnResult>(DeleteVorlageAsync, canExecuteDelete);

            CommandEditVorlageDialog = ReactiveCommand.Create<DataDokumentvorlage, RxVoid>(document =>
            {
                var vm = new PageLohnPersonalakteDokumentvorlagenBearbeiten(document);
                // ShowDialog returns a nullable bool; null is treated like a cancel, and nothing
                // is sent.
                if (vm.ShowDialog() ?? false)
                {
                    // Sends null as content so only the edited properties go out; OnReplaceFile is
                    // the path that sends new file bytes.
                    CommandUpdateVorlage.Execute(new Tuple<DataDokumentvorlage, byte[]>(vm.Dokument, null)).Subscribe();
                }

                return RxVoid.Default;
            }, canExecuteDelete);

            // The reload result is handled on the main thread because it changes the bound
            // collection and the selection; a null result leaves the list and the rights
            // untouched.
            CommandSelectVorlagen.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
                               {
                                   if (result != null)
                                   {
                                       // The rights are initialised from the result before the
                                       // IsAccess checks below read them.
                                       Zugriffsrechte.Init(result);

                                       // The Id is captured before the list is cleared so the same
                                       // template can be found again among the reloaded objects.
                                       // For example, if Id 7 was selected and is still in the
                                       // result, it is reselected; if it was deleted, the
                                       // selection becomes null and the preview clears.
                                       var prevSelectedId = SelectedDokumentvorlage?.Id;
                                       Dokumentvorlagen.Clear();
                                       // A result without a template list leaves the collection
                                       // empty.
                                       Dokumentvorlagen.AddRange(result?.Dokumentvorlagen ?? new List<DataDokumentvorlage>());

                                       // Each template kind has its own access key. For any other
                                       // kind, CanDeleteDokument keeps its previous value.
                                       switch (Vorlagenart)
                                       {
                                           case MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:
                                               CanDeleteDokument = Zugriffsrechte.IsAccess("Lohn#Personalakte#Dokumentvorlagen#Arbeitsvertrag#VorlagenVerwalten"); break;
                                           case MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:
                                               CanDeleteDokument = Zugriffsrechte.IsAccess("Lohn#Personalakte#Dokumentvorlagen#AnschreibenUrlaub#VorlagenVerwalten"); break;
                                           case MyGlobalEnums.eDokumentvorlageArt.AnschreibenMitarbeiter:
                                               CanDeleteDokument = Zugriffsrechte.IsAccess("Lohn#Personalakte#Dokumentvorlagen#AnschreibenMitarbeiter#VorlagenVerwalten"); break;
                                           case MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:
                                               CanDeleteDokument = Zugriffsrechte.IsAccess("Lohn#Personalakte#Dokumentvorlagen#OnboardingEmail#VorlagenVerwalten"); break;
                                           default: break;
                                       }

                                       // When this assignment changes the value, the WhenAnyValue
                                       // subscriptions rerun and rebuild the preview and the
                                       // toolbar state.
                                       SelectedDokumentvorlage = Dokumentvorlagen.FirstOrDefault(a => a.Id == prevSelectedId);
                                   }

                               });

            // A reload follows every result of upload, delete and update, whatever the result
            // contains.
            CommandUploadVorlage.Subscribe(result => CommandSelectVorlagen.Execute().Subscribe());
            CommandDeleteVorlage.Subscribe(result => CommandSelectVorlagen.Execute().Subscribe());
            CommandUpdateVorlage.Subscribe(result => CommandSelectVorlagen.Execute().Subscribe());

            CommandShowFelder = ReactiveCommand.Create(() =>
            {
                // The item template comes from the parent page's resources and is shown with this
                // view model as its content, so it binds against the properties here.
                var template = ParentViewModel.ParentPage.FindResource("dataTemplateFelder") as DataTemplate;

                DialogSeriendruckFelder.Width = 600d;
                DialogSeriendruckFelder.Height = 786d;
                DialogSeriendruckFelder.WindowStartupLocation = WindowStartupLocation.CenterScreen;

                DialogSeriendruckFelder.Style = Application.Current.FindResource("BridalorDialogStyle") as Style;

                DialogSeriendruckFelder.Header = MyGlobal.GetTranslation("GlobalHeader-VerfuegbareSeriendruckfelder");
                DialogSeriendruckFelder.SetIsShadow(true);

                var scrollViewer = new ScrollViewer { 
                    BorderThickness = new Thickness(0), 
                    Padding = new Thickness(25),
                };
                scrollViewer.Content = new ContentControl() { ContentTemplate = template, Content = this };

                DialogSeriendruckFelder.Content = scrollViewer;
                // Setting the owning window lets the modal dialog centre and stack over the page
                // that opened it.
                DialogSeriendruckFelder.Owner = ParentViewModel.ParentPage.ParentOfType<Window>();

                // This call blocks until the dialog closes, for example through
                // CommandCloseSeriendruckDialog.
                DialogSeriendruckFelder.ShowDialog();
            });

            CommandCopy = ReactiveCommand.Create<string, RxVoid>(s =>
            {
                // Puts the given text on the clipboard.
                System.Windows.Clipboard.SetText(s);
                return RxVoid.Default;
            });

            CommandCloseSeriendruckDialog = ReactiveCommand.Create<RxVoid, RxVoid>(s =>
            {
                // Only an open dialog is closed, so the command can run at any time without effect
                // on a closed window.
                if (DialogSeriendruckFelder.IsOpen)
                {
                    DialogSeriendruckFelder.Close();
                }

                return RxVoid.Default;
            });

            CommandLoadedHtmlSyntaxView = ReactiveCommand.Create<object?, RxVoid>(o =>
            {
                // The editor reference is kept because HTML previews write into HtmlSyntaxView, so
                // an HTML template can only be shown after this command has run. The XmlTagger is
                // registered for syntax highlighting.
                if (o is Telerik.Windows.Controls.RadSyntaxEditor codeEditor)
                {
                    HtmlSyntaxView = codeEditor;

                    var htmlTagger = new XmlTagger(codeEditor);
                    codeEditor.TaggersRegistry.RegisterTagger<ClassificationTag>(htmlTagger);
                }
                return RxVoid.Default;
            });
            
            // Each of these three commands sets the main busy state while it runs.
            CommandUpdateVorlage.IsExecuting.Subscribe(SetMainIsBusy);
            CommandUploadVorlage.IsExecuting.Subscribe(SetMainIsBusy);
            CommandSelectVorlagen.IsExecuting.Subscribe(SetMainIsBusy);

        }

        /// <summary>
        /// Parameters for choosing a file. A null Filter falls back to the DocX filter, and the
        /// default DateiFormat falls back to DocX.
        /// </summary>
        public class MySelectVorlagenParams
        {
            public string Filter { get; set; }
            public MyGlobalEnums.eDateiformat DateiFormat { get; set; }
        }

        /// <summary>
        /// Opens a file dialog, reads the chosen file into memory and starts the upload without
        /// waiting for it; the upload result then triggers a reload. The returned task always
        /// carries null. For example, choosing "Vertrag.docx" sends Dateiname "Vertrag.docx" and
        /// Bemerkung "Vertrag".
        /// </summary>
        public virtual Task<byte[]> SelectVorlage(MySelectVorlagenParams mySelectVorlagenParams = null)
        {
            if (mySelectVorlagenParams == null)
            {
                mySelectVorlagenParams = new MySelectVorlagenParams();
            }
            
            System.Windows.Forms.OpenFileDialog fileDialog = new System.Windows.Forms.OpenFileDialog();
            fileDialog.Filter = mySelectVorlagenParams?.Filter ?? "(*.docx)|*.docx";
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            // If the dialog is cancelled or gives no file name, nothing is uploaded.
            if (fileDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK && !string.IsNullOrEmpty(fileDialog.FileName))
            {
                using (Stream fileStream = fileDialog.OpenFile())
                {
                    using (var ms = new MemoryStream())
                    {
                        // The whole file is copied into memory because ToArray is read after the
                        // file stream is disposed.
                        fileStream.CopyTo(ms);
                        
                        FileInfo fileInfo = new FileInfo(fileDialog.FileName);
                        var dateiname = fileInfo.Name;

                        // The mandant number comes from the current session's active mandant.
                        CommandUploadVorlage.Execute(new LohnRequest 
                        { 
                            LohnPersonalakteDatei = new DataDmsDocumentLohn 
                            { 
                                Dateiname = dateiname, 
                                Bemerkung = Path.GetFileNameWithoutExtension(dateiname),
                                Dateiformat = mySelectVorlagenParams.DateiFormat == default(MyGlobalEnums.eDateiformat) 
                                    ? MyGlobalEnums.eDateiformat.DocX 
                                    : mySelectVorlagenParams.DateiFormat
                            }, 
                            MandantLfdNr = MySession.AktMandant.MandantLfdNr,
                            Content = ms.ToArray() 
                        }).Subscribe();
                    }
                }
            }
            
            return Task.FromResult((byte[])null);
        }

        /// <summary>
        /// Saves the selected template's properties when the page is left, sending null content.
        /// Because the method is async void, the caller does not wait for this update.
        /// </summary>
        public override async void OnPageExit()
        {
            base.OnPageExit();
            if (SelectedDokumentvorlage != null)
            {
                await CommandUpdateVorlage.Execute(new Tuple<DataDokumentvorlage, byte[]>(SelectedDokumentvorlage, null));
            }
        }

        /// <summary>
        /// Only passes the template on to the base implementation.
        /// </summary>
        public override async void SaveTemplate(DataDokumentvorlage vorlage)
        {
            base.SaveTemplate(vorlage);
        }

        /// <summary>
        /// lädt die Liste der Lohnvorlagen aus der Datenbank
        /// </summary>
        /// <param name="u"></param>
        /// <returns></returns>
        public virtual IObservable<LohnResult> SelectVorlagen(RxVoid u)
        {
            return Signal.Empty<LohnResult>();
        }

        /// <summary>
        /// löscht die ausgewählte Lohnvorlage
        /// </summary>
        /// <param name="dokument"></param>
        /// <returns></returns>
        public virtual IObservable<LohnResult> DeleteVorlageAsync(DataDokumentvorlage dokument)
        {
            var confirmation = MyRadWindow.Confirm("GlobalHeader-DokumentEntfernen", false, null);

            return Signal.Empty<LohnResult>();
        }

        /// <summary>
        /// aktualisiert die Eigenschaften der ausgewählten Lohnvorlage
        /// </summary>
        /// <param name="tuple"></param>
        /// <returns></returns>
        public virtual IObservable<LohnResult> UpdateVorlageAsync(Tuple<DataDokumentvorlage, byte[]> tuple)
        {
            return Signal.Empty<LohnResult>();
        }

        /// <summary>
        /// Laden einer neuen Lohnvorlage
        /// </summary>
        /// <param name="request"></param>
        /// <returns></returns>
        public virtual IObservable<LohnResult> UploadVorlageAsync(LohnRequest request)
        {
            return Signal.Empty<LohnResult>();
        }

        /// <summary>
        /// Uses the signature box of the current preview document, or a new empty one when there is
        /// no document or it has no box.
        /// </summary>
        public SignatureBox GetSignatureBox()
        {
            return Document?.SignatureBox ?? new SignatureBox();
        }

        public bool CanDeleteDokument
        {
            get => _canDeleteDokument;
            set => this.RaiseAndSetIfChanged(ref _canDeleteDokument, value);
        }

        public ReactiveCommand<object?, RxVoid> CommandLoadedHtmlSyntaxView { get; set; }
        public ReactiveCommand<string, RxVoid> CommandCopy { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandCloseSeriendruckDialog { get; set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandShowFelder { get; set; }
        public ReactiveCommand<MySelectVorlagenParams, byte[]> CommandSelectVorlage { get; private set; }
        public ReactiveCommand<DataDokumentvorlage, LohnResult> CommandDeleteVorlage { get; private set; }
        public ReactiveCommand<Tuple<DataDokumentvorlage, byte[]>, LohnResult> CommandUpdateVorlage { get; private set; }
        public ReactiveCommand<DataDokumentvorlage, RxVoid> CommandEditVorlageDialog { get; private set; }
        public ReactiveCommand<LohnRequest, LohnResult> CommandUploadVorlage { get; private set; }
        public ReactiveCommand<RxVoid, LohnResult> CommandSelectVorlagen { get; set; }

        public List<string> TableSeriendruckfelder { get; set; }

        public IMyPdfDocument Document
        {
            get => _myPdfDocument;
            set => this.RaiseAndSetIfChanged(ref _myPdfDocument, value);
        }

        public DataDokumentvorlage SelectedDokumentvorlage
        {
            get => _selectedDokumentvorlage;
            set => this.RaiseAndSetIfChanged(ref _selectedDokumentvorlage, value);
        }

        /// <summary>
        /// Created on first access and then kept as the same instance, so bindings see the Clear
        /// and AddRange calls of each reload.
        /// </summary>
        public RadObservableCollection<DataDokumentvorlage> Dokumentvorlagen => _dokumentvorlagen ?? (_dokumentvorlagen = new RadObservableCollection<DataDokumentvorlage>());
        
        public RadWindow DialogSeriendruckFelder => _dialogSeriendruckFelder ?? (_dialogSeriendruckFelder = new RadWindow());

        public Telerik.Windows.Controls.RadSyntaxEditor HtmlSyntaxView { get; private set; }

        /// <summary>
        /// Started from the selection subscription as async void. It reads the template bytes from
        /// MyDocumentCache and chooses the preview by Dateiformat: DocX is converted to PDF and
        /// loaded into Document, and HTML is read as text into the syntax editor. Other formats
        /// change nothing. Any exception ends the update silently and leaves the preview as it was.
        /// </summary>
        private async void UpdateDocumentViewerContent(DataDokumentvorlage document)
        {
            if (document == null)
            {
                Document = null;
                return;
            }

            try
            {
                var documentContent = MyDocumentCache.GetDocument(document);

                switch (document.Dateiformat)
                {
                    case MyGlobalEnums.eDateiformat.DocX:
                        // The DocX bytes are converted to PDF bytes first, and those are then
                        // parsed into a viewable document asynchronously.
                        var pdfDocument = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(MyDocumentContentConverter.ConvertToPdf(documentContent, MyGlobalEnums.eDateiformat.DocX));
                        // A build that finishes after the selection changed keeps the newer preview.
                        if (ReferenceEquals(SelectedDokumentvorlage, document))
                        {
                            Document = pdfDocument;
                        }
                        break;
                    case MyGlobalEnums.eDateiformat.Html:
                        using (var ms = new MemoryStream(documentContent))
                        {
                            using (StreamReader sr = new StreamReader(ms))
                            {
                                // StreamReader detects a byte order mark and otherwise reads the
                                // bytes as UTF-8. Document is not changed in this case.
                                string data = await sr.ReadToEndAsync();
                                HtmlSyntaxView.Document = new TextDocument(data);
                            }
                        }
                        break;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Replaces the selected template's file with the given bytes. The cached entry is cleared
        /// first, because both the preview and the save path read template bytes from
        /// MyDocumentCache. The update is then sent, and its result triggers a reload.
        /// </summary>
        public override void OnReplaceFile(byte[] b)
        {
            base.OnReplaceFile(b);

            var updateVorlage = this.SelectedDokumentvorlage;
            MyDocumentCache.ClearDocument(updateVorlage);
            CommandUpdateVorlage.Execute(new Tuple<DataDokumentvorlage, byte[]>(updateVorlage, b)).Subscribe();
        }

        /// <summary>
        /// Answers PdfControl events. Opening a file is turned into a replacement of the selected
        /// template, and saving writes the template's cached source bytes rather than the displayed
        /// PDF. Each case that marks the event Handled does that work here.
        /// </summary>
        private Task PdfControl_PdfAction(object sender, zendedor.Controls.PdfControl.PdfActionEventArgs e)
        {
            switch (e.Action)
            {
                case ePdfControlAction.OpenRequested:
                    // The open dialog is limited to DocX files from the user's Documents folder,
                    // and documents are not merged.
                    e.FileDialogFilter = "(*.docx)|*.docx";
                    e.MergeDocuments = false;
                    e.FileDialogInitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
                    break;

                case ePdfControlAction.Opening:
                    // Only the first chosen file is used. With no file, nothing is replaced, but
                    // the event is still marked handled.
                    if (e.OpeningFileNames?.Length > 0)
                    {
                        var replaceByte = System.IO.File.ReadAllBytes(e.OpeningFileNames[0]);

                        OnReplaceFile(replaceByte);
                    }

                    e.Handled = true;
                    break;

                case ePdfControlAction.Opened:
                    e.Handled = true;
                    break;

                case ePdfControlAction.SaveToFileRequested:
                    // The save dialog suggests the template's own file name with a DocX filter.
                    e.FileDialogFileName = SelectedDokumentvorlage?.Dateiname;
                    e.FileDialogFilter = "(*.docx)|*.docx";
                    break;

                case ePdfControlAction.WritingBytesToFile:

                    if (SelectedDokumentvorlage != null)
                    {
                        // These are the cached template bytes, the same ones the preview converts
                        // to PDF, so the saved file keeps the template's own format.
                        var bytes = MyDocumentCache.GetDocument(SelectedDokumentvorlage);
                        File.WriteAllBytes(e.FileDialogFileName, bytes);
                    }

                    e.Handled = true;
                    break;
            }

            return Task.CompletedTask;
        }

        internal void CreateOrUpdateSignatureBox(DataDokumentvorlage lohnDokumentvorlage)
        {
            // Returns at once when no template is given.
            if (lohnDokumentvorlage == null)
            {
                return;
            }

            var signatureBox = GetSignatureBox();
            if (signatureBox == null)
            {
                signatureBox = new SignatureBox();
            }
        }
    }
}
#pragma warning restore CS1591 // Missing XML comment for publicly visible type or member
