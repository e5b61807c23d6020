/*
 * Loads a tenant's stored xlsx sheet with individual master data into a workbook for editing, and
 * lets the user save, download or replace it. The constructor wires all commands. It subscribes to
 * their results before running the first select, so the initial load is always handled. Select
 * fills the current record, the write right and the Workbook. Save writes the workbook back into
 * Content only if the workbook raised a change event, then updates the record and closes the
 * parent page. Upload sends a picked file and reloads the record through select.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Monatserfassung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatserfassung;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.IO;
using System.Linq;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Documents.Spreadsheet.Model;

namespace drateTro.LohnEinstellungenModel.Monatserfassung
{
    public class ModelEditLohnEinstellungenMonatsdatenIndividuelleStammdaten : BindableBase
    {
        #region Felder
        /// <summary>
        /// Backing field for Workbook; the getter fills it with an empty workbook when it is null.
        /// </summary>
        private Workbook _workbook;
        /// <summary>
        /// Set by the workbook change handler and read by the save command to decide whether the
        /// workbook must be exported back into Content.
        /// </summary>
        private bool _contentChanged = false;
        private MyZugriffsrechte _myZugriffsrechte = null;
        private bool _hasWriteAccess = false;
        private DataLohnMonatserfassungStammMandant _aktLohnMonatserfassungStammMandant;
        #endregion

        #region Konstruktoren/Destruktoren
        public ModelEditLohnEinstellungenMonatsdatenIndividuelleStammdaten(DataLohnMonatserfassungStammMandant lohnMonatserfassungStammMandant)
        {
            AktLohnMonatserfassungStammMandant = lohnMonatserfassungStammMandant;

            // Workbook's getter never yields null, so in practice this gate follows
            // HasWriteAccess. It enables save, download, upload and upload-click.
            var canSaveExecute = this.WhenAnyValue(x => x.HasWriteAccess, x => x.Workbook, (canWrite, workbook) => canWrite && workbook != null);

            // Without an edit, Content is sent unchanged, so an unedited workbook is never
            // re-exported.
            CommandSaveChanges = ReactiveCommand.Create(() =>
            {
                if (ContentChanged)
                {
                    using (MemoryStream ms = new MemoryStream())
                    {
                        XlsxFormatProvider formatProvider = new XlsxFormatProvider();
                        // Export is given a 10 second timeout.
                        formatProvider.Export(Workbook, ms, TimeSpan.FromSeconds(10));
                        lohnMonatserfassungStammMandant.Content = ms.ToArray();
                    };
                }

                // The server result is handled by the subscription below, which closes the parent
                // page on a non-null result.
                CommandUpdateLohnMonatserfassungIndividuelleStammdaten.Execute(new LohnRequest { LohnMonatserfassungStammMandant = lohnMonatserfassungStammMandant }).Subscribe();
            }, canSaveExecute);

            CommandDownload = ReactiveCommand.Create(() =>
            {
                // For example, a BezeichnungDeutsch of "A/B" becomes "Individuelle Stammdaten
                // A_B.xlsx", because '/' is an invalid file name character on Windows.
                string filename = "Individuelle Stammdaten " + AktLohnMonatserfassungStammMandant.BezeichnungDeutsch + ".xlsx";
                Path.GetInvalidFileNameChars().ToList().ForEach(c => filename = filename.Replace(c, '_'));

                Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog
                {
                    FileName = filename,
                    DefaultExt = ".xlsx",
                    Filter = "Excel Files|*.xlsx"
                };

                if (dlg.ShowDialog() == true)
                {
                    // The stored Content is what gets saved, not the Workbook being edited. With
                    // no Content, an empty workbook is written.
                    using (var content = lohnMonatserfassungStammMandant.Content != null ? new MemoryStream(lohnMonatserfassungStammMandant.Content) : null)
                    {
                        // Importing and then exporting again rewrites the bytes through the xlsx
                        // provider instead of copying them raw.
                        var workbook = content != null ? new XlsxFormatProvider().Import(content, null) : new Workbook();
                        byte[] bytes = new XlsxFormatProvider().Export(workbook, TimeSpan.FromSeconds(10));
                        File.WriteAllBytes(dlg.FileName, bytes);
                    }
                }

            }, canSaveExecute);

            CommandSelectLohnMonatserfassungIndividuelleStammdaten = ReactiveCommand.CreateFromObservable(
                (LohnRequest request) => Signal
                .Start(() => WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnMonatserfassungIndividuelleStammdaten, request)));

            CommandUpload = ReactiveCommand.CreateFromObservable(
                (LohnRequest request) => Signal
                .Start(() => WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnMonatserfassungIndividuelleStammdaten, request)), 
                canSaveExecute);

            // Lets the user pick a local xlsx file and send it as the new Content of the current
            // record.
            CommandUploadClick = ReactiveCommand.Create(() =>
            {
                Microsoft.Win32.OpenFileDialog dlg = new Microsoft.Win32.OpenFileDialog();
                dlg.DefaultExt = ".xlsx";
                dlg.Filter = "Excel Files|*.xlsx";

                if (dlg.ShowDialog() == true)
                {
                    try
                    {
                        byte[] byteArray = File.ReadAllBytes(dlg.FileName);

                        using (MemoryStream ms = new MemoryStream(byteArray))
                        {
                            // The import result is discarded. It only serves as a check, since a
                            // file that cannot be read as xlsx throws and reaches the alert below.
                            new XlsxFormatProvider().Import(ms, null);

                            LohnRequest request = new LohnRequest();
                            // The request carries the shared current record itself, so setting
                            // Content here also changes the record the page holds.
                            request.LohnMonatserfassungStammMandant = AktLohnMonatserfassungStammMandant;
                            // ToArray returns the whole buffer whatever the stream position, so
                            // the import above does not shorten the content.
                            request.LohnMonatserfassungStammMandant.Content = ms.ToArray();

                            CommandUpload.Execute(request).Subscribe();
                        }
                    }
                    catch (Exception ex)
                    {
                        MyRadWindow.AlertBridalorStyle("Fehler beim Öffnen der Datei", ex.Message);
                    }

                }

                // The lambda returns RxVoid.Default here because ReactiveCommand.Create needs a
                // result value.
                return RxVoid.Default;
            }, canSaveExecute);

            CommandUpdateLohnMonatserfassungIndividuelleStammdaten = ReactiveCommand.CreateFromObservable(
                (LohnRequest request) => Signal
                .Start(() => WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnMonatserfassungIndividuelleStammdaten, request)));

            // Results arrive from a background start, so they are moved to the main thread before
            // the UI page is closed.
            CommandUpdateLohnMonatserfassungIndividuelleStammdaten.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                if (result != null)
                {
                    ParentPage.Close();                    
                }
            });

            // After a successful upload, the record is selected again so the workbook and rights
            // show what the server now holds.
            CommandUpload.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                if (result != null)
                {
                    CommandSelectLohnMonatserfassungIndividuelleStammdaten.Execute(new LohnRequest { LohnMonatserfassungStammMandant = AktLohnMonatserfassungStammMandant }).Subscribe();
                }
            });

            // Fills the record, the access rights and the workbook from each select result. A null
            // result leaves everything as it was.
            CommandSelectLohnMonatserfassungIndividuelleStammdaten.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
            {
                if (result != null)
                {
					AktLohnMonatserfassungStammMandant.CopyFrom(result.LohnMonatserfassungStammMandant);
					
                    MyZugriffsrechte.Init(result);
                    // Saving, downloading and uploading are enabled only when this right is
                    // granted.
                    HasWriteAccess = MyZugriffsrechte.IsAccess("Lohn#Einstellungen#Monatsdaten#IndividuelleStammdaten#Schreiben");

                    // This checks the constructor argument, which
                    // AktLohnMonatserfassungStammMandant refers to unless that property has been
                    // given another object.
                    if(lohnMonatserfassungStammMandant.Content != null)
                    {
                        using (MemoryStream ms = new MemoryStream(lohnMonatserfassungStammMandant.Content))
                        {
                            Workbook = new XlsxFormatProvider().Import(ms, null);
                            // The handler is attached to the loaded workbook, and below to the
                            // empty fallback workbook, so edits set ContentChanged.
                            Workbook.WorkbookContentChanged += Workbook_WorkbookContentChanged;
                        }
                    }
                    else
                    {
                        // Removing the handler before adding it keeps it attached once, even if
                        // select runs again on the same fallback workbook.
                        Workbook.WorkbookContentChanged -= Workbook_WorkbookContentChanged;
                        Workbook.WorkbookContentChanged += Workbook_WorkbookContentChanged;
                    }
                   
                }
            });

            // First load of the record; every result handler is already subscribed at this point.
            CommandSelectLohnMonatserfassungIndividuelleStammdaten.Execute(new LohnRequest { LohnMonatserfassungStammMandant = AktLohnMonatserfassungStammMandant }).Subscribe();
        }
        #endregion Konstruktoren/Destruktoren

        #region Methoden (private)
        void Workbook_WorkbookContentChanged(object sender, EventArgs e)
        {
            ContentChanged = true;
        }
        #endregion Methoden (private)
        #region Methoden (öffentlich)
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        public void OnPageExit()
        {
        }
        #endregion Methoden (öffentlich)

        #region Eigenschaften (öffentlich)
        public bool ContentChanged
        {
            get => _contentChanged;
            set { SetProperty(ref _contentChanged, value); }
        }

        public Workbook Workbook
        {
            // Creates an empty workbook on first read, so callers never get null.
            get => _workbook ?? (_workbook = new Workbook());
            set { SetProperty(ref _workbook, value); }
        }

        public ReactiveCommand<RxVoid, RxVoid> CommandSaveChanges { get; }
        public ReactiveCommand<RxVoid, RxVoid> CommandDownload { get; }       
        public ReactiveCommand<RxVoid, RxVoid> CommandUploadClick { get; }

        public ReactiveCommand<LohnRequest, LohnResult> CommandUpdateLohnMonatserfassungIndividuelleStammdaten { get; }
        public ReactiveCommand<LohnRequest, LohnResult> CommandSelectLohnMonatserfassungIndividuelleStammdaten { get; }
        public ReactiveCommand<LohnRequest, LohnResult> CommandUpload { get; }
        public DlgEditLohnMonatserfassungStammMandant ParentPage { get; internal set; }
        public DataLohnMonatserfassungStammMandant AktLohnMonatserfassungStammMandant
        {
            get { return _aktLohnMonatserfassungStammMandant; }
            set { SetProperty(ref _aktLohnMonatserfassungStammMandant, value); }
        }
        public MyZugriffsrechte MyZugriffsrechte
        {
            get => _myZugriffsrechte ?? (_myZugriffsrechte = new MyZugriffsrechte());
            set { SetProperty(ref _myZugriffsrechte, value); }
        }
        public bool HasWriteAccess
        {
            get => _hasWriteAccess;
            set { SetProperty(ref _hasWriteAccess, value); }
        }
        #endregion Eigenschaften (öffentlich)
    }
}
