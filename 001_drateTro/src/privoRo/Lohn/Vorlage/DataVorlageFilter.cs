/*
 * Holds a set of values: an integer reference, a barcode Guid, a special-function value, a
 * document status, a from/to date pair and a list of integer file references. Clear resets them,
 * and CopyFrom takes them from another instance or from the first entry of a list. The constructor
 * creates the list before calling Clear, because Clear empties that list and would throw on null.
 * After that, Clear and CopyFrom keep reusing the same list object.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.Vorlage
{
    public class DataVorlageFilter : Global.BindableBase
    {
        private int _fkInternetMandantLohnMitarbeiterLfdNr = 0;
        /// <summary>
        /// Guid.Empty, DateTime.MinValue and Unbekannt are also the values that Clear writes back.
        /// </summary>
        private System.Guid _barcodeGuid = System.Guid.Empty;
        private Global.MyGlobalEnums.eSpecialFunction _specialFunctionVorlage = Global.MyGlobalEnums.eSpecialFunction.Unbekannt;
        private Global.MyGlobalEnums.eStatusDokumentMitVorlage _statusDokument = Global.MyGlobalEnums.eStatusDokumentMitVorlage.Unbekannt;
        private System.DateTime _vonDatum = System.DateTime.MinValue;
        private System.DateTime _bisDatum = System.DateTime.MinValue;

        public DataVorlageFilter()
        {
            ListeAblageFileLfdNr = new List<int>();
            Clear();
        }

        public void Clear()
        {
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            SpecialFunctionVorlage = Global.MyGlobalEnums.eSpecialFunction.Unbekannt;
            BarcodeGuid = System.Guid.Empty;
            StatusDokument = Global.MyGlobalEnums.eStatusDokumentMitVorlage.Unbekannt;
            VonDatum = System.DateTime.MinValue;
            BisDatum = System.DateTime.MinValue;
            // Empties the existing list rather than assigning a new one, so a reference to the
            // list held elsewhere sees the empty state.
            ListeAblageFileLfdNr.Clear();
        }

        public void CopyFrom(DataVorlageFilter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            SpecialFunctionVorlage = source.SpecialFunctionVorlage;
            BarcodeGuid = source.BarcodeGuid;
            StatusDokument = source.StatusDokument;
            VonDatum = source.VonDatum;
            BisDatum = source.BisDatum;

            // The entries are copied into this filter's own list, so later changes to the source
            // list do not show up here. source.ListeAblageFileLfdNr must not be null, because
            // List.AddRange throws ArgumentNullException on null.
            ListeAblageFileLfdNr.Clear();
            ListeAblageFileLfdNr.AddRange(source.ListeAblageFileLfdNr);
        }

        /// <summary>
        /// A null or empty list clears the filter; otherwise only liste[0] is used.
        /// </summary>
        public void CopyFrom(List<DataVorlageFilter> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #region *** properties ***

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public Global.MyGlobalEnums.eSpecialFunction SpecialFunctionVorlage
        {
            get { return _specialFunctionVorlage; }
            set { SetProperty(ref _specialFunctionVorlage, value); }
        }

        public System.Guid BarcodeGuid
        {
            get { return _barcodeGuid; }
            set { SetProperty(ref _barcodeGuid, value); }
        }

        public Global.MyGlobalEnums.eStatusDokumentMitVorlage StatusDokument
        {
            get { return _statusDokument; }
            set { SetProperty(ref _statusDokument, value); }
        }
        public System.DateTime VonDatum
        {
            get { return _vonDatum; }
            set { SetProperty(ref _vonDatum, value); }
        }

        public System.DateTime BisDatum
        {
            get { return _bisDatum; }
            set { SetProperty(ref _bisDatum, value); }
        }

        /// <summary>
        /// Unlike the other properties, this is an auto-property. Neither assigning it nor changing
        /// its contents goes through SetProperty.
        /// </summary>
        public List<int> ListeAblageFileLfdNr { get; set; }

        #endregion
    }
}
