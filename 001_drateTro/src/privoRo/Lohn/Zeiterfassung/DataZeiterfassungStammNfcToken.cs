/*
 * Holds one NFC token record with keys, a description, a serial number and a token kind. The
 * constructor calls Clear for the defaults, CopyFrom takes every field from another instance or
 * the first list entry, and TableArtNfcToken supplies the selectable kinds.
 */
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Zeiterfassung
{
	[Serializable]
    public class DataZeiterfassungStammNfcToken : BindableBase
    {
        /// <summary>
        /// Token kinds; Unbekannt is 0, which is the value Clear sets.
        /// </summary>
        public enum eArtNfcToken : int
        {
            Unbekannt = 0,
            Mitarbeiter = 1,
            Ort = 2,
            Taetigkeit = 3,
        }

        private int _zeiterfassungStammNfcTokenLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        
        /// <summary>
        /// This class derives from BindableBase rather than the description base, so it keeps the
        /// description in its own field and Clear and CopyFrom set it directly instead of through a
        /// base call.
        /// </summary>
        private string _bezeichnung;
        private string _serialNumber;
        private eArtNfcToken _artNfcToken;

        public DataZeiterfassungStammNfcToken()
        {
            Clear();
        }

        public void Clear()
        {
            ZeiterfassungStammNfcTokenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Bezeichnung = "";
            SerialNumber = "";
            ArtNfcToken = eArtNfcToken.Unbekannt;
        }

        public void CopyFrom(DataZeiterfassungStammNfcToken source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            ZeiterfassungStammNfcTokenLfdNr = source.ZeiterfassungStammNfcTokenLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Bezeichnung = source.Bezeichnung;
            SerialNumber = source.SerialNumber;
            ArtNfcToken = source.ArtNfcToken;
        }

        /// <summary>
        /// Copies only liste[0]; on null or empty input it clears unless isClearOnEmpty is false,
        /// in which case the current values stay.
        /// </summary>
        public void CopyFrom(List<DataZeiterfassungStammNfcToken> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                    Clear();
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }

        public int ZeiterfassungStammNfcTokenLfdNr
        {
            get => _zeiterfassungStammNfcTokenLfdNr;

            set => SetProperty(ref _zeiterfassungStammNfcTokenLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;

            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }
        
        public string Bezeichnung
        {
            get => _bezeichnung;

            set => SetProperty(ref _bezeichnung, value);
        }

        public string SerialNumber
        {
            get => _serialNumber;

            set => SetProperty(ref _serialNumber, value);
        }

        /// <summary>
        /// With Newtonsoft's StringEnumConverter the kind is written to JSON by name, for example
        /// Ort rather than 2.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eArtNfcToken ArtNfcToken
        {
            get => _artNfcToken;

            set => SetProperty(ref _artNfcToken, value);
        }

        /// <summary>
        /// The getter builds a fresh list on each access, so a caller can change the returned list
        /// without affecting later reads; its four entries follow the enum order and pair each
        /// value with a text key.
        /// </summary>
        public static List<DataCombobox<eArtNfcToken>> TableArtNfcToken
        {
            get => new List<DataCombobox<eArtNfcToken>>()
            {
                new DataCombobox<eArtNfcToken>() { Wert = eArtNfcToken.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
                new DataCombobox<eArtNfcToken>() { Wert = eArtNfcToken.Mitarbeiter, BezeichnungKey = "Combobox-Mitarbeiter" },
                new DataCombobox<eArtNfcToken>() { Wert = eArtNfcToken.Ort, BezeichnungKey = "Combobox-Ort" },
                new DataCombobox<eArtNfcToken>() { Wert = eArtNfcToken.Taetigkeit, BezeichnungKey = "Combobox-Taetigkeit" }
                };
        }
      
    }
}
