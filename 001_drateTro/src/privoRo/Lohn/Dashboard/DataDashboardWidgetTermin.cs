/*
 * Describes one event of kind eArtEreignis for a dashboard widget. It has the same seven
 * properties and the same Clear and CopyFrom pattern as DataDashboardWidgetEintrittAustritt, but
 * its own enum with only Unbekannt and Standard. A null source or an empty list resets every
 * property, and a list copies only its first element.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Dashboard;

public class DataDashboardWidgetTermin : BindableBase
    {
        /// <summary>
        /// Unbekannt is 0 and Standard 1. This enum is separate from the one in
        /// DataDashboardWidgetEintrittAustritt, so values of the two convert only by an explicit
        /// cast.
        /// </summary>
        public enum eArtEreignis { Unbekannt = 0, Standard }

        public DataDashboardWidgetTermin()
        {
            Clear();
        }

        /// <summary>
        /// Resets the two keys to zero, the date to DateTime.MinValue, the kind to Unbekannt and
        /// the three strings to empty.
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
        /// Copies each of the seven properties Clear resets; a null source clears instead of
        /// throwing.
        /// </summary>
        public void CopyFrom(DataDashboardWidgetTermin source)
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
        /// A null or empty list clears; otherwise liste[0] alone is copied.
        /// </summary>
        public void CopyFrom(List<DataDashboardWidgetTermin> liste)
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
        /// DefaultValueHandling.Include makes Json.NET serialize this property even when it holds
        /// the empty string; the other two strings are handled the same way.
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
