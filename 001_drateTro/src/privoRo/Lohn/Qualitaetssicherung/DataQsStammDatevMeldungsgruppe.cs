/*
 * A bindable record that extends BindableBaseBezeichnung with its own LfdNr, a
 * FkBridalorMandantGruppeLfdNr and an IsIgnorieren flag. Clear and CopyFrom each handle the
 * inherited part first through the base class and then set the three own values. The list overload
 * of CopyFrom copies only the first element.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsStammDatevMeldungsgruppe : BindableBaseBezeichnung
    {
        #region Variablendeklaration

        private bool _isIgnorieren;
        private Int32 _qsStammDatevMeldungsgruppeLfdNr;
        private Int32 _fkBridalorMandantGruppeLfdNr;

        #endregion

        #region Konstruktoren/Destruktor

        public DataQsStammDatevMeldungsgruppe()
        {
            Clear();
        }

        #endregion

        #region Methoden

        /// <summary>
        /// ClearBezeichnung resets the inherited part; the three lines after it cover only the
        /// values this class adds.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            QsStammDatevMeldungsgruppeLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            IsIgnorieren = false;
        }

        /// <summary>
        /// A null source clears everything, including the inherited part. Otherwise base.CopyFrom
        /// copies the inherited values before the three own values are set.
        /// </summary>
        public void CopyFrom(DataQsStammDatevMeldungsgruppe source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            QsStammDatevMeldungsgruppeLfdNr = source.QsStammDatevMeldungsgruppeLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            IsIgnorieren = source.IsIgnorieren;
        }

        /// <summary>
        /// A null or empty list clears only when isClearOnEmpty is true; otherwise nothing changes.
        /// A non-empty list copies just liste[0].
        /// </summary>
        public void CopyFrom(List<DataQsStammDatevMeldungsgruppe> liste, bool isClearOnEmpty = true)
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

        public Int32 QsStammDatevMeldungsgruppeLfdNr
        {
            get { return _qsStammDatevMeldungsgruppeLfdNr; }
            set { SetProperty(ref _qsStammDatevMeldungsgruppeLfdNr, value); }
        }

        public Int32 FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public bool IsIgnorieren
        {
            get { return _isIgnorieren; }
            set { SetProperty(ref _isIgnorieren, value); }
        }

        #endregion Properties
    }//public class DataQsStammDatevMeldungsgruppe : BindableBaseBezeichnung
}//namespace privoRo.Lohn.Qualitaetssicherung
