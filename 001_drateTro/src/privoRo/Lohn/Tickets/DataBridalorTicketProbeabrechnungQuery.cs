/*
 * A bindable query record of three values: FkMandantLfdNr, IsZweiterAbruf and Zeitraum. Clear
 * resets them to 0, false and DateTime.MinValue. CopyFrom copies them from another instance, and
 * the list overload uses only the first element.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketProbeabrechnungQuery : BindableBase
    {
        private int _fkMandantLfdNr;
        private bool _isZweiterAbruf;
        private DateTime _zeitraum;

        public DataBridalorTicketProbeabrechnungQuery()
        {
            Clear();
        }

        /// <summary>
        /// Clear is virtual and the constructor calls it. An override in a derived class therefore
        /// runs before that class's own constructor body, and must not depend on fields that body
        /// sets.
        /// </summary>
        public virtual void Clear()
        {
            FkMandantLfdNr = 0;
            IsZweiterAbruf = false;
            Zeitraum = DateTime.MinValue;
        }

        public void CopyFrom(DataBridalorTicketProbeabrechnungQuery source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkMandantLfdNr = source.FkMandantLfdNr;
            IsZweiterAbruf = source.IsZweiterAbruf;
            Zeitraum = source.Zeitraum;
        }

        /// <summary>
        /// A null or empty list, or a null first element, leaves the query reset. Elements after
        /// the first are ignored.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicketProbeabrechnungQuery> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

         public bool IsZweiterAbruf
        {
            get { return _isZweiterAbruf; }
            set { SetProperty(ref _isZweiterAbruf, value); }
        }

        public DateTime Zeitraum
        {
            get { return _zeitraum; }
            set { SetProperty(ref _zeitraum, value); }
        }

    }
}
