/*
 * Describes one event of kind eArtEreignis for a dashboard widget. It carries a date, a symbol
 * string, two label strings and two integer keys. Clear and CopyFrom cover the same seven
 * properties, a null source resets, and the list overload copies only the first element.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Dashboard;

public class DataDashboardWidgetEintrittAustritt : BindableBase
    {
        /// <summary>
        /// Unbekannt is 0, Eintritt 1 and Austritt 2; Clear falls back to Unbekannt.
        /// </summary>
        public enum eArtEreignis { Unbekannt = 0, Eintritt, Austritt }

        public DataDashboardWidgetEintrittAustritt()
        {
            Clear();
        }

        /// <summary>
        /// Resets the keys to zero, the date to DateTime.MinValue, the kind to Unbekannt and the
        /// three strings to empty.
        /// </summary>
        public void Clear()
        {
            FkInternetMandantLohnLfdNr= 0;
            FkMandantLfdNr = 0;
            DatumEreignis= DateTime.MinValue;
            SymbolEreignis = "";
            ArtEreignis = eArtEreignis.Unbekannt;
            MitarbeiterBezeichnung = "";
            EreignisBezeichnung = "";
        }

        /// <summary>
        /// A null source resets instead of throwing. The assignment order differs from Clear, but
        /// both cover the same seven properties.
        /// </summary>
        public void CopyFrom(DataDashboardWidgetEintrittAustritt source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            DatumEreignis= source.DatumEreignis;
            SymbolEreignis = source.SymbolEreignis;
            ArtEreignis = source.ArtEreignis;
            MitarbeiterBezeichnung = source.MitarbeiterBezeichnung;
            FkInternetMandantLohnLfdNr = source.FkInternetMandantLohnLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            EreignisBezeichnung = source.EreignisBezeichnung;
        }

        /// <summary>
        /// A null or empty list clears; otherwise only liste[0] is copied, so a list of many events
        /// yields just the first.
        /// </summary>
        public void CopyFrom(List<DataDashboardWidgetEintrittAustritt> liste)
        {
            if ((liste == null) || (liste.Count < 1)) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        private DateTime _datumEreignis;
        public DateTime DatumEreignis
        {
            get { return _datumEreignis; }
            set { SetProperty(ref _datumEreignis, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write this property even when it is empty;
        /// the other two strings behave the same.
        /// </summary>
        private string _symbolEreignis = "";
        [DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string SymbolEreignis
        {
            get { return _symbolEreignis; }
            set { SetProperty(ref _symbolEreignis, value); }
        }

        private eArtEreignis _artEreignis;
        public eArtEreignis ArtEreignis
        {
            get { return _artEreignis; }
            set { SetProperty(ref _artEreignis, value); }
        }

        private string _mitarbeiterBezeichnung = "";
        [DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string MitarbeiterBezeichnung
        {
            get { return _mitarbeiterBezeichnung; }
            set { SetProperty(ref _mitarbeiterBezeichnung, value); }
        }

        private int _fkInternetMandantLohnLfdNr;
        public int FkInternetMandantLohnLfdNr
        {
            get { return _fkInternetMandantLohnLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnLfdNr, value); }
        }
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }


        private string _ereignisBezeichnung = "";
        [DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string EreignisBezeichnung
        {
            get { return _ereignisBezeichnung; }
            set { SetProperty(ref _ereignisBezeichnung, value); }
        }

    }
