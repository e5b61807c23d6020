/*
 * Holds one row of a payroll statistic list: nine decimal statistic values and one cost-centre
 * text, added to the per-employee fields of the base row. Each property carries a
 * DataLohnAuswertungAttributeAuswertung with its key, header and tooltip resource keys, two
 * numbers, a formatting, a category and a display setting. Clear resets the base first and then
 * these fields. The base-typed and list CopyFrom overloads hand a statistic row on to the typed
 * copy, which copies the base fields first and then the statistic fields. Every setter stores its
 * value through SetProperty.
 */
using privoRo.Global;

using Newtonsoft.Json;

using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public class DataLohnAuswertungFelderStatistikliste : DataLohnAuswertungFelderMitarbeiterBase
    {
        #region ... Variablen ...
        /// <summary>
        /// Backing fields for the statistic properties; decimal holds the hour, day and amount
        /// values without binary rounding.
        /// </summary>
        private decimal _datevSollStunden;
        private decimal _datevSollTage;
        private decimal _datevKrankheitsstunden;
        private decimal _datevKrankheitstage;
        private decimal _datevEffektivkosten;
        private decimal _datevGesamtbrutto;
        private decimal _datevBruttoLaufend;
        private decimal _datevAuszahlungsbetrag;
        private decimal _datevUrlaubRest;
        /// <summary>
        /// Starts as an empty string, so it already holds "" while base constructors run, before
        /// this class's constructor calls Clear.
        /// </summary>
        private string _datevKostenstelleZeile = "";
        #endregion

        #region ... Konstruktoren ...
        /// <summary>
        /// Standard-Konstruktor.
        /// </summary>
        public DataLohnAuswertungFelderStatistikliste()
        {
            // Clear is virtual, so this call runs the override below: the base fields are reset
            // first, then the statistic fields are set to zero and the text to empty.
            Clear();
        }
        #endregion

        #region ... Öffentliche Methoden ...
        /// <summary>
        /// Alle Elemente löschen.
        /// </summary>
        public override void Clear()
        {
            // The base fields are reset first; the statistic fields below are then zeroed, and the
            // cost-centre text is set to empty rather than null.
            base.Clear();

            DatevSollStunden = decimal.Zero;
            DatevSollTage = decimal.Zero;
            DatevKrankheitsstunden = decimal.Zero;
            DatevKrankheitstage = decimal.Zero;
            DatevEffektivkosten = decimal.Zero;
            DatevGesamtbrutto = decimal.Zero;
            DatevAuszahlungsbetrag = decimal.Zero;
            DatevBruttoLaufend = decimal.Zero;
            DatevKostenstelleZeile = "";
            DatevUrlaubRest = decimal.Zero;
        }

        /// <summary>
        /// Alle Elemente von einer anderen Klassen-Instanz in eigene Instanz kopieren.
        /// </summary>
        /// <param name="source"></param>
        public override void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source)
        {
            // A caller holding only a base-typed reference lands here. A statistic row is passed to
            // the typed overload so its statistic fields are copied too; any other source copies
            // only the base fields.
            if (source is DataLohnAuswertungFelderStatistikliste kopie)
            {
                CopyFrom(kopie);
                return;
            }

            // A null source also ends up here, because the is-pattern never matches null; the
            // typed overload's Clear branch is then not reached, and the base copy decides what
            // happens.
            base.CopyFrom(source);
        }

        /// <summary>
        /// Alle Elemente von einer anderen Klassen-Instanz in eigene Instanz kopieren.
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataLohnAuswertungFelderStatistikliste source)
        {
            // A null source resets this row instead of copying it, the same as a null or empty
            // list in the list overload.
            if (source == null)
            {
                Clear();
                return;
            }

            // This calls the base implementation directly; a plain CopyFrom(source) here would
            // bind to this typed overload again and recurse without end.
            base.CopyFrom(source);

            // Statistic fields are assigned one by one through their setters; a new field has to
            // be added here and in Clear, or copies keep the target's old value.
            DatevSollStunden = source.DatevSollStunden;
            DatevSollTage = source.DatevSollTage;
            DatevKrankheitsstunden = source.DatevKrankheitsstunden;
            DatevKrankheitstage = source.DatevKrankheitstage;
            DatevEffektivkosten = source.DatevEffektivkosten;
            DatevGesamtbrutto = source.DatevGesamtbrutto;
            DatevAuszahlungsbetrag = source.DatevAuszahlungsbetrag;
            DatevKostenstelleZeile = source.DatevKostenstelleZeile;
            DatevBruttoLaufend = source.DatevBruttoLaufend;

            DatevUrlaubRest = source.DatevUrlaubRest;
        }

        /// <summary>
        /// Öffentliche Methoden: Kopiert den ersten Entry in die Instanz-Variable    
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(System.Collections.Generic.List<DataLohnAuswertungFelderStatistikliste> liste)
        {
            // Null and empty lists both reset this row; otherwise only the first entry is copied,
            // e.g. a list of three rows copies liste[0] and ignores the other two.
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

        /// <summary>
        /// The decimal columns share one pattern: a key equal to the property name, "GlobalHeader-"
        /// and "Tooltip-" resource keys built from it, and the numbers 150 and 4000.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            "DatevSollStunden",
            "GlobalHeader-DatevSollStunden",
            "Tooltip-DatevSollStunden",
            150, 4000,
            MyGlobalEnums.eSpalteFormatierung.Stunden,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevSollStunden
        {
            get => _datevSollStunden;
            // SetProperty from the base class stores the value; Clear and both CopyFrom paths also
            // go through this setter.
            set => SetProperty(ref _datevSollStunden, value);
        }

        /// <summary>
        /// Uses the Tage formatting and the DatevTage display setting, the same as
        /// DatevKrankheitstage, while the hour columns use Stunden.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            "DatevSollTage",
            "GlobalHeader-DatevSollTage",
            "Tooltip-DatevSollTage",
            150, 4000,
            MyGlobalEnums.eSpalteFormatierung.Tage,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevTage)]
        public decimal DatevSollTage
        {
            get => _datevSollTage;
            set => SetProperty(ref _datevSollTage, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            "DatevKrankheitsstunden",
            "GlobalHeader-DatevKrankheitsstunden",
            "Tooltip-DatevKrankheitsstunden",
            150, 4000,
            MyGlobalEnums.eSpalteFormatierung.Stunden,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevKrankheitsstunden
        {
            get => _datevKrankheitsstunden;
            set => SetProperty(ref _datevKrankheitsstunden, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            "DatevKrankheitstage",
            "GlobalHeader-DatevKrankheitstage",
            "Tooltip-DatevKrankheitstage",
            150, 4000,
            MyGlobalEnums.eSpalteFormatierung.Tage,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevTage)]
        public decimal DatevKrankheitstage
        {
            get => _datevKrankheitstage;
            set => SetProperty(ref _datevKrankheitstage, value);
        }

        /// <summary>
        /// The amount columns use the Betrag formatting but carry the DatevStunden display setting,
        /// the same as the hour columns.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            "DatevEffektivkosten",
            "GlobalHeader-DatevEffektivkosten",
            "Tooltip-DatevEffektivkosten",
            150, 4000,
            MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevEffektivkosten
        {
            get => _datevEffektivkosten;
            set => SetProperty(ref _datevEffektivkosten, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            "DatevGesamtbrutto",
            "GlobalHeader-DatevGesamtbrutto",
            "Tooltip-DatevGesamtbrutto",
            150, 4000,
            MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevGesamtbrutto
        {
            get => _datevGesamtbrutto;
            set => SetProperty(ref _datevGesamtbrutto, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            "DatevBruttoLaufend",
            "GlobalHeader-DatevBruttoLaufend",
            "Tooltip-DatevBruttoLaufend",
            150, 4000,
            MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevBruttoLaufend
        {
            get => _datevBruttoLaufend;
            set => SetProperty(ref _datevBruttoLaufend, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            "DatevAuszahlungsbetrag",
            "GlobalHeader-DatevAuszahlungsbetrag",
            "Tooltip-DatevAuszahlungsbetrag",
            150, 4000,
            MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal DatevAuszahlungsbetrag
        {
            get => _datevAuszahlungsbetrag;
            set => SetProperty(ref _datevAuszahlungsbetrag, value);
        }

        /// <summary>
        /// Uses the Tage formatting like the other day columns, but with the Keine display setting
        /// instead of DatevTage.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            "DatevUrlaubRest",
            "GlobalHeader-DatevUrlaubRest",
            "Tooltip-DatevUrlaubRest",
            150, 4000,
            MyGlobalEnums.eSpalteFormatierung.Tage,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public decimal DatevUrlaubRest
        {
            get => _datevUrlaubRest;
            set => SetProperty(ref _datevUrlaubRest, value);
        }

        /// <summary>
        /// The only text column, with 200 and 5000 instead of 150 and 4000.
        /// DefaultValueHandling.Include makes Newtonsoft.Json write it even when it holds the ""
        /// default, so serialized rows always carry this key.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            "DatevKostenstelleZeile",
            "GlobalHeader-DatevKostenstelleZeile",
            "Tooltip-DatevKostenstelleZeile",
            200, 5000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DatevKostenstelleZeile
        {
            get => _datevKostenstelleZeile;
            set => SetProperty(ref _datevKostenstelleZeile, value);
        }

        #endregion
        #endregion
    }
}
