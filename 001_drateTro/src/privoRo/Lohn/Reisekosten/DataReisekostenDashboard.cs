/*
 * Holds the counters and switches shown on the travel-expense dashboard: four counts
 * (AnzahlEingabenFehlerhaft, AnzahlFestgeschrieben, AnzahlFreigegeben, AnzahlOffen) and three bool
 * flags, each stored through SetProperty from BindableBase. Clear resets every value to 0 or
 * false, and the constructor calls it so that a new instance starts in that state. The CopyFrom
 * overloads fill the object from a single instance or from the first element of a list, and they
 * fall back to Clear when there is nothing to copy.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenDashboard : BindableBase
    {
        #region Constructor

        /// <summary>
        /// Every new instance starts with all counts at 0 and all three flags false, the same state
        /// that Clear produces.
        /// </summary>
        public DataReisekostenDashboard()
        {
            Clear();
        }

        #endregion
        #region Properties

        public void Clear()
        {
            AnzahlEingabenFehlerhaft = 0;
            AnzahlFestgeschrieben = 0;
            AnzahlFreigegeben = 0;
            AnzahlOffen = 0;
            IsReisekostenEnabled = false;
            IsA1Enabled = false;
            IsSachlichePruefungAnzeigen = false;
        }

        /// <summary>
        /// Assigns all seven values one by one. A null source calls Clear instead of throwing, so a
        /// missing result leaves the dashboard zeroed rather than showing old numbers.
        /// </summary>
        public void CopyFrom(DataReisekostenDashboard source)
        {
            if (source == null)
            {
                Clear();
            }
            else
            {
                AnzahlEingabenFehlerhaft = source.AnzahlEingabenFehlerhaft;
                AnzahlFestgeschrieben = source.AnzahlFestgeschrieben;
                AnzahlFreigegeben = source.AnzahlFreigegeben;
                AnzahlOffen = source.AnzahlOffen;

                IsReisekostenEnabled = source.IsReisekostenEnabled;
                IsA1Enabled = source.IsA1Enabled;

                IsSachlichePruefungAnzeigen = source.IsSachlichePruefungAnzeigen;
            }
        }

        /// <summary>
        /// Only the first element is used, and any later elements are ignored. A null or empty list
        /// goes to Clear. Both branches overwrite all seven values, so nothing from an earlier load
        /// survives.
        /// </summary>
        public void CopyFrom(List<DataReisekostenDashboard> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }

        /// <summary>
        /// The counters are plain ints with no range check. Clear sets each of them to 0, and
        /// CopyFrom takes whatever the source holds.
        /// </summary>
        private int _anzahlFestgeschrieben;
        public int AnzahlFestgeschrieben
        {
            get { return _anzahlFestgeschrieben; }
            set { SetProperty(ref _anzahlFestgeschrieben, value, "AnzahlFestgeschrieben"); }
        }

        private int _anzahlEingabenFehlerhaft;
        public int AnzahlEingabenFehlerhaft
        {
            get { return _anzahlEingabenFehlerhaft; }
            set { SetProperty(ref _anzahlEingabenFehlerhaft, value, "AnzahlEingabenFehlerhaft"); }
        }

        private int _anzahlFreigegeben;
        public int AnzahlFreigegeben
        {
            get { return _anzahlFreigegeben; }
            set { SetProperty(ref _anzahlFreigegeben, value, "AnzahlFreigegeben"); }
        }

        private int _anzahlOffen;
        public int AnzahlOffen
        {
            get { return _anzahlOffen; }
            set { SetProperty(ref _anzahlOffen, value, "AnzahlOffen"); }
        }

        private bool _isReisekostenEnabled;
        public bool IsReisekostenEnabled
        {
            get { return _isReisekostenEnabled; }
            set { SetProperty(ref _isReisekostenEnabled, value, "IsReisekostenEnabled"); }
        }

        private bool _isA1Enabled;
        public bool IsA1Enabled
        {
            get { return _isA1Enabled; }
            set { SetProperty(ref _isA1Enabled, value, "IsA1Enabled"); }
        }

        private bool _isSachlichePruefungAnzeigen;
        public bool IsSachlichePruefungAnzeigen
        {
            get { return _isSachlichePruefungAnzeigen; }
            set { SetProperty(ref _isSachlichePruefungAnzeigen, value, "IsSachlichePruefungAnzeigen"); }
        }

        #endregion
    }
}
