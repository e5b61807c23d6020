/*
 * Holds one report row of payroll values. It has a category number and name, four computed
 * per-month figures, twelve monthly amounts, seven further totals and counts, and a factor, on top
 * of the fields kept by DataLohnAuswertungFelderMitarbeiterBase. Every public value is a property
 * whose setter goes through SetProperty. Each property's DataLohnAuswertungAttributeAuswertung
 * attribute gives the column id, the header and tooltip keys, the grid and Excel widths, the
 * format and the category. Clear resets the base fields first and then every field of this class,
 * and the constructor calls it, so a new instance starts out exactly like a cleared one. The
 * CopyFrom overloads all lead into one typed copy that also begins with the base copy, so base
 * fields and own fields move together whenever the source is of this class.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    /// <summary>
    /// Each property of this class maps one backing field to one report column. Adding a column
    /// takes four changes: the field, the attributed property, a line in Clear and a line in the
    /// typed CopyFrom. Without the last two, a cleared or copied row keeps stale values in the new
    /// column.
    /// </summary>
    public class DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen : DataLohnAuswertungFelderMitarbeiterBase
    {
        /// <summary>
        /// Apart from the initializer of the name field, these backing fields are written only
        /// through the property setters. That means Clear and CopyFrom reach them through
        /// SetProperty rather than by assigning fields directly.
        /// </summary>
        private int _kategorieNummer;
        /// <summary>
        /// The empty-string initializer matches the value Clear assigns, so a freshly built row and
        /// a cleared row both hold an empty name rather than null.
        /// </summary>
        private string _kategorieName = "";
        /// <summary>
        /// These four per-month figures are the only columns in the ErrechneteWerte category.
        /// SozialversicherungstageMonat is an int, while the other three are decimal.
        /// </summary>
        private decimal _calcFteMonat;
        private decimal _calcFteAktivMonat;
        private decimal _arbeitszeitWocheMonat;
        private int _sozialversicherungstageMonat;
        /// <summary>
        /// There is one amount per calendar month, January to December. Each month is its own field
        /// and column rather than an entry in an array, so code that needs a month by number has to
        /// select the property by its name.
        /// </summary>
        private decimal _calcWerteJanuar01;
        private decimal _calcWerteFebruar01;
        private decimal _calcWerteMaerz01;
        private decimal _calcWerteApril01;
        private decimal _calcWerteMai01;
        private decimal _calcWerteJuni01;
        private decimal _calcWerteJuli01;
        private decimal _calcWerteAugust01;
        private decimal _calcWerteSeptember01;
        private decimal _calcWerteOktober01;
        private decimal _calcWerteNovember01;
        private decimal _calcWerteDezember01;
        /// <summary>
        /// Seven totals and counts follow. Each ends its attribute with BetragAggregationInZeilen;
        /// the factor after them ends with Gruppierung, like the months.
        /// </summary>
        private decimal _calcWerteBruttobetrag;
        private decimal _calcWerteNettobetrag;
        private decimal _calcWerteBetragVollerMonat;
        private decimal _calcWerteStunden;
        private decimal _calcWerteStueck;
        private decimal _calcWerteSvBruttoLaufend;
        private decimal _calcWerteSvBruttoJaehrlich;
        private decimal _calcWerteFaktor;

        /// <summary>
        /// The constructor runs the same reset that callers use, so a new row and a cleared row
        /// hold identical values, including the base fields that base.Clear resets inside Clear.
        /// </summary>
        public DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen()
        {
            Clear();
        }

        /// <summary>
        /// Resets the base part, then sets every field of this class to zero, or the name to an
        /// empty string. The assignments go through the properties, so SetProperty runs once per
        /// field. The result never depends on the values held before the call.
        /// </summary>
        public override void Clear()
        {
            // The base reset covers the fields of DataLohnAuswertungFelderMitarbeiterBase, which
            // this method does not touch itself. Without it, a cleared row would keep its base
            // values.
            base.Clear();

            KategorieNummer = 0;
            KategorieName = "";
            CalcFteMonat = 0;
            CalcFteAktivMonat = 0;
            ArbeitszeitWocheMonat = 0;
            SozialversicherungstageMonat = 0;
            // All twelve months are zeroed one by one. A month left out here would carry its old
            // amount through any later Clear, and through the null-source branches of CopyFrom
            // that rely on Clear.
            CalcWerteJanuar01 = 0;
            CalcWerteFebruar01 = 0;
            CalcWerteMaerz01 = 0;
            CalcWerteApril01 = 0;
            CalcWerteMai01 = 0;
            CalcWerteJuni01 = 0;
            CalcWerteJuli01 = 0;
            CalcWerteAugust01 = 0;
            CalcWerteSeptember01 = 0;
            CalcWerteOktober01 = 0;
            CalcWerteNovember01 = 0;
            CalcWerteDezember01 = 0;
            CalcWerteBruttobetrag = 0;
            CalcWerteNettobetrag = 0;
            CalcWerteBetragVollerMonat = 0;
            CalcWerteStunden = 0;
            CalcWerteStueck = 0;
            CalcWerteSvBruttoLaufend = 0;
            CalcWerteSvBruttoJaehrlich = 0;
            CalcWerteFaktor = 0;
        }

        /// <summary>
        /// Dispatches on the runtime type of the source. A source of this class goes to the typed
        /// overload, which copies everything. For any other
        /// DataLohnAuswertungFelderMitarbeiterBase, only the base fields are copied, and the fields
        /// of this class keep their current values rather than being cleared. A null source fails
        /// the type test and also falls through to the base copy.
        /// </summary>
        public override void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source)
        {
            // The pattern variable has the static type of this class. The call below therefore
            // binds at compile time to the typed overload rather than back to this override, which
            // would otherwise recurse without end.
            if (source is DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen dataSource)
            {
                CopyFrom(dataSource);
                // Returning here stops the fallback below from copying the base fields a second
                // time, since the typed overload already copied them.
                return;
            }

            // Example: copying from a plain base instance into a row whose CalcWerteJanuar01 is
            // 150 copies the base fields and leaves January at 150.
            base.CopyFrom(source);
        }


        /// <summary>
        /// Copies the base fields, then each of the 26 fields declared in this class, from the
        /// source in declaration order. This is the overload that the override above and the list
        /// overload below both end up calling.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen source)
        {
            // Without this check, the first read of source.KategorieNummer would throw a
            // NullReferenceException. Clearing instead leaves the row in the same state as a new
            // instance.
            if (source == null)
            {
                Clear();
                return;
            }

            // base.CopyFrom is a non-virtual call to the base implementation. It copies only the
            // base fields and cannot dispatch back into the override above, which would route
            // straight back here.
            base.CopyFrom(source);

            // Each assignment goes through a property setter, so SetProperty runs per field.
            // KategorieName is a string reference, so both rows then refer to the same immutable
            // string; the int and decimal values are copied by value.
            KategorieNummer = source.KategorieNummer;
            KategorieName = source.KategorieName;
            CalcFteMonat = source.CalcFteMonat;
            CalcFteAktivMonat = source.CalcFteAktivMonat;
            ArbeitszeitWocheMonat = source.ArbeitszeitWocheMonat;
            SozialversicherungstageMonat = source.SozialversicherungstageMonat;
            // The monthly amounts are copied one by one, with no summing or shifting. The target's
            // January always equals the source's January after this call.
            CalcWerteJanuar01 = source.CalcWerteJanuar01;
            CalcWerteFebruar01 = source.CalcWerteFebruar01;
            CalcWerteMaerz01 = source.CalcWerteMaerz01;
            CalcWerteApril01 = source.CalcWerteApril01;
            CalcWerteMai01 = source.CalcWerteMai01;
            CalcWerteJuni01 = source.CalcWerteJuni01;
            CalcWerteJuli01 = source.CalcWerteJuli01;
            CalcWerteAugust01 = source.CalcWerteAugust01;
            CalcWerteSeptember01 = source.CalcWerteSeptember01;
            CalcWerteOktober01 = source.CalcWerteOktober01;
            CalcWerteNovember01 = source.CalcWerteNovember01;
            CalcWerteDezember01 = source.CalcWerteDezember01;
            // The gross, net and full-month amounts are copied independently. Nothing here derives
            // one from another, so an inconsistent source stays inconsistent in the copy.
            CalcWerteBruttobetrag = source.CalcWerteBruttobetrag;
            CalcWerteNettobetrag = source.CalcWerteNettobetrag;
            CalcWerteBetragVollerMonat = source.CalcWerteBetragVollerMonat;
            CalcWerteStunden = source.CalcWerteStunden;
            CalcWerteStueck = source.CalcWerteStueck;
            CalcWerteSvBruttoLaufend = source.CalcWerteSvBruttoLaufend;
            CalcWerteSvBruttoJaehrlich = source.CalcWerteSvBruttoJaehrlich;
            // The factor is copied last. This method names every field explicitly, so a new field
            // is copied only after a line is added here.
            CalcWerteFaktor = source.CalcWerteFaktor;
        }

        /// <summary>
        /// Takes only the first element of the list; later elements are ignored and nothing is
        /// summed. Example: a list of three rows with KategorieNummer 5, 7 and 9 leaves this row
        /// with KategorieNummer 5. A null or empty list clears the row instead.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // The element has the static type of this class, so this binds to the typed overload.
            // A null first element therefore clears the row as well, and a list whose first entry
            // is null behaves like an empty list.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// The attribute supplies the column metadata for the report grid: field id, header and
        /// tooltip keys, width, Excel width, format and category. Id_Feldname matches the
        /// property name, and the same pattern holds for every column below.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "KategorieNummer",
            Id_Header: "GlobalHeader-KategorieNummer",
            Tooltip: "Tooltip-KategorieNummer",
            Breite: 100,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.IntegerOhneNull,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "")]
        public int KategorieNummer
        {
            // The format here is IntegerOhneNull. The only other int column,
            // SozialversicherungstageMonat, uses Tage instead.
            get => _kategorieNummer;
            // SetProperty receives the backing field by reference so it can compare and store the
            // new value itself. The setter adds no range check, so any int is accepted, including
            // zero and negatives.
            set => SetProperty(ref _kategorieNummer, value);
        }

        /// <summary>
        /// The wider column of 250 against 100 or 120 suits free text. BreiteExcel 6000 is higher
        /// than the 2500 that most columns here use.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "KategorieName",
            Id_Header: "GlobalHeader-KategorieName",
            Tooltip: "Tooltip-KategorieName",
            Breite: 250,
            BreiteExcel: 6000,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string KategorieName
        {
            // DefaultValueHandling.Include together with DefaultValue("") makes Newtonsoft.Json
            // write this property even when it equals the empty default. That setting on the
            // property takes precedence over a serializer-wide setting that omits defaults, so a
            // serialized row carries the KategorieName key even when the name is empty. It is the
            // only property in this class with these two attributes.
            get => _kategorieName;
            set => SetProperty(ref _kategorieName, value);
        }

        /// <summary>
        /// Category ErrechneteWerte and format Wert2 set this column apart from the amounts further
        /// down. Its attribute has no trailing EinstellungenAnzeigen assignment, so Keine from the
        /// argument list is the only display setting given.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcFteMonat",
            Id_Header: "GlobalHeader-CalcFteMonat",
            Tooltip: "Tooltip-CalcFteMonat",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Wert2,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "")]
        public decimal CalcFteMonat
        {
            get => _calcFteMonat;
            set => SetProperty(ref _calcFteMonat, value);
        }

        /// <summary>
        /// The metadata is the same as for CalcFteMonat apart from the ids. Both columns use Wert2
        /// and sit in ErrechneteWerte.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcFteAktivMonat",
            Id_Header: "GlobalHeader-CalcFteAktivMonat",
            Tooltip: "Tooltip-CalcFteAktivMonat",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Wert2,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "")]
        public decimal CalcFteAktivMonat
        {
            get => _calcFteAktivMonat;
            set => SetProperty(ref _calcFteAktivMonat, value);
        }

        /// <summary>
        /// This column is formatted as Stunden, like CalcWerteStunden, but it sits in
        /// ErrechneteWerte and has no second EinstellungenAnzeigen assignment.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "ArbeitszeitWocheMonat",
            Id_Header: "GlobalHeader-ArbeitszeitWocheMonat",
            Tooltip: "Tooltip-ArbeitszeitWocheMonat",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Stunden,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "")]
        public decimal ArbeitszeitWocheMonat
        {
            get => _arbeitszeitWocheMonat;
            set => SetProperty(ref _arbeitszeitWocheMonat, value);
        }

        /// <summary>
        /// This is the only int among the computed per-month columns, and it is formatted as Tage.
        /// Clear and CopyFrom treat it exactly like the decimals beside it.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "SozialversicherungstageMonat",
            Id_Header: "GlobalHeader-SozialversicherungstageMonat",
            Tooltip: "Tooltip-SozialversicherungstageMonat",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Tage,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "")]
        public int SozialversicherungstageMonat
        {
            get => _sozialversicherungstageMonat;
            set => SetProperty(ref _sozialversicherungstageMonat, value);
        }

        /// <summary>
        /// The attribute sets EinstellungenAnzeigen twice: Keine as a named constructor argument,
        /// and Gruppierung as a named property assignment at the end. C# applies a named property
        /// assignment after the constructor has run, so Gruppierung is the value written last. The
        /// same double setting recurs on every monthly column, on the seven totals and on the
        /// factor.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteJanuar01",
            Id_Header: "GlobalHeader-CalcWerteJanuar01",
            Tooltip: "Tooltip-CalcWerteJanuar01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteJanuar01
        {
            // The getter returns the stored value as it is. No month is derived from another, so
            // each month holds only what was set or copied into it.
            get => _calcWerteJanuar01;
            set => SetProperty(ref _calcWerteJanuar01, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteFebruar01",
            Id_Header: "GlobalHeader-CalcWerteFebruar01",
            Tooltip: "Tooltip-CalcWerteFebruar01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteFebruar01
        {
            get => _calcWerteFebruar01;
            set => SetProperty(ref _calcWerteFebruar01, value);
        }

        /// <summary>
        /// Across the class, Id_Feldname equals the property name, Id_Header is "GlobalHeader-"
        /// followed by that name, and Tooltip is "Tooltip-" followed by it. For this column that
        /// gives GlobalHeader-CalcWerteMaerz01 and Tooltip-CalcWerteMaerz01, so a renamed property
        /// needs its keys renamed to match.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteMaerz01",
            Id_Header: "GlobalHeader-CalcWerteMaerz01",
            Tooltip: "Tooltip-CalcWerteMaerz01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteMaerz01
        {
            get => _calcWerteMaerz01;
            set => SetProperty(ref _calcWerteMaerz01, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteApril01",
            Id_Header: "GlobalHeader-CalcWerteApril01",
            Tooltip: "Tooltip-CalcWerteApril01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteApril01
        {
            get => _calcWerteApril01;
            set => SetProperty(ref _calcWerteApril01, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteMai01",
            Id_Header: "GlobalHeader-CalcWerteMai01",
            Tooltip: "Tooltip-CalcWerteMai01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteMai01
        {
            get => _calcWerteMai01;
            set => SetProperty(ref _calcWerteMai01, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteJuni01",
            Id_Header: "GlobalHeader-CalcWerteJuni01",
            Tooltip: "Tooltip-CalcWerteJuni01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteJuni01
        {
            get => _calcWerteJuni01;
            set => SetProperty(ref _calcWerteJuni01, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteJuli01",
            Id_Header: "GlobalHeader-CalcWerteJuli01",
            Tooltip: "Tooltip-CalcWerteJuli01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteJuli01
        {
            get => _calcWerteJuli01;
            set => SetProperty(ref _calcWerteJuli01, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteAugust01",
            Id_Header: "GlobalHeader-CalcWerteAugust01",
            Tooltip: "Tooltip-CalcWerteAugust01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteAugust01
        {
            get => _calcWerteAugust01;
            set => SetProperty(ref _calcWerteAugust01, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteSeptember01",
            Id_Header: "GlobalHeader-CalcWerteSeptember01",
            Tooltip: "Tooltip-CalcWerteSeptember01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteSeptember01
        {
            get => _calcWerteSeptember01;
            set => SetProperty(ref _calcWerteSeptember01, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteOktober01",
            Id_Header: "GlobalHeader-CalcWerteOktober01",
            Tooltip: "Tooltip-CalcWerteOktober01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteOktober01
        {
            get => _calcWerteOktober01;
            set => SetProperty(ref _calcWerteOktober01, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteNovember01",
            Id_Header: "GlobalHeader-CalcWerteNovember01",
            Tooltip: "Tooltip-CalcWerteNovember01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteNovember01
        {
            get => _calcWerteNovember01;
            set => SetProperty(ref _calcWerteNovember01, value);
        }

        /// <summary>
        /// December closes the block of twelve monthly columns. All twelve share width 120, Excel
        /// width 2500, format Betrag and Gruppierung as their last display setting.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteDezember01",
            Id_Header: "GlobalHeader-CalcWerteDezember01",
            Tooltip: "Tooltip-CalcWerteDezember01",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteDezember01
        {
            get => _calcWerteDezember01;
            set => SetProperty(ref _calcWerteDezember01, value);
        }

        /// <summary>
        /// This is the first of the seven columns whose last EinstellungenAnzeigen value is
        /// BetragAggregationInZeilen instead of Gruppierung. The seven are Bruttobetrag,
        /// Nettobetrag, BetragVollerMonat, Stunden, Stueck, SvBruttoLaufend and SvBruttoJaehrlich.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteBruttobetrag",
            Id_Header: "GlobalHeader-CalcWerteBruttobetrag",
            Tooltip: "Tooltip-CalcWerteBruttobetrag",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.BetragAggregationInZeilen)]
        public decimal CalcWerteBruttobetrag
        {
            get => _calcWerteBruttobetrag;
            set => SetProperty(ref _calcWerteBruttobetrag, value);
        }

        /// <summary>
        /// The net amount is a separate field from the gross amount. Nothing in this class computes
        /// one from the other, so clearing and copying handle them independently.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteNettobetrag",
            Id_Header: "GlobalHeader-CalcWerteNettobetrag",
            Tooltip: "Tooltip-CalcWerteNettobetrag",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.BetragAggregationInZeilen)]
        public decimal CalcWerteNettobetrag
        {
            get => _calcWerteNettobetrag;
            set => SetProperty(ref _calcWerteNettobetrag, value);
        }

        /// <summary>
        /// The format Betrag and the aggregation setting are the same as for the gross and net
        /// amounts before it.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteBetragVollerMonat",
            Id_Header: "GlobalHeader-CalcWerteBetragVollerMonat",
            Tooltip: "Tooltip-CalcWerteBetragVollerMonat",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.BetragAggregationInZeilen)]
        public decimal CalcWerteBetragVollerMonat
        {
            get => _calcWerteBetragVollerMonat;
            set => SetProperty(ref _calcWerteBetragVollerMonat, value);
        }

        /// <summary>
        /// This column is formatted as Stunden, unlike the Betrag amounts around it, while sharing
        /// their BetragAggregationInZeilen setting.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteStunden",
            Id_Header: "GlobalHeader-CalcWerteStunden",
            Tooltip: "Tooltip-CalcWerteStunden",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Stunden,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.BetragAggregationInZeilen)]
        public decimal CalcWerteStunden
        {
            get => _calcWerteStunden;
            set => SetProperty(ref _calcWerteStunden, value);
        }

        /// <summary>
        /// Stueck uses the Wert2 format, like the factor and the two computed FTE columns. It keeps
        /// the BetragAggregationInZeilen setting of the totals, not the Gruppierung of the factor.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteStueck",
            Id_Header: "GlobalHeader-CalcWerteStueck",
            Tooltip: "Tooltip-CalcWerteStueck",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Wert2,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.BetragAggregationInZeilen)]
        public decimal CalcWerteStueck
        {
            get => _calcWerteStueck;
            set => SetProperty(ref _calcWerteStueck, value);
        }

        /// <summary>
        /// The running and the yearly SV gross amounts are two columns with identical metadata
        /// apart from their ids. Each is cleared and copied on its own.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteSvBruttoLaufend",
            Id_Header: "GlobalHeader-CalcWerteSvBruttoLaufend",
            Tooltip: "Tooltip-CalcWerteSvBruttoLaufend",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.BetragAggregationInZeilen)]
        public decimal CalcWerteSvBruttoLaufend
        {
            get => _calcWerteSvBruttoLaufend;
            set => SetProperty(ref _calcWerteSvBruttoLaufend, value);
        }

        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteSvBruttoJaehrlich",
            Id_Header: "GlobalHeader-CalcWerteSvBruttoJaehrlich",
            Tooltip: "Tooltip-CalcWerteSvBruttoJaehrlich",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.BetragAggregationInZeilen)]
        public decimal CalcWerteSvBruttoJaehrlich
        {
            get => _calcWerteSvBruttoJaehrlich;
            set => SetProperty(ref _calcWerteSvBruttoJaehrlich, value);
        }

        /// <summary>
        /// The factor comes after the totals, but its attribute ends with Gruppierung, like the
        /// monthly columns, rather than BetragAggregationInZeilen. It uses the Wert2 format.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(
            Id_Feldname: "CalcWerteFaktor",
            Id_Header: "GlobalHeader-CalcWerteFaktor",
            Tooltip: "Tooltip-CalcWerteFaktor",
            Breite: 120,
            BreiteExcel: 2500,
            SpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Wert2,
            Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.DatevLohndaten,
            EinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine,
            IndividuellesFeld: MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            Parameter: DataLohnAuswertungAttributeAuswertung.eParameter.Keine,
            SqlAlias: "",
            SqlSumme: "",
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        public decimal CalcWerteFaktor
        {
            get => _calcWerteFaktor;
            // Like every setter in this class, it passes its field by reference to SetProperty. It
            // is also the last assignment in both Clear and the typed CopyFrom.
            set => SetProperty(ref _calcWerteFaktor, value);
        }
    }
}
