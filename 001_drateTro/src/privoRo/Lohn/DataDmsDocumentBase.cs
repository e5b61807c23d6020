/*
 * Bindable base for stored document records: an id, file name, format, remark, access level,
 * document date and a month/year pair, each set through SetProperty. The constructor calls the
 * virtual Clear, and CopyFrom either copies all eight fields or falls back to Clear for a null
 * source, so both paths leave every field set.
 */
using privoRo.Global;
using System;
using static privoRo.Global.MyGlobal;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn
{
    public class DataDmsDocumentBase : BindableBase
    {
        private Guid _id;
        public Guid Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value); }
        }

        private MyGlobalEnums.eDateiformat _dateiformat;
        public MyGlobalEnums.eDateiformat Dateiformat
        {
            get { return _dateiformat; }
            set { SetProperty(ref _dateiformat, value); }
        }

        private string _bemerkung;
        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }

        private string _dateiname;
        public string Dateiname
        {
            get { return _dateiname; }
            set { SetProperty(ref _dateiname, value); }
        }

        private MyGlobalEnums.eZugriff _zugriff;
        public MyGlobalEnums.eZugriff Zugriff
        {
            get { return _zugriff; }
            set { SetProperty(ref _zugriff, value); }
        }

        private DateTime _datumDokument;
        public DateTime DatumDokument
        {
            get { return _datumDokument; }
            set { SetProperty(ref _datumDokument, value); }
        }

        private int _monat;
        public int Monat
        {
            get { return _monat; }
            set { SetProperty(ref _monat, value); }
        }
        private int _jahr;
        public int Jahr
        {
            get { return _jahr; }
            set { SetProperty(ref _jahr, value); }
        }

        public DataDmsDocumentBase()
        {
            Clear();
        }


        /// <summary>
        /// Empty state: Guid.Empty, DateTime.MinValue, month and year 0, access None, empty strings
        /// and format Unbekannt. Because the constructor calls this virtual method, a derived
        /// override runs before that derived class's constructor body.
        /// </summary>
        public virtual void Clear()
        {
            Id = Guid.Empty;
            DatumDokument = DateTime.MinValue;
            Monat = 0;
            Jahr = 0;
            Zugriff = MyGlobalEnums.eZugriff.None;
            Dateiname = "";
            Bemerkung = "";
            Dateiformat = eDateiformat.Unbekannt;
        }

        /// <summary>
        /// A null source clears this instance instead of throwing. The copy is field by field;
        /// Guid, DateTime, int, enum and string values leave no shared mutable state between the
        /// two objects.
        /// </summary>
        public virtual void CopyFrom(DataDmsDocumentBase source)
        {
            if(source == null)
            {
                Clear();
                return;
            }
            Id = source.Id;
            DatumDokument = source.DatumDokument;
            Monat = source.Monat;
            Jahr = source.Jahr;
            Zugriff = source.Zugriff;
            Dateiname = source.Dateiname;
            Bemerkung = source.Bemerkung;
            Dateiformat = source.Dateiformat;
        }

        /// <summary>
        /// Only AblageFile has an explicit value; the rest count up from it, so DmsDocument is 1
        /// and ReisekostenBeleg is 5, and inserting or reordering entries shifts these numbers.
        /// </summary>
        public enum eAblageort
        {
            AblageFile = 0,
            DmsDocument,
            ReisekostenReise,
            ReisekostenHotel,
            ReisekostenVma,
            ReisekostenBeleg
        }
    }
}
