/*
 * Holds one terminal record with its keys, a number and a selection flag on top of the inherited
 * description part. The constructor calls Clear, and CopyFrom overwrites every field from another
 * instance or clears on a null source.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Zeiterfassung
{
	[Serializable]
    public class DataZeiterfassungStammTerminal : BindableBaseBezeichnung
	{
        private int _zeiterfassungStammTerminalLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkZugriffLoginLfdNr;
        private int _nummer;

        /// <summary>
        /// IsSelected is cleared and copied like the other fields, so copying an entry also copies
        /// whether it was selected.
        /// </summary>
        private bool _isSelected;

        public DataZeiterfassungStammTerminal()
        {
            Clear();
        }

        public void Clear()
        {
            // ClearBezeichnung resets the inherited description part, which the own fields below
            // do not cover.
            ClearBezeichnung();
            ZeiterfassungStammTerminalLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            Nummer = 0;
            IsSelected = false;
        }

        /// <summary>
        /// base.CopyFrom runs first for the inherited part; this class has no list overload, so
        /// callers pick the element themselves.
        /// </summary>
        public void CopyFrom(DataZeiterfassungStammTerminal source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            ZeiterfassungStammTerminalLfdNr = source.ZeiterfassungStammTerminalLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
            Nummer = source.Nummer;
            IsSelected = source.IsSelected;
        }

        public int ZeiterfassungStammTerminalLfdNr
        {
            get => _zeiterfassungStammTerminalLfdNr;

            set => SetProperty(ref _zeiterfassungStammTerminalLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;

            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public int FkZugriffLoginLfdNr
        {
            get => _fkZugriffLoginLfdNr;

            set => SetProperty(ref _fkZugriffLoginLfdNr, value);
        }

        public int Nummer
        {
            get => _nummer;

            set => SetProperty(ref _nummer, value);
        }

        public bool IsSelected
        {
            get => _isSelected;

            set => SetProperty(ref _isSelected, value);
        }
    }
}
