/*
 * Holds one record of Zeiterfassung variables: DataZeiterfassungVariablenBase plus a running
 * number and a GueltigAb date. Clear and CopyFrom each run the base version first and then handle
 * the two own fields, so a record is reset or filled as a whole. The list overload of CopyFrom
 * passes its first entry to the single-record overload.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungVariablenMandant : DataZeiterfassungVariablenBase
    {
        private DateTime _gueltigAb = default;
        private int _zeiterfassungVariablenMandantLfdNr;

        public DataZeiterfassungVariablenMandant()
        {
            // The object starts in the same state Clear produces, with the LfdNr at 0 and
            // GueltigAb at DateTime.MinValue.
            Clear();
        }

        public override void Clear()
        {
            base.Clear();

            ZeiterfassungVariablenMandantLfdNr = 0;
            GueltigAb = DateTime.MinValue;
        }

        public void CopyFrom(DataZeiterfassungVariablenMandant source)
        {
            // A null source resets this object instead of leaving old values in place.
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            ZeiterfassungVariablenMandantLfdNr = source.ZeiterfassungVariablenMandantLfdNr;
            GueltigAb = source.GueltigAb;
        }

        public void CopyFrom(List<DataZeiterfassungVariablenMandant> liste, bool isClearOnEmpty = true)
        {
            // A null or empty list resets the object when isClearOnEmpty is true, which is the
            // default. With false, the current values stay untouched. The else belongs to the
            // inner if.
            if (liste == null || liste.Count < 1)
                if (isClearOnEmpty)
                {
                    Clear();
                    return;
                }
                else
                    return;

            // Only the first entry is used. For a list of three records, entries 1 and 2 are
            // ignored.
            CopyFrom(liste[0]);
        }

        public int ZeiterfassungVariablenMandantLfdNr
        {
            get => _zeiterfassungVariablenMandantLfdNr;
            set => SetProperty(ref _zeiterfassungVariablenMandantLfdNr, value);
        }

        /// <summary>
        /// Variable gültig ab dem angegebenen Tag
        /// </summary>
        public DateTime GueltigAb
        {
            get => _gueltigAb;
            set => SetProperty(ref _gueltigAb, value);
        }
    }
}
