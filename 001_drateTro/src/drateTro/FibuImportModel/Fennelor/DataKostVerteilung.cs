/*
 * Accumulates hours and cost for one employee and cost centre, or for a whole employee group,
 * before postings are built from it.
 */
using System;

namespace drateTro.FibuImportModel.Fennelor
{
    class DataKostVerteilung
    {
        internal Int32 Mitarbeiternummer;
        internal Int32 Kostenstelle;
        internal decimal Stunden;
        internal decimal Betrag;
        internal Int32 Mitarbeitergruppe;
        internal DataKostVerteilung()
        {
            Mitarbeiternummer = 0;
            Kostenstelle = 0;
            Stunden = 0.0m;
            Betrag = 0.0m;
            Mitarbeitergruppe = 0;
        }
        /// <summary>
        /// Account is 60000 plus the group number, with group 0 mapped to 60010; group 3 gives
        /// 60003.
        /// </summary>
        internal Int32 KontoKost
        {
            get
            {
                if (Mitarbeitergruppe == 0)
                    return (60000 + 10);
                return (60000 + Mitarbeitergruppe);
            }
        }
        internal string Kostenstelle2
        {
            get
            {
                return Kostenstelle.ToString();
            }
        }
    }
}
