/*
 * Holds one dated record of allowance rates: a numeric key, a Stichtag, an eGruppe value with its
 * display name, and a set of decimal amounts and percentages, each written through SetProperty or
 * SetPropertyEx of BindableBase. The constructor runs Clear, so new and cleared instances share
 * the same defaults, and both CopyFrom overloads fall back to Clear when given nothing to copy.
 * CopyFrom assigns every property from the source through the setters, and the list overload
 * delegates to it with the first entry. Kurzname joins GruppeName and Stichtag for display, and
 * the nested eGruppe enum with TableErfassungsarten provides the selectable group values.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// Properties are backed by the private fields below and every setter goes through the
    /// BindableBase helpers, so assigning a field directly skips whatever those helpers do.
    /// </summary>
    public class DataReisekostenStammPauschale : BindableBase
    {
        private int _reisekostenStammPauschaleLfdNr;
        /// <summary>
        /// Clear sets this to DateTime.MinValue rather than the database default named on the
        /// Stichtag property, so a cleared record differs from one loaded with that default.
        /// </summary>
        private DateTime _stichtag;
        private eGruppe _gruppe;
        private decimal _dienstreise;
        private decimal _fahrtenWohnungTaetigkeit1;
        private decimal _fahrtenWohnungTaetigkeit2;
        private decimal _fahrtenWohnungTaetigkeitEntfernung2;
        private decimal _kuerzungFruehstueckProzent;
        private decimal _kuerzungMittagessenProzent;
        private decimal _kuerzungAbendessenProzent;
        private decimal _angemessenheitFruehstueck;
        private decimal _angemessenheitMittagessen;
        private decimal _angemessenheitAbendessen;
        private decimal _sachbezugswertFruehstueck;
        private decimal _sachbezugswertMittagessen;
        private decimal _sachbezugswertAbendessen;
        private decimal _pauschaleBerufskraftfahrer;
        /// <summary>
        /// Starts as an empty string and is reset to empty by Clear; Kurzname calls Trim on it, so
        /// a null assigned here makes Kurzname throw a NullReferenceException.
        /// </summary>
        private string _gruppeName = "";

        public DataReisekostenStammPauschale()
        {
            // Running Clear here sends every default through its setter, so a new instance equals
            // a cleared one; Newtonsoft deserialisation calls this parameterless constructor
            // first, so properties absent from the JSON keep these defaults.
            Clear();
        }

        public void Clear()
        {
            ReisekostenStammPauschaleLfdNr = 0;
            Stichtag = DateTime.MinValue;
            // Resets to Deutschland, not to Unbekannt (0), matching the DefaultValue attribute on
            // Gruppe.
            Gruppe = eGruppe.Deutschland;
            Dienstreise = 0m;
            FahrtenWohnungTaetigkeit1 = 0m;
            FahrtenWohnungTaetigkeit2 = 0m;
            FahrtenWohnungTaetigkeitEntfernung2 = 0m;
            GruppeName = "";
            KuerzungAbendessenProzent = 0m;
            KuerzungFruehstueckProzent = 0m;
            KuerzungMittagessenProzent = 0m;
            SachbezugswertAbendessen = 0m;
            SachbezugswertFruehstueck = 0m;
            SachbezugswertMittagessen = 0m;
            AngemessenheitAbendessen = 0m;
            AngemessenheitFruehstueck = 0m;
            AngemessenheitMittagessen = 0m;
            PauschaleBerufskraftfahrer = 0m;
        }

        /// <summary>
        /// A null source clears this instance instead of throwing. Otherwise each property is
        /// assigned from the source in turn, and since the values are numbers, dates, an enum and
        /// immutable strings, changing either object later does not change the other.
        /// </summary>
        public void CopyFrom(DataReisekostenStammPauschale source)
        {
            if (source == null) {
                Clear();
                return;
            }

            ReisekostenStammPauschaleLfdNr = source.ReisekostenStammPauschaleLfdNr;
            Stichtag = source.Stichtag;
            Gruppe = source.Gruppe;
            Dienstreise = source.Dienstreise;
            FahrtenWohnungTaetigkeit1 = source.FahrtenWohnungTaetigkeit1;
            FahrtenWohnungTaetigkeit2 = source.FahrtenWohnungTaetigkeit2;
            FahrtenWohnungTaetigkeitEntfernung2 = source.FahrtenWohnungTaetigkeitEntfernung2;
            GruppeName = source.GruppeName;
            KuerzungAbendessenProzent = source.KuerzungAbendessenProzent;
            KuerzungFruehstueckProzent = source.KuerzungFruehstueckProzent;
            KuerzungMittagessenProzent = source.KuerzungMittagessenProzent;
            SachbezugswertAbendessen = source.SachbezugswertAbendessen;
            SachbezugswertFruehstueck = source.SachbezugswertFruehstueck;
            SachbezugswertMittagessen = source.SachbezugswertMittagessen;
            AngemessenheitAbendessen = source.AngemessenheitAbendessen;
            AngemessenheitFruehstueck = source.AngemessenheitFruehstueck;
            AngemessenheitMittagessen = source.AngemessenheitMittagessen;
            PauschaleBerufskraftfahrer = source.PauschaleBerufskraftfahrer;
        }

        /// <summary>
        /// Only the first entry is copied and the rest are ignored; for example a list of three
        /// records yields a copy of liste[0]. A null or empty list clears the instance.
        /// </summary>
        public void CopyFrom(List<DataReisekostenStammPauschale> liste)
        {
            if (liste == null || liste.Count < 1) {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Eindeutige Identifikation des Datensatzes in der Datenbank
        /// IDENTITY(1,1) NOT NULL
        /// </summary>
        public int ReisekostenStammPauschaleLfdNr
        {
            get => _reisekostenStammPauschaleLfdNr;
            set => SetProperty(ref _reisekostenStammPauschaleLfdNr, value);
        }

        /// <summary>
        /// Stichtag - KEIN ID-FELD
        /// CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_Stichtag] DEFAULT ('1900-01-01T00:00:00.000') NOT NULL
        /// Öffentlich zuweisbares Gültigkeitsdatum
        /// </summary>
        public DateTime Stichtag
        {
            get => _stichtag;
            set => SetProperty(ref _stichtag, value);
        }

        /// <summary>
        /// Gruppe / CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_Gruppe] DEFAULT ((0)) NOT NULL / Erfassungsart
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(eGruppe.Deutschland)]
        public eGruppe Gruppe
        {
            // DefaultValueHandling.Include makes Newtonsoft write Gruppe even when it equals the
            // Deutschland default; when reading, a missing Gruppe leaves the value set by Clear in
            // the constructor.
            get => _gruppe;
            set => SetProperty(ref _gruppe, value);
        }
        
        /// <summary>
        /// Dienstreise / CONSTRAINT[DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_Dienstreise] DEFAULT((0)) NOT NULL
        /// Höhe Pauschale Dienstreise
        /// </summary>
        public decimal Dienstreise
        {
            get => _dienstreise;
            set => SetProperty(ref _dienstreise, value);
        }

        /// <summary>
        /// Fahrten Wohnung-Tätigkeit 1 / CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_Pauschale] DEFAULT((0)) NOT NULL
        /// Höhe Pauschale Fahrten Wohnung-Tätigkeit 1
        /// </summary>
        public decimal FahrtenWohnungTaetigkeit1
        {
            get => _fahrtenWohnungTaetigkeit1;
            set => SetProperty(ref _fahrtenWohnungTaetigkeit1, value);
        }

        /// <summary>
        /// Fahrten Wohnung-Tätigkeit 2 / CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_Pauschale] DEFAULT((0)) NOT NULL
        /// Höhe Pauschale Fahrten Wohnung-Tätigkeit 2
        /// </summary>
        public decimal FahrtenWohnungTaetigkeit2
        {
            get => _fahrtenWohnungTaetigkeit2;
            set => SetProperty(ref _fahrtenWohnungTaetigkeit2, value);
        }

        /// <summary>
        /// Fahrten Wohnung-Tätigkeit Entfernung 2 / CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_Pauschale] DEFAULT((0)) NOT NULL
        /// Entfernung für die Pauschale Fahrten Wohnung-Tätigkeit 2
/// </summary>
        public decimal FahrtenWohnungTaetigkeitEntfernung2
        {
            get => _fahrtenWohnungTaetigkeitEntfernung2;
            set => SetProperty(ref _fahrtenWohnungTaetigkeitEntfernung2, value);
        }

        /// <summary>
        /// Bezeichnung der Gruppe
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string GruppeName
        {
            get => _gruppeName;
            set
            {
                // SetPropertyEx receives nameof(Kurzname) as well, since Kurzname is computed from
                // GruppeName and has no field of its own.
                SetPropertyEx(ref _gruppeName, value, nameof(Kurzname));
            }
        }

        /// <summary>
        /// Computed on every read and excluded from JSON. GruppeName is trimmed and Stichtag is
        /// formatted with ToShortDateString, which follows the current culture: GruppeName "Inland
        /// " becomes "Inland", then a space, then the short date. After Clear the result is a lone
        /// space followed by DateTime.MinValue in short form.
        /// </summary>
        [JsonIgnore]
        public string Kurzname => $"{GruppeName.Trim()} {Stichtag.ToShortDateString()}";

        /// <summary>
        /// Prozentualer Faktor bei der Mahlzeitenkürzung für Frühstück
        /// </summary>
        public decimal KuerzungFruehstueckProzent
        {
            get => _kuerzungFruehstueckProzent;
            set => SetProperty(ref _kuerzungFruehstueckProzent, value);
        }

        /// <summary>
        /// Prozentualer Faktor bei der Mahlzeitenkürzung für Mittagessen
        /// </summary>
        public decimal KuerzungMittagessenProzent
        {
            get => _kuerzungMittagessenProzent;
            set => SetProperty(ref _kuerzungMittagessenProzent, value);
        }

        /// <summary>
        /// Prozentualer Faktor bei der Mahlzeitenkürzung für Abendessen
        /// </summary>
        public decimal KuerzungAbendessenProzent
        {
            get => _kuerzungAbendessenProzent;
            set => SetProperty(ref _kuerzungAbendessenProzent, value);
        }

        /// <summary>
        /// Angemessenheit Frühstück
        /// </summary>
        public decimal AngemessenheitFruehstueck
        {
            get => _angemessenheitFruehstueck;
            set => SetProperty(ref _angemessenheitFruehstueck, value);
        }

        /// <summary>
        /// Angemessenheit Mittagessen
        /// </summary>
        public decimal AngemessenheitMittagessen
        {
            get => _angemessenheitMittagessen;
            set => SetProperty(ref _angemessenheitMittagessen, value);
        }

        /// <summary>
        /// Angemessenheit Abendessen
        /// </summary>
        public decimal AngemessenheitAbendessen
        {
            get => _angemessenheitAbendessen;
            set => SetProperty(ref _angemessenheitAbendessen, value);
        }

        /// <summary>
        /// Sachbezugswert Frühstück
        /// </summary>
        public decimal SachbezugswertFruehstueck
        {
            get => _sachbezugswertFruehstueck;
            set => SetProperty(ref _sachbezugswertFruehstueck, value);
        }

        /// <summary>
        /// Sachbezugswert Mittagessen
        /// </summary>
        public decimal SachbezugswertMittagessen
        {
            get => _sachbezugswertMittagessen;
            set => SetProperty(ref _sachbezugswertMittagessen, value);
        }

        /// <summary>
        /// Sachbezugswert Abendessen
        /// </summary>
        public decimal SachbezugswertAbendessen
        {
            get => _sachbezugswertAbendessen;
            set => SetProperty(ref _sachbezugswertAbendessen, value);
        }

        /// <summary>
        /// Höhe Pauschale Berufskraftfahrer
        /// </summary>
        public decimal PauschaleBerufskraftfahrer
        {
            get => _pauschaleBerufskraftfahrer;
            set => SetProperty(ref _pauschaleBerufskraftfahrer, value);
        }

        /// <summary>
        /// Unbekannt = 0 is the value that default(eGruppe) and a new _gruppe field hold before
        /// Clear runs. The enum is nested, so code outside this class refers to it as
        /// DataReisekostenStammPauschale.eGruppe.
        /// </summary>
        public enum eGruppe
        {
            Unbekannt = 0,
            Deutschland = 1,
        }

        /// <summary>
        /// A new list is built on every read, so a caller can change the returned list without
        /// affecting later reads. It has one entry per eGruppe member, in enum order, each pairing
        /// the value with a BezeichnungKey string.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eGruppe>> TableErfassungsarten => new List<DataCombobox<eGruppe>>
        { 
            new DataCombobox<eGruppe>{ Wert = eGruppe.Unbekannt , BezeichnungKey = "Combobox-Unbekannt"},
            new DataCombobox<eGruppe>{ Wert = eGruppe.Deutschland , BezeichnungKey = "Combobox-Deutschland"},
        };
    }
}
