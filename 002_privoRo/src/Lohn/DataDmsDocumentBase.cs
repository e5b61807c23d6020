/*
 * Holds the base data of a stored document: id, document date, month and year, access level, file
 * name, remark and file format. Every property setter passes its backing field by reference to
 * SetProperty from BindableBase, so all changes take one path. CopyFrom moves all eight values
 * over from another instance.
 */
using System;
using privoRo.Global;
using privoRo.Extras;
using privoRo.Ablage;

namespace privoRo.Lohn
{
    public class DataDmsDocumentBase : BindableBase
    {
        private Guid id;
        private DateTime datumDokument;
        private int monat;
        private int jahr;
        private DataExtrasEinstellungenRolle.eZugriff zugriff;
        private string dateiname;
        private string bemerkung;
        private DataAblageFile.eDateiformat dateiformat;

        public DataDmsDocumentBase()
        {
            // Guid.Empty, a zero month and year, Zugriff None and Dateiformat Unbekannt are the
            // starting values until real data is assigned.
            Id = Guid.Empty;
            DatumDokument = DateTime.MinValue;
            Monat = 0;
            Jahr = 0;
            Zugriff = DataExtrasEinstellungenRolle.eZugriff.None;
            Dateiname = "";
            Bemerkung = "";
            Dateiformat = DataAblageFile.eDateiformat.Unbekannt;
        }

        /// <summary>
        /// Virtual, so a subclass may override it. Each value copied is a Guid, date, number, enum
        /// or string, so nothing mutable ends up shared with source. A null source throws
        /// NullReferenceException on the first assignment.
        /// </summary>
        public virtual void CopyFrom(DataDmsDocumentBase source)
        {
            Id = source.Id;
            DatumDokument = source.DatumDokument;
            Monat = source.Monat;
            Jahr = source.Jahr;
            Zugriff = source.Zugriff;
            Dateiname = source.Dateiname;
            Bemerkung = source.Bemerkung;
            Dateiformat = source.Dateiformat;
        }

        public Guid Id
        {
            get { return id; }
            set { SetProperty(ref id, value); }
        }

        public DateTime DatumDokument
        {
            get { return datumDokument; }
            set { SetProperty(ref datumDokument, value); }
        }

        public int Monat
        {
            get { return monat; }
            set { SetProperty(ref monat, value); }
        }

        public int Jahr
        {
            get { return jahr; }
            set { SetProperty(ref jahr, value); }
        }

        public DataExtrasEinstellungenRolle.eZugriff Zugriff
        {
            get { return zugriff; }
            set { SetProperty(ref zugriff, value); }
        }

        public string Dateiname
        {
            get { return dateiname; }
            set { SetProperty(ref dateiname, value); }
        }

        public string Bemerkung
        {
            get { return bemerkung; }
            set { SetProperty(ref bemerkung, value); }
        }

        public DataAblageFile.eDateiformat Dateiformat
        {
            get { return dateiformat; }
            set { SetProperty(ref dateiformat, value); }
        }
    }
}
