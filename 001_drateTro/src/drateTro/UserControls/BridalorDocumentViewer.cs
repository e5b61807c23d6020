/*
 * Shows a document as PDF and lets the user choose its document type, description, date and,
 * optionally, a field status, then save, delete or cancel through bubbling routed events. A host
 * first calls SetDocumentProperties. It stores a working copy and a snapshot of the record,
 * converts the bytes to PDF and loads them into MyViewer. From then on, the viewer's PdfAction
 * callback keeps MyPdfDocument current. CommandSave is enabled only while a document with pages
 * and a document type with a positive LfdNr are both present. ExecuteSave hands the viewer's
 * current bytes and the edited values to OnOk handlers, and IsDirty compares the working copy
 * against the snapshot.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using ReactiveUI;
using Telerik.Windows.Documents.Fixed.Model;
using zendedor.PdfModel;
using Telerik.Windows.Data;
using ReactiveUI.Primitives;
using zendedor.Controls;
using zendedor.Controls.PdfControl;
using privoRo.Global;
using privoRo.Lohn;
using drateTro.TelerikExtensions;
using System.Windows.Controls;
using drateTro.UserControls;
using drateTro.Global;
using System.IO;
using System.Windows.Media.Effects;
using static privoRo.Global.MyGlobalEnums;
using System.Windows.Media.Animation;
using Telerik.Windows.Controls;
using System.Reflection;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{
    public partial class BridalorDocumentViewer : MyBridalorControl
    {
        public delegate void DocumentViewerEventHandler(object sender, DocumentViewerEventHandlerArgs e);

        /// <summary>
        /// Carries the outcome of OnOk and OnDelete. Because the three events are registered with
        /// RoutedEventHandler, handlers must cast the RoutedEventArgs they receive to this type to
        /// read these values.
        /// </summary>
        public class DocumentViewerEventHandlerArgs : RoutedEventArgs
        {
            public DocumentViewerEventHandlerArgs(RoutedEvent routedEvent, DataDmsDocumentLohnAblageFile dmsDocumentLohn, byte[] byteArray, DataLohnBridalorDokumenttyp dokumenttyp, string bezeichnung, DateTime datum, eFeldStatus feldStatus)
                : base(routedEvent)
            {
                DmsDocumentLohn = dmsDocumentLohn;
                // For OnOk this holds the viewer's current document bytes. For OnDelete it is an
                // empty array.
                ByteArray = byteArray;
                BridalorDokumenttyp = dokumenttyp;
                Bezeichnung = bezeichnung;
                Datum = datum;
                FeldStatus = feldStatus;
            }

            public DataDmsDocumentLohnAblageFile DmsDocumentLohn { get; set; }

            public byte[] ByteArray { get; private set; }

            public DataLohnBridalorDokumenttyp BridalorDokumenttyp { get; private set; }

            public string Bezeichnung { get; private set; }

            public DateTime Datum { get; private set; }

            public eFeldStatus FeldStatus { get; private set; }
        }

        /// <summary>
        /// All three events bubble, so a parent element can handle them without holding a reference
        /// to this control.
        /// </summary>
        public static readonly RoutedEvent OnOkEvent = EventManager.RegisterRoutedEvent("OnOk", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorDocumentViewer));

        public static readonly RoutedEvent OnDeleteEvent = EventManager.RegisterRoutedEvent("OnDelete", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorDocumentViewer));

        public static readonly RoutedEvent OnCancelEvent = EventManager.RegisterRoutedEvent("OnCancel", RoutingStrategy.Bubble, typeof(RoutedEventHandler), typeof(BridalorDocumentViewer));

        /// <summary>
        /// Snapshot taken in SetDocumentProperties and never edited afterwards, so IsDirty has an
        /// unchanged baseline to compare against.
        /// </summary>
        private DataDmsDocumentLohnAblageFile _originalDmsDocumentLohn;

        /// <summary>
        /// Both visibility flags start as true, so the related parts stay visible unless the host
        /// turns them off.
        /// </summary>
        private bool _isMitarbeitervisible = true;

        private bool _isSchnellstmoeglichBearbeitenVisible = true;

        #region Properties

        private RadObservableCollection<DataLohnBridalorDokumenttyp> _dokumenttypen;

        public RadObservableCollection<DataLohnBridalorDokumenttyp> Dokumenttypen
        {
            get { return _dokumenttypen; }
            set
            {
                this.SetProperty(ref _dokumenttypen, value);
            }
        }

        private DataDmsDocumentLohnAblageFile _dmsDocumentLohn;

        public DataDmsDocumentLohnAblageFile DmsDocumentLohn
        {
            get { return _dmsDocumentLohn; }
            set
            {
                this.SetProperty(ref _dmsDocumentLohn, value);
            }
        }

        private DataLohnBridalorDokumenttyp _selectedDokumenttyp;

        public DataLohnBridalorDokumenttyp SelectedDokumenttyp
        {
            get { return _selectedDokumenttyp; }
            set
            {
                this.SetProperty(ref _selectedDokumenttyp, value);
            }
        }

        private RadObservableCollection<eFeldStatus> _feldStatusCollection;

        private string _bezeichnung;

        private DateTime _datum;

        private string _titleHeader;

        private IMyPdfDocument _myPdfDocument;

        private eFeldStatus _feldStatus;

        private bool _showFeldStatus;

        #endregion

        public BridalorDocumentViewer(List<DataLohnBridalorDokumenttyp> dokumentTypen, bool showFeldStatus = false)
        {
            InitializeComponent();
            Dokumenttypen = new RadObservableCollection<DataLohnBridalorDokumenttyp>(dokumentTypen);
            ShowFeldStatus = showFeldStatus;
            MyViewer.PdfAction += MyViewer_PdfAction;
            TitleHeader = "Neues Dokument erstellen";
            // Sets the month-and-year display pattern "MMMM yyyy" on the culture object obtained
            // from MyGlobal.CloneCultureInfo. DateTime_ParseDateTimeValue supplies the matching
            // six-digit typed input.
            EdtZuordnungszeitraum.Culture = MyGlobal.CloneCultureInfo;
            EdtZuordnungszeitraum.Culture.DateTimeFormat.ShortDatePattern = "MMMM yyyy";

            // Save stays disabled until both conditions hold. A null type or null document gives
            // false through the lifted comparison. A type with LfdNr 0, or a loaded PDF with 0
            // pages, also keeps the command disabled.
            IObservable<bool> nextCommandCanExecute =
                this.WhenAnyValue(
                    v1 => v1.MyPdfDocument,
                    v2 => v2.SelectedDokumenttyp,
                (IMyPdfDocument v1, DataLohnBridalorDokumenttyp v2) =>
                    v2?.BridalorDokumenttypLfdNr > 0 && v1?.Pages.Count > 0);

            CommandSave = ReactiveCommand.CreateFromTask(ExecuteSave, nextCommandCanExecute);
            DataContext = this;
        }

        /// <summary>
        /// When started through CommandSave, the can-execute rule guarantees that
        /// SelectedDokumenttyp and the document are set. If MyPdfDocument is null, no event is
        /// raised and the method just completes.
        /// </summary>
        public async Task<RxVoid> ExecuteSave()
        {
            if (MyPdfDocument != null)
            {
                // Asks the viewer for its current bytes, so any changes made inside the viewer are
                // included rather than the bytes originally loaded.
                byte[] data = await MyViewer.GetModifiedDocumentDataAsync();

                // Only the document type key is written back onto the working record. Description,
                // date and field status travel separately in the event args and are not copied
                // onto DmsDocumentLohn here.
                DmsDocumentLohn.FkLohnPersonalakteStichwortPostartLfdNr = SelectedDokumenttyp.FkLohnPersonalakteStichwortPostartLfdNr;

                RaiseEvent(new DocumentViewerEventHandlerArgs(OnOkEvent, DmsDocumentLohn, data, SelectedDokumenttyp, Bezeichnung, Datum, FeldStatus));
            }

            return RxVoid.Default;
        }

        /// <summary>
        /// Returns false before SetDocumentProperties has run, because both copies are null then.
        /// Otherwise it returns true at the first readable and writable property whose values
        /// differ.
        /// </summary>
        public bool IsDirty
        {
            get
            {
                if (_originalDmsDocumentLohn == null || DmsDocumentLohn == null)
                {
                    return false;
                }

                PropertyInfo[] properties = typeof(DataDmsDocumentLohn).GetProperties();
                foreach (PropertyInfo property in properties)
                {
                    if (property.CanRead && property.CanWrite)
                    {
                        object originalValue = property.GetValue(_originalDmsDocumentLohn);
                        object currentValue = property.GetValue(DmsDocumentLohn);

                        // DateTime values are compared by calendar day only. For example, 10:00
                        // and 15:30 on the same day do not count as a change, but the next day
                        // does.
                        if (property.PropertyType == typeof(DateTime))
                        {
                            DateTime originalDate = (DateTime)originalValue;
                            DateTime currentDate = (DateTime)currentValue;
                            if (originalDate.Date != currentDate.Date)
                            {
                                return true;
                            }
                        }
                        else if (!Equals(originalValue, currentValue))
                        {
                            return true;
                        }
                    }
                }

                return false;
            }
        }

        /// <summary>
        /// This is async void, so callers cannot await it and the PDF arrives in the viewer later.
        /// Until MyViewer reports DocumentChanged, MyPdfDocument and the save command lag behind.
        /// </summary>
        public async void SetDocumentProperties(DataDmsDocumentLohn file, byte[] data, DataLohnMonatsdatenVorerfassungDatei vorerfassungDatei = null)
        {
            // A record with an empty Id keeps the constructor's "create new document" title. Any
            // other Id switches the title to editing mode.
            if (file.Id != Guid.Empty)
            {
                TitleHeader = "Dokument bearbeiten";
            }

            // Zaehler-Kopie in file erzeugen um Danger das Originalwerte manupulier werden
            DmsDocumentLohn = new DataDmsDocumentLohnAblageFile();
            DmsDocumentLohn.CopyFrom(file);
            // The second, independent copy serves as the IsDirty baseline, while DmsDocumentLohn
            // is the one the bindings edit.
            _originalDmsDocumentLohn = new DataDmsDocumentLohnAblageFile();
            _originalDmsDocumentLohn.CopyFrom(file);

            // If no document type matches the record's key, this becomes null and save stays
            // disabled until the user picks one.
            SelectedDokumenttyp = Dokumenttypen.FirstOrDefault(a => a.FkLohnPersonalakteStichwortPostartLfdNr == file.FkLohnPersonalakteStichwortPostartLfdNr);
            Bezeichnung = file.Bemerkung;
            Datum = file.DatumDokument;

            // Without a pre-entry file, FeldStatus keeps whatever value it already held.
            if (vorerfassungDatei != null)
            {
                FeldStatus = vorerfassungDatei.FeldStatus;
            }

            // Conversion or loading errors are caught and dropped. In that case MyViewer.Document
            // is not replaced.
            try
            {
                // The stored file format decides how the raw bytes are turned into PDF before the
                // viewer sees them.
                byte[] binary = MyDocumentContentConverter.ConvertToPdf(data, file.Dateiformat);
                MyViewer.Document = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(binary);
            }
            catch (Exception)
            {
            }
        }

        private async Task MyViewer_PdfAction(object sender, PdfActionEventArgs e)
        {
            switch (e.Action)
            {
                case ePdfControlAction.Opening:
                    e.Handled = true; // verhindert ein Oeffnen des Standarddialogs
                    break;
                case ePdfControlAction.Opened:
                    // Only a .docx extension, matched case-insensitively through ToLower, is
                    // converted here. Any other file type is left for the viewer to handle itself.
                    FileInfo fileInfo = new FileInfo(e.FileDialogFileName);
                    if (fileInfo.Extension.ToLower() == ".docx")
                    {
                        byte[] binary = MyDocumentContentConverter.ConvertToPdf(File.ReadAllBytes(e.FileDialogFileName), eDateiformat.DocX);
                        MyPdfDocument = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(binary);
                        e.Handled = true; // verhindert die Vorschau.
                    }

                    break;
                case ePdfControlAction.DocumentChanged:
                    // This branch, together with the .docx branch, is the only place MyPdfDocument
                    // is set, which in turn drives the save command's enabled state.
                    MyPdfDocument = e.InputDocument;
                    break;
            }
        }

        private void BtnClose_Click(object sender, RoutedEventArgs e)
        {
            RaiseEvent(new RoutedEventArgs(OnCancelEvent));
        }

        private void BtnDelete_Click(object sender, RoutedEventArgs e)
        {
            // Nothing is raised if the user declines the confirmation.
            if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen", false, null))
            {
                return;
            }

            // Delete needs no document content, so an empty byte array is passed alongside the
            // current field values.
            RaiseEvent(new DocumentViewerEventHandlerArgs(OnDeleteEvent, DmsDocumentLohn, [], SelectedDokumenttyp, Bezeichnung, Datum, FeldStatus));
        }

        public event RoutedEventHandler OnOk
        {
            add { AddHandler(OnOkEvent, value); }
            remove { RemoveHandler(OnOkEvent, value); }
        }

        public event RoutedEventHandler OnCancel
        {
            add { AddHandler(OnCancelEvent, value); }
            remove { RemoveHandler(OnCancelEvent, value); }
        }

        public event RoutedEventHandler OnDelete
        {
            add { AddHandler(OnDeleteEvent, value); }
            remove { RemoveHandler(OnDeleteEvent, value); }
        }

        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set
            {
                this.SetProperty(ref _bezeichnung, value);
            }
        }

        public DateTime Datum
        {
            get { return _datum; }
            set
            {
                this.SetProperty(ref _datum, value);
            }
        }

        public string TitleHeader
        {
            get { return _titleHeader; }
            set
            {
                this.SetProperty(ref _titleHeader, value);
            }
        }

        public IMyPdfDocument MyPdfDocument
        {
            get { return _myPdfDocument; }
            set
            {
                this.SetProperty(ref _myPdfDocument, value);
            }
        }

        public eFeldStatus FeldStatus
        {
            get { return _feldStatus; }
            set
            {
                this.SetProperty(ref _feldStatus, value);
            }
        }

        public bool ShowFeldStatus
        {
            get { return _showFeldStatus; }
            set
            {
                this.SetProperty(ref _showFeldStatus, value);
            }
        }

        public RadObservableCollection<eFeldStatus> FeldStatusCollection
        {
            // Created on first read, so bindings get a non-null, initially empty collection.
            get { return _feldStatusCollection ?? (_feldStatusCollection = new RadObservableCollection<eFeldStatus>()); }
        }

        public ReactiveCommand<RxVoid, RxVoid> CommandSave { get; }

        /// <summary>
        /// Accepts exactly six digits as MMyyyy. For example, "032024" becomes 1 March 2024.
        /// "132024" is rejected by the month range check, and "010000" by the year check. Any input
        /// that is rejected here, or that is not six digits, leaves IsParsingSuccessful untouched,
        /// so the picker falls back to its own parsing.
        /// </summary>
        private void DateTime_ParseDateTimeValue(object sender, Telerik.Windows.Controls.ParseDateTimeEventArgs args)
        {
            int dummyValue;
            // The whole-number check filters out non-digit text early. A string such as "-12345"
            // passes it, but its month part "-1" then fails the 1 to 12 range check.
            if (args.TextToParse.Length == 6 && Int32.TryParse(args.TextToParse, out dummyValue))
            {
                string monthPart = args.TextToParse.Substring(0, 2);
                string yearPart = args.TextToParse.Substring(2, 4);

                int month;
                int year;
                if (int.TryParse(monthPart, out month) && int.TryParse(yearPart, out year) && month >= 1 && month <= 12 && year >= 1)
                {
                    args.Result = new DateTime(year, month, 1);
                    args.IsParsingSuccessful = true;
                }
            }
        }

        private RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> _tableMitarbeiter;

        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter
        {
            get { return _tableMitarbeiter; }
            set
            {
                this.SetProperty(ref _tableMitarbeiter, value);
            }
        }

        public bool IsMitarbeitervisible
        {
            get { return _isMitarbeitervisible; }
            set
            {
                this.SetProperty(ref this._isMitarbeitervisible, value);
            }
        }

        public bool IsSchnellstmoeglichBearbeitenVisible
        {
            get { return _isSchnellstmoeglichBearbeitenVisible; }
            set
            {
                this.SetProperty(ref this._isSchnellstmoeglichBearbeitenVisible, value);
            }
        }

        private bool _isReadOnly;

        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set
            {
                this.SetProperty(ref _isReadOnly, value);
            }
        }

        private void EdtZuordnungszeitraum_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
        }
    }
}
