/*
 * Holds rate data per employee from the rates worksheet: hourly rate, employee group and a
 * recording mode taken from a sheet code 0, 1 or 2.
 */
using System;

namespace drateTro.FibuImportModel.Fennelor
{
    class DataStundensaetze
    {
        internal enum eStundenerfassung
        {
            keine,
            alleStunden,
            ueberstunden
        }
        internal Int32 Mitarbeiternummer;
        internal eStundenerfassung Stundenerfassung;
        internal decimal Stundensatz;
        internal Int32 Mitarbeitergruppe;

        internal DataStundensaetze()
        {
            Mitarbeiternummer = 0;
            Stundenerfassung = eStundenerfassung.keine;
            Stundensatz = 0.0m;
            Mitarbeitergruppe = 0;
        }
    }
}
