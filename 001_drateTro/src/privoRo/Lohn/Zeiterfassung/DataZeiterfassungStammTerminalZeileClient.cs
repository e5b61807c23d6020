/*
 * Represents one grid row with a Mandant key, an employee key, name and number, plus the column
 * entries in Spalten. Clear and CopyFrom reset or fill the existing entries but never create or
 * resize that array, so its length is set from outside.
 */
using privoRo.Global;
using System;
using System.Linq;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungStammTerminalZeileClient : BindableBase, IGridViewRowColor
    {
        public DataZeiterfassungStammTerminalZeileClient()
        {
            Clear();
        }

        /// <summary>
        /// Clears each column entry in place and keeps the array; a null Spalten is skipped.
        /// </summary>
        public void Clear()
        {
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            Mitarbeitername = "";
            Mitarbeiternummer = 0;

            if (Spalten != null)
                foreach (var spalte in Spalten)
                    spalte.Clear();
        }

        public void CopyFrom(DataZeiterfassungStammTerminalZeileClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            Mitarbeitername = source.Mitarbeitername;
            Mitarbeiternummer = source.Mitarbeiternummer;

            if (source.Spalten != null && Spalten != null)
            {
                // With 3 source columns and 5 here, columns 0 to 2 take the source values and 3
                // and 4 stay cleared. If either array is null, the columns keep their old values.
                var lengthMin = Math.Min(source.Spalten.Length, Spalten.Length);

                // Clearing first keeps columns beyond the source's length from holding values of
                // an earlier row.
                foreach (var spalte in Spalten)
                    spalte.Clear();

                for (int i = 0; i < lengthMin; i++)
                    Spalten[i].CopyFrom(source.Spalten[i]);
            }
        }

        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private int _mitarbeiternummer;

        private string _mitarbeitername;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantMitarbeiterLfdNr;
            set => SetPropertyEx(ref _fkInternetMandantMitarbeiterLfdNr, value,
                nameof(RowBackground));
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        /// <summary>
        /// Key 12 gives eColor.Standard, key 0 or below gives eColor.SchriftFett. The key's setter
        /// passes this name because it has no setter of its own.
        /// </summary>
        public eColor RowBackground => FkInternetMandantLohnMitarbeiterLfdNr > 0 ? eColor.Standard : eColor.SchriftFett;

        public int Mitarbeiternummer
        {
            get => _mitarbeiternummer;
            set => SetProperty(ref _mitarbeiternummer, value);
        }

        public string Mitarbeitername
        {
            get => _mitarbeitername;
            set => SetProperty(ref _mitarbeitername, value);
        }

        public DataZeiterfassungStammTerminalMitarbeiterZuordnungClient[] Spalten { get; set; }
    }
}
