/*
 * Holds a booking assignment: several integer keys, an account number and account label, an
 * Ordnungsbegriff text, an IsKeinSteuerschluessel flag, and a Sonderfunktion value from
 * DataReisekostenStammLohnart's enum. Clear resets everything. CopyFrom has a short mode that
 * copies or resets only the keys, the flag and the account fields, leaving Ordnungsbegriff and
 * Sonderfunktion untouched. The list overload copies the first element in full mode.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenStammVerbuchung : BindableBase
    {
        #region Constructor

        public DataReisekostenStammVerbuchung()
        {
            Clear();
        }

        /// <summary>
        /// Resets all nine properties: numbers to 0, strings to empty, the flag to false and
        /// Sonderfunktion to Unbekannt.
        /// </summary>
        public void Clear()
        {
            ReisekostenStammVerbuchungLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkReisekostenStammKostenartLfdNr = 0;
            Ordnungsbegriff = "";
            IsKeinSteuerschluessel = false;
            Kontonummer = 0;
            Kontenbezeichnung = "";
            Sonderfunktion = DataReisekostenStammLohnart.eSonderfunktion.Unbekannt;
        }

        /// <summary>
        /// isShort decides whether Ordnungsbegriff and Sonderfunktion take part. With isShort
        /// false, a null source clears everything and a real source copies all fields. With isShort
        /// true, those two properties keep their current values in both cases. For example, if this
        /// object has Ordnungsbegriff "A" and the source has "B" with Kontonummer 4711, the result
        /// keeps "A" but gets 4711.
        /// </summary>
        public void CopyFrom(DataReisekostenStammVerbuchung source, bool isShort = false)
        {
            if (source == null)
            {
                // The short reset repeats Clear's assignments minus Ordnungsbegriff and
                // Sonderfunktion. A property added to Clear therefore also has to be considered
                // here.
                if (isShort)
                {
                    ReisekostenStammVerbuchungLfdNr = 0;
                    FkMandantLfdNr = 0;
                    FkInternetMandantLohnMitarbeiterLfdNr = 0;
                    FkReisekostenStammKostenartLfdNr = 0;
                    IsKeinSteuerschluessel = false;
                    Kontonummer = 0;
                    Kontenbezeichnung = "";
                }
                else
                {
                    Clear();
                }
                return;
            }
            // Only the full copy takes over the two properties that the short mode leaves alone;
            // the remaining seven are copied in both modes.
            if (isShort == false)
            {
                Ordnungsbegriff = source.Ordnungsbegriff;
                Sonderfunktion = source.Sonderfunktion;
            }
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkReisekostenStammKostenartLfdNr = source.FkReisekostenStammKostenartLfdNr;
            ReisekostenStammVerbuchungLfdNr = source.ReisekostenStammVerbuchungLfdNr;
            IsKeinSteuerschluessel = source.IsKeinSteuerschluessel;
            Kontonummer = source.Kontonummer;
            Kontenbezeichnung = source.Kontenbezeichnung;
        }
        /// <summary>
        /// Calls the single-item CopyFrom with the default isShort false, so the first entry is
        /// copied completely. A null or empty list runs Clear instead.
        /// </summary>
        public void CopyFrom(List<DataReisekostenStammVerbuchung> liste)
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

        private int _reisekostenStammVerbuchungLfdNr;
        public int ReisekostenStammVerbuchungLfdNr
        {
            get { return _reisekostenStammVerbuchungLfdNr; }
            set { SetProperty(ref _reisekostenStammVerbuchungLfdNr, value); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        private int _fkReisekostenStammKostenartLfdNr;
        public int FkReisekostenStammKostenartLfdNr
        {
            get { return _fkReisekostenStammKostenartLfdNr; }
            set { SetProperty(ref _fkReisekostenStammKostenartLfdNr, value); }
        }

        private int _kontonummer;
        public int Kontonummer
        {
            get { return _kontonummer; }
            set { SetProperty(ref _kontonummer, value); }
        }

        private string _kontenbezeichnung = "";
        /// <summary>
        /// Include makes Json.NET write the value even when it equals the empty-string default
        /// declared by DefaultValue, so serialized output always contains this property.
        /// Ordnungsbegriff below is handled the same way.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Kontenbezeichnung
        {
            get { return _kontenbezeichnung; }
            set { SetProperty(ref _kontenbezeichnung, value); }
        }

        private bool _isKeinSteuerschluessel;
        public bool IsKeinSteuerschluessel
        {
            get { return _isKeinSteuerschluessel; }
            set { SetProperty(ref _isKeinSteuerschluessel, value); }
        }

        private DataReisekostenStammLohnart.eSonderfunktion _sonderfunktion;
        public DataReisekostenStammLohnart.eSonderfunktion Sonderfunktion
        {
            get { return _sonderfunktion; }
            set { SetProperty(ref _sonderfunktion, value); }
        }

        private string _ordnungsbegriff = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Ordnungsbegriff
        {
            get { return _ordnungsbegriff; }
            set { SetProperty(ref _ordnungsbegriff, value); }
        }
        #endregion
    }
}
