/*
 * Holds the settings for the Mitarbeiterlohnentwicklung evaluation on top of the shared settings
 * in DataLohnAuswertungEinstellungenBase: a date range, two running-number selections, a year
 * count and six display and sort flags. The constructor and Clear put every value into a fixed
 * starting state. The two CopyFrom overloads overwrite the instance from another instance or from
 * the first entry of a list, and fall back to Clear when there is nothing to copy. Every property
 * writes through the base class's SetProperty instead of assigning its field directly.
 */
namespace privoRo.Lohn.Auswertungen
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using privoRo.Lohn.Auswertungen.Einstellungen;
    using Newtonsoft.Json;

    /// <summary>
    /// Stellt den Aufbau für den Zeitraum der Mitarbeiterlohnentwicklung bereit.
    /// </summary>
    [Serializable]
    public class DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung : Einstellungen.DataLohnAuswertungEinstellungenBase
    {
        /// <summary>
        /// Each private field backs exactly one public property below. Because the class is
        /// [Serializable], these fields, not the properties, form its state for runtime
        /// serialization.
        /// </summary>
        private DateTime _vonDatum;

        private DateTime _bisDatum;

        private int _lohnFehlzeitenKategorieLfdNr;

        private int _lohnAggregationLfdNr;

        private int _anzahlJahre;

        private bool _isSortierungAbsteigend;
        private bool _isStundenlohn01Anzeigen;
        private bool _isStundenlohn02Anzeigen;
        private bool _isStundenlohn03Anzeigen;
        private bool _isStundenlohn04Anzeigen;
        private bool _isVollzeitaequivaltentAnzeigen;

        /// <summary>
        /// Initialisiert eine neue Instanz der <see cref="DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung"/> Klasse.
        /// </summary>
        public DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung()
        {
            // Calling Clear here makes a fresh instance hold the same values as a reset one,
            // including AnzahlJahre 5 rather than the int default of 0.
            Clear();
        }

        /// <summary>
        /// Setzt die Einstellungen auf die initiale Konfiguration zurück.
        /// </summary>
        public override void Clear()
        {
            // The base part is reset before this class's own values are set, so both levels always
            // go back to their starting state together.
            base.Clear();

            VonDatum = DateTime.MinValue;
            BisDatum = DateTime.MinValue;
            LohnAggregationLfdNr = 0;
            LohnFehlzeitenKategorieLfdNr = 0;
            // Five is the starting year count. It must stay equal to the [DefaultValue(5)] on
            // AnzahlJahre, because JSON input without that key takes its value from the attribute,
            // not from this line.
            AnzahlJahre = 5;

            IsStundenlohn01Anzeigen = false;
            IsStundenlohn02Anzeigen = false;
            IsStundenlohn03Anzeigen = false;
            IsStundenlohn04Anzeigen = false;

            IsSortierungAbsteigend = false;
            IsVollzeitaequivaltentAnzeigen = false;
        }

        /// <summary>
        /// Provides a method to create an exact copy of a given <see cref="DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung"/> object.
        /// </summary>
        /// <param name="source">The source <see cref="DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung"/> object.</param>
        public void CopyFrom(DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung source)
        {
            // A null source is treated as a request to reset: the instance ends up as it was after
            // construction, and no exception is thrown.
            if (source == null)
            {
                Clear();
                return;
            }

            // The shared base settings are copied before this class's own values, in the same
            // order that Clear resets them.
            base.CopyFrom(source);

            LohnAggregationLfdNr = source.LohnAggregationLfdNr;
            LohnFehlzeitenKategorieLfdNr = source.LohnFehlzeitenKategorieLfdNr;
            AnzahlJahre = source.AnzahlJahre;
            VonDatum = source.VonDatum;
            BisDatum = source.BisDatum;

            IsStundenlohn01Anzeigen = source.IsStundenlohn01Anzeigen;
            IsStundenlohn02Anzeigen = source.IsStundenlohn02Anzeigen;
            IsStundenlohn03Anzeigen = source.IsStundenlohn03Anzeigen;
            IsStundenlohn04Anzeigen = source.IsStundenlohn04Anzeigen;

            IsSortierungAbsteigend = source.IsSortierungAbsteigend;
            IsVollzeitaequivaltentAnzeigen = source.IsVollzeitaequivaltentAnzeigen;
        }

        /// <summary>
        /// Provides a method to create an exact copy of the first <see cref="DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung"/> object in a given list.
        /// </summary>
        /// <param name="liste">The source list of <see cref="DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung"/> objects.</param>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenMitarbeiterLohnentwicklung> liste)
        {
            // A null or empty list resets the instance. Otherwise only element 0 is used: a list
            // of three settings copies just the first. A null first element reaches the
            // single-object overload and resets the instance as well.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public DateTime VonDatum
        {
            get { return _vonDatum; }
            set { SetProperty(ref _vonDatum, value); }
        }

        public DateTime BisDatum
        {
            get { return _bisDatum; }
            set { SetProperty(ref _bisDatum, value); }
        }

        public int LohnAggregationLfdNr
        {
            get { return _lohnAggregationLfdNr; }
            set { SetProperty(ref _lohnAggregationLfdNr, value); }
        }

        public int LohnFehlzeitenKategorieLfdNr
        {
            get { return _lohnFehlzeitenKategorieLfdNr; }
            set { SetProperty(ref _lohnFehlzeitenKategorieLfdNr, value); }
        }

        /// <summary>
        /// With DefaultValueHandling.Populate, Json.NET assigns the [DefaultValue] of 5 when the
        /// key is absent from the input, so JSON without this key yields 5 years instead of 0.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(5)]
        public int AnzahlJahre
        {
            get { return _anzahlJahre; }
            set { SetProperty(ref _anzahlJahre, value); }
        }

        public bool IsStundenlohn01Anzeigen
        {
            get { return _isStundenlohn01Anzeigen; }
            set { SetProperty(ref _isStundenlohn01Anzeigen, value); }
        }

        public bool IsStundenlohn02Anzeigen
        {
            get { return _isStundenlohn02Anzeigen; }
            set { SetProperty(ref _isStundenlohn02Anzeigen, value); }
        }

        public bool IsStundenlohn03Anzeigen
        {
            get { return _isStundenlohn03Anzeigen; }
            set { SetProperty(ref _isStundenlohn03Anzeigen, value); }
        }

        public bool IsStundenlohn04Anzeigen
        {
            get { return _isStundenlohn04Anzeigen; }
            set { SetProperty(ref _isStundenlohn04Anzeigen, value); }
        }

        public bool IsSortierungAbsteigend
        {
            get { return _isSortierungAbsteigend; }
            set { SetProperty(ref _isSortierungAbsteigend, value); }
        }

        public bool IsVollzeitaequivaltentAnzeigen
        {
            get { return _isVollzeitaequivaltentAnzeigen; }
            set { SetProperty(ref _isVollzeitaequivaltentAnzeigen, value); }
        }
    }
}
