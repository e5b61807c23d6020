/*
 * Plain record of one Posteingang entry with its own LfdNr, four Fk numbers, two dates and three
 * flags, without change tracking or notifications. The constructor sets every number to 0, both
 * dates to DateTime.MinValue and every flag to false, so an unset date is MinValue rather than
 * null.
 */
using System;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Ablage
{
    public class DataAblagePosteingang
    {
        public int AblagePosteingangLfdNr { get; set; }
        public int FkMandantLfdNr { get; set; }
        public int FkDmsDocumentInfoLfdNr { get; set; }
        public int FkAblagePosteingangFreigabeLfdNr { get; set; }
        public int FkAblageFolderLfdNr { get; set; }
        public DateTime DatumEingestellt { get; set; }
        public DateTime DatumBenachrichtigungErfolgt { get; set; }
        public bool IsFreigabeErforderlich { get; set; }
        public bool IsManuellAusDmsDocumentInfoUebernommen { get; set; }
        public bool IsFolderManuellZugewiesen {  get; set; }

        public DataAblagePosteingang()
        {
            AblagePosteingangLfdNr = 0;
            FkMandantLfdNr = 0;
            FkDmsDocumentInfoLfdNr = 0;
            FkAblageFolderLfdNr = 0;
            FkAblagePosteingangFreigabeLfdNr = 0;
            DatumEingestellt = DateTime.MinValue;
            DatumBenachrichtigungErfolgt = DateTime.MinValue;
            IsFolderManuellZugewiesen = false;
            IsFreigabeErforderlich = false;
            IsManuellAusDmsDocumentInfoUebernommen = false;

        }
    }
}
