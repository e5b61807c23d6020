/*
 * Holds one journal line as public fields: date and due date, VatType, financial year and period,
 * GlAccount type, code and description, a text, and two account functions typed by
 * DataFibuKontenueberleitungZeile.
 */
using System;
using privoRo.Fibu;

namespace drateTro.FibuImportModel.QuaroVio
{
    public class DataZeileJournal
    {
        public DateTime Datum;
        public string VatType;
        public Int32 FinYearNumber;
        public Int32 FinPeriodNumber;
        public Int32 GlAccountType;
        public Int32 GlAccountCode;
        public string GlAccountDescription;
        public string Description;
        public DateTime DueDate;
        public DataFibuKontenueberleitungZeile.eKontenfunktion KontenfunktionSachkonto;
        public DataFibuKontenueberleitungZeile.eKontenfunktion KontenfunktionDatev;

        /// <summary>
        /// Starts every field at a neutral value: dates at DateTime.MinValue, numbers at 0, texts
        /// empty rather than null, and both account functions at Keine.
        /// </summary>
        public DataZeileJournal()
        {
            Datum = DateTime.MinValue;
            VatType = "";
            FinYearNumber = 0;
            FinPeriodNumber = 0;
            GlAccountCode = 0;
            GlAccountType = 0;
            GlAccountDescription = "";
            Description = "";
            DueDate = DateTime.MinValue;
            KontenfunktionSachkonto = DataFibuKontenueberleitungZeile.eKontenfunktion.Keine;
            KontenfunktionDatev = DataFibuKontenueberleitungZeile.eKontenfunktion.Keine;
        }
    }

}
