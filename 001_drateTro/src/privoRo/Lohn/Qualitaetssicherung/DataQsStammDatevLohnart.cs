/*
 * A bindable record of eight values: three integers, two strings and three flags. Each value sits
 * in a private field behind a property whose setter goes through the base class's SetProperty. The
 * constructor calls Clear, so a new instance starts at zero, empty strings and false. CopyFrom
 * overwrites every property from another instance. Its list overload takes only the first element,
 * or clears when the list has none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsStammDatevLohnart : BindableBase
    {
        #region Variablendeklaration

        private Int32 _qsStammDatevLohnartLfdNr;
        private Int32 _fkBridalorMandantGruppeLfdNr;
        private bool _isPositiveWerteZulaessig;
        private bool _isNegativeWerteZuleassig;
        private bool _isFestbezugZulaessig;
        private Int32 _lohnartnummer;
        /// <summary>
        /// Both strings start as "" so they are never null, even before the constructor's Clear
        /// call runs.
        /// </summary>
        private string _lohnartname = "";
        private string _bemerkung = "";

        #endregion

        #region Konstruktoren/Destruktor

        public DataQsStammDatevLohnart()
        {
            Clear();
        }

        #endregion

        #region Methoden

        /// <summary>
        /// Resets all eight values through their property setters rather than the fields, so
        /// whatever SetProperty does on a change also happens for each reset.
        /// </summary>
        public void Clear()
        {
            QsStammDatevLohnartLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Lohnartnummer = 0;
            Lohnartname = "";
            Bemerkung = "";
            IsPositiveWerteZulaessig = false;
            IsNegativeWerteZuleassig = false;
            IsFestbezugZulaessig = false;
        }

        /// <summary>
        /// A null source clears this instance instead of throwing. Otherwise all eight values are
        /// overwritten; nothing from the previous state survives.
        /// </summary>
        public void CopyFrom(DataQsStammDatevLohnart source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            QsStammDatevLohnartLfdNr = source.QsStammDatevLohnartLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Lohnartnummer = source.Lohnartnummer;
            Lohnartname = source.Lohnartname;
            Bemerkung = source.Bemerkung;
            IsPositiveWerteZulaessig = source.IsPositiveWerteZulaessig;
            IsNegativeWerteZuleassig = source.IsNegativeWerteZuleassig;
            IsFestbezugZulaessig = source.IsFestbezugZulaessig;
        }

        /// <summary>
        /// For a null or empty list, isClearOnEmpty decides the outcome: true clears this instance,
        /// and false leaves the current values untouched. For a non-empty list only liste[0] is
        /// copied. With three elements, elements 1 and 2 are ignored.
        /// </summary>
        public void CopyFrom(List<DataQsStammDatevLohnart> liste, bool isClearOnEmpty = true)
        {
            if ((liste == null) || (liste.Count < 1))
            {
                if (isClearOnEmpty == true)
                {
                    Clear();
                    return;
                }//if (isClearOnEmpty == true)
            }
            else
            {
                CopyFrom(liste[0]);
            }//if ((liste == null)||(liste.Count < 1))
        }

        #endregion

        #region Properties

        public Int32 QsStammDatevLohnartLfdNr
        {
            get { return _qsStammDatevLohnartLfdNr; }
            set { SetProperty(ref _qsStammDatevLohnartLfdNr, value); }
        }

        public Int32 FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public Int32 Lohnartnummer
        {
            get { return _lohnartnummer; }
            set { SetProperty(ref _lohnartnummer, value); }
        }

        public string Lohnartname
        {
            get { return _lohnartname; }
            set { SetProperty(ref _lohnartname, value); }
        }

        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }

        public bool IsPositiveWerteZulaessig
        {
            get { return _isPositiveWerteZulaessig; }
            set { SetProperty(ref _isPositiveWerteZulaessig, value); }
        }

        public bool IsNegativeWerteZuleassig
        {
            get { return _isNegativeWerteZuleassig; }
            set { SetProperty(ref _isNegativeWerteZuleassig, value); }
        }

        public bool IsFestbezugZulaessig
        {
            get { return _isFestbezugZulaessig; }
            set { SetProperty(ref _isFestbezugZulaessig, value); }
        }

        #endregion Properties
    }//public class DataQsStammDatevLohnart : BindableBase
}//namespace privoRo.Lohn.Qualitaetssicherung
