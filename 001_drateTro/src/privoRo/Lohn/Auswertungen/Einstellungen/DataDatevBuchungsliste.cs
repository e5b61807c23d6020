/*
 * Holds one entry of a booking list: a running number, a period, a processing flag text and a
 * final total, each stored through SetProperty of BindableBase. Clear produces the empty state (0,
 * DateTime.MinValue, "", 0). The constructor uses that state, and so do both CopyFrom overloads
 * when there is nothing to copy. The list overload copies only the first entry.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using privoRo.Global;

using Newtonsoft.Json;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataDatevBuchungsliste : BindableBase
    {
        #region ... Variablen ...
        private int _datevCacheBuchungslisteLfdNr;
        private DateTime _zeitraum;
        private string _verarbeitungskennzeichen = "";
        private decimal _endsumme;
        #endregion

        #region ... Konstruktoren ...
        public DataDatevBuchungsliste()
        {
            Clear();
        }
        #endregion

        #region ... Öffentliche Methoden ...
        /// <summary>
        /// Alle Elemente löschen.
        /// </summary>
        public void Clear()
        {
            DatevCacheBuchungslisteLfdNr = 0;
            // DateTime cannot be null, so the cleared state uses DateTime.MinValue; code that
            // looks for an unset period has to compare against that value.
            Zeitraum = DateTime.MinValue;
            Verarbeitungskennzeichen = "";
            Endsumme = decimal.Zero;
        }

        /// <summary>
        /// Alle Elemente von einer anderen Klassen-Instanz in eigene Instanz kopieren.
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataDatevBuchungsliste source)
        {
            // Null resets instead of copying; otherwise each field is copied through its setter,
            // and any new field has to be added here and in Clear.
            if (source == null)
            {
                Clear();
                return;
            }

            DatevCacheBuchungslisteLfdNr = source.DatevCacheBuchungslisteLfdNr;
            Zeitraum = source.Zeitraum;
            Verarbeitungskennzeichen = source.Verarbeitungskennzeichen;
            Endsumme = source.Endsumme;
        }

        /// <summary>
        /// Öffentliche Methoden: Kopiert den ersten Entry in die Instanz-Variable    
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataDatevBuchungsliste> liste)
        {
            // A null or empty list resets the entry; otherwise only liste[0] is copied, e.g. a
            // list of two entries leaves the second one unused.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region ... Properties ...
        #region ... Direkte GET/SET's ...  
        public int DatevCacheBuchungslisteLfdNr
        {
            get => _datevCacheBuchungslisteLfdNr;
            set => SetProperty(ref _datevCacheBuchungslisteLfdNr, value);
        }

        public DateTime Zeitraum
        {
            get => _zeitraum;
            set
            {
                SetProperty(ref _zeitraum, value);
            }
        }

        /// <summary>
        /// With Include, Newtonsoft.Json writes the property even when it equals the "" default, so
        /// the key is always present in the JSON.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Verarbeitungskennzeichen
        {
            get => _verarbeitungskennzeichen;
            set => SetProperty(ref _verarbeitungskennzeichen, value);
        }

        public decimal Endsumme
        {
            get => _endsumme;
            set => SetProperty(ref _endsumme, value);
        }

        #endregion
        #endregion
    }
}
