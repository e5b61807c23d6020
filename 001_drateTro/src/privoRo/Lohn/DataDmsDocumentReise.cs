/*
 * Models a travel-expense document directly on the DMS document base, with one extra integer key.
 * CopyFrom assigns Id, the key and the document date, month, year, access, file name, remark and
 * format from the source one at a time, without calling a base copy.
 */
namespace privoRo.Lohn
{
    public class DataDmsDocumentReise : DataDmsDocumentBase
    {
        private int fkReisekostenReiseStammLfdNr;

        public DataDmsDocumentReise()
        {
            FkReisekostenReiseStammLfdNr = 0;
        }

        public void CopyFrom(DataDmsDocumentReise source)
        {
            // The source is dereferenced at once, so a null argument throws a
            // NullReferenceException here.
            Id = source.Id;
            FkReisekostenReiseStammLfdNr = source.FkReisekostenReiseStammLfdNr;
            DatumDokument = source.DatumDokument;
            Monat = source.Monat;
            Jahr = source.Jahr;
            Zugriff = source.Zugriff;
            Dateiname = source.Dateiname;
            Bemerkung = source.Bemerkung;
            Dateiformat = source.Dateiformat;
        }

        #region -------------------  Properties
        public int FkReisekostenReiseStammLfdNr
        {
            get { return fkReisekostenReiseStammLfdNr; }
            set { SetProperty(ref fkReisekostenReiseStammLfdNr, value); }
        }

        #endregion -------------------  Properties
    }
}
