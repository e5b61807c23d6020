/*
 * Holds the settings of the evaluation that lists salary values in rows. These are the base
 * settings, an aggregation interval, the first month of the fiscal year, a foreign key number, two
 * enums choosing the origin of aggregated field values, and six boolean extra-field flags. Clear
 * sets each of these to its default, CopyFrom copies every one after the base values, and the list
 * overload copies only the first entry. Each field set in Clear is also copied in CopyFrom, so
 * both must be extended together when a setting is added.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen : DataLohnAuswertungEinstellungenBase, ILohnAuswertungIntervall
    {
        public DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen()
        {
            this.Clear();
        }

        /// <summary>
        /// Defaults: monthly interval, key 0, fiscal year starting in month 1, origin Keine with
        /// Lohnart Bruttobetrag, and every extra-field flag false. Where a property declares a
        /// DefaultValue attribute, it matches these values.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            Auswertungsintervall = MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich;
            FkDatevLohnAggregationLfdNr = 0;
            ErsterMonatWirtschaftsjahr = 1;
            FeldAggregationHerkunft = MyGlobalEnums.eFeldAggregationHerkunft.Keine;
            FeldAggregationHerkunftLohnart = MyGlobalEnums.eFeldAggregationHerkunftLohnart.Bruttobetrag;
            IsArbeitgeberBavFoerderbetragErgaenzen = false;
            IsArbeitgeberInsolvenzgeldErgaenzen = false;
            IsArbeitgeberPauschaleSteuernErgaenzen = false;
            IsArbeitgeberSozialversicherungErgaenzen = false;
            IsArbeitgeberUmlagenErgaenzen = false;
            IsEffektivkostenErgaenzen = false;
        }

        /// <summary>
        /// Base values are copied first, then all eleven settings of this class one by one; a null
        /// source resets instead.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            base.CopyFrom(source);
            this.Auswertungsintervall = source.Auswertungsintervall;
            this.FkDatevLohnAggregationLfdNr = source.FkDatevLohnAggregationLfdNr;
            this.ErsterMonatWirtschaftsjahr = source.ErsterMonatWirtschaftsjahr;
            this.FeldAggregationHerkunft = source.FeldAggregationHerkunft;
            this.FeldAggregationHerkunftLohnart = source.FeldAggregationHerkunftLohnart;
            this.IsArbeitgeberBavFoerderbetragErgaenzen = source.IsArbeitgeberBavFoerderbetragErgaenzen;
            this.IsArbeitgeberInsolvenzgeldErgaenzen = source.IsArbeitgeberInsolvenzgeldErgaenzen;
            this.IsArbeitgeberPauschaleSteuernErgaenzen = source.IsArbeitgeberPauschaleSteuernErgaenzen;
            this.IsArbeitgeberSozialversicherungErgaenzen = source.IsArbeitgeberSozialversicherungErgaenzen;
            this.IsArbeitgeberUmlagenErgaenzen = source.IsArbeitgeberUmlagenErgaenzen;
            this.IsEffektivkostenErgaenzen = source.IsEffektivkostenErgaenzen;
        }

        /// <summary>
        /// A null or empty list resets the settings; otherwise only the first entry is copied, so a
        /// list of three settings copies entry 0.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenMitarbeiterlisteLohnwerteInZeilen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }

        /// <summary>
        /// Right keys for reading and writing these settings; the write key is the read key with
        /// #Schreiben appended.
        /// </summary>
        public override string ZugriffsrechtEinstellungenLesen { get { return "Lohn#Einstellungen#Auswertung#LohnwerteInZeilen"; } }
        public override string ZugriffsrechtEinstellungenSchreiben { get { return "Lohn#Einstellungen#Auswertung#LohnwerteInZeilen#Schreiben"; } }

        // Intervall zur Aggregierung
        private MyGlobalEnums.eAuswertungsintervallListen _auswertungsintervall;
        /// <summary>
        /// Written to JSON even when it equals its default, like the other properties here that
        /// carry DefaultValueHandling.Include.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich)]
        public MyGlobalEnums.eAuswertungsintervallListen Auswertungsintervall
        {
            get => _auswertungsintervall;
            set => SetProperty(ref _auswertungsintervall, value);
        }

        // Erster Monat Wirtschaftsjahr (01...12)
        private int _ersterMonatWirtschaftsjahr;
        /// <summary>
        /// The field comment gives months 1 to 12, but the setter accepts any int. Clear and the
        /// DefaultValue attribute both use 1.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(1)]
        public int ErsterMonatWirtschaftsjahr
        {
            get => _ersterMonatWirtschaftsjahr;
            set => SetProperty(ref _ersterMonatWirtschaftsjahr, value);
        }

        // FK DatevLohnAggregation LfdNr
        private int _fkDatevLohnAggregationLfdNr;
        /// <summary>
        /// Set to 0 by Clear. It has no JSON attribute, so its output follows the default value
        /// handling of the serializer in use.
        /// </summary>
        public int FkDatevLohnAggregationLfdNr
        {
            get => _fkDatevLohnAggregationLfdNr;
            set => SetProperty(ref _fkDatevLohnAggregationLfdNr, value);
        }

        // Zusatzfelder
        private bool _isArbeitgeberBavFoerderbetragErgaenzen;
        /// <summary>
        /// The six Ergaenzen flags are all false after Clear and copied individually by CopyFrom;
        /// none carries a JSON default attribute.
        /// </summary>
        public bool IsArbeitgeberBavFoerderbetragErgaenzen
        {
            get => _isArbeitgeberBavFoerderbetragErgaenzen;
            set => SetProperty(ref _isArbeitgeberBavFoerderbetragErgaenzen, value);
        }

        private bool _isArbeitgeberInsolvenzgeldErgaenzen;
        public bool IsArbeitgeberInsolvenzgeldErgaenzen
        {
            get => _isArbeitgeberInsolvenzgeldErgaenzen;
            set => SetProperty(ref _isArbeitgeberInsolvenzgeldErgaenzen, value);
        }

        private bool _isArbeitgeberPauschaleSteuernErgaenzen;
        public bool IsArbeitgeberPauschaleSteuernErgaenzen
        {
            get => _isArbeitgeberPauschaleSteuernErgaenzen;
            set => SetProperty(ref _isArbeitgeberPauschaleSteuernErgaenzen, value);
        }

        private bool _isArbeitgeberSozialversicherungErgaenzen;
        public bool IsArbeitgeberSozialversicherungErgaenzen
        {
            get => _isArbeitgeberSozialversicherungErgaenzen;
            set => SetProperty(ref _isArbeitgeberSozialversicherungErgaenzen, value);
        }

        private bool _isArbeitgeberUmlagenErgaenzen;
        public bool IsArbeitgeberUmlagenErgaenzen
        {
            get => _isArbeitgeberUmlagenErgaenzen;
            set => SetProperty(ref _isArbeitgeberUmlagenErgaenzen, value);
        }

        private bool _isEffektivkostenErgaenzen;
        public bool IsEffektivkostenErgaenzen
        {
            get => _isEffektivkostenErgaenzen;
            set => SetProperty(ref _isEffektivkostenErgaenzen, value);
        }

        /// <summary>
        /// Defaults to Keine, set both by Clear and by the DefaultValue attribute.
        /// </summary>
        private MyGlobalEnums.eFeldAggregationHerkunft _feldAggregationHerkunft;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(MyGlobalEnums.eFeldAggregationHerkunft.Keine)]
        public MyGlobalEnums.eFeldAggregationHerkunft FeldAggregationHerkunft
        {
            get => _feldAggregationHerkunft;
            set => SetProperty(ref _feldAggregationHerkunft, value);
        }

        /// <summary>
        /// Defaults to Bruttobetrag. It is kept independently of FeldAggregationHerkunft, so it
        /// holds a value even when the origin is Keine.
        /// </summary>
        private MyGlobalEnums.eFeldAggregationHerkunftLohnart _feldAggregationHerkunftLohnart;
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(MyGlobalEnums.eFeldAggregationHerkunftLohnart.Bruttobetrag)]
        public MyGlobalEnums.eFeldAggregationHerkunftLohnart FeldAggregationHerkunftLohnart
        {
            get => _feldAggregationHerkunftLohnart;
            set => SetProperty(ref _feldAggregationHerkunftLohnart, value);
        }
    }
}
