/*
 * Holds one record of integer numbers: its own number plus keys named after a terminal
 * configuration, an NFC token and a Mandant group. Clear sets all of them to 0, and CopyFrom
 * copies them from another instance or clears on a null source.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;

namespace privoRo.Lohn.Zeiterfassung
{
	[Serializable]
    public class DataZeiterfassungStammTerminalkonfigurationNfcToken : BindableBase
    {
        private int _zeiterfassungStammTerminalkonfigurationNfcTokenLfdNr;
        private int _fkZeiterfassungStammNfcTokenLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkZeiterfassungStammTerminalkonfigurationLfdNr;
        
        public DataZeiterfassungStammTerminalkonfigurationNfcToken()
        {
            Clear();
        }

        /// <summary>
        /// The constructor calls this method, so every number is 0 on a new record.
        /// </summary>
        public void Clear()
        {
            ZeiterfassungStammTerminalkonfigurationNfcTokenLfdNr = 0;
            FkZeiterfassungStammTerminalkonfigurationLfdNr = 0;
            FkZeiterfassungStammNfcTokenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkZeiterfassungStammTerminalkonfigurationLfdNr = 0;
        }

        /// <summary>
        /// This class has no list overload, unlike the configuration and token classes, so a caller
        /// passes a single element.
        /// </summary>
        public void CopyFrom(DataZeiterfassungStammTerminalkonfigurationNfcToken source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            ZeiterfassungStammTerminalkonfigurationNfcTokenLfdNr = source.ZeiterfassungStammTerminalkonfigurationNfcTokenLfdNr;
            FkZeiterfassungStammTerminalkonfigurationLfdNr = source.FkZeiterfassungStammTerminalkonfigurationLfdNr;
            FkZeiterfassungStammNfcTokenLfdNr = source.FkZeiterfassungStammNfcTokenLfdNr;
            FkZeiterfassungStammTerminalkonfigurationLfdNr = source.FkZeiterfassungStammTerminalkonfigurationLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
        }


        public int ZeiterfassungStammTerminalkonfigurationNfcTokenLfdNr
        {
            get => _zeiterfassungStammTerminalkonfigurationNfcTokenLfdNr;

            set => SetProperty(ref _zeiterfassungStammTerminalkonfigurationNfcTokenLfdNr, value);
        }

        /// <summary>
        /// This setter goes through SetPropertyEx with three null arguments, while the other keys
        /// use SetProperty.
        /// </summary>
        public int FkZeiterfassungStammTerminalkonfigurationLfdNr
        {
            get => _fkZeiterfassungStammTerminalkonfigurationLfdNr;

            set => SetPropertyEx(ref _fkZeiterfassungStammTerminalkonfigurationLfdNr, value, null, null, null);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;

            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public int FkZeiterfassungStammNfcTokenLfdNr
        {
            get => _fkZeiterfassungStammNfcTokenLfdNr;

            set => SetProperty(ref _fkZeiterfassungStammNfcTokenLfdNr, value);
        }      
    }
}
