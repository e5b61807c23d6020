/*
 * A bindable record with an LfdNr, a Meldungsnummer, a Beispielmeldung, an AnzahlMeldungen count
 * and an IsSelected flag. The first three are serialized by Newtonsoft.Json, and the two strings
 * are written even when empty. AnzahlMeldungen and IsSelected are marked JsonIgnore, so they live
 * only in memory. Clear and CopyFrom still reset and copy them like the other values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsStammDatevSyncMeldung : BindableBase
    {
        #region Variablendeklaration

        private Int32 _qsStammDatevSyncMeldungLfdNr;
        private string _meldungsnummer = "";
        private string _beispielmeldung = "";
        private Int32 _anzahlMeldungen;
        private bool _isSelected;

        #endregion

        #region Konstruktoren/Destruktor

        public DataQsStammDatevSyncMeldung()
        {
            Clear();
        }

        #endregion

        #region Methoden

        public void Clear()
        {
            QsStammDatevSyncMeldungLfdNr = 0;
            Meldungsnummer = "";
            Beispielmeldung = "";
            AnzahlMeldungen = 0;
            IsSelected = false;
        }

        /// <summary>
        /// A null source clears the instance. Otherwise all five values are copied, including the
        /// two that JSON does not carry.
        /// </summary>
        public void CopyFrom(DataQsStammDatevSyncMeldung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            QsStammDatevSyncMeldungLfdNr = source.QsStammDatevSyncMeldungLfdNr;
            Meldungsnummer = source.Meldungsnummer;
            Beispielmeldung = source.Beispielmeldung;
            AnzahlMeldungen = source.AnzahlMeldungen;
            IsSelected = source.IsSelected;
        }

        /// <summary>
        /// Only liste[0] is used. A null or empty list clears when isClearOnEmpty is true and
        /// changes nothing when it is false.
        /// </summary>
        public void CopyFrom(List<DataQsStammDatevSyncMeldung> liste, bool isClearOnEmpty = true)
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

        public Int32 QsStammDatevSyncMeldungLfdNr
        {
            get { return _qsStammDatevSyncMeldungLfdNr; }
            set { SetProperty(ref _qsStammDatevSyncMeldungLfdNr, value); }
        }

        /// <summary>
        /// Include forces the string into JSON output even when it equals the declared default "",
        /// whatever the serializer settings say about defaults.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Meldungsnummer
        {
            get { return _meldungsnummer; }
            set { SetProperty(ref _meldungsnummer, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Beispielmeldung
        {
            get { return _beispielmeldung; }
            set { SetProperty(ref _beispielmeldung, value); }
        }

        /// <summary>
        /// JsonIgnore keeps this count out of serialization, so a deserialized instance has 0 here
        /// until code sets it.
        /// </summary>
        [JsonIgnore]
        public Int32 AnzahlMeldungen
        {
            get { return _anzahlMeldungen; }
            set { SetProperty(ref _anzahlMeldungen, value); }
        }

        [JsonIgnore]
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

        #endregion Properties
    }//public class DataQsStammDatevSyncMeldung : BindableBase
}//namespace privoRo.Lohn.Qualitaetssicherung
