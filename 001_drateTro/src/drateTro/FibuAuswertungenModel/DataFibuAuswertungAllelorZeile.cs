/*
 * Holds one row of an evaluation: a number, a name, a kind (Art) and two groups of three decimal
 * amounts, MvzJahr, MvzVorjahr and MvzDelta and their Jvz counterparts. The constructor sets every
 * amount to zero and every string to empty, so a new row has no null members. IsEmpty reports
 * whether a row carries any amounts at all.
 */
using GemBox.Spreadsheet;
using drateTro.FibuAuswertungenModelExcel;
using drateTro.FibuAuswertungenPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.DatevReweData;
using privoRo.Dms;
using privoRo.Fibu;
using privoRo.Global;
using System;
using Telerik.Windows.Data;

namespace drateTro.FibuAuswertungenModel {
    public class DataFibuAuswertungAllelorZeile {
        public DataFibuAuswertungAllelorZeile() {
            Nummer = 0;
            Name = "";
            MvzJahr = 0.0m;
            MvzVorjahr = 0.0m;
            MvzDelta = 0.0m;
            JvzJahr = 0.0m;
            JvzVorjahr = 0.0m;
            JvzDelta = 0.0m;
            Art = "";
        }

        public bool IsEmpty {
            get {
                // The row counts as empty only when all six amounts are zero. Nummer, Name and Art
                // are not looked at, so a named row whose amounts are all zero still counts as
                // empty.
                return Math.Abs(MvzDelta) == 0.0m && Math.Abs(MvzJahr) == 0.0m && Math.Abs(MvzVorjahr) == 0.0m &&
                    Math.Abs(JvzDelta) == 0.0m && Math.Abs(JvzJahr) == 0.0m && Math.Abs(JvzVorjahr) == 0.0m;
            }
        }

        public int Nummer { get; set; }

        public string Name { get; set; }

        public decimal MvzJahr { get; set; }

        public decimal MvzVorjahr { get; set; }

        public decimal MvzDelta { get; set; }

        public decimal JvzJahr { get; set; }

        public decimal JvzVorjahr { get; set; }

        public decimal JvzDelta { get; set; }

        public string Art { get; set; }
    }
}
