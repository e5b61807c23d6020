using System;

namespace privoRo.Lohn
{
    /// <summary>
    /// The DMS keys of a payroll document, by which the client fetches its content and marks it
    /// as printed.
    /// </summary>
    public partial class DataDmsDocumentLohn
    {
        public Guid ContentId { get; set; }

        public int DmsDocumentInfoLfdNr { get; set; }

        public int DmsDocumentContentLfdNr { get; set; }

        public int AblageFileLfdNr { get; set; }

        /// <summary>
        /// The employee, the evaluation type or Postart the document is grouped by, and its
        /// version, by which the archive lists sort it.
        /// </summary>
        public string Lohnauswertungstyp { get; set; } = "";

        public string Mitarbeitername { get; set; } = "";

        public int Mitarbeiternummer { get; set; }

        public int Versionsnummer { get; set; }

        /// <summary>Employee number and name as one line, shown and sorted on in the document lists.</summary>
        public string MitarbeiterGesamt => $"{Mitarbeiternummer} - {Mitarbeitername}".Trim();

        private void CopyDms(DataDmsDocumentLohn source)
        {
            ContentId = source.ContentId;
            DmsDocumentInfoLfdNr = source.DmsDocumentInfoLfdNr;
            DmsDocumentContentLfdNr = source.DmsDocumentContentLfdNr;
            AblageFileLfdNr = source.AblageFileLfdNr;
            Lohnauswertungstyp = source.Lohnauswertungstyp;
            Mitarbeitername = source.Mitarbeitername;
            Mitarbeiternummer = source.Mitarbeiternummer;
            Versionsnummer = source.Versionsnummer;
        }
    }
}
