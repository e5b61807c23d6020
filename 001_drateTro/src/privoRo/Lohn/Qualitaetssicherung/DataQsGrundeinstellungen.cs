/*
 * Holds one set of quality-check thresholds: three decimal values named as percentage deviations
 * for gross total, net and payout, plus two integer keys. The object can reset itself or take over
 * another instance's values. The constructor calls Clear, so a new object starts with zero keys
 * and zero percentages. Clear and CopyFrom also handle the inherited Bezeichnung part through the
 * base class.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsGrundeinstellungen : BindableBaseBezeichnung
    {
        #region Constructor

        public DataQsGrundeinstellungen()
        {
            Clear();
        }

        /// <summary>
        /// Resets the inherited description fields through ClearBezeichnung and sets every field of
        /// this class to 0. Both CopyFrom overloads fall back to this for null or empty input.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            QsGrundeinstellungenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            AbweichungGesamtbruttoProzent = Decimal.Zero;
            AbweichungNettoProzent = Decimal.Zero;
            AbweichungAuszahlungProzent = Decimal.Zero;
        }

        /// <summary>
        /// Copies the base-class part first via base.CopyFrom, then each of the five own fields. A
        /// null source does not throw; it resets the object through Clear, so afterwards it equals
        /// a freshly constructed one.
        /// </summary>
        public void CopyFrom(DataQsGrundeinstellungen source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            QsGrundeinstellungenLfdNr = source.QsGrundeinstellungenLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            AbweichungGesamtbruttoProzent = source.AbweichungGesamtbruttoProzent;
            AbweichungNettoProzent = source.AbweichungNettoProzent;
            AbweichungAuszahlungProzent = source.AbweichungAuszahlungProzent;
        }
        /// <summary>
        /// Takes over only the first list entry. For example, a list of three items yields the
        /// values of liste[0], and the other two are ignored. A null or empty list clears the
        /// object instead.
        /// </summary>
        public void CopyFrom(List<DataQsGrundeinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// Each setter routes through the base class's SetProperty rather than assigning the field
        /// directly; all five properties below follow the same pattern.
        /// </summary>
        private int _qsGrundeinstellungenLfdNr;
        public int QsGrundeinstellungenLfdNr
        {
            get { return _qsGrundeinstellungenLfdNr; }
            set { SetProperty(ref _qsGrundeinstellungenLfdNr, value); }
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        private decimal _abweichungGesamtbruttoProzent;
        public decimal AbweichungGesamtbruttoProzent
        {
            get { return _abweichungGesamtbruttoProzent; }
            set { SetProperty(ref _abweichungGesamtbruttoProzent, value); }
        }

        private decimal _abweichungNettoProzent;
        public decimal AbweichungNettoProzent
        {
            get { return _abweichungNettoProzent; }
            set { SetProperty(ref _abweichungNettoProzent, value); }
        }

        private decimal _abweichungAuszahlungProzent;
        public decimal AbweichungAuszahlungProzent
        {
            get { return _abweichungAuszahlungProzent; }
            set { SetProperty(ref _abweichungAuszahlungProzent, value); }
        }
        #endregion
    }
}
