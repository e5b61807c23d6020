/*
 * Document record that adds one foreign-key number, FkArbeitsmittelAblageFileLfdNr, to the
 * inherited document fields; the constructor sets it to 0 and CopyFrom carries it along with the
 * inherited values.
 */
using privoRo.Global;
using static privoRo.Global.MyGlobal;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn
{
    public class DataDmsDocumentArbeitsmittel : DataDmsDocumentLohn
    {
        private int _fkArbeitsmittelAblageFileLfdNr;
        public int FkArbeitsmittelAblageFileLfdNr
        {
            get { return _fkArbeitsmittelAblageFileLfdNr; }
            set { SetProperty(ref _fkArbeitsmittelAblageFileLfdNr, value); }
        }

        public DataDmsDocumentArbeitsmittel()
        {
            FkArbeitsmittelAblageFileLfdNr = 0;
        }

        /// <summary>
        /// Overload, not override: it runs only when the argument is statically typed as this
        /// class. After base.CopyFrom it assigns the inherited fields again, plus the new key.
        /// </summary>
        public void CopyFrom(DataDmsDocumentArbeitsmittel source)
        {
            base.CopyFrom(source);
            Id = source.Id;
            FkArbeitsmittelAblageFileLfdNr = source.FkArbeitsmittelAblageFileLfdNr;
            DatumDokument = source.DatumDokument;
            Monat = source.Monat;
            Jahr = source.Jahr;
            Zugriff = source.Zugriff;
            Dateiname = source.Dateiname;
            Bemerkung = source.Bemerkung;
            Dateiformat = source.Dateiformat;
            TextBlau = source.TextBlau;
            TextGrau = source.TextGrau;
            TextSchwarz = source.TextSchwarz;
        }
    }
}
