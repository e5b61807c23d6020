using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using zendedor.Controls.PdfControl;
using zendedor.Controls.Internal;

namespace zendedor.PdfModel.Core
{
    internal abstract class MyPdfDocument : BaseNotifyPropertyChanged, IMyPdfDocument
    {    
        /// <summary>
        /// The counter is not incremented atomically, so documents created on several threads at
        /// once can get the same id.
        /// </summary>
        private readonly int _instanceId = ++_instanceCounter;
        private static int _instanceCounter;
        
        protected MyPdfDocument()
        {
            InternalPages = new ObservableCollection<IMyPdfPage>();
            // Pages wraps InternalPages; InitPagesFromUnderlyingPdfDocument replaces both together
            // so they always point to the same collection.
            _rpages = new ReadOnlyObservableCollection<IMyPdfPage>(InternalPages);
        }

        protected ObservableCollection<IMyPdfPage> InternalPages { get; private set; }

        public object UnderlyingPdfDocument { get; protected set; }
        public bool IsDispsed { get; private set; }
        
        private ReadOnlyObservableCollection<IMyPdfPage> _rpages;
        
        private System.IO.MemoryStream _stream;
        private bool _ownStream;
        private object _tag;
        private Guid _id;
        private int _lfdNr;
        private byte[] _data;
        private SignatureBox _signatureBox;

        public object Tag
        {
            get { return _tag; }
            set { SetField(ref _tag, value); }
        }

        public Guid Id
        {
            get { return _id; }
            set { SetField(ref _id, value); }
        }

        public int LfdNr
        {
            get { return _lfdNr; }
            set { SetField(ref _lfdNr, value); }
        }

        public SignatureBox SignatureBox
        {
            get { return _signatureBox; }
            set { SetField(ref _signatureBox, value); }
        }

        public ReadOnlyObservableCollection<IMyPdfPage> Pages
        {
            get { return _rpages; }
            private set {  SetField(ref _rpages, value); }
        }
        public async Task OpenAsync(System.IO.Stream stream, bool ownStream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            long lastPos = stream.Position;
            try
            {
                System.IO.MemoryStream msStream = stream as System.IO.MemoryStream;
                // A caller's stream is copied unless it is a writable MemoryStream that the
                // document may own; after copying, the document owns the copy.
                if (!ownStream || msStream == null || !msStream.CanWrite)
                {
                    msStream = new System.IO.MemoryStream();
                    await stream.CopyToAsync(msStream);
                    msStream.Seek(0, System.IO.SeekOrigin.Begin);
                    if (ownStream)
                    {
                        // A source the caller handed over has been copied, so it is disposed at
                        // once.
                        await Net8Utils.DisposeAsync(stream);
                    }
                }
                UnderlyingPdfDocument = await CreateUnderlyingDocumentAsync(msStream);
                _stream = msStream;
                // A byte copy is kept so GetCopyData still works after the stream has been
                // released.
                _data = _stream.ToArray();
                _ownStream = true;
                OnDocumentOpened();
            }
            finally
            {
                // When the source was copied, the finally block releases it if the caller handed it
                // over (open succeeded) or rewinds it to its old position (open failed) so the caller
                // can try again.
                if (!ReferenceEquals(stream, _stream))
                {
                    if (UnderlyingPdfDocument != null)
                    {
                        // ownStream is the caller's choice, so the original stream is
                        // disposed only if the caller handed it over.
                        if (ownStream)
                        {
                            await Net8Utils.DisposeAsync(stream);
                        }
                    }
                    else if (stream.CanSeek)
                    {
                        stream.Seek(lastPos, System.IO.SeekOrigin.Begin);
                    }
                }
            }



        }
        /// <summary>
        /// Erwartet ein Stream-Objekt und erzeugt das zugrunde liegende PDF-Objekt im Synchronen Modus
        /// (Die Verwendung eines MemoryStream-Objekts wird empfohlen, um z.B. Performance-Einbußen durch 
        /// Wartezeiten bei der Angabe von einem FileSteram-Objekt zu vermeiden).
        /// </summary>
        public void Open(System.IO.Stream stream, bool ownStream)
        {
            if (stream == null)
            {
                throw new ArgumentNullException(nameof(stream));
            }
            long lastPos = stream.Position;
            try
            {
                System.IO.MemoryStream msStream = stream as System.IO.MemoryStream;
                // Same copy and ownership rules as OpenAsync, but without awaiting.
                if (!ownStream || msStream == null || !msStream.CanWrite)
                {
                    msStream = new System.IO.MemoryStream();
                    stream.CopyTo(msStream);
                    msStream.Seek(0, System.IO.SeekOrigin.Begin);
                    if (ownStream)
                    {
                        stream.Dispose();
                    }
                }
                UnderlyingPdfDocument = CreateUnderlyingDocument(msStream);
                _stream = msStream;
                _data = _stream.ToArray();
                _ownStream = true;
                OnDocumentOpened();
            }
            finally
            {
                if (!ReferenceEquals(stream, _stream))
                {
                    if (UnderlyingPdfDocument != null)
                    {
                        if (ownStream)
                        {
                            stream.Dispose();
                        }
                    }
                    else if (stream.CanSeek)
                    {
                        stream.Seek(lastPos, System.IO.SeekOrigin.Begin);
                    }
                }
            }
        }
        /// <summary>
        /// Erwartet die Bytes aus einem PDF-Dokument und öffnet das Dokument
        /// </summary>
        public async Task OpenAsync(byte[] pdfData)
        {
            // The array is wrapped, not copied, and is writable, so the document may keep it as
            // its own stream.
            await OpenAsync(new System.IO.MemoryStream(pdfData, true), true);
        }
        /// <summary>
        /// Erwartet die Bytes aus einem PDF-Dokument und öffnet das Dokument
        /// </summary>
        public void Open(byte[] pdfData)
        {
            Open(new System.IO.MemoryStream(pdfData, true), true);
        }


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// The finalizer also disposes the underlying PDF and stream; disposing is guarded so it
        /// runs only once.
        /// </summary>
        ~MyPdfDocument()
        {
            Dispose(false);
        }
        /// <summary>
        /// Kann beim Dispose überschrieben werden
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (IsDispsed)
            {
                return;
            }
            IsDispsed = true;
            (UnderlyingPdfDocument as  IDisposable)?.Dispose();
            if (_ownStream)
            {
                _stream?.Dispose();

            }
        }

