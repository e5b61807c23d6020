/*
 * Holds the monthly-value settings record of one Mandant with only its own number and
 * FkMandantLfdNr, both 0 on construction and after Clear. CopyFrom copies both from a source,
 * clears on a null source and, for a list, uses only the first element.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Monatswerte
{
    public class DataLohnMandantMonatswerteMandantEinstellungen : Global.BindableBase
    {
        #region Properties

        private int _bridalorMonatswerteMandantEinstellungenLfdNr;
        public int BridalorMonatswerteMandantEinstellungenLfdNr
        {
            get => _bridalorMonatswerteMandantEinstellungenLfdNr;
            set => SetProperty(ref _bridalorMonatswerteMandantEinstellungenLfdNr, value);
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        #endregion

        public DataLohnMandantMonatswerteMandantEinstellungen()
        {
            Clear();
        }

        public void Clear()
        {
            BridalorMonatswerteMandantEinstellungenLfdNr = 0;
            FkMandantLfdNr = 0;
        }

        /// <summary>
        /// copies all properties from the passed object (deep copy)
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataLohnMandantMonatswerteMandantEinstellungen source)
        {
            // A null source resets both numbers to 0 rather than keeping the old ones.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorMonatswerteMandantEinstellungenLfdNr = source.BridalorMonatswerteMandantEinstellungenLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
        }

        /// <summary>
        /// copies all properties of the first list item (deep copy)
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataLohnMandantMonatswerteMandantEinstellungen> liste)
        {
            // Null or empty list clears; a list with several entries copies only entry 0.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
    }
}
