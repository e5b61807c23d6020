/*
 * Holds one dated set of Mandant settings: numbers that point at other records by their running
 * numbers, plus a GueltigVon date. Clear resets all seven properties, and the constructor calls
 * it. CopyFrom either copies a single source or, given a list, copies only the list's first
 * element. Every setter passes through SetProperty of the base class.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammMandanteneinstellungen : Global.BindableBase
    {
        public DataFehlzeitenStammMandanteneinstellungen()
        {
            // Because the constructor calls Clear, a new instance already has all numbers at 0 and
            // GueltigVon at DateTime.MinValue.
            Clear();
        }

        public void Clear()
        {
            FehlzeitenStammMandantLfdNr = 0;
            FkFehlzeitenStammMandantMainLfdNr = 0;
            FkMandantLfdNr = 0;
            FkFehlzeitenStammAllgemeineEinstellungenLfdNr = 0;
            FkFehlzeitenStammUrlaubseinstellungenLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = 0;
            // DateTime.MinValue equals default(DateTime), so a cleared instance and a never-set
            // field hold the same date.
            GueltigVon = DateTime.MinValue;
        }

        public void CopyFrom(DataFehlzeitenStammMandanteneinstellungen source)
        {
            // A null source resets the instance instead of throwing; otherwise all seven
            // properties are copied.
            if (source == null)
            {
                Clear();
            }
            else
            {
                FehlzeitenStammMandantLfdNr = source.FehlzeitenStammMandantLfdNr;
                FkFehlzeitenStammMandantMainLfdNr = source.FkFehlzeitenStammMandantMainLfdNr;
                FkMandantLfdNr = source.FkMandantLfdNr;
                FkFehlzeitenStammAllgemeineEinstellungenLfdNr = source.FkFehlzeitenStammAllgemeineEinstellungenLfdNr;
                FkFehlzeitenStammUrlaubseinstellungenLfdNr = source.FkFehlzeitenStammUrlaubseinstellungenLfdNr;
                FkFehlzeitenStammAusfallschluesselGruppeLfdNr = source.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
                GueltigVon = source.GueltigVon;
            }
        }

        /// <summary>
        /// Copies only the first element and ignores the rest. A list of three entries copies entry
        /// 0, while null or an empty list clears the instance.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenStammMandanteneinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
            }
            else
            {
                // If the first element is itself null, the single-item CopyFrom clears the
                // instance.
                CopyFrom(liste[0]);
            }
        }

        private int fehlzeitenStammMandantLfdNr;

        /// <summary>
        /// Gets or sets the FehlzeitenStammMandantLfdNr property value.
        /// </summary>
        public int FehlzeitenStammMandantLfdNr
        {
            get { return fehlzeitenStammMandantLfdNr; }
            set
            {
                SetProperty(ref fehlzeitenStammMandantLfdNr, value);
            }
        }

        /// <summary>
        /// Matches by name the key property FehlzeitenStammMandantMainLfdNr of
        /// DataFehlzeitenStammMandanteneinstellungenMain; 0 after Clear.
        /// </summary>
        private int fkFehlzeitenStammMandantMainLfdNr;

        /// <summary>
        /// Gets or sets the FkFehlzeitenStammMandantMainLfdNr property value.
        /// </summary>
        public int FkFehlzeitenStammMandantMainLfdNr
        {
            get { return fkFehlzeitenStammMandantMainLfdNr; }
            set
            {
                SetProperty(ref fkFehlzeitenStammMandantMainLfdNr, value);
            }
        }

        private int fkMandantLfdNr;

        /// <summary>
        /// Gets or sets the FkMandantLfdNr property value.
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return fkMandantLfdNr; }
            set
            {
                SetProperty(ref fkMandantLfdNr, value);
            }
        }

        private int fkFehlzeitenStammAllgemeineEinstellungenLfdNr;

        /// <summary>
        /// Gets or sets the FkFehlzeitenStammAllgemeineEinstellungenLfdNr property value.
        /// </summary>
        public int FkFehlzeitenStammAllgemeineEinstellungenLfdNr
        {
            get { return fkFehlzeitenStammAllgemeineEinstellungenLfdNr; }
            set
            {
                SetProperty(ref fkFehlzeitenStammAllgemeineEinstellungenLfdNr, value);
            }
        }

        private int fkFehlzeitenStammUrlaubseinstellungenLfdNr;

        /// <summary>
        /// Gets or sets the FkFehlzeitenStammUrlaubseinstellungenLfdNr property value.
        /// </summary>
        public int FkFehlzeitenStammUrlaubseinstellungenLfdNr
        {
            get { return fkFehlzeitenStammUrlaubseinstellungenLfdNr; }
            set
            {
                SetProperty(ref fkFehlzeitenStammUrlaubseinstellungenLfdNr, value);
            }
        }

        private int fkFehlzeitenStammAusfallschluesselGruppeLfdNr;

        /// <summary>
        /// Gets or sets the FkFehlzeitenStammAusfallschluesselGruppeLfdNr property value.
        /// </summary>
        public int FkFehlzeitenStammAusfallschluesselGruppeLfdNr
        {
            get { return fkFehlzeitenStammAusfallschluesselGruppeLfdNr; }
            set
            {
                SetProperty(ref fkFehlzeitenStammAusfallschluesselGruppeLfdNr, value);
            }
        }

        /// <summary>
        /// Start date of this settings set. CopyFrom copies it as a value, since DateTime is a
        /// struct, and Clear sets it to DateTime.MinValue.
        /// </summary>
        private DateTime gueltigVon;

        public DateTime GueltigVon
        {
            get { return gueltigVon; }
            set { SetProperty(ref gueltigVon, value); }
        }
    }
}