        /// <summary>
        /// Wird aufgerufen nachdem OpenAsync erledigt wurde. Kann überschrieben werden um hst. Dokument-Optionen zu lesen, die das Dokument bei beginn mitbringt.
        /// (Achtung: Page-Bezogene Einstellungen können dabei von IMyPdfPage.UnderlyingPdfPage gelesen werden.
        /// </summary>
        protected virtual void OnDocumentOpened()
        {
            InitPagesFromUnderlyingPdfDocument();
        }
        /// <summary>
        /// Erzeugt das Pages-Collection anhand des zugrunde liegenden PDF-Docs neu.
        /// Kann von abstrakten Implementierungen genutzt werden, die ein PDF-Dokument in ein anderes umwandeln.
        /// </summary>
        protected void InitPagesFromUnderlyingPdfDocument()
        {
            var pages = CreatePagesFromUnderlyingPdfDocument();
            InternalPages = pages;
            Pages = new ReadOnlyObservableCollection<IMyPdfPage>(InternalPages);

        }
        protected abstract ObservableCollection<IMyPdfPage> CreatePagesFromUnderlyingPdfDocument();
        
        
        protected abstract Task<object> CreateUnderlyingDocumentAsync(System.IO.MemoryStream source);
        protected abstract object CreateUnderlyingDocument(System.IO.MemoryStream source);
        
        /// <summary>
        /// Erzeugt einen Beschreiber für eine Seite
        /// </summary>
        /// <param name="pageIndex">0-basierender Seitenindex</param>
        /// <returns></returns>
        public abstract MyPdfPageDescriptor GetPageDescriptor(int pageIndex);
        /// <summary>
        /// Entfernt mehrere Seiten aus dem Dokument. 
        /// </summary>
        /// <param name="pages">Seiten, die entfernt werden sollen</param>
        public abstract Task<IMyPdfPage[]> RemovePagesAsync(IMyPdfPage[] pages);
        /// <summary>
        /// Liefert die bearbeiteten PDF-Document-Daten
        /// </summary>
        public abstract Task<byte[]> GetModifiedDocumentDataAsync();
        
        /// <summary>
        /// Druckt das Dokument
        /// </summary>
        public async Task<bool> PrintAsync(object sender, Func<PdfActionEventArgs, Task> progress = null)
        {
            return await OnPrint(sender, progress);
        }
        protected abstract Task<bool> OnPrint(object sender, Func<PdfActionEventArgs, Task> callback);

        /// <summary>
        /// Returns a new array each time, so callers cannot change the stored document bytes.
        /// </summary>
        protected byte[] GetCopyData()
        {
            var data = _data;
            return data?.ToArray();
        }
        /// <summary>
        /// Once new bytes are stored, the stream that was opened is out of date, so it is released
        /// and only the bytes are kept.
        /// </summary>
        protected void OnDocumentDataUpdated(byte[] newData)
        {
            _data = newData;
            if (_stream != null)
            {
                if (_ownStream)
                {
                    _stream?.Dispose();
                }
                _stream = null;
                _ownStream = false;
            }
        }


    }
}
