using System;

namespace drateTro.Datev
{
    /// <summary>
    /// Datenobjekt für eine DATEV Belegübergabe für ein DMS-Dokument.
    /// </summary>
    public class DataDatevBelegtransfer
    {
        public Guid DmsDocumentInfo;
        public string FibuBelegart;
        public string FibuProcessId;
        public string Notizfeld;
        public DateTime Datum;
        public byte[] DocumentContent;

        public DataDatevBelegtransfer()
        {
            DmsDocumentInfo = Guid.Empty;
            DocumentContent = null;
            // Defaults that hold when the caller sets nothing: type "1" and process "0"; only
            // process "1" adds the processID attribute in the XML.
            FibuBelegart = "1"; // Eingangsrechnung.
            FibuProcessId = "0"; // Ohne OCR.
            // MinValue leaves the date out of the folder calculation whenever any receipt has a
            // real date.
            Datum = DateTime.MinValue;
            Notizfeld = "";
        }
    }
}
