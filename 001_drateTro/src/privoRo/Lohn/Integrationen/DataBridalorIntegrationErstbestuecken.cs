/*
 * Holds the options for an Erstbestueckung run: a StichtagErstbestueckung date and six bool flags.
 * The flags form three pairs, each an ...Ergaenzen flag with a matching ...Loeschen flag, for
 * Urlaubsbuchungen, SonstigeFehlzeiten and Krankheit. Unlike the settings records, it has no
 * LfdNr, no key and no Bezeichnung part. The constructor runs Clear, which sets the date to
 * DateTime.MinValue and every flag to false. CopyFrom takes another instance or the first list
 * entry, and clears on null or empty input.
 */
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Integrationen
{
    public class DataBridalorIntegrationErstbestuecken : Global.BindableBase
    {

        /// <summary>
        /// Clear sets this to DateTime.MinValue, which is the same value as default(DateTime), so
        /// MinValue is what an untouched instance holds.
        /// </summary>
        private DateTime _stichtagErstbestueckung;
        public DateTime StichtagErstbestueckung
        {
            get { return _stichtagErstbestueckung; }
            set { SetProperty(ref _stichtagErstbestueckung, value, "StichtagErstbestueckung"); }
        }

        /// <summary>
        /// The flags are independent properties. Nothing here stops an ...Ergaenzen flag and its
        /// ...Loeschen counterpart from both being true, so any rule between them must be kept by
        /// the code that reads them.
        /// </summary>
        private bool _isUrlaubsbuchungenErgaenzen;
        public bool IsUrlaubsbuchungenErgaenzen
        {
            get { return _isUrlaubsbuchungenErgaenzen; }
            set { SetProperty(ref _isUrlaubsbuchungenErgaenzen, value, "IsUrlaubsbuchungenErgaenzen"); }
        }

        private bool _isSonstigeFehlzeitenErgaenzen;
        public bool IsSonstigeFehlzeitenErgaenzen
        {
            get { return _isSonstigeFehlzeitenErgaenzen; }
            set { SetProperty(ref _isSonstigeFehlzeitenErgaenzen, value, "IsSonstigeFehlzeitenErgaenzen"); }
        }

        private bool _isVorhandeneUrlaubsbuchungenLoeschen;
        public bool IsVorhandeneUrlaubsbuchungenLoeschen
        {
            get { return _isVorhandeneUrlaubsbuchungenLoeschen; }
            set { SetProperty(ref _isVorhandeneUrlaubsbuchungenLoeschen, value, "IsVorhandeneUrlaubsbuchungenLoeschen"); }
        }

        private bool _isVorhandeneSonstigeFehlzeitenLoeschen;
        public bool IsVorhandeneSonstigeFehlzeitenLoeschen
        {
            get { return _isVorhandeneSonstigeFehlzeitenLoeschen; }
            set { SetProperty(ref _isVorhandeneSonstigeFehlzeitenLoeschen, value, "IsVorhandeneSonstigeFehlzeitenLoeschen"); }
        }

        private bool _isKrankheitErgaenzen;
        public bool IsKrankheitErgaenzen
        {
            get { return _isKrankheitErgaenzen; }
            set { SetProperty(ref _isKrankheitErgaenzen, value, "IsKrankheitErgaenzen"); }
        }

        private bool _isVorhandeneKrankheitsbuchungenLoeschen;
        public bool IsVorhandeneKrankheitsbuchungenLoeschen
        {
            get { return _isVorhandeneKrankheitsbuchungenLoeschen; }
            set { SetProperty(ref _isVorhandeneKrankheitsbuchungenLoeschen, value, "IsVorhandeneKrankheitsbuchungenLoeschen"); }
        }

        /// <summary>
        /// The constructor is declared after the properties, unlike in the other classes here,
        /// which makes no difference: the backing fields are already at their defaults when Clear
        /// runs.
        /// </summary>
        public DataBridalorIntegrationErstbestuecken()
        {
            Clear();
        }

        /// <summary>
        /// Clear sets all seven properties. A property added later has to be listed here and in
        /// CopyFrom, or it keeps its value through a reset and is lost on copy.
        /// </summary>
        public void Clear()
        {
            StichtagErstbestueckung = DateTime.MinValue;
            IsUrlaubsbuchungenErgaenzen = false;
            IsSonstigeFehlzeitenErgaenzen = false;
            IsVorhandeneUrlaubsbuchungenLoeschen = false;
            IsVorhandeneSonstigeFehlzeitenLoeschen = false;
            IsKrankheitErgaenzen = false;
            IsVorhandeneKrankheitsbuchungenLoeschen = false;
        }

        /// <summary>
        /// The date and the six flags are copied by value. DateTime is a struct, so the copy stays
        /// independent of source.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationErstbestuecken source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            StichtagErstbestueckung = source.StichtagErstbestueckung;
            IsUrlaubsbuchungenErgaenzen = source.IsUrlaubsbuchungenErgaenzen;
            IsSonstigeFehlzeitenErgaenzen = source.IsSonstigeFehlzeitenErgaenzen;
            IsVorhandeneUrlaubsbuchungenLoeschen = source.IsVorhandeneUrlaubsbuchungenLoeschen;
            IsVorhandeneSonstigeFehlzeitenLoeschen = source.IsVorhandeneSonstigeFehlzeitenLoeschen;
            IsKrankheitErgaenzen = source.IsKrankheitErgaenzen;
            IsVorhandeneKrankheitsbuchungenLoeschen = source.IsVorhandeneKrankheitsbuchungenLoeschen;
        }

        /// <summary>
        /// Only liste[0] is used, and a null or empty list resets this instance to the Clear state.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationErstbestuecken> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

    }
}
