/*
 * Carries the settings for copying a role: the source mandant and role number, three copy options
 * and a list of target mandant numbers. The constructor creates the list before calling Clear.
 * Clear and CopyFrom both work on that same list instance, emptying or refilling it in place
 * rather than replacing it.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Zugriffsrechte
{
    public class DataZugriffRolleKopieren : BindableBase
    {
        #region private fields
        private int _fkMandantLfdNr;
        private int _rollennummer;
        private bool _isAlleMandantenAusGruppe;
        private bool _isProfileKopieren;
        private bool _isDokumenttypgruppenKopieren;
        #endregion private fields

        #region constructors
        public DataZugriffRolleKopieren()
        {
            // This has to come before Clear, which calls ListeMandantTargetLfdNr.Clear() and would
            // throw a NullReferenceException on a null list.
            ListeMandantTargetLfdNr = new List<int>();
            Clear();
        }

        #endregion constructors
        #region methods
        /// <summary>
        /// Stellt sicher, dass alle Filed mit Default-Werten gefüllt sind
        /// </summary>
        public void Clear()
        {
            FkMandantLfdNr = 0;
            Rollennummer = 0;
            IsAlleMandantenAusGruppe = false;
            IsProfileKopieren = false;
            IsDokumenttypgruppenKopieren = false;
            // This empties the existing list in place, so any other holder of the same list
            // reference sees it empty as well.
            ListeMandantTargetLfdNr.Clear();
        }

        /// <summary>
        /// Stellt sicher, dass die Felder dieses Objekts mit den Feldern entsprechend des Source gefüllt sind
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataZugriffRolleKopieren source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkMandantLfdNr = source.FkMandantLfdNr;
            Rollennummer = source.Rollennummer;
            IsAlleMandantenAusGruppe = source.IsAlleMandantenAusGruppe;
            IsProfileKopieren = source.IsProfileKopieren;
            IsDokumenttypgruppenKopieren = source.IsDokumenttypgruppenKopieren;
            // Clearing before AddRange replaces the contents instead of appending: a source list
            // [1, 2] copied onto [5] ends as [1, 2], and the two objects keep separate list
            // instances.
            ListeMandantTargetLfdNr.Clear();
            ListeMandantTargetLfdNr.AddRange(source.ListeMandantTargetLfdNr);
        }

        /// <summary>
        /// Kopiert die Daten des ersten Liste-Element einer List&lt;DataZugriffRolleKopieren&gt; in dieses Object
        /// </summary>
        /// <param name="liste">Die zu kopierende Liste</param>
        public void CopyFrom(List<DataZugriffRolleKopieren> liste)
        {
            // Only element 0 is copied; a null or empty list clears this object, including its
            // target list.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion methods

        #region Properties

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int Rollennummer
        {
            get => _rollennummer;
            set => SetProperty(ref _rollennummer, value);
        }

        public bool IsAlleMandantenAusGruppe
        {
            get => _isAlleMandantenAusGruppe;
            set => SetProperty(ref _isAlleMandantenAusGruppe, value);
        }


        public bool IsProfileKopieren
        {
            get => _isProfileKopieren;
            set => SetProperty(ref _isProfileKopieren, value);
        }

        public bool IsDokumenttypgruppenKopieren
        {
            get => _isDokumenttypgruppenKopieren;
            set => SetProperty(ref _isDokumenttypgruppenKopieren, value);
        }

        /// <summary>
        /// Unlike the other properties, this auto-property raises no change notification, and its
        /// setter can swap the instance that Clear and CopyFrom work on.
        /// </summary>
        public List<int> ListeMandantTargetLfdNr { get; set; }
        #endregion Properties
    }
}
