/*
 * Describes one travel entry as a row of the dashboard list. It keeps the entry's ids, its status
 * dates, the input template, the trip number, the payout amount and two display texts, and each
 * value is stored through BindableBase's SetProperty or SetPropertyEx. An entry is filled either
 * by copying another filter row or from a DataReisekostenReiseStamm record. In the second case the
 * code composes TextBlau from the purpose, start and destination, and formats TextSchwarz from the
 * date range with a fixed German culture. TextSortFilter joins the two texts for sorting and
 * filtering. The string properties are written to JSON even when they are empty.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenDashboardFilter : BindableBase, IImageDelete, ICulture
    {
        #region Constructor

        /// <summary>
        /// Starts every instance in the Clear state, so no string property is null and every date
        /// is DateTime.MinValue.
        /// </summary>
        public DataReisekostenDashboardFilter()
        {
            Clear();
        }

        #endregion
        #region Properties

        /// <summary>
        /// Each date is set to DateTime.MinValue, each string to "", each number to 0, and the
        /// template to Standard. All nineteen properties are reset, so after Clear no value from an
        /// earlier entry remains.
        /// </summary>
        public void Clear()
        {
            ReisekostenReiseStammLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            DatumBis = DateTime.MinValue;
            DatumEingabeAbgeschlossen = DateTime.MinValue;
            DatumEingabenFehlerhaft = DateTime.MinValue;
            DatumFestgeschrieben = DateTime.MinValue;
            DatumVerbucht = DateTime.MinValue;
            DatumSachlichePruefung = DateTime.MinValue;
            DatumVon = DateTime.MinValue;
            EingabeTemplate = DataReisekostenReiseStamm.eEingabeTemplate.Standard;
            Mitarbeitername = "";
            Mitarbeiternummer = 0;
            Reisenummer = "";
            TextBlau = "";
            TextSchwarz = "";
            ImageStatus = "";
            ImageDelete = "";
            BetragAuszahlen = decimal.Zero;
            IsAccessWrite = false;
        }

        /// <summary>
        /// Copies all nineteen properties from another row. A null source calls Clear instead of
        /// throwing.
        /// </summary>
        public void CopyFrom(DataReisekostenDashboardFilter source)
        {
            if (source == null)
            {
                Clear();
            }
            else
            {
                ReisekostenReiseStammLfdNr = source.ReisekostenReiseStammLfdNr;
                FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
                DatumBis = source.DatumBis;
                DatumEingabeAbgeschlossen = source.DatumEingabeAbgeschlossen;
                DatumEingabenFehlerhaft = source.DatumEingabenFehlerhaft;
                DatumFestgeschrieben = source.DatumFestgeschrieben;
                DatumVerbucht = source.DatumVerbucht;
                DatumSachlichePruefung = source.DatumSachlichePruefung;
                DatumVon = source.DatumVon;
                EingabeTemplate = source.EingabeTemplate;
                Mitarbeitername = source.Mitarbeitername;
                Mitarbeiternummer = source.Mitarbeiternummer;
                Reisenummer = source.Reisenummer;
                TextBlau = source.TextBlau;
                TextSchwarz = source.TextSchwarz;
                ImageStatus = source.ImageStatus;
                ImageDelete = source.ImageDelete;
                IsAccessWrite = source.IsAccessWrite;
                BetragAuszahlen = source.BetragAuszahlen;
            }
        }

        /// <summary>
        /// Takes only the first element of the list. A null or empty list clears this row, so the
        /// row never keeps stale values from an earlier entry.
        /// </summary>
        public void CopyFrom(List<DataReisekostenDashboardFilter> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }

        /// <summary>
        /// Builds a row from a trip record. It copies the ids, the status dates, the template, the
        /// trip number and the amount, and then it derives the two texts. Mitarbeitername,
        /// Mitarbeiternummer, ImageStatus, ImageDelete and IsAccessWrite are not assigned here, so
        /// they keep whatever values they held before the call. A null record calls Clear.
        /// </summary>
        public void CopyFrom(DataReisekostenReiseStamm source)
        {
            if (source == null)
            {
                Clear();
            }
            else
            {
                // Each flag is true when its field is null, empty or white space only, so a value
                // of "  " counts as missing. Non-blank values are trimmed before they are placed
                // in TextBlau.
                bool isStart = string.IsNullOrWhiteSpace(source.Startort);
                bool isZiel = string.IsNullOrWhiteSpace(source.Zielort);
                bool isZweck = string.IsNullOrWhiteSpace(source.Reisezweck);

                ReisekostenReiseStammLfdNr = source.ReisekostenReiseStammLfdNr;
                FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
                DatumBis = source.DatumBis;
                DatumEingabeAbgeschlossen = source.DatumEingabeAbgeschlossen;
                DatumEingabenFehlerhaft = source.DatumEingabenFehlerhaft;
                DatumFestgeschrieben = source.DatumFestgeschrieben;
                DatumVerbucht = source.DatumVerbucht;
                DatumSachlichePruefung = source.DatumSachlichePruefung;
                DatumVon = source.DatumVon;
                EingabeTemplate = source.EingabeTemplate;
                Reisenummer = source.Reisenummer;
                BetragAuszahlen = source.BetragAuszahlen;

                // For the Ausgabenbeleg template only the purpose is shown; a blank purpose gives
                // an empty text.
                if (EingabeTemplate == DataReisekostenReiseStamm.eEingabeTemplate.Ausgabenbeleg)
                {
                    TextBlau = isZweck ? "" : source.Reisezweck.Trim();
                }
                else if (!isStart && !isZiel && !isZweck)
                {
                    // When purpose, start and destination are all present, the text has no
                    // parentheses. For example, purpose "Messe", start "A" and destination "B"
                    // give "Messe : A - B".
                    TextBlau = source.Reisezweck.Trim() + " : " + source.Startort.Trim() + " - " + source.Zielort.Trim();
                }
                else if (isZweck && isZiel && isStart)
                {
                    // When all three fields are blank, the blue text is empty.
                    TextBlau = "";
                }
                else if (isZweck)
                {
                    // With a blank purpose, only the route is shown: "A - B" when both ends are
                    // present, otherwise just the end that is present.
                    if (!isStart && !isZiel)
                        TextBlau = source.Startort.Trim() + " - " + source.Zielort.Trim();
                    else if (!isStart)
                        TextBlau = source.Startort.Trim();
                    else if (!isZiel)
                        TextBlau = source.Zielort.Trim();
                    else
                        TextBlau = "";
                }
                else if (!isStart && !isZiel)
                {
                    TextBlau = source.Reisezweck.Trim() + " : (" + source.Startort.Trim() + " - " + source.Zielort.Trim() + ")";
                }
                else if (!isStart)
                {
                    // With a purpose and a start but no destination, the start is put in
                    // parentheses: "Messe : (A)".
                    TextBlau = source.Reisezweck.Trim() + " : (" + source.Startort.Trim() + ")";
                }
                else
                {
                    // This branch is reached when a purpose exists but the start is blank. Only
                    // the trimmed purpose is shown, even if a destination is present.
                    TextBlau = source.Reisezweck.Trim();
                }

                // Formats both dates with the short date pattern "d" of the de-DE Culture, which
                // gives day.month.year with dots. The result has the shape "(dd.MM.yyyy -
                // dd.MM.yyyy)", and the time of day is dropped.
                TextSchwarz = string.Format(Culture, "({0:d} - {1:d})", source.DatumVon, source.DatumBis);
            }
        }

        private int _reisekostenReiseStammLfdNr;
        public int ReisekostenReiseStammLfdNr
        {
            get { return _reisekostenReiseStammLfdNr; }
            set { SetProperty(ref _reisekostenReiseStammLfdNr, value, "ReisekostenReiseStammLfdNr"); }
        }

        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value, "FkInternetMandantMitarbeiterLfdNr"); }
        }

        /// <summary>
        /// A decimal amount. Clear sets it to decimal.Zero, and both CopyFrom paths take the source
        /// amount unchanged.
        /// </summary>
        private decimal _betragAuszahlen;
        public decimal BetragAuszahlen
        {
            get { return _betragAuszahlen; }
            set { SetProperty(ref _betragAuszahlen, value, "BetragAuszahlen"); }
        }

        private bool _isAccessWrite;
        public bool IsAccessWrite
        {
            get { return _isAccessWrite; }
            set { SetProperty(ref _isAccessWrite, value, "IsAccessWrite"); }
        }


        /// <summary>
        /// DatumVon and DatumBis are the dates that the ReiseStamm copy formats into TextSchwarz.
        /// DateTime.MinValue is what Clear leaves in them.
        /// </summary>
        private DateTime _datumVon;
        public DateTime DatumVon
        {
            get { return _datumVon; }
            set { SetProperty(ref _datumVon, value, "DatumVon"); }
        }

        private DateTime _datumBis;
        public DateTime DatumBis
        {
            get { return _datumBis; }
            set { SetProperty(ref _datumBis, value, "DatumBis"); }
        }

        private DataReisekostenReiseStamm.eEingabeTemplate _eingabeTemplate;
        public DataReisekostenReiseStamm.eEingabeTemplate EingabeTemplate
        {
            get { return _eingabeTemplate; }
            set { SetProperty(ref _eingabeTemplate, value, "EingabeTemplate"); }
        }

        private DateTime _datumFestgeschrieben;
        public DateTime DatumFestgeschrieben
        {
            get { return _datumFestgeschrieben; }
            set { SetProperty(ref _datumFestgeschrieben, value, "DatumFestgeschrieben"); }
        }

        private DateTime _datumEingabeAbgeschlossen;
        public DateTime DatumEingabeAbgeschlossen
        {
            get { return _datumEingabeAbgeschlossen; }
            set { SetProperty(ref _datumEingabeAbgeschlossen, value, "DatumEingabeAbgeschlossen"); }
        }

        private DateTime _datumVerbucht;
        public DateTime DatumVerbucht
        {
            get { return _datumVerbucht; }
            set { SetProperty(ref _datumVerbucht, value, "DatumVerbucht"); }
        }

        private DateTime _datumEingabenFehlerhaft;
        public DateTime DatumEingabenFehlerhaft
        {
            get { return _datumEingabenFehlerhaft; }
            set { SetProperty(ref _datumEingabenFehlerhaft, value, "DatumEingabenFehlerhaft"); }
        }

        private DateTime _datumSachlichePruefung;

        public DateTime DatumSachlichePruefung
        {
            get { return _datumSachlichePruefung; }
            set { SetProperty(ref _datumSachlichePruefung, value, "DatumSachlichePruefung"); }
        }


        private int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value, "Mitarbeiternummer"); }
        }

        private string _mitarbeitername = "";
        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write this property even when it
        /// equals its declared default "". The same applies to the other string properties below.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Mitarbeitername
        {
            get { return _mitarbeitername; }
            set { SetProperty(ref _mitarbeitername, value, "Mitarbeitername"); }
        }

        private string _reisenummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Reisenummer
        {
            get { return _reisenummer; }
            set { SetProperty(ref _reisenummer, value, "Reisenummer"); }
        }

        private string _imageStatus = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ImageStatus
        {
            get { return _imageStatus; }
            set { SetProperty(ref _imageStatus, value, "ImageStatus"); }
        }

        private string _imageDelete = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ImageDelete
        {
            get { return _imageDelete; }
            set { SetProperty(ref _imageDelete, value, "ImageDelete"); }
        }

        private string _textSchwarz = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string TextSchwarz
        {
            get { return _textSchwarz; }
            // The setter passes "TextSortFilter" along with its own name because TextSortFilter is
            // computed from _textSchwarz and has no setter of its own.
            set { SetPropertyEx(ref _textSchwarz, value, "TextSortFilter", null, null, "TextSchwarz"); }
        }

        private string _textBlau = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string TextBlau
        {
            get { return _textBlau; }
            // The setter also names "TextSortFilter", since the blue text forms the first half of
            // that combined value.
            set { SetPropertyEx(ref _textBlau, value, "TextSortFilter", null, null, "TextBlau"); }
        }

        /// <summary>
        /// Joins the two texts with one space, for example "Messe : A - B (dd.MM.yyyy -
        /// dd.MM.yyyy)". When both texts are empty, the result is a single space. JsonIgnore keeps
        /// this derived value out of the JSON, and it is rebuilt from the two fields on every read.
        /// </summary>
        [JsonIgnore]
        public string TextSortFilter
        {
            get { return _textBlau + " " + _textSchwarz; }
        }

        /// <summary>
        /// Each read creates a new de-DE CultureInfo, independent of the current thread culture.
        /// Because of this, the dates in TextSchwarz are always formatted the German way.
        /// JsonIgnore keeps the culture object out of the JSON.
        /// </summary>
        [JsonIgnore]
        public CultureInfo Culture => CultureInfo.CreateSpecificCulture("de-DE");

        #endregion
    }
}
