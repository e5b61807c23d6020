using privoRo.Dms;
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace drateTro.FibuModel
{
    /// <summary>
    /// One scanned page or document as the DMS sees it; every setter raises change notification
    /// through SetProperty so bound views stay current.
    /// </summary>
    public class DataPageScan : BindableBase, IDmsDocument
    {
        private int _monat;
        /// <summary>
        /// Gets or sets the month number for the associated date.
        /// </summary>
        public int Monat 
        { 
            get => _monat; 
            set => SetProperty(ref _monat, value);
        }

        private int _jahr;
        /// <summary>
        /// Gets or sets the year associated with the current record or operation.
        /// </summary>
        public int Jahr 
        { 
            get => _jahr; 
            set => SetProperty(ref _jahr, value);
        }

        private DateTime _periode;
        /// <summary>
        /// Gets or sets the date representing the period associated with this instance.
        /// </summary>
        public DateTime Periode 
        { 
            get => _periode; 
            set => SetProperty(ref _periode, value);
        }

        private int _ablageFileLfdNr;
        /// <summary>
        /// Gets or sets the sequential file identifier number for storage or ordering purposes.
        /// </summary>
        public int AblageFileLfdNr
        {
            get => _ablageFileLfdNr; 
            set => SetProperty(ref _ablageFileLfdNr, value);
        }

        private int _anzahlSeiten;
        /// <summary>
        /// Gets or sets the total number of pages in the document or result set.
        /// </summary>
        public int AnzahlSeiten 
        { 
            get => _anzahlSeiten; 
            set => SetProperty(ref _anzahlSeiten, value);
        }

        private int _datevFibuBelegtransferLfdNr;
        /// <summary>
        /// Gets or sets the DATEV document transfer sequence number.
        /// </summary>
        public int DatevFibuBelegtransferLfdNr 
        { 
            get => _datevFibuBelegtransferLfdNr; 
            set
            {
                // IsVerbucht is derived from this number, so its change must be announced whenever
                // the number actually changes.
                if (SetProperty(ref _datevFibuBelegtransferLfdNr, value))
                {
                    OnPropertyChanged(nameof(IsVerbucht));
                }
            }
        }

        /// <summary>
        /// Gets a value indicating whether the current record has been successfully posted to DATEV.
        /// </summary>
        public bool IsVerbucht => DatevFibuBelegtransferLfdNr > 0;

        private List<string> _barcodes;
        /// <summary>
        /// Gets or sets the collection of barcodes associated with the current item.
        /// </summary>
        public List<string> Barcodes 
        { 
            get => _barcodes; 
            set
            {
                // Barcode is derived from the list, so replacing the list must notify it too;
                // changes made inside the same list raise nothing.
                if (SetProperty(ref _barcodes, value))
                {
                    OnPropertyChanged(nameof(Barcode));
                }
            }
        }
        /// <summary>
        /// Gets the barcode associated with the current item, or an empty string if no barcodes are available.
        /// </summary>
        public string Barcode => Barcodes?.FirstOrDefault() ?? "";

        private DateTime _creationDate;
        /// <summary>
        /// Gets or sets the date and time when the resource was created.
        /// </summary>
        public DateTime CreationDate 
        { 
            get => _creationDate; 
            set => SetProperty(ref _creationDate, value);
        }

        private DateTime _documentDate;
        /// <summary>
        /// Gets or sets the date associated with the document.
        /// </summary>
        public DateTime DocumentDate 
        { 
            get => _documentDate; 
            set => SetProperty(ref _documentDate, value);
        }

        private Guid _contentId;
        /// <summary>
        /// Gets or sets the unique identifier for the content associated with this instance.
        /// </summary>
        public Guid ContentId 
        { 
            get => _contentId; 
            set => SetProperty(ref _contentId, value);
        }

        private Guid _id;
        /// <summary>
        /// Gets or sets the unique identifier for the entity.
        /// </summary>
        public Guid Id 
        { 
            get => _id; 
            set => SetProperty(ref _id, value);
        }

        private int _dmsDocumentInfoLfdNr;
        /// <summary>
        /// Gets or sets the sequential number associated with the DMS document information.
        /// </summary>
        public int DmsDocumentInfoLfdNr
        {
            get => _dmsDocumentInfoLfdNr;
            set => SetProperty(ref _dmsDocumentInfoLfdNr, value);
        }

        private int _dmsDocumentContentLfdNr;
        /// <summary>
        /// Gets or sets the sequence number of the document content within the data model.
        /// </summary>
        public int DmsDocumentContentLfdNr
        {
            get => _dmsDocumentContentLfdNr;
            set => SetProperty(ref _dmsDocumentContentLfdNr, value);
        }

        /// <summary>
        /// Initializes a new instance of the DataPageScan class with default values for all properties.
        /// </summary>
        /// <remarks>The constructor sets the initial month, year, and period to the current date, and
        /// initializes collections and identifiers to their default or empty states. This prepares the instance for use
        /// in scanning operations or as a template for further configuration.</remarks>
        public DataPageScan()
        {
            // Month, year and period all start from the current date, so a new page defaults to
            // the current posting period.
            Monat = DateTime.Now.Month;
            Jahr = DateTime.Now.Year;
            Periode = DateTime.Now;
            // Zero sequence numbers and Guid.Empty mark a page that has no stored file, content or
            // DMS record yet.
            AblageFileLfdNr = 0;
            CreationDate = DateTime.Now;
            DocumentDate = DateTime.Now;
            // An empty list rather than null lets Barcode and callers read it without null checks.
            Barcodes = new List<string>();
            ContentId = Guid.Empty;
            AnzahlSeiten = 0;
            DatevFibuBelegtransferLfdNr = 0;
            DmsDocumentContentLfdNr = 0;
            DmsDocumentInfoLfdNr = 0;
            Id = Guid.Empty;
        }
    }
}
