/*
 * Describes one selectable column of a payroll evaluation as a .NET attribute. It holds the field
 * it reads, the caption and tooltip translation keys, the widths for the desktop grid and for
 * Excel, the cell format, the category and which settings controls the column offers. Every
 * constructor fills the same properties and leaves the rest at null, 0 or the enum's zero member.
 * Three overloads only rename or reorder their arguments and forward to the full one. The flags
 * enum is built by adding bits that don't overlap, and the static TableKategorie builds the
 * category choices for a combobox.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using static privoRo.Global.MyGlobalEnums;



namespace privoRo.Lohn.Auswertungen
{
    /// <summary>
    /// Declared without AttributeUsage, so by language defaults it may be placed on any target,
    /// once per element, and is inherited by derived members.
    /// </summary>
    public class DataLohnAuswertungAttributeAuswertung : Attribute
    {
        /// <summary>
        /// Each member is one bit or a sum of bits that don't overlap, so + gives the same result
        /// as |. Adding two combinations that share a bit would instead carry into another flag.
        /// Example: Monatswert = 1 + 6 + 32 = 39, which is UmrechnungVollzeitaequivalent, both
        /// aggregation bits and EinheitAuswaehlen.
        /// </summary>
        [Flags]
        public enum eEinstellungenAnzeigen
        {
            Keine = 0,
            UmrechnungVollzeitaequivalent = 1,
            AggregationAuswaehlen = 2,
            AggregationFilterAuswaehlen = 4,
            /// <summary>
            /// 2 + 4 = 6; HasFlag(Aggregationen) is true only when both bits are set.
            /// </summary>
            Aggregationen = AggregationAuswaehlen + AggregationFilterAuswaehlen,
            AggregationHerkunftAuswaehlen = 8,
            /// <summary>
            /// 6 + 8 = 14: the aggregation pair plus AggregationHerkunftAuswaehlen, without
            /// Gruppierung.
            /// </summary>
            DatevStundenlohn = Aggregationen + AggregationHerkunftAuswaehlen,
            FeldKategorieAuswaehlen = 16,
            EinheitAuswaehlen = 32,
            Monatswert = UmrechnungVollzeitaequivalent + Aggregationen + EinheitAuswaehlen,
            Formel = 64,
            FormelHerkunft = Formel + AggregationHerkunftAuswaehlen,
            Gruppierung = 128,
            GruppierungEinheit = Gruppierung + EinheitAuswaehlen,
            /// <summary>
            /// 1 + 6 + 8 + 128 = 143. DatevBetrag below sums to the same 143, and DatevTage is this
            /// value without the full-time-equivalent bit (142).
            /// </summary>
            DatevStunden = UmrechnungVollzeitaequivalent + Aggregationen + AggregationHerkunftAuswaehlen + Gruppierung,
            DatevTage = Aggregationen + AggregationHerkunftAuswaehlen + Gruppierung,
            BetragAggregationGruppierung = Aggregationen + Gruppierung,
            /// <summary>
            /// Shares the value 6 + 128 = 134 with BetragAggregationGruppierung, so a switch can
            /// hold only one case label for the two names.
            /// </summary>
            TageAggregationGruppierung = Aggregationen + Gruppierung,
            DatevBetrag = UmrechnungVollzeitaequivalent + Aggregationen + AggregationHerkunftAuswaehlen + Gruppierung,
            /// <summary>
            /// Written with literals: 2 is AggregationAuswaehlen and 16 is FeldKategorieAuswaehlen,
            /// so the sum is 2 + 16 + 128 = 146.
            /// </summary>
            LohnMonatswert = 2 + 16 + Gruppierung,
            /// <summary>
            /// 2 + 4 + 16 + 128 = 150, the same bits as LohnMonatswert plus
            /// AggregationFilterAuswaehlen.
            /// </summary>
            BetragAggregationInZeilen = AggregationAuswaehlen + AggregationFilterAuswaehlen + FeldKategorieAuswaehlen + Gruppierung,
            /// <summary>
            /// 0xff covers only the eight bits 1 to 128. PostartAuswaehlen, Textfeld and
            /// ListeMitZeitraum lie above it and are not part of Alle.
            /// </summary>
            Alle = 0xff,
            PostartAuswaehlen = 0x100,  // = 2 ** 8
            Textfeld = 0x200,           // = 2 ** 9
            ListeMitZeitraum = 0x1000,  // = 2 ** 12
            /// <summary>
            /// 0x1000 + 0x80 = 0x1080 (4224).
            /// </summary>
            ListeMitZeitraumGruppierung = ListeMitZeitraum + Gruppierung,
        }
        /// <summary>
        /// Members after Keine get the implicit values 1, 2, ... in declaration order, so inserting
        /// a member in the middle changes the number of every member after it.
        /// </summary>
        public enum eKategorie
        {
            Keine = 0,
            StammdatenMitarbeiter,
            Gruppen,
            Beschaeftigung,
            Sozialversicherung,
            Kontaktdaten,
            UrlaubsdatenMitarbeiter,
            Familie,
            Individuell,
            ErrechneteWerte,
            DatevLohndaten,
            LeeresFeld,
            ReisekostenStamm,
            ReisebestandteilStamm,
            Sonderfunktionen,
            Buchungsliste,
            ArbeitsmittelStamm,
            Kennzahlen,
            BetrieblicheAltersvorsorge,
            BridalorFehlzeiten,
            Textfeld,
        }
        public enum eParameter
        {
            Keine = 0,
            Integer2Werte,
            Datum1Wert,
        }

        /// <summary>
        /// Shortest overload. BreiteExcel stays 0, TooltipKey null and EinstellungenAnzeigen Keine
        /// because none of them is assigned. The one translation key is copied into the desktop,
        /// Excel and settings captions.
        /// </summary>
        public DataLohnAuswertungAttributeAuswertung(
            string feldName, string translationKey,
            int breite,
            eSpalteFormatierung formatierung, eKategorie kategorie,
            eIndividuellesFeld individuellesFeld = eIndividuellesFeld.Unbekannt)
        {
            FeldName = feldName;
            DesktopAnzeigename1 = translationKey;
            ExcelAnzeigeName1 = translationKey;
            EinstellungenAnzeigename = translationKey;
            BreiteWpf = breite;
            Formatierung = formatierung;
            Kategorie = kategorie;
            IndividuellesFeld = individuellesFeld;

            // The parameter label keys start as empty strings, not null, in this and the next
            // overload.
            Parameter = eParameter.Keine;
            BezeichnungParameter1Key = "";
            BezeichnungParameter2Key = "";
        }
        /// <summary>
        /// TooltipKey stays null here, and EinstellungenAnzeigen is taken from the parameter.
        /// </summary>
        public DataLohnAuswertungAttributeAuswertung(
            string feldName, string translationKey,
            int breite, int breiteExcel,
            eSpalteFormatierung formatierung, eKategorie kategorie,
            eEinstellungenAnzeigen einstellungenAnzeigen = eEinstellungenAnzeigen.Keine,
            eIndividuellesFeld individuellesFeld = eIndividuellesFeld.Unbekannt)
        {
            FeldName = feldName;
            DesktopAnzeigename1 = translationKey;
            ExcelAnzeigeName1 = translationKey;
            EinstellungenAnzeigename = translationKey;
            BreiteWpf = breite;
            BreiteExcel = breiteExcel;
            Formatierung = formatierung;
            Kategorie = kategorie;
            IndividuellesFeld = individuellesFeld;
            EinstellungenAnzeigen = einstellungenAnzeigen;

            Parameter = eParameter.Keine;
            BezeichnungParameter1Key = "";
            BezeichnungParameter2Key = "";
        }
        /// <summary>
        /// The only overload that sets the tooltip and the parameter labels.
        /// </summary>
        public DataLohnAuswertungAttributeAuswertung(
            string feldName, string translationKey, string tooltipKey,
            int breite, int spaltenbreite,
            eSpalteFormatierung formatierung, eKategorie kategorie,
            eEinstellungenAnzeigen einstellungenAnzeigen = eEinstellungenAnzeigen.Keine,
            eIndividuellesFeld individuellesFeld = eIndividuellesFeld.Unbekannt,
            eParameter parameter = eParameter.Keine, string parameterLabel01 = "", string parameterLabel02 = "")
        {
            FeldName = feldName;
            DesktopAnzeigename1 = translationKey;
            ExcelAnzeigeName1 = translationKey;
            EinstellungenAnzeigename = translationKey;
            BreiteWpf = breite;
            // The fifth argument feeds BreiteExcel here, the same slot breiteExcel fills in the
            // overload above; breite still goes to BreiteWpf.
            BreiteExcel = spaltenbreite;
            Formatierung = formatierung;
            Kategorie = kategorie;
            IndividuellesFeld = individuellesFeld;
            TooltipKey = tooltipKey;
            EinstellungenAnzeigen = einstellungenAnzeigen;
            // Parameter and both label keys can differ from Keine and "" only through this
            // overload, directly or through the chained ones.
            Parameter = parameter;
            BezeichnungParameter1Key = parameterLabel01;
            BezeichnungParameter2Key = parameterLabel02;
        }


        /// <summary>
        /// The same settings as the overload above under the names the contact columns use:
        /// d_DataGridColumnWidth is the width in pixels and d_ExcelColumnWidth the Excel column width.
        /// </summary>
        public DataLohnAuswertungAttributeAuswertung(
            string feldName, string translationKey, string tooltipKey,
            int d_DataGridColumnWidth, int d_ExcelColumnWidth,
            eSpalteFormatierung d_Format, eKategorie d_Kategorie)
            : this(feldName, translationKey, tooltipKey, d_DataGridColumnWidth, d_ExcelColumnWidth, d_Format, d_Kategorie, eEinstellungenAnzeigen.Keine)
        {
        }

        /// <summary>
        /// The same settings by the names the health insurance columns use: eBeschriftungid is the
        /// caption key, PropertyName the field, iBreiteInPixel the width in pixels and iBreiteExcel
        /// the Excel column width.
        /// </summary>
        public DataLohnAuswertungAttributeAuswertung(
            string eBeschriftungid, string PropertyName, eKategorie eKategorie,
            int iBreiteInPixel, int iBreiteExcel,
            eSpalteFormatierung eSpaltenFormatierung, eEinstellungenAnzeigen eEinstellungenAnzeigen,
            string eTooltip = null)
            : this(PropertyName, eBeschriftungid, eTooltip, iBreiteInPixel, iBreiteExcel, eSpaltenFormatierung, eKategorie, eEinstellungenAnzeigen)
        {
        }

        /// <summary>
        /// The same settings by the names the monthly value rows use: Breite is the width in pixels,
        /// BreiteExcel the Excel column width. SqlAlias and SqlSumme are kept as given.
        /// </summary>
        public DataLohnAuswertungAttributeAuswertung(
            string Id_Feldname, string Id_Header, string Tooltip,
            int Breite, int BreiteExcel,
            eSpalteFormatierung SpaltenFormatierung, eKategorie Kategorie,
            eEinstellungenAnzeigen EinstellungenAnzeigen, eIndividuellesFeld IndividuellesFeld,
            string SqlAlias, string SqlSumme, eParameter Parameter)
            : this(Id_Feldname, Id_Header, Tooltip, Breite, BreiteExcel, SpaltenFormatierung, Kategorie, EinstellungenAnzeigen, IndividuellesFeld, Parameter)
        {
            // SqlAlias and SqlSumme are set only here, after the chained constructor has run. The
            // parameter labels stay empty because no label arguments are forwarded.
            this.SqlAlias = SqlAlias;
            this.SqlSumme = SqlSumme;
        }

        /// <summary>
        /// No constructor sets DesktopAnzeigename2, ExcelAnzeigeName2, BreiteMaui, SqlAlias
        /// (outside the last overload) or SqlSumme; they start as null or 0 unless named attribute
        /// arguments or the setters give them values.
        /// </summary>
        public string FeldName { get; set; }
        public string DesktopAnzeigename1 { get; set; }
        public string DesktopAnzeigename2 { get; set; }
        public string ExcelAnzeigeName1 { get; set; }
        public string ExcelAnzeigeName2 { get; set; }
        public string EinstellungenAnzeigename { get; set; }
        public string TooltipKey { get; set; }
        public string BezeichnungParameter1Key { get; set; }
        public string BezeichnungParameter2Key { get; set; }
        /// <summary>
        /// Every constructor fills BreiteWpf with the pixel width; BreiteExcel is 0 when the first
        /// overload is used.
        /// </summary>
        public int BreiteWpf { get; set; }
        public int BreiteMaui { get; set; }
        public int BreiteExcel { get; set; }
        public eSpalteFormatierung Formatierung { get; set; }
        public eKategorie Kategorie { get; set; }
        public eIndividuellesFeld IndividuellesFeld { get; set; }
        public eEinstellungenAnzeigen EinstellungenAnzeigen { get; set; }
        public eParameter Parameter { get; set; }
        public string SqlAlias { get; set; }
        public string SqlSumme { get; set; }

        /// <summary>
        /// Builds a new list on every get, so a caller may sort or change it without affecting
        /// later reads. It holds 20 entries in its own order, not enum order. ReisebestandteilStamm
        /// is not among them and cannot be picked from this list.
        /// </summary>
        public static List<DataCombobox<eKategorie>> TableKategorie
        {
            get
            {
                return
                [
                    new DataCombobox<eKategorie> { Wert = eKategorie.Keine, BezeichnungKey = "Combobox-AuswertungKategorieKeine" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.StammdatenMitarbeiter, BezeichnungKey = "Combobox-AuswertungKategorieStammdatenMitarbeiter" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Beschaeftigung, BezeichnungKey = "Combobox-Beschaeftigung" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.ErrechneteWerte, BezeichnungKey = "Combobox-ErrechneteWerte" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Familie, BezeichnungKey = "Combobox-Familie" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Gruppen, BezeichnungKey = "Combobox-GruppenOrganisationseinheiten" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Kontaktdaten, BezeichnungKey = "Combobox-Kontaktdaten" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Individuell, BezeichnungKey = "Combobox-IndividuelleDaten" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Sozialversicherung, BezeichnungKey = "Combobox-Sozialversicherung" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.UrlaubsdatenMitarbeiter, BezeichnungKey = "Combobox-AuswertungKategorieUrlaubsdatenMitarbeiter" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.DatevLohndaten, BezeichnungKey = "Combobox-DatevLohndaten" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.ReisekostenStamm, BezeichnungKey = "Combobox-ReisekostenStamm" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.LeeresFeld, BezeichnungKey = "Combobox-LeeresFeld" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Textfeld, BezeichnungKey = "Combobox-Textfeld" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Sonderfunktionen, BezeichnungKey = "Combobox-Sonderfunktionen" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Buchungsliste, BezeichnungKey = "Combobox-Buchungsliste" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.ArbeitsmittelStamm, BezeichnungKey = "Combobox-ArbeitsmittelStamm" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.Kennzahlen, BezeichnungKey = "Combobox-Kennzahlen" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.BetrieblicheAltersvorsorge, BezeichnungKey = "Combobox-BetrieblicheAltersvorsorge" },
                    new DataCombobox<eKategorie> { Wert = eKategorie.BridalorFehlzeiten, BezeichnungKey = "Combobox-BridalorFehlzeiten" },
                ];
            }
        }
    }
}
