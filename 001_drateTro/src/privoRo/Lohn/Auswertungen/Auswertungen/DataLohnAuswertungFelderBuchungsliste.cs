/*
 * Holds one row of a booking-list evaluation: wage type, account and contra account, health
 * insurer, cost centre and cost unit, two voucher fields, debit, credit and balance amounts with
 * their comparison values, a deviation, booking text, an assignment date and a hash. Every
 * property stores its value through the inherited SetProperty. All of them except Hash carry
 * DataLohnAuswertungAttributeAuswertung metadata: header and tooltip keys, two numbers, a format,
 * a category and a display setting. Clear resets everything, base fields first. The CopyFrom
 * overloads funnel into one typed copy that copies the base fields and then every field declared
 * here. The list overload takes only its first element.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Auswertungen.Auswertungen {
    /// <summary>
    /// Extends the employee-level base row with booking columns, so Clear and CopyFrom each call
    /// the base version before handling their own fields.
    /// </summary>
    public class DataLohnAuswertungFelderBuchungsliste : DataLohnAuswertungFelderMitarbeiterBase {

        /// <summary>
        /// Numeric and date fields start at their CLR defaults (0, 0m, DateTime.MinValue), which
        /// match what Clear assigns, so a fresh instance and a cleared one hold the same values.
        /// </summary>
        private decimal _betragHaben;
        private decimal _betragHabenVergleich;
        private int _krankenkassennummer;
        private int _gegenkontonummer;
        private int _kontonummer;
        private int _lohnartnummer;
        private decimal _betragSoll;
        private decimal _betragSollVergleich;
        private decimal _betragAbweichung;
        private decimal _betragSaldo;
        private decimal _betragSaldoVergleich;
        private decimal _kostMenge;
        /// <summary>
        /// DateTime.MinValue serves as the empty value here, since Clear assigns it and DateTime
        /// cannot be null.
        /// </summary>
        private DateTime _zuordnungsdatum;

        /// <summary>
        /// The string fields start as empty strings rather than null, matching Clear and the
        /// DefaultValue("") declared on their properties.
        /// </summary>
        private string _buchungstext = "";
        private string _kostenstellennummer = "";
        private string _kostentraegernummer = "";
        private string _kostentraegername = "";
        private string _kostenstellenname = "";
        private string _gegenkontoname = "";
        private string _kontoname = "";
        private string _lohnartname = "";
        private string _beleg1 = "";
        private string _beleg2 = "";
        private string _krankenkassenname = "";
        private string _hash = "";
        private string _verarbeitungskennzeichen = "";
        private string _mitarbeitername = "";
        

        /// <summary>
        /// Calls Clear so that the base fields also receive their reset values when the row is
        /// created.
        /// </summary>
        public DataLohnAuswertungFelderBuchungsliste() {
            Clear();
        }

        /// <summary>
        /// When adding a field to this class, reset it here and copy it in the typed CopyFrom as
        /// well, or cleared and copied rows will carry stale values.
        /// </summary>
        public override void Clear() {
            // Runs first so that the base part is reset before the booking fields. The typed
            // CopyFrom relies on this method resetting both parts when it receives null.
            base.Clear();
            this.Lohnartnummer = 0;
            this.Lohnartname = "";
            this.Kontonummer = 0;
            this.Kontoname = "";
            this.Gegenkontonummer = 0;
            this.Gegenkontoname = "";
            this.Krankenkassennummer = 0;
            this.Krankenkassenname = "";
            this.Kostenstellennummer = "";
            this.Kostenstellenname = "";
            this.Kostentraegernummer = "";
            this.Kostentraegername = "";
            this.Beleg1 = "";
            this.Beleg2 = "";
            this.BetragSoll = decimal.Zero;
            this.BetragHaben = decimal.Zero;
            this.BetragSollVergleich = decimal.Zero;
            this.BetragHabenVergleich = decimal.Zero;
            this.BetragSaldo = decimal.Zero;
            this.BetragSaldoVergleich = decimal.Zero;
            this.BetragAbweichung = decimal.Zero;
            this.Buchungstext = "";
            this.Verarbeitungskennzeichen = "";
            this.Mitarbeitername = "";
            this.KostMenge = decimal.Zero;
            // Assigns MinValue instead of leaving the date untouched, so a reused row does not
            // keep the previous row's assignment date.
            this.Zuordnungsdatum = DateTime.MinValue;
            this.Hash = "";
        }

        /// <summary>
        /// This override is reached whenever a caller holds the row through a base-class reference.
        /// It restores the full copy whenever the runtime type of source is this class or derives
        /// from it.
        /// </summary>
        public override void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source) {
            // The as cast yields null both for a null source and for a base row of another type,
            // so both cases fall through to base.CopyFrom.
            var sourceBL = source as DataLohnAuswertungFelderBuchungsliste;
            if (sourceBL != null) {
                // Because sourceBL is statically typed as this class, overload resolution picks
                // the typed CopyFrom below. The call does not re-enter this override.
                this.CopyFrom(sourceBL);
                return;
            }
            // For a plain base row, only the base fields are copied, and the booking fields of
            // this instance keep their current values.
            base.CopyFrom(source);
        }

        /// <summary>
        /// Produces a full field-by-field copy of another booking row. A null source clears this
        /// instance instead of throwing.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungFelderBuchungsliste source) {
            // A null source leaves the row in the same state as a freshly constructed one. For
            // example, a list whose first element is null ends up here.
            if (source == null) {
                this.Clear();
                return;
            }
            // The base keyword makes this a non-virtual call to the base implementation. Calling
            // the override here instead would pass the source back into this method and recurse
            // without end.
            base.CopyFrom(source);
            // Every field reset in Clear is copied below, so after the call the two rows report
            // equal values for all properties declared in this class.
            this.Lohnartnummer = source.Lohnartnummer;
            this.Lohnartname = source.Lohnartname;
            this.Kontonummer = source.Kontonummer;
            this.Kontoname = source.Kontoname;
            this.Gegenkontonummer = source.Gegenkontonummer;
            this.Gegenkontoname = source.Gegenkontoname;
            this.Krankenkassennummer = source.Krankenkassennummer;
            this.Krankenkassenname = source.Krankenkassenname;
            this.Kostenstellennummer = source.Kostenstellennummer;
            this.Kostentraegernummer = source.Kostentraegernummer;
            this.Kostentraegername = source.Kostentraegername;
            this.Kostenstellenname = source.Kostenstellenname;
            this.Beleg1 = source.Beleg1;
            this.Beleg2 = source.Beleg2;
            this.BetragSoll = source.BetragSoll;
            this.BetragHaben = source.BetragHaben;
            this.BetragSollVergleich = source.BetragSollVergleich;
            this.BetragHabenVergleich = source.BetragHabenVergleich;
            this.BetragSaldo = source.BetragSaldo;
            this.BetragSaldoVergleich = source.BetragSaldoVergleich;
            this.BetragAbweichung = source.BetragAbweichung;
            this.Buchungstext = source.Buchungstext;
            this.Verarbeitungskennzeichen = source.Verarbeitungskennzeichen;
            this.Mitarbeitername = source.Mitarbeitername;
            this.KostMenge = source.KostMenge;
            this.Zuordnungsdatum = source.Zuordnungsdatum;
            this.Hash = source.Hash;
        }
        
        /// <summary>
        /// Lets a list of rows be viewed through the property accessors of a single instance, using
        /// only the row at index 0.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungFelderBuchungsliste> liste) {
            // An empty or null list clears the row. With a list of three rows, only element 0 is
            // copied, and elements 1 and 2 have no effect.
            if ((liste == null) || (liste.Count < 1)) {
                this.Clear();
                return;
            }
            this.CopyFrom(liste[0]);     // Nur die erste Zeile der Liste wird in für den Zugriff auf die Eigenschaften convertiert
        }

        /// <summary>
        /// The attribute arguments are the column metadata read by the evaluation layer. This
        /// column uses the IntegerOhneNull format, while Kontonummer and Gegenkontonummer use
        /// Integer.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("Lohnartnummer", "GlobalHeader-Lohnartnummer", "Tooltip-Lohnartnummer", 100, 2500, eSpalteFormatierung.IntegerOhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int Lohnartnummer {
            get => _lohnartnummer;
            set => SetProperty(ref _lohnartnummer, value);
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write this property even when it
        /// equals the declared default "", so an empty name still appears in serialized output. The
        /// same pair of attributes is repeated on every string property here.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("Lohnartname", "GlobalHeader-Lohnartname", "Tooltip-Lohnartname", 250, 6000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Lohnartname {
            get => _lohnartname;
            set => SetProperty(ref _lohnartname, value);
        }

        /// <summary>
        /// The value is stored as given, and nothing in this class looks up Kontoname from it. The
        /// caller sets the number and the name separately.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("Kontonummer", "GlobalHeader-Kontonummer", "Tooltip-Kontonummer", 100, 3000, eSpalteFormatierung.Integer, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int Kontonummer {
            get => _kontonummer;
            set => SetProperty(ref _kontonummer, value);
        }

        [DataLohnAuswertungAttributeAuswertung("Kontoname", "GlobalHeader-Kontoname", "Tooltip-Kontoname", 250, 6000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Kontoname {
            get => _kontoname;
            set => SetProperty(ref _kontoname, value);
        }

        [DataLohnAuswertungAttributeAuswertung("Gegenkontonummer", "GlobalHeader-Gegenkontonummer", "Tooltip-Gegenkontonummer", 100, 3000, eSpalteFormatierung.Integer, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int Gegenkontonummer {
            get => _gegenkontonummer;
            set => SetProperty(ref _gegenkontonummer, value);
        }

        [DataLohnAuswertungAttributeAuswertung("Gegenkontoname", "GlobalHeader-Gegenkontoname", "Tooltip-Gegenkontoname", 250, 6000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Gegenkontoname {
            get => _gegenkontoname;
            set => SetProperty(ref _gegenkontoname, value);
        }

        /// <summary>
        /// Like Lohnartnummer, this column uses the IntegerOhneNull format. Clear assigns 0 to it.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("Krankenkassennummer", "GlobalHeader-Krankenkassennummer", "Tooltip-Krankenkassennummer", 100, 2500, eSpalteFormatierung.IntegerOhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public int Krankenkassennummer {
            get => _krankenkassennummer;
            set => SetProperty(ref _krankenkassennummer, value);
        }

        [DataLohnAuswertungAttributeAuswertung("Krankenkassenname", "GlobalHeader-Krankenkassenname", "Tooltip-Krankenkassenname", 250, 6000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Krankenkassenname {
            get => _krankenkassenname;
            set => SetProperty(ref _krankenkassenname, value);
        }

        /// <summary>
        /// The number is held as a string, so values are copied and serialized as text, and Clear
        /// resets it to "" rather than 0.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("Kostenstellennummer", "GlobalHeader-Kostenstellennummer", "Tooltip-Kostenstellennummer", 120, 3000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Kostenstellennummer {
            get => _kostenstellennummer;
            set => SetProperty(ref _kostenstellennummer, value);
        }

        [DataLohnAuswertungAttributeAuswertung("Kostentraegername", "GlobalHeader-Kostentraegername", "Tooltip-Kostentraegername", 250, 6000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Kostentraegername {
            get => _kostentraegername;
            set => SetProperty(ref _kostentraegername, value);
        }

        [DataLohnAuswertungAttributeAuswertung("Kostentraegernummer", "GlobalHeader-KostentraegerNummer", "Tooltip-KostentraegerNummer", 120, 3000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Kostentraegernummer {
            get => _kostentraegernummer;
            set => SetProperty(ref _kostentraegernummer, value);
        }
        
        [DataLohnAuswertungAttributeAuswertung("Kostenstellenname", "GlobalHeader-Kostenstellenname", "Tooltip-Kostenstellenname", 250, 6000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Kostenstellenname {
            get => _kostenstellenname;
            set => SetProperty(ref _kostenstellenname, value);
        }

        /// <summary>
        /// A decimal column formatted with Wert2OhneNull rather than one of the Betrag formats used
        /// by the amount properties. Clear sets it to decimal.Zero.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("KostMenge", "GlobalHeader-KostMenge", "Tooltip-KostMenge", 250, 6000, eSpalteFormatierung.Wert2OhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public decimal KostMenge {
            get => _kostMenge;
            set => SetProperty(ref _kostMenge, value);
        }

        /// <summary>
        /// Mitarbeitername and Verarbeitungskennzeichen are the only properties here in the
        /// StammdatenMitarbeiter category. All other attributed properties are in the Buchungsliste
        /// category.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("Mitarbeitername", "GlobalHeader-Mitarbeitername", "Tooltip-Mitarbeitername", 250, 6000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Mitarbeitername {
            get => _mitarbeitername;
            set => SetProperty(ref _mitarbeitername, value);
        }

        [DataLohnAuswertungAttributeAuswertung("Verarbeitungskennzeichen", "GlobalHeader-Verarbeitungskennzeichen", "Tooltip-Verarbeitungskennzeichen", 250, 6000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Verarbeitungskennzeichen {
            get => _verarbeitungskennzeichen;
            set => SetProperty(ref _verarbeitungskennzeichen, value);
        }

        [DataLohnAuswertungAttributeAuswertung("Beleg1", "GlobalHeader-Beleg1", "Tooltip-Beleg1", 150, 3500, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Beleg1 {
            get => _beleg1;
            set => SetProperty(ref _beleg1, value);
        }

        [DataLohnAuswertungAttributeAuswertung("Beleg2", "GlobalHeader-Beleg2", "Tooltip-Beleg2", 150, 3500, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Beleg2 {
            get => _beleg2;
            set => SetProperty(ref _beleg2, value);
        }
        
        /// <summary>
        /// The amount columns from here to BetragAbweichung use the DatevStunden display setting,
        /// while all other columns use Keine.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("BetragSoll", "GlobalHeader-BetragSoll", "Tooltip-BetragSoll", 150, 4000, eSpalteFormatierung.BetragOhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal BetragSoll {
            get => _betragSoll;
            set => SetProperty(ref _betragSoll, value);
        }

        [DataLohnAuswertungAttributeAuswertung("BetragHaben", "GlobalHeader-BetragHaben", "Tooltip-BetragHaben", 150, 4000, eSpalteFormatierung.BetragOhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal BetragHaben {
            get => _betragHaben;
            set => SetProperty(ref _betragHaben, value);
        }

        /// <summary>
        /// Saldo columns use the Betrag format, whereas the Soll, Haben and Abweichung columns use
        /// BetragOhneNull. Nothing in this class computes the saldo from BetragSoll and
        /// BetragHaben, so its value is whatever the caller assigns.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("BetragSaldo", "GlobalHeader-BetragSaldo", "Tooltip-BetragSaldo", 150, 4000, eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal BetragSaldo {
            get => _betragSaldo;
            set => SetProperty(ref _betragSaldo, value);
        }

        [DataLohnAuswertungAttributeAuswertung("BetragSollVergleich", "GlobalHeader-BetragSollVergleich", "Tooltip-BetragSollVergleich", 150, 4000, eSpalteFormatierung.BetragOhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal BetragSollVergleich {
            get => _betragSollVergleich;
            set => SetProperty(ref _betragSollVergleich, value);
        }

        [DataLohnAuswertungAttributeAuswertung("BetragHabenVergleich", "GlobalHeader-BetragHabenVergleich", "Tooltip-BetragHabenVergleich", 150, 4000, eSpalteFormatierung.BetragOhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal BetragHabenVergleich {
            get => _betragHabenVergleich;
            set => SetProperty(ref _betragHabenVergleich, value);
        }

        [DataLohnAuswertungAttributeAuswertung("BetragSaldoVergleich", "GlobalHeader-BetragSaldoVergleich", "Tooltip-BetragSaldoVergleich", 150, 4000, eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal BetragSaldoVergleich {
            get => _betragSaldoVergleich;
            set => SetProperty(ref _betragSaldoVergleich, value);
        }

        /// <summary>
        /// Stored like the other amounts. No code here derives it from the regular and comparison
        /// values, and CopyFrom only carries it over.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("BetragAbweichung", "GlobalHeader-BetragAbweichung", "Tooltip-BetragAbweichung", 150, 4000, eSpalteFormatierung.BetragOhneNull, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        public decimal BetragAbweichung {
            get => _betragAbweichung;
            set => SetProperty(ref _betragAbweichung, value);
        }

        /// <summary>
        /// The booking text column is declared with larger numbers (300, 7500) than the other text
        /// columns. Clear and CopyFrom treat it like any other string.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("Buchungstext", "GlobalHeader-Buchungstext", "Tooltip-Buchungstext", 300, 7500, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Buchungstext {
            get => _buchungstext;
            set => SetProperty(ref _buchungstext, value);
        }

        /// <summary>
        /// Uses the MonatJahr format. After Clear the value is DateTime.MinValue, so anything
        /// reading the row sees MinValue for a row without an assignment date.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("Zuordnungsdatum", "GlobalHeader-Zuordnungsdatum", "Tooltip-Zuordnungsdatum", 120, 3000, eSpalteFormatierung.MonatJahr, DataLohnAuswertungAttributeAuswertung.eKategorie.Buchungsliste, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        public DateTime Zuordnungsdatum {
            get => _zuordnungsdatum;
            set => SetProperty(ref _zuordnungsdatum, value);
        }

        /// <summary>
        /// Carries no evaluation attribute, unlike every other property declared in this class. It
        /// is still reset by Clear, copied by CopyFrom and always written by Newtonsoft.Json
        /// because of DefaultValueHandling.Include.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Hash {
            get => _hash;
            set => SetProperty(ref _hash, value);
        }
    }
}
