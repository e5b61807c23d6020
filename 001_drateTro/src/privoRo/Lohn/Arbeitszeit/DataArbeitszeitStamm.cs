/*
 * Holds four integer numbers for one record: its own ArbeitszeitStammLfdNr plus three Fk-prefixed
 * numbers, each starting at 0. Clear resets all four. The two CopyFrom overloads overwrite them
 * from another instance or from the head of a list, and fall back to Clear when there is nothing
 * to copy. Every assignment goes through the inherited SetProperty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using privoRo.Global;

namespace privoRo.Lohn.Arbeitszeit
{
	public class DataArbeitszeitStamm : BindableBase
	{
        private int _arbeitszeitStammLfdNr = 0;
        private int _fkMandantLfdNr = 0;
        private int _fkArbeitszeitStammTagsLfdNr = 0;
        private int _fkArbeitszeitStammGrundeinstellungenLfdNr = 0;



        public DataArbeitszeitStamm()
        {
            // Routes construction through Clear so the empty state is defined in one place; a
            // number added to Clear is then reset both on construction and on reuse.
            Clear();
        }

        public void Clear()
        {
            ArbeitszeitStammLfdNr = 0;
            
            FkMandantLfdNr = 0;
            
            FkArbeitszeitStammGrundeinstellungenLfdNr = 0;
            FkArbeitszeitStammTagsLfdNr = 0;
        }


        /// <summary>
        /// Copies value by value through the setters rather than swapping references; a null source
        /// resets this instance via Clear instead of throwing.
        /// </summary>
        public void CopyFrom(DataArbeitszeitStamm source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            ArbeitszeitStammLfdNr = source.ArbeitszeitStammLfdNr;

            FkMandantLfdNr = source.FkMandantLfdNr;

            FkArbeitszeitStammGrundeinstellungenLfdNr = source.FkArbeitszeitStammGrundeinstellungenLfdNr;
            FkArbeitszeitStammTagsLfdNr = source.FkArbeitszeitStammTagsLfdNr;
        }

        /// <summary>
        /// Only liste[0] is copied, so for a list of three records the last two are ignored. A null
        /// or empty list resets via Clear, so afterwards every number either matches the first
        /// entry or is 0.
        /// </summary>
        public void CopyFrom(List<DataArbeitszeitStamm> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }



		public int ArbeitszeitStammLfdNr
        {
            get { return _arbeitszeitStammLfdNr; }
            set { SetProperty(ref _arbeitszeitStammLfdNr, value); }
        }

		public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

		public int FkArbeitszeitStammGrundeinstellungenLfdNr
        {
            get { return _fkArbeitszeitStammGrundeinstellungenLfdNr; }
            set { SetProperty(ref _fkArbeitszeitStammGrundeinstellungenLfdNr, value); }
        }

		public int FkArbeitszeitStammTagsLfdNr
        {
            get { return _fkArbeitszeitStammTagsLfdNr; }
            set { SetProperty(ref _fkArbeitszeitStammTagsLfdNr, value); }
        }
    }
}
