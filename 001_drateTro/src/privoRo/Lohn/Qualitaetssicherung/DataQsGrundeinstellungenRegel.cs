/*
 * Describes one rule linked to a quality-check settings record: a filter kind (KeinFilter,
 * Abteilung, Abrechnungsgruppe or Mitarbeiternummern), a rule kind, a unit and a tooltip text. It
 * also holds three lists: filter values of int type, filter values of string type, and Lohnart
 * entries. The constructor creates the lists before calling Clear, because Clear calls Clear on
 * each list and would throw a NullReferenceException on a null one. CopyFrom overwrites the scalar
 * fields and refills the lists in place, so the list objects themselves are never replaced.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsGrundeinstellungenRegel : BindableBaseBezeichnung
    {
        #region Constructor

        public DataQsGrundeinstellungenRegel()
        {
            FilterInt = new List<DataComboboxAuswahl<int>>();
            FilterString = new List<DataComboboxAuswahl<string>>();
            Lohnarten = new List<DataLohnLuGLohnart>();
            Clear();
        }

        /// <summary>
        /// Sets the three keys to 0, ArtFilter to KeinFilter, ArtRegel to Unbekannt, Einheit to
        /// Inaktiv and Tooltip to an empty string. It empties the three lists without replacing
        /// them.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            QsGrundeinstellungenRegelLfdNr = 0;
            FkQsGrundeinstellungenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            ArtFilter = eArtFilter.KeinFilter;
            ArtRegel = eArtRegel.Unbekannt;
            Einheit = MyGlobalEnums.eEinheit.Inaktiv;
            Tooltip = "";
            FilterInt.Clear();
            FilterString.Clear();
            Lohnarten.Clear();
        }

        /// <summary>
        /// A null source resets the object via Clear. Otherwise the lists are emptied and refilled
        /// with the source's elements. Both objects then have separate lists that hold the same
        /// element instances, so changing an element through one object is visible through the
        /// other.
        /// </summary>
        public void CopyFrom(DataQsGrundeinstellungenRegel source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            QsGrundeinstellungenRegelLfdNr = source.QsGrundeinstellungenRegelLfdNr;
            FkQsGrundeinstellungenLfdNr = source.FkQsGrundeinstellungenLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            ArtFilter = source.ArtFilter;
            ArtRegel = source.ArtRegel;
            Einheit = source.Einheit;
            Tooltip = source.Tooltip;
            // Emptying before AddRange makes the result match the source. Without it, the source's
            // entries would be appended to whatever this object already held.
            FilterInt.Clear();
            FilterString.Clear();
            Lohnarten.Clear();
            FilterInt.AddRange(source.FilterInt);
            FilterString.AddRange(source.FilterString);
            Lohnarten.AddRange(source.Lohnarten);
        }

        public void CopyFrom(List<DataQsGrundeinstellungen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            base.CopyFrom(liste[0]);
        }
        #endregion

        #region Eigenschaften

        /// <summary>
        /// KeinFilter is the first member, so it is also value 0, the default an unassigned field
        /// of this type gets.
        /// </summary>
        public enum eArtFilter
        {
            KeinFilter,
            Abteilung,
            Abrechnungsgruppe,
            Mitarbeiternummern
        }

        /// <summary>
        /// Unbekannt is value 0 and is the value Clear sets; LohnartWert is the only other choice.
        /// </summary>
        public enum eArtRegel
        {
            Unbekannt,
            LohnartWert
        }

        private int _qsGrundeinstellungenRegelLfdNr;
        public int QsGrundeinstellungenRegelLfdNr
        {
            get { return _qsGrundeinstellungenRegelLfdNr; }
            set { SetProperty(ref _qsGrundeinstellungenRegelLfdNr, value); }
        }

        private int _fkQsGrundeinstellungenLfdNr;
        public int FkQsGrundeinstellungenLfdNr
        {
            get { return _fkQsGrundeinstellungenLfdNr; }
            set { SetProperty(ref _fkQsGrundeinstellungenLfdNr, value); }
        }

        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        private eArtFilter _artFilter;
        public eArtFilter ArtFilter
        {
            get { return _artFilter; }
            set { SetProperty(ref _artFilter, value); }
        }

        private eArtRegel _artRegel;
        public eArtRegel ArtRegel
        {
            get { return _artRegel; }
            set { SetProperty(ref _artRegel, value); }
        }

        private string _tooltip = "";
        public string Tooltip
        {
            get { return _tooltip; }
            set { SetProperty(ref _tooltip, value); }
        }

        private MyGlobalEnums.eEinheit _einheit;
        public MyGlobalEnums.eEinheit Einheit
        {
            get { return _einheit; }
            set { SetProperty(ref _einheit, value); }
        }

        /// <summary>
        /// Clear and CopyFrom call methods on these three lists directly, so they must never be set
        /// to null. Unlike the properties above, these setters do not go through SetProperty.
        /// </summary>
        public List<DataComboboxAuswahl<int>> FilterInt { get; set; }
        public List<DataComboboxAuswahl<string>> FilterString { get; set; }

        public List<DataLohnLuGLohnart> Lohnarten { get; set; }
        #endregion
    }
}
