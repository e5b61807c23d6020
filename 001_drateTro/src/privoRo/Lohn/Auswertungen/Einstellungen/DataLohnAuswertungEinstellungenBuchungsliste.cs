/*
 * Holds the settings for the booking list evaluation. These are a report interval, eleven flags
 * and a list of account numbers for individual listing. Ten flags mark a dimension to ignore, such
 * as cost centres, cost units, either document field, employees or wage types, and one merges
 * debit and credit. Clear resets every flag to false, the interval to monthly and empties the
 * list. CopyFrom overwrites this instance from another instance or from a list's first element,
 * and a null or empty source falls back to Clear. Newtonsoft attributes keep the static combobox
 * table out of JSON and force the interval to be written.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenBuchungsliste : DataLohnAuswertungEinstellungenBase, ILohnAuswertungIntervall
    {
        private MyGlobalEnums.eAuswertungsintervallListen _auswertungsintervall;
        /// <summary>
        /// Each of these flags is false after Clear and is copied one to one by CopyFrom.
        /// </summary>
        private bool _isKostenstellenIgnorieren;
        private bool _isKostentraegerIgnorieren;
        private bool _isBeleg1Ignorieren;
        private bool _isBeleg2Ignorieren;
        private bool _isLohnartenIgnorieren;
        private bool _isMitarbeiterIgnorieren;
        private bool _isSollHabenZusammenfassen;
        private bool _isFibugruppenIgnorieren;
        private bool _isBetriebsstaettenIgnorieren;
        private bool _isKrankenkassenIgnorieren;
        private bool _isZuordnungsdatumIgnorieren;

        public DataLohnAuswertungEinstellungenBuchungsliste()
        {
            // The list must exist before Clear runs, because Clear calls
            // FibukontenEinzelaufstellung.Clear(), which would throw on a null list.
            FibukontenEinzelaufstellung = [];
            Clear();
        }

        public override void Clear()
        {
            base.Clear();
            Auswertungsintervall = MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich;
            Auswertung = MyGlobalEnums.eAuswertungTemplate.Buchungsliste;
            IsKostenstellenIgnorieren = false;
            IsKostentraegerIgnorieren = false;
            IsBeleg1Ignorieren = false;
            IsBeleg2Ignorieren = false;
            IsSollHabenZusammenfassen = false;
            IsMitarbeiterIgnorieren = false;
            IsLohnartenIgnorieren = false;
            IsFibugruppenIgnorieren = false;
            IsBetriebsstaettenIgnorieren = false;
            IsKrankenkassenIgnorieren = false;
            IsZuordnungsdatumIgnorieren = false;
            // The existing list instance is emptied rather than replaced, so references already
            // handed out stay valid.
            FibukontenEinzelaufstellung.Clear();
        }

        public void CopyFrom(DataLohnAuswertungEinstellungenBuchungsliste? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The base part is copied first, then the fields this class adds.
            base.CopyFrom(source);
            Auswertungsintervall = source.Auswertungsintervall;
            Auswertung = source.Auswertung;
            IsKostenstellenIgnorieren = source.IsKostenstellenIgnorieren;
            IsKostentraegerIgnorieren = source.IsKostentraegerIgnorieren;
            IsBeleg1Ignorieren = source.IsBeleg1Ignorieren;
            IsBeleg2Ignorieren = source.IsBeleg2Ignorieren;
            IsSollHabenZusammenfassen = source.IsSollHabenZusammenfassen;
            IsMitarbeiterIgnorieren = source.IsMitarbeiterIgnorieren;
            IsLohnartenIgnorieren = source.IsLohnartenIgnorieren;
            IsFibugruppenIgnorieren = source.IsFibugruppenIgnorieren;
            IsBetriebsstaettenIgnorieren = source.IsBetriebsstaettenIgnorieren;
            IsKrankenkassenIgnorieren = source.IsKrankenkassenIgnorieren;
            IsZuordnungsdatumIgnorieren = source.IsZuordnungsdatumIgnorieren;
            // Clearing before AddRange makes the result equal to the source's list rather than the
            // two appended together. Because the ints are copied into this instance's own list,
            // later edits to either list do not affect the other.
            FibukontenEinzelaufstellung.Clear();
            FibukontenEinzelaufstellung.AddRange(source.FibukontenEinzelaufstellung);
        }

        public void CopyFrom(List<DataLohnAuswertungEinstellungenBuchungsliste>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // Only the first element is used; any further elements are ignored.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// The getter builds a new collection on every access, so each caller gets its own
        /// instance. Each interval value is paired with a resource key for its label. Of the three
        /// values offered, ZeitraumMonatlich is the one Clear assigns.
        /// </summary>
        [JsonIgnore()]
        public static ObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>> TableAuswertungsintervall
        {
            get => new ObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>>()
            {
                new DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>()
                {
                    Wert = MyGlobalEnums.eAuswertungsintervallListen.EinMonat,
                    BezeichnungKey = "Combobox-EinenMonat"
                },
                new DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>()
                {
                    Wert = MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich,
                    BezeichnungKey = "Combobox-Monatlich"
                },
                new DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>()
                {
                    Wert = MyGlobalEnums.eAuswertungsintervallListen.ZeitraumGesamt,
                    BezeichnungKey = "Combobox-ZeitraumGesamt"
                }
            };
        }

        /// <summary>
        /// With Include, the interval is written to JSON even when it equals the declared default,
        /// ZeitraumMonatlich. This holds even under serializer settings that would otherwise drop
        /// default values. The DefaultValue here matches the value Clear assigns.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich)]
        public MyGlobalEnums.eAuswertungsintervallListen Auswertungsintervall
        {
            get => _auswertungsintervall;
            set => SetProperty(ref _auswertungsintervall, value);
        }

        public bool IsMitarbeiterIgnorieren
        {
            get => _isMitarbeiterIgnorieren;
            set => SetProperty(ref _isMitarbeiterIgnorieren, value);
        }

        public bool IsLohnartenIgnorieren
        {
            get => _isLohnartenIgnorieren;
            set => SetProperty(ref _isLohnartenIgnorieren, value);
        }

        public bool IsKostenstellenIgnorieren
        {
            get => _isKostenstellenIgnorieren;
            set => SetProperty(ref _isKostenstellenIgnorieren, value);
        }

        public bool IsKostentraegerIgnorieren
        {
            get => _isKostentraegerIgnorieren;
            set => SetProperty(ref _isKostentraegerIgnorieren, value);
        }

        public bool IsBeleg2Ignorieren
        {
            get => _isBeleg2Ignorieren;
            set => SetProperty(ref _isBeleg2Ignorieren, value);
        }

        public bool IsBeleg1Ignorieren
        {
            get => _isBeleg1Ignorieren;
            set => SetProperty(ref _isBeleg1Ignorieren, value);
        }

        public bool IsKrankenkassenIgnorieren
        {
            get => _isKrankenkassenIgnorieren;
            set => SetProperty(ref _isKrankenkassenIgnorieren, value);
        }

        public bool IsBetriebsstaettenIgnorieren
        {
            get => _isBetriebsstaettenIgnorieren;
            set => SetProperty(ref _isBetriebsstaettenIgnorieren, value);
        }

        public bool IsFibugruppenIgnorieren
        {
            get => _isFibugruppenIgnorieren;
            set => SetProperty(ref _isFibugruppenIgnorieren, value);
        }

        /// <summary>
        /// This is the only flag that merges entries instead of ignoring a dimension.
        /// </summary>
        public bool IsSollHabenZusammenfassen
        {
            get => _isSollHabenZusammenfassen;
            set => SetProperty(ref _isSollHabenZusammenfassen, value);
        }

        public bool IsZuordnungsdatumIgnorieren
        {
            get => _isZuordnungsdatumIgnorieren;
            set => SetProperty(ref _isZuordnungsdatumIgnorieren, value);
        }

        public override string ZugriffsrechtEinstellungenLesen
        {
            get => "Lohn#Einstellungen#Auswertung#Buchungsliste";
        }

        public override string ZugriffsrechtEinstellungenSchreiben
        {
            // The write key is the read key with "#Schreiben" appended.
            get => "Lohn#Einstellungen#Auswertung#Buchungsliste#Schreiben";
        }

        /// <summary>
        /// Unlike the other members, this list does not go through SetProperty. Clear and CopyFrom
        /// change its contents in place instead of assigning a new list.
        /// </summary>
        public List<int> FibukontenEinzelaufstellung { get; set; }
    }
}
