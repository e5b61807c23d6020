/*
 * Adds a Zeitraum date to the Mappe record and extends Clear and CopyFrom to handle it. Each of
 * these methods first runs the base logic and then the added field.
 */
using System;

namespace privoRo.Lohn.Monatsdaten
{
    public class DataLohnMonatsdatenVorerfassungMappeClient : DataLohnMonatsdatenVorerfassungMappe
    {
        #region "Fields"

        private DateTime _zeitraum;

        #endregion

        #region "Constructor"

        public DataLohnMonatsdatenVorerfassungMappeClient()
        {
            Clear();
        }

        #endregion

        #region "Methods"

        /// <summary>
        /// This method hides the base Clear rather than overriding it. A call made through a
        /// base-typed reference therefore runs only the base reset and leaves Zeitraum unchanged.
        /// </summary>
        public void Clear()
        {
            base.Clear();
            Zeitraum = DateTime.MinValue;
        }

        public void CopyFrom(DataLohnMonatsdatenVorerfassungMappeClient? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The source is passed to the base CopyFrom overload, which copies the inherited
            // values. Zeitraum is set afterwards.
            base.CopyFrom(source);
            Zeitraum = source.Zeitraum;
        }
        public void CopyFrom(System.Collections.Generic.List<DataLohnMonatsdatenVorerfassungMappeClient>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // Only liste[0] is copied. A null or empty list resets the instance through Clear.
            CopyFrom(liste[0]);
        }
        #endregion

        public DateTime Zeitraum
        {
            get => _zeitraum;
            set => SetProperty(ref _zeitraum, value);
        }
    }

}
