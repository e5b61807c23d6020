/*
 * Extends the document base with a single key for a Reisekosten record. Its CopyFrom copies that
 * key plus all eight base fields.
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

        /// <summary>
        /// Overloads rather than overrides the base CopyFrom, so it runs only when the variable's
        /// static type is DataDmsDocumentReise.
        /// </summary>
        public void CopyFrom(DataDmsDocumentReise source)
        {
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

        public int FkReisekostenReiseStammLfdNr
        {
            get { return fkReisekostenReiseStammLfdNr; }
            set { SetProperty(ref fkReisekostenReiseStammLfdNr, value); }
        }
    }
}
