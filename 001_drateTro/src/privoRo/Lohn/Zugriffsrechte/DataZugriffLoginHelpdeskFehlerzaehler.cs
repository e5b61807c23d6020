/*
 * Holds a helpdesk failure count, a count of mobile logins and two lock flags as bindable
 * properties. Nothing here increments or compares the counters. Clear sets them to zero and false,
 * and CopyFrom copies all four from an instance or from the first list element, clearing on null
 * or empty input.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Zugriffsrechte
{
    /// <summary>
    /// Entity bridalor.zugriff_login_helpdesk_fehlerzaehler
    /// </summary>
    public class DataZugriffLoginHelpdeskFehlerzaehler : BindableBase
    {
        private int _fehlerZaehler;
        private bool _isManuellGesperrt;
        private bool _isSmsGesperrt;
        private int _anzahlLoginMobile;

        public DataZugriffLoginHelpdeskFehlerzaehler()
        {
            Clear();
        }

        public virtual void Clear()
        {
            FehlerZaehler = 0;
            AnzahlLoginMobile = 0;
            IsManuellGesperrt = false;
            IsSmsGesperrt = false;
        }

        public void CopyFrom(DataZugriffLoginHelpdeskFehlerzaehler source)
        {
            // A null source clears, so copying from a missing row leaves FehlerZaehler at 0 and
            // both lock flags false instead of keeping the previous values.
            if (source == null)
            {
                Clear();
                return;
            }

            FehlerZaehler = source.FehlerZaehler;
            AnzahlLoginMobile = source.AnzahlLoginMobile;
            IsManuellGesperrt = source.IsManuellGesperrt;
            IsSmsGesperrt = source.IsSmsGesperrt;
        }

        public void CopyFrom(List<DataZugriffLoginHelpdeskFehlerzaehler> liste)
        {
            // Only the first element counts, so a list with two rows copies the first row's
            // FehlerZaehler and ignores the second.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int FehlerZaehler
        {
            get { return _fehlerZaehler; }
            set { SetProperty(ref _fehlerZaehler, value); }
        }

        public bool IsManuellGesperrt
        {
            get { return _isManuellGesperrt; }
            set { SetProperty(ref _isManuellGesperrt, value); }
        }

        public bool IsSmsGesperrt
        {
            get { return _isSmsGesperrt; }
            set { SetProperty(ref _isSmsGesperrt, value); }
        }

        public int AnzahlLoginMobile
        {
            get { return _anzahlLoginMobile; }
            set { SetProperty(ref _anzahlLoginMobile, value); }
        }
    }
}
