/*
 * Holds one month of figures for a Mandant: its number, a foreign key, the month,
 * full-time-equivalent hours, working days, holidays, target hours and the date the month was
 * fixed. The constructor resets through the private ClearThis, while the public Clear is virtual
 * and delegates to it. CopyFrom can copy everything or, with isShort, only the four hour and day
 * values, leaving the target's numbers, month and fixing date untouched.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Monatswerte
{
    public class DataLohnMandantMonat : BindableBase
    {
        #region properties

        private int _internetMandantMonatLfdNr;
        public int InternetMandantMonatLfdNr
        {
            get { return _internetMandantMonatLfdNr; }
            set
            {
                SetProperty(ref _internetMandantMonatLfdNr, value);
            }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }

        private DateTime _zuordnungsmonat;
        public DateTime Zuordnungsmonat
        {
            get { return _zuordnungsmonat; }
            set
            {
                SetProperty(ref _zuordnungsmonat, value);
            }
        }

        /// <summary>
        /// The four decimal values below are the only ones a short copy transfers; each is 0 after
        /// Clear.
        /// </summary>
        private decimal _vollzeitaequivalentStunden;
        public decimal VollzeitaequivalentStunden
        {
            get { return _vollzeitaequivalentStunden; }
            set
            {
                SetProperty(ref _vollzeitaequivalentStunden, value);
            }
        }

        private decimal _arbeitstage;
        public decimal Arbeitstage
        {
            get { return _arbeitstage; }
            set
            {
                SetProperty(ref _arbeitstage, value);
            }
        }

        private decimal _feiertage;
        public decimal Feiertage
        {
            get { return _feiertage; }
            set
            {
                SetProperty(ref _feiertage, value);
            }
        }

        private decimal _arbeitsstundenSoll;
        public decimal ArbeitsstundenSoll
        {
            get { return _arbeitsstundenSoll; }
            set
            {
                SetProperty(ref _arbeitsstundenSoll, value);
            }
        }

        private DateTime _datumFestgeschrieben;
        public DateTime DatumFestgeschrieben
        {
            get { return _datumFestgeschrieben; }
            set
            {
                SetProperty(ref _datumFestgeschrieben, value);
            }
        }

        #endregion

        public DataLohnMandantMonat()
        {
            // Calls the non-virtual ClearThis instead of the virtual Clear, so the constructor
            // never dispatches to an override in a derived class whose own constructor has not run
            // yet.
            ClearThis();
        }

        /// <summary>
        /// Virtual so a derived class can extend resetting; the null case of a full copy and the
        /// empty-list case both call it and so reach any override.
        /// </summary>
        public virtual void Clear()
        {
            ClearThis();
        }

        private void ClearThis()
        {
            InternetMandantMonatLfdNr = 0;
            FkMandantLfdNr = 0;
            Zuordnungsmonat = DateTime.MinValue;
            VollzeitaequivalentStunden = 0;
            Arbeitstage = 0;
            Feiertage = 0;
            ArbeitsstundenSoll = 0;
            DatumFestgeschrieben = DateTime.MinValue;
        }

        /// <summary>
        /// copies all properties from the passed object (deep copy)
        /// </summary>
        /// <param name="source"></param>
        /// <param name="isShort">copy only Stunden-Properties</param>
        public void CopyFrom(DataLohnMandantMonat source, bool isShort = false)
        {
            // With a null source, a full copy clears the target, but a short copy returns without
            // changing anything, so the target keeps all its values.
            if (source == null)
            {
                if (isShort == false)
                {
                    Clear();
                }
                return;
            }

            // Example: the target holds month A with Arbeitstage 20 and the source holds month B
            // with Arbeitstage 22; isShort true leaves Zuordnungsmonat at A and sets Arbeitstage
            // to 22, while isShort false also takes month B and the source's numbers.
            if (isShort == false)
            {
                InternetMandantMonatLfdNr = source.InternetMandantMonatLfdNr;
                FkMandantLfdNr = source.FkMandantLfdNr;
                Zuordnungsmonat = source.Zuordnungsmonat;
                DatumFestgeschrieben = source.DatumFestgeschrieben;
            }

            VollzeitaequivalentStunden = source.VollzeitaequivalentStunden;
            Arbeitstage = source.Arbeitstage;
            Feiertage = source.Feiertage;
            ArbeitsstundenSoll = source.ArbeitsstundenSoll;
        }

        /// <summary>
        /// copies all properties of the first list item (deep copy)
        /// </summary>
        /// <param name="liste"></param>
        /// <param name="isShort"></param>
        public void CopyFrom(List<DataLohnMandantMonat> liste, bool isShort = false)
        {
            // Unlike the single-object overload, a null or empty list clears the target even when
            // isShort is true; otherwise liste[0] is copied with the given isShort.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0], isShort);
        }
    }
}
