/*
 * Grid row model for a file listing: each property raises a change notification through
 * BindableBase when its value changes, and a few also announce a derived property. DatumZeitraum
 * packs a year and a month into one integer that DatumZeitraumDate turns into a date and back,
 * DateiformatString exposes the format enum as a dot-less extension, and RowBackground picks the
 * row colour from the read marker. The derived properties are excluded from JSON, so only the
 * stored fields are serialized.
 */
using System;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Ablage
{
    public class DataAblageQueryFile: BindableBase, IGridViewRowColor
    {
        private int ablageFileLfdNr;
        public int AblageFileLfdNr
        {
            get { return ablageFileLfdNr; }
            set
            {
                SetProperty(ref ablageFileLfdNr, value);
            }
        }
        private int ablageFolderLfdNr;
        public int AblageFolderLfdNr
        {
            get { return ablageFolderLfdNr; }
            set
            {
                SetProperty(ref ablageFolderLfdNr, value);
            }
        }
        private int ablagePosteingangLfdNr;
        public int AblagePosteingangLfdNr
        {
            get { return ablagePosteingangLfdNr; }
            set
            {
                SetProperty(ref ablagePosteingangLfdNr, value);
            }
        }
        private int ablagePosteingangGelesenLfdNr;
        public int AblagePosteingangGelesenLfdNr
        {
            get { return ablagePosteingangGelesenLfdNr; }
            set
            {
                SetProperty(ref ablagePosteingangGelesenLfdNr, value);
            }
        }
        private int dmsDocumentInfoLfdNr;
        public int DmsDocumentInfoLfdNr
        {
            get { return dmsDocumentInfoLfdNr; }
            set
            {
                SetProperty(ref dmsDocumentInfoLfdNr, value);
            }
        }
        private int mandantLfdNr;
        public int MandantLfdNr
        {
            get { return mandantLfdNr; }
            set
            {
                SetProperty(ref mandantLfdNr, value);
            }
        }
        private int ablagePosteingangFreigabeLfdNr;
        public int AblagePosteingangFreigabeLfdNr
        {
            get { return ablagePosteingangFreigabeLfdNr; }
            set
            {
                SetProperty(ref ablagePosteingangFreigabeLfdNr, value);
            }
        }
        private bool isFreigabeErforderlich;
        public bool IsFreigabeErforderlich
        {
            get { return isFreigabeErforderlich; }
            set
            {
                SetProperty(ref isFreigabeErforderlich, value);
            }
        }
        private bool isReadOnly;
        public bool IsReadOnly
        {
            get { return isReadOnly; }
            set
            {
                SetProperty(ref isReadOnly, value);
            }
        }
        /// <summary>
        /// Holds year * 10000 + month * 100 as written by DatumZeitraumDate, for example 20240300
        /// for March 2024; 0 stands for no period. A change also notifies DatumZeitraumDate.
        /// </summary>
        private int datumZeitraum;
        public int DatumZeitraum
        {
            get { return datumZeitraum; }
            set
            {
                if (SetProperty(ref datumZeitraum, value))
                {
                    OnPropertyChanged(nameof(DatumZeitraumDate));
                }
            }
        }
        private string bemerkung;
        public string Bemerkung
        {
            get { return bemerkung; }
            set
            {
                SetProperty(ref bemerkung, value);
            }
        }
        private string notizfeld;
        public string Notizfeld
        {
            get { return notizfeld; }
            set
            {
                SetProperty(ref notizfeld, value);
            }
        }
        private string dateiname;
        public string Dateiname
        {
            get { return dateiname; }
            set
            {
                SetProperty(ref dateiname, value);
            }
        }
        private DateTime datumEingestellt;
        public DateTime DatumEingestellt
        {
            get { return datumEingestellt; }
            set { SetProperty(ref datumEingestellt, value); }
        }
        private DateTime datumDokument;
        public DateTime DatumDokument
        {
            get { return datumDokument; }
            set { SetProperty(ref datumDokument, value); }
        }
        private MyGlobalEnums.eDateiformat dateiformat;
        public MyGlobalEnums.eDateiformat Dateiformat
        {
            get { return dateiformat; }
            set
            {
                // Also announces DateiformatString, since that text is derived from this value.
                if (SetProperty(ref dateiformat, value))
                {
                    OnPropertyChanged(nameof(DateiformatString));
                }
            }
        }
        private MyGlobalEnums.eSpecialFunction specialFunction;
        public MyGlobalEnums.eSpecialFunction SpecialFunction
        {
            get { return specialFunction; }
            set
            {
                SetProperty(ref specialFunction, value);
            }
        }

        /// <summary>
        /// Format as an extension without dots; the setter prefixes a dot before converting back.
        /// </summary>
        [JsonIgnore]
        public string DateiformatString
        {
            // Replace removes every dot in the converted text, not only a leading one.
            get { return DataAblageFile.ConvertFileExtension(Dateiformat).Replace(".", ""); }
            set { Dateiformat = DataAblageFile.ConvertFileExtension("." + value); }
        }
        [JsonIgnore]
        public DateTime DatumZeitraumDate
        {
            get
            {
                // Reads the year from the digits above 10000 and the month from the next two
                // digits, ignoring the lowest two. Example: 20240315 gives year 2024 and month 3
                // and returns 1 March 2024.
                int year = DatumZeitraum / 10000;
                int month = (DatumZeitraum / 100) % 100;
                // Out-of-range years or months, including the default 0, yield DateTime.MinValue
                // instead of letting the DateTime constructor throw.
                if (year < 1900 || year > 2900 || month < 1 || month > 12)
                    return DateTime.MinValue;

                return new DateTime(year, month, 1);
            }
            set
            {
                // MinValue maps back to 0; any other date keeps only its year and month, so
                // setting 15 March 2024 stores 20240300, which reads back as 1 March 2024.
                DatumZeitraum = (value == System.DateTime.MinValue)
                    ? 0
                    : value.Year * 10000 + value.Month * 100;
            }
        }

        [JsonIgnore]
        public MyGlobalEnums.eColor RowBackground
        {
            get
            { 
                // A positive AblagePosteingangGelesenLfdNr marks the entry as read and yields
                // Schwarz; 0 or a negative number yields SchriftFett.
                if (AblagePosteingangGelesenLfdNr > 0)
                    return MyGlobalEnums.eColor.Schwarz;
                else
                    return MyGlobalEnums.eColor.SchriftFett;
            }
            // Assignments are discarded; the colour comes only from the read marker.
            set
            { }
        }

        /// <summary>
        /// Sets each property through its setter, so the strings start empty rather than null and
        /// the dates at DateTime.MinValue.
        /// </summary>
        public DataAblageQueryFile()
        {
            AblageFileLfdNr = 0;
            AblageFolderLfdNr = 0;
            AblagePosteingangLfdNr = 0;
            AblagePosteingangFreigabeLfdNr = 0;
            AblagePosteingangGelesenLfdNr = 0;
            DmsDocumentInfoLfdNr = 0;
            MandantLfdNr = 0;
            IsFreigabeErforderlich = false;
            IsReadOnly = false;
            DatumZeitraum = 0;
            DatumDokument = DateTime.MinValue;
            Bemerkung = "";
            Dateiname = "";
            Notizfeld = "";
            SpecialFunction = MyGlobalEnums.eSpecialFunction.Unbekannt;
            DatumEingestellt = DateTime.MinValue;
            Dateiformat = MyGlobalEnums.eDateiformat.Unbekannt;
        }
    }
}
