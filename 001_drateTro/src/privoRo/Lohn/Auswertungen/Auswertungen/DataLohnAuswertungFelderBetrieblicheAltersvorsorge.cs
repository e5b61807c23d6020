/*
 * Holds the company-pension values for one employee row of a payroll evaluation, on top of the
 * employee fields that DataLohnAuswertungFelderMitarbeiterBase keeps. Every property has a private
 * backing field and writes through SetProperty. Clear resets each field to the value its
 * initializer uses, so a new instance and a cleared one start out alike. The CopyFrom overloads
 * form a chain: the base-typed override hands a matching runtime type to the typed overload, which
 * copies the base fields first and then its own, and the list overload copies only the first
 * element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public class DataLohnAuswertungFelderBetrieblicheAltersvorsorge : DataLohnAuswertungFelderMitarbeiterBase
    {
        public DataLohnAuswertungFelderBetrieblicheAltersvorsorge()
        {
            // This call reaches this class's override of Clear, so the base fields are reset
            // through base.Clear along with the pension fields, even though the initializers
            // already set the pension fields to the same values.
            Clear();
        }

        /// <summary>
        /// Resets the base part first and then every pension field: strings to empty, amounts to
        /// 0.0m, BavRang to 0 and both contract dates to DateTime.MinValue. The same state is the
        /// result of constructing an instance and of calling CopyFrom with a null source or a null
        /// or empty list.
        /// </summary>
        public override void Clear()
        {
            // Without this call only the pension fields would be reset, and whatever the base
            // holds from an earlier use would stay.
            base.Clear();

            BavMonate = "";
            BavVertragsart = "";
            BavVertragsnummer = "";
            BavVerwendungszweck1 = "";
            BavIban = "";
            BavBic = "";
            BavKontoinhaber = "";
            BavIntervall = "";
            BavKuerzungTeilmonat = "";

            BavBetragGehaltsverzicht = 0.0m;
            BavBetragPflichtzuschussAbweichend = 0.0m;
            BavBetragSteuerfrei = 0.0m;
            BavBetragPauschalversteuerung = 0.0m;
            BavRang = 0;
            // DateTime.MinValue matches the initializers of both date fields, so a fresh instance
            // and a cleared one hold the same dates.
            BavVertragsbeginn = DateTime.MinValue;
            BavVertragsende = DateTime.MinValue;
            BavKuerzungTeilmonat = "";
        }

        /// <summary>
        /// Used when the caller holds only the base type. A source whose runtime type is this class
        /// goes to the typed overload, so the pension fields are copied as well. Any other source,
        /// including a plain base instance or a DataLohnAuswertungFelderBetriebszugehoerigkeit,
        /// copies only the base fields. BavIban and the other pension fields then keep their
        /// current values. A null source fails the pattern test and goes to base.CopyFrom.
        /// </summary>
        public override void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source)
        {
            if (source is DataLohnAuswertungFelderBetrieblicheAltersvorsorge felder)
            {
                // felder has the static type of this class, so the compiler binds this call to the
                // typed overload rather than back to this override, and the chain ends there.
                CopyFrom(felder);
                return;
            }
            base.CopyFrom(source);
        }

        /// <summary>
        /// Copies the base fields and then every pension field. A null source copies nothing and
        /// clears this instance instead, so no value from an earlier source survives the call.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungFelderBetrieblicheAltersvorsorge source)
        {
            if (source is null)
            {
                Clear();
                return;
            }

            // The base. prefix calls the base implementation without virtual dispatch. An
            // unqualified CopyFrom(source) here would bind to this same typed overload again,
            // because it is the better match, and would recurse without end.
            base.CopyFrom(source);
            BavMonate = source.BavMonate;
            BavVertragsart = source.BavVertragsart;
            BavVertragsnummer = source.BavVertragsnummer;
            BavVerwendungszweck1 = source.BavVerwendungszweck1;
            BavIban = source.BavIban;
            BavBic = source.BavBic;
            BavKuerzungTeilmonat = source.BavKuerzungTeilmonat;
            BavKontoinhaber = source.BavKontoinhaber;
            BavIntervall = source.BavIntervall;

            // Amounts, rank and dates are value types, so the copies share no state with the
            // source. The strings above are immutable, so sharing their references with the source
            // is harmless.
            BavBetragGehaltsverzicht = source.BavBetragGehaltsverzicht;
            BavBetragPflichtzuschussAbweichend = source.BavBetragPflichtzuschussAbweichend;
            BavBetragSteuerfrei = source.BavBetragSteuerfrei;
            BavBetragPauschalversteuerung = source.BavBetragPauschalversteuerung;
            BavRang = source.BavRang;
            BavVertragsbeginn = source.BavVertragsbeginn;
            BavVertragsende = source.BavVertragsende;
        }

        /// <summary>
        /// Reads only liste[0] and ignores any further elements. For example, a list of three
        /// entries copies the first and drops the other two. A null or empty list clears this
        /// instance. A null element at index 0 reaches the typed overload's null check and also
        /// clears.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungFelderBetrieblicheAltersvorsorge> liste)
        {
            if (liste is null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // The element type of liste makes this call bind to the typed overload, not to the
            // base-typed override.
            CopyFrom(liste[0]);
        }

        #region Properties

        /// <summary>
        /// The four amount properties share one attribute layout: the numbers 120 and 3500, the
        /// Betrag format, the BetrieblicheAltersvorsorge category and the same trailing arguments.
        /// Only the three name strings differ.
        /// </summary>
        private decimal _bavBetragGehaltsverzicht = 0.0m;
        [DataLohnAuswertungAttributeAuswertung(
            "BavBetragGehaltsverzicht",
            "GlobalHeader-BavBetragGehaltsverzicht",
            "Tooltip-BavBetragGehaltsverzicht",
            120,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        public decimal BavBetragGehaltsverzicht
        {
            get => _bavBetragGehaltsverzicht;
            // Every setter passes a ref to its backing field to SetProperty rather than assigning
            // directly, so whatever SetProperty does with a new value applies the same way to
            // every property.
            set => this.SetProperty(ref _bavBetragGehaltsverzicht, value);
        }


        private decimal _bavBetragPflichtzuschussAbweichend = 0.0m;
        [DataLohnAuswertungAttributeAuswertung(
            "BavBetragPflichtzuschussAbweichend",
            "GlobalHeader-BavBetragPflichtzuschussAbweichend",
            "Tooltip-BavBetragPflichtzuschussAbweichend",
            120,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        public decimal BavBetragPflichtzuschussAbweichend
        {
            get => _bavBetragPflichtzuschussAbweichend;
            set => this.SetProperty(ref _bavBetragPflichtzuschussAbweichend, value);
        }


        private decimal _bavBetragSteuerfrei = 0.0m;
        [DataLohnAuswertungAttributeAuswertung(
            "BavBetragSteuerfrei",
            "GlobalHeader-BavBetragSteuerfrei",
            "Tooltip-BavBetragSteuerfrei",
            120,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        public decimal BavBetragSteuerfrei
        {
            get => _bavBetragSteuerfrei;
            set => this.SetProperty(ref _bavBetragSteuerfrei, value);
        }


        private decimal _bavBetragPauschalversteuerung = 0.0m;
        [DataLohnAuswertungAttributeAuswertung(
            "BavBetragPauschalversteuerung",
            "GlobalHeader-BavBetragPauschalversteuerung",
            "Tooltip-BavBetragPauschalversteuerung",
            120,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        public decimal BavBetragPauschalversteuerung
        {
            get => _bavBetragPauschalversteuerung;
            set => this.SetProperty(ref _bavBetragPauschalversteuerung, value);
        }


        /// <summary>
        /// BavRang uses the Anzahl format instead of Betrag. Its initializer and Clear both set it
        /// to 0.
        /// </summary>
        private int _bavRang = 0;
        [DataLohnAuswertungAttributeAuswertung(
            "BavRang",
            "GlobalHeader-BavRang",
            "Tooltip-BavRang",
            120,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Anzahl,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        public int BavRang
        {
            get => _bavRang;
            set => this.SetProperty(ref _bavRang, value);
        }


        /// <summary>
        /// Both contract dates use the Datum format and start at DateTime.MinValue, the same value
        /// Clear assigns.
        /// </summary>
        private DateTime _bavVertragsbeginn = DateTime.MinValue;
        [DataLohnAuswertungAttributeAuswertung(
            "BavVertragsbeginn",
            "GlobalHeader-BavVertragsbeginn",
            "Tooltip-BavVertragsbeginn",
            120,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        public DateTime BavVertragsbeginn
        {
            get => _bavVertragsbeginn;
            // The unqualified SetProperty here compiles, so an instance or static member of that
            // name exists. this.SetProperty elsewhere therefore binds to that same member rather
            // than to any extension method.
            set => SetProperty(ref _bavVertragsbeginn, value);
        }


        private DateTime _bavVertragsende = DateTime.MinValue;
        [DataLohnAuswertungAttributeAuswertung(
            "BavVertragsende",
            "GlobalHeader-BavVertragsende",
            "Tooltip-BavVertragsende",
            120,
            3500,
            MyGlobalEnums.eSpalteFormatierung.Datum,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        public DateTime BavVertragsende
        {
            get => _bavVertragsende;
            set => SetProperty(ref _bavVertragsende, value);
        }


        /// <summary>
        /// Each string property carries DefaultValue("") together with
        /// DefaultValueHandling.Include. With these, Json.NET writes the property even when it
        /// holds the empty default. The amount, rank and date properties carry no such attributes,
        /// so how they are written depends on the serializer settings in use.
        /// </summary>
        private string _bavVertragsart = "";
        [DataLohnAuswertungAttributeAuswertung(
            "BavVertragsart",
            "GlobalHeader-BavVertragsart",
            "Tooltip-BavVertragsart",
            200,
            6000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BavVertragsart
        {
            get => _bavVertragsart;
            set => this.SetProperty(ref _bavVertragsart, value);
        }


        /// <summary>
        /// BavMonate has the largest numbers of all attributes in this class, 400 and 12000. The
        /// other text properties use 200/6000, 175/5000 or 150/4000.
        /// </summary>
        private string _bavMonate = "";
        [DataLohnAuswertungAttributeAuswertung(
            "BavMonate",
            "GlobalHeader-BavMonate",
            "Tooltip-BavMonate",
            400,
            12000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BavMonate
        {
            get => _bavMonate;
            set => this.SetProperty(ref _bavMonate, value);
        }


        private string _bavVertragsnummer = "";
        [DataLohnAuswertungAttributeAuswertung(
            "BavVertragsnummer",
            "GlobalHeader-BavVertragsnummer",
            "Tooltip-BavVertragsnummer",
            175,
            5000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BavVertragsnummer
        {
            get => _bavVertragsnummer;
            set => this.SetProperty(ref _bavVertragsnummer, value);
        }


        private string _bavVerwendungszweck1 = "";
        [DataLohnAuswertungAttributeAuswertung(
            "BavVerwendungszweck1",
            "GlobalHeader-BavVerwendungszweck1",
            "Tooltip-BavVerwendungszweck1",
            175,
            5000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BavVerwendungszweck1
        {
            get => _bavVerwendungszweck1;
            set => this.SetProperty(ref _bavVerwendungszweck1, value);
        }


        private string _bavIban = "";
        [DataLohnAuswertungAttributeAuswertung(
            "BavIban",
            "GlobalHeader-BavIban",
            "Tooltip-BavIban",
            175,
            5000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BavIban
        {
            get => _bavIban;
            set => this.SetProperty(ref _bavIban, value);
        }


        private string _bavBic = "";
        [DataLohnAuswertungAttributeAuswertung(
            "BavBic",
            "GlobalHeader-BavBic",
            "Tooltip-BavBic",
            175,
            5000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BavBic
        {
            get => _bavBic;
            set => this.SetProperty(ref _bavBic, value);
        }


        /// <summary>
        /// BavKuerzungTeilmonat is kept as text with the Text format, like the bank and contract
        /// strings, and is copied and cleared together with them.
        /// </summary>
        private string _bavKuerzungTeilmonat = "";
        [DataLohnAuswertungAttributeAuswertung(
            "BavKuerzungTeilmonat",
            "GlobalHeader-BavKuerzungTeilmonat",
            "Tooltip-BavKuerzungTeilmonat",
            150,
            4000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BavKuerzungTeilmonat
        {
            get => _bavKuerzungTeilmonat;
            set => this.SetProperty(ref _bavKuerzungTeilmonat, value);
        }


        private string _bavKontoinhaber = "";
        [DataLohnAuswertungAttributeAuswertung(
            "BavKontoinhaber",
            "GlobalHeader-BavKontoinhaber",
            "Tooltip-BavKontoinhaber",
            175,
            5000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BavKontoinhaber
        {
            get => _bavKontoinhaber;
            set => this.SetProperty(ref _bavKontoinhaber, value);
        }


        /// <summary>
        /// A new pension property needs its backing field, an attributed property, a reset in Clear
        /// and an assignment in the typed CopyFrom. If the CopyFrom step is missing, copies
        /// silently keep the old value.
        /// </summary>
        private string _bavIntervall = "";
        [DataLohnAuswertungAttributeAuswertung(
            "BavIntervall",
            "GlobalHeader-BavIntervall",
            "Tooltip-BavIntervall",
            175,
            5000,
            MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.BetrieblicheAltersvorsorge,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            "",
            "")]
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string BavIntervall
        {
            get => _bavIntervall;
            set => this.SetProperty(ref _bavIntervall, value);
        }


        #endregion
    }
}
