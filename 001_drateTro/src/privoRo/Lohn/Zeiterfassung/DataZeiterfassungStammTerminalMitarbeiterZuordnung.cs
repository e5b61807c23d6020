/*
 * Holds one record made only of integer numbers: its own number and four keys named after an
 * employee entry, a Mandant, a terminal and a terminal configuration. Clear sets all five to 0,
 * and CopyFrom copies all five or clears on a null source.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace privoRo.Lohn.Zeiterfassung
{
	[Serializable]
    public class DataZeiterfassungStammTerminalMitarbeiterZuordnung : BindableBase
    {
        private int _zeiterfassungStammTerminalMitarbeiterZuordnungLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private int _fkZeiterfassungStammTerminalkonfigurationLfdNr;
        private int _fkZeiterfassungStammTerminalLfdNr;
        
        public DataZeiterfassungStammTerminalMitarbeiterZuordnung()
        {
            Clear();
        }

        /// <summary>
        /// Zero is the reset value for every number, and since the constructor calls this method a
        /// new record carries 0 everywhere.
        /// </summary>
        public void Clear()
        {
            ZeiterfassungStammTerminalMitarbeiterZuordnungLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkZeiterfassungStammTerminalLfdNr = 0;
            FkMandantLfdNr = 0;
            FkZeiterfassungStammTerminalkonfigurationLfdNr = 0;
        }

        /// <summary>
        /// Copies all five numbers, each once, in an order that differs from the field order; this
        /// class has no list overload.
        /// </summary>
        public void CopyFrom(DataZeiterfassungStammTerminalMitarbeiterZuordnung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            ZeiterfassungStammTerminalMitarbeiterZuordnungLfdNr = source.ZeiterfassungStammTerminalMitarbeiterZuordnungLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkZeiterfassungStammTerminalLfdNr = source.FkZeiterfassungStammTerminalLfdNr;
            FkZeiterfassungStammTerminalkonfigurationLfdNr = source.FkZeiterfassungStammTerminalkonfigurationLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
        }

        public int ZeiterfassungStammTerminalMitarbeiterZuordnungLfdNr
        {
            get => _zeiterfassungStammTerminalMitarbeiterZuordnungLfdNr;

            set => SetProperty(ref _zeiterfassungStammTerminalMitarbeiterZuordnungLfdNr, value);
        }

        /// <summary>
        /// This setter uses SetPropertyEx with three null arguments instead of SetProperty like the
        /// other keys here.
        /// </summary>
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterLfdNr;

            set => SetPropertyEx(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, null, null, null);
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;

            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int FkZeiterfassungStammTerminalLfdNr
        {
            get => _fkZeiterfassungStammTerminalLfdNr;

            set => SetProperty(ref _fkZeiterfassungStammTerminalLfdNr, value);
        }

        public int FkZeiterfassungStammTerminalkonfigurationLfdNr
        {
            get => _fkZeiterfassungStammTerminalkonfigurationLfdNr;

            set => SetProperty(ref _fkZeiterfassungStammTerminalkonfigurationLfdNr, value);
        }
    }
}
