/*
 * Holds worksheet column indexes for one weekday as built by ModelFennelorBau; 0 means the column
 * is absent, which the reader checks for Fahrzeit and Feiertage. IsShort marks weekend blocks
 * holding only cost centre and hours.
 */
using System;

namespace drateTro.FibuImportModel.Fennelor
{
    public class colDaten
    {
        public Int32 ColKostenstelle;
        public Int32 ColStunden;
        public Int32 ColSchlechtwetter;
        public Int32 ColFeiertage;
        public Int32 ColVerpflegung;
        public Int32 ColUrlaub;
        public Int32 ColKrankheit;
        public Int32 ColUrlaubUnbezahlt;
        public Int32 ColArbeitszeitkonto;
        public Int32 ColFahrzeit;

        public bool IsShort;
        public colDaten()
        {
            ColKostenstelle = 0;
            ColStunden = 0;
            ColSchlechtwetter = 0;
            ColFeiertage = 0;
            ColVerpflegung = 0;
            ColUrlaub = 0;
            ColUrlaubUnbezahlt = 0;
            ColArbeitszeitkonto = 0;
            ColKrankheit = 0;
            ColFahrzeit = 0;
            IsShort = false;
        }
    }
}
