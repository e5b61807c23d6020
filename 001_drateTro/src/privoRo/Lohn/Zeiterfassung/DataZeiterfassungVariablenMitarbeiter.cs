/*
 * Holds one record of Zeiterfassung variables: DataZeiterfassungVariablenBase plus its own LfdNr,
 * a FkInternetMandantLohnMitarbeiterLfdNr key and a GueltigAb date. Clear and CopyFrom each handle
 * the base part first and then the three own fields. The list overload of CopyFrom reduces a list
 * to its first entry and hands it to the single-record overload, so null handling sits in one
 * place.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungVariablenMitarbeiter : DataZeiterfassungVariablenBase
    {
        private DateTime _gueltigAb = default;
        private int _zeiterfassungVariablenMitarbeiterLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;

        public DataZeiterfassungVariablenMitarbeiter()
        {
            // Clear runs here, so a new object has both numbers at 0 and GueltigAb at
            // DateTime.MinValue. DateTime.MinValue equals the field's default value.
            Clear();
        }

        public override void Clear()
        {
            base.Clear();

            ZeiterfassungVariablenMitarbeiterLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            GueltigAb = DateTime.MinValue;
        }

        public void CopyFrom(DataZeiterfassungVariablenMitarbeiter source)
        {
            // A null source resets the object rather than throwing or keeping earlier values.
            if (source == null)
            {
                Clear();
                return;
            }

            // Base fields are copied before the own fields. This mirrors Clear, so both methods
            // treat the record the same way.
            base.CopyFrom(source);

            ZeiterfassungVariablenMitarbeiterLfdNr = source.ZeiterfassungVariablenMitarbeiterLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            GueltigAb = source.GueltigAb;
        }

        public void CopyFrom(List<DataZeiterfassungVariablenMitarbeiter> liste, bool isClearOnEmpty = true)
        {
            // A null or empty list resets the object only when isClearOnEmpty is true. Passing
            // false keeps the current values.
            if (liste == null || liste.Count < 1)
                if (isClearOnEmpty)
                {
                    Clear();
                    return;
                }
                else
                    return;

            // Later list entries are not read. For a list of two records, only liste[0] is copied.
            CopyFrom(liste[0]);
        }

        public int ZeiterfassungVariablenMitarbeiterLfdNr
        {
            get => _zeiterfassungVariablenMitarbeiterLfdNr;
            set => SetProperty(ref _zeiterfassungVariablenMitarbeiterLfdNr, value);
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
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
