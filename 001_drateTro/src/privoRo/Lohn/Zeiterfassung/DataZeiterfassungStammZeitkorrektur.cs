/*
 * Holds one time-correction entry as a bindable record on top of the base class's Bezeichnung
 * data: an order number, two key numbers, four time-of-day switches, an hours switch with a
 * duration, and two booking enums. Every setter goes through SetProperty. The constructor clears
 * the instance, Clear returns every value to zero, false or the Unbekannt enum member, and the
 * CopyFrom overloads overwrite it from another instance or from the first element of a list.
 */
using System;
using privoRo.Global;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungStammZeitkorrektur : BindableBaseBezeichnung
    {
        #region Fields

        private int _reihenfolge;
        private int _zeiterfassungStammZeitkorrekturLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private bool _isUhrzeitAlt;
        private bool _isUhrzeitNeu;
        private bool _isUhrzeitKommen;
        private bool _isUhrzeitGehen;
        private bool _isAnzahlStunden1;
        /// <summary>
        /// Dauer1 and IsAnzahlStunden1 are linked only by name; nothing here ties them together,
        /// and Clear and CopyFrom handle each on its own.
        /// </summary>
        private decimal _dauer1;
        /// <summary>
        /// Both enum fields use types nested in DataZeiterfassungAntragBuchung, so this record
        /// takes its value sets from that class; Clear sets each to its Unbekannt member.
        /// </summary>
        private DataZeiterfassungAntragBuchung.eArtAntragBuchung _artAntragBuchung;
        private DataZeiterfassungAntragBuchung.eAntragBuchungsschluessel _artAntragBuchungSchluessel;

        #endregion

        #region Properties

        public int ZeiterfassungStammZeitkorrekturLfdNr
        {
            get { return _zeiterfassungStammZeitkorrekturLfdNr; }
            set
            {
                SetProperty(ref _zeiterfassungStammZeitkorrekturLfdNr, value, nameof(ZeiterfassungStammZeitkorrekturLfdNr));
            }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, nameof(FkBridalorMandantGruppeLfdNr));
            }
        }

        public int Reihenfolge
        {
            get { return _reihenfolge; }
            set
            {
                SetProperty(ref _reihenfolge, value, nameof(Reihenfolge));
            }
        }

        public bool IsUhrzeitAlt
        {
            get { return _isUhrzeitAlt; }
            set
            {
                SetProperty(ref _isUhrzeitAlt, value, nameof(IsUhrzeitAlt));
            }
        }

        public bool IsUhrzeitNeu
        {
            get { return _isUhrzeitNeu; }
            set
            {
                SetProperty(ref _isUhrzeitNeu, value, nameof(IsUhrzeitNeu));
            }
        }

        public bool IsUhrzeitKommen
        {
            get { return _isUhrzeitKommen; }
            set
            {
                SetProperty(ref _isUhrzeitKommen, value, nameof(IsUhrzeitKommen));
            }
        }

        public bool IsUhrzeitGehen
        {
            get { return _isUhrzeitGehen; }
            set
            {
                SetProperty(ref _isUhrzeitGehen, value, nameof(IsUhrzeitGehen));
            }
        }

        public bool IsAnzahlStunden1
        {
            get { return _isAnzahlStunden1; }
            set
            {
                SetProperty(ref _isAnzahlStunden1, value, nameof(IsAnzahlStunden1));
            }
        }

        public decimal Dauer1
        {
            get { return _dauer1; }
            set
            {
                SetProperty(ref _dauer1, value, nameof(Dauer1));
            }
        }

        public DataZeiterfassungAntragBuchung.eArtAntragBuchung ArtAntragBuchung
        {
            get { return _artAntragBuchung; }
            set
            {
                SetProperty(ref _artAntragBuchung, value, nameof(ArtAntragBuchung));
            }
        }

        public DataZeiterfassungAntragBuchung.eAntragBuchungsschluessel ArtAntragBuchungSchluessel
        {
            get
            {
                return _artAntragBuchungSchluessel;
            }
            set
            {
                SetProperty(ref _artAntragBuchungSchluessel, value, nameof(ArtAntragBuchungSchluessel));
            }
        }


        #endregion

        #region Procedures
        /// <summary>
        /// Calling Clear here gives a new instance the same state as a cleared one, including the
        /// base class's Bezeichnung part.
        /// </summary>
        public DataZeiterfassungStammZeitkorrektur()
        {
            this.Clear();
        }

        /// <summary>
        /// Resets the inherited Bezeichnung data first through ClearBezeichnung, then each own
        /// field: numbers become 0, switches false, Dauer1 Decimal.Zero and both enums Unbekannt.
        /// </summary>
        public void Clear()
        {
            base.ClearBezeichnung();
            this.ZeiterfassungStammZeitkorrekturLfdNr = 0;
            this.FkBridalorMandantGruppeLfdNr = 0;
            this.Reihenfolge = 0;
            this.IsUhrzeitAlt = false;
            this.IsUhrzeitNeu = false;
            this.IsUhrzeitKommen = false;
            this.IsUhrzeitGehen = false;
            this.IsAnzahlStunden1 = false;
            this.Dauer1 = Decimal.Zero;
            this.ArtAntragBuchung = DataZeiterfassungAntragBuchung.eArtAntragBuchung.Unbekannt;
            this.ArtAntragBuchungSchluessel = DataZeiterfassungAntragBuchung.eAntragBuchungsschluessel.Unbekannt;
        }

        /// <summary>
        /// Overwrites this instance with the values of source; a null source clears this record
        /// instead of throwing.
        /// </summary>
        public void CopyFrom(DataZeiterfassungStammZeitkorrektur source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            // The base overload copies the inherited Bezeichnung data before the own fields are
            // assigned one by one; a field added to this class has to be added here and in Clear
            // as well.
            base.CopyFrom(source);
            this.ZeiterfassungStammZeitkorrekturLfdNr = source.ZeiterfassungStammZeitkorrekturLfdNr;
            this.FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            this.Reihenfolge = source.Reihenfolge;
            this.IsUhrzeitAlt = source.IsUhrzeitAlt;
            this.IsUhrzeitNeu = source.IsUhrzeitNeu;
            this.IsUhrzeitKommen = source.IsUhrzeitKommen;
            this.IsUhrzeitGehen = source.IsUhrzeitGehen;
            this.IsAnzahlStunden1 = source.IsAnzahlStunden1;
            this.ArtAntragBuchung = source.ArtAntragBuchung;
            this.ArtAntragBuchungSchluessel = source.ArtAntragBuchungSchluessel;
            this.Dauer1 = source.Dauer1;
        }

        /// <summary>
        /// Copies only the first element of liste, so with three entries the second and third are
        /// ignored. A null or empty list clears this record when isClearOnEmpty is true, the
        /// default, and leaves it unchanged when false.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataZeiterfassungStammZeitkorrektur> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    this.Clear();
                }
                return;
            }

            // This resolves to the single-record overload, so a null first element also ends in
            // Clear.
            this.CopyFrom(liste[0]);
        }

        #endregion
    }
}
