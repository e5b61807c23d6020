/*
 * Builds a GemBox Excel workbook from the employee rows in TableMitarbeiter, laid out according to
 * AktEinstellungen. ExportGruppiert either puts all rows on one worksheet or creates one worksheet
 * per distinct value of the chosen grouping field, with each group's rows sorted by last name and
 * then first name. Each worksheet, with its rows, is handed to the virtual
 * ExportExcelWorksheetGruppiert, which is empty here. Derived classes can fill the sheet with the
 * three protected helpers. These helpers share a column index passed by ref and check the same
 * settings flags in the same order, so widths, headers and values stay aligned.
 */
using System.Collections.Generic;
using System.Linq;
using GemBox.Spreadsheet;
using privoRo.Excel;
using drateTro.Global;
using privoRo.Lohn;

namespace drateTro.LohnAuswertungenModelExcel
{
    /// <summary>
    /// Both AktEinstellungen and TableMitarbeiter must be set before ExportGruppiert is called,
    /// because it reads both without null checks.
    /// </summary>
    public class ModelLohnExcelBase
    {
        /// <summary>
        /// Holds the chosen grouping and the flags for the optional columns. The helpers read these
        /// flags on every call, so changing them between the width, header and value calls for one
        /// sheet shifts the columns out of line.
        /// </summary>
        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }


        /// <summary>
        /// The rows to export. ExportGruppiert reads this list but never changes it; each group
        /// query filters it again.
        /// </summary>
        public List<ITableLohnGruppierung> TableMitarbeiter;

        /// <summary>
        /// Exportiert die Mitarbeiterliste und Angaben dazu als Excel-Tabellenblatt.
        /// </summary>
        public ExcelFile ExportGruppiert()
        {  
            // Starts with no worksheets. If Gruppierung matches none of the five cases, the file
            // is returned empty.
            ExcelFile excelFile = new ExcelFile();


            switch (AktEinstellungen.Gruppierung)
            {
                case DataLohnAuswertungEinstellungen.eGruppierung.Keine:
                    {
                        // Without grouping, the single sheet gets an empty name and the whole list
                        // in its stored order, with no sorting.
                        var ws1 = excelFile.AddWorksheet("");
                        ExportExcelWorksheetGruppiert(ws1, TableMitarbeiter);
                        break;
                    }
                case DataLohnAuswertungEinstellungen.eGruppierung.Abteilungen:
                    {
                        // Wir bilden eine Liste der Abteilungsnamen
                        foreach (var aktAbteilung in TableMitarbeiter.OrderBy(g => g.Abteilung).Select(g => g.Abteilung).Distinct())
                        {
                            // For each department name, the full list is filtered again, which
                            // costs groups times rows comparisons. The query is deferred, so it
                            // runs only when the override enumerates it. The department loop
                            // applies OrderBy before Distinct, so sheets come out in ascending
                            // name order. For example, rows with departments "B", "A", "B" give
                            // sheets "A" and then "B".
                            var mitarbeiterInAbteilung = from m in TableMitarbeiter
                                                         where m.Abteilung == aktAbteilung
                                                         orderby m.Familienname, m.Vorname
                                                         select m;

                            // The sheet takes the group value itself as its name, so a null or
                            // repeated value goes straight to AddWorksheet.
                            var ws = excelFile.AddWorksheet(aktAbteilung);
                            ExportExcelWorksheetGruppiert(ws, mitarbeiterInAbteilung);
                        }

                        break;
                    }
                case DataLohnAuswertungEinstellungen.eGruppierung.Mitarbeitergruppen:
                    {
                        // Same pattern as the departments, grouped by the employee group label
                        // rather than by its number.
                        foreach (var aktGruppe in TableMitarbeiter.OrderBy(g => g.Mitarbeitergruppe).Select(g => g.Mitarbeitergruppe).Distinct())
                        {
                            var mitarbeiterInGruppe = from m in TableMitarbeiter
                                                         where m.Mitarbeitergruppe == aktGruppe
                                                         orderby m.Familienname, m.Vorname
                                                         select m;

                            var ws = excelFile.AddWorksheet(aktGruppe);
                            ExportExcelWorksheetGruppiert(ws, mitarbeiterInGruppe);
                        }

                        break;
                    }
                case DataLohnAuswertungEinstellungen.eGruppierung.IndividuelleGruppe1:
                    {
                        // Grouping uses the label of individual group 1, not
                        // IndividuelleGruppennummer1. Two numbers that share one label therefore
                        // end up on one sheet.
                        foreach (var aktGruppe in TableMitarbeiter.OrderBy(g => g.IndividuelleGruppenbezeichnung1).Select(g => g.IndividuelleGruppenbezeichnung1).Distinct())
                        {
                            var mitarbeiterInGruppe = from m in TableMitarbeiter
                                                      where m.IndividuelleGruppenbezeichnung1 == aktGruppe
                                                      orderby m.Familienname, m.Vorname
                                                      select m;

                            var ws = excelFile.AddWorksheet(aktGruppe);
                            ExportExcelWorksheetGruppiert(ws, mitarbeiterInGruppe);
                        }

                        break;
                    }
                case DataLohnAuswertungEinstellungen.eGruppierung.IndividuelleGruppe2:
                    {
                        // Same as the block above, for the label of individual group 2.
                        foreach (var aktGruppe in TableMitarbeiter.OrderBy(g => g.IndividuelleGruppenbezeichnung2).Select(g => g.IndividuelleGruppenbezeichnung2).Distinct())
                        {
                            var mitarbeiterInGruppe = from m in TableMitarbeiter
                                                      where m.IndividuelleGruppenbezeichnung2 == aktGruppe
                                                      orderby m.Familienname, m.Vorname
                                                      select m;

                            var ws = excelFile.AddWorksheet(aktGruppe);
                            ExportExcelWorksheetGruppiert(ws, mitarbeiterInGruppe);
                        }

                        break;
                    }
            }


            return excelFile;
        }


        /// <summary>
        /// Selects which block of columns a helper handles. A sheet layout is the sequence of
        /// blocks that the three helpers are called with.
        /// </summary>
        protected enum eColumns
        {
            NummerName,
            Gruppierung
        }

        /// <summary>
        /// Sets widths starting at aktSpalte and leaves it at the next free column. For example,
        /// with NummerName, both number flags true and a start of 0, columns 0 to 3 get 2000, 2000,
        /// 8000 and 8000, and aktSpalte ends at 4. With both flags false, columns 0 and 1 get 8000
        /// and aktSpalte ends at 2.
        /// </summary>
        protected void ExcelDefineColumns(ExcelWorksheet ws, eColumns columns, ref int aktSpalte)
        {
            switch (columns)
            {
                // MitarbeiterNr, Name
                case eColumns.NummerName:
                    {
                        // The order of these checks must match ExcelColumnHeaders and
                        // ExcelColumnValues. Otherwise a width, header or value lands in another
                        // column.
                        if (AktEinstellungen.IsAnzeigeMitarbeiternummerDatev)
                            ws.Columns[aktSpalte++].Width = 2000;

                        if (AktEinstellungen.IsAnzeigeMitarbeiternummerBetrieb)
                            ws.Columns[aktSpalte++].Width = 2000;

                        // Fixe Spalten
                        ws.Columns[aktSpalte++].Width = 8000;
                        // The last-name and first-name columns are always present, whatever the
                        // settings.
                        ws.Columns[aktSpalte++].Width = 8000;
                    }
                    break;

                // MitarbeiterGruppen
                case eColumns.Gruppierung:
                    {
                        // There are eight optional columns, each an on/off pair of number and
                        // label for department, employee group, and individual groups 1 and 2.
                        // Number columns get width 2000 and label columns 6000.
                        if (AktEinstellungen.IsAnzeigeAbteilungsnummer)
                            ws.Columns[aktSpalte++].Width = 2000;

                        if (AktEinstellungen.IsAnzeigeAbteilungszeichnung)
                            ws.Columns[aktSpalte++].Width = 6000;

                        if (AktEinstellungen.IsAnzeigeMitarbeitergruppennummer)
                            ws.Columns[aktSpalte++].Width = 2000;

                        if (AktEinstellungen.IsAnzeigeMitarbeitergruppenbezeichnung)
                            ws.Columns[aktSpalte++].Width = 6000;

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppennummer1)
                            ws.Columns[aktSpalte++].Width = 2000;

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppenbezeichnung1)
                            ws.Columns[aktSpalte++].Width = 6000;

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppennummer2)
                            ws.Columns[aktSpalte++].Width = 2000;

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppenbezeichnung2)
                            ws.Columns[aktSpalte++].Width = 6000;
                    }
                    break;
            }
        }

        /// <summary>
        /// Writes bold headers into row aktZeile, advancing aktSpalte exactly as ExcelDefineColumns
        /// does for the same block. It uses the Right variant for number columns and the Left
        /// variant for name and label columns.
        /// </summary>
        protected void ExcelColumnHeaders(ExcelWorksheet ws, eColumns columns, int aktZeile, ref int aktSpalte)
        {
            switch (columns)
            {
                case eColumns.NummerName:
                    {
                        if (AktEinstellungen.IsAnzeigeMitarbeiternummerDatev)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureRight("GlobalHeader-MitarNr").SetBold();

                        if (AktEinstellungen.IsAnzeigeMitarbeiternummerBetrieb)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureRight("GlobalHeader-BetrMitarNr").SetBold();

                        ws.Cells[aktZeile, aktSpalte++].SetCultureLeft("GlobalHeader-Name").SetBold();
                        ws.Cells[aktZeile, aktSpalte++].SetCultureLeft("GlobalHeader-Vorname").SetBold();
                    }
                    break;

                case eColumns.Gruppierung:
                    {
                        if (AktEinstellungen.IsAnzeigeAbteilungsnummer)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureRight("GlobalHeader-Nr").SetBold();

                        if (AktEinstellungen.IsAnzeigeAbteilungszeichnung)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureLeft("GlobalHeader-Abteilung").SetBold();

                        if (AktEinstellungen.IsAnzeigeMitarbeitergruppennummer)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureRight("GlobalHeader-Nr").SetBold();

                        if (AktEinstellungen.IsAnzeigeMitarbeitergruppenbezeichnung)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureLeft("GlobalHeader-Mitarbeitergruppe").SetBold();

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppennummer1)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureRight("GlobalHeader-Nr").SetBold();

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppenbezeichnung1)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureLeft("GlobalHeader-Gruppe1").SetBold();

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppennummer2)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureRight("GlobalHeader-Nr").SetBold();

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppenbezeichnung2)
                            ws.Cells[aktZeile, aktSpalte++].SetCultureLeft("GlobalHeader-Gruppe2").SetBold();
                    }
                    break;
            }
        }

        // Wir schreiben hier die Zeilen/Angaben zu den einzelnen Mitarbeitern
        protected void ExcelColumnValues(ExcelWorksheet ws, eColumns columns, int aktZeile, ref int aktSpalte, ITableLohnGruppierung zeile)
        {
            // Fills one data row for zeile at row aktZeile. The column order and flag checks
            // mirror the two methods above, so a value sits under its header only if all three are
            // called with the same block, flags and starting column.
            switch (columns)
            {
                case eColumns.NummerName:
                    {
                        // The DATEV-labelled employee number is written with SetInt, while the
                        // company personnel number below is written as a string.
                        if (AktEinstellungen.IsAnzeigeMitarbeiternummerDatev)
                            ws.Cells[aktZeile, aktSpalte++].SetInt(zeile.Mitarbeiternummer, true);

                        if (AktEinstellungen.IsAnzeigeMitarbeiternummerBetrieb)
                            ws.Cells[aktZeile, aktSpalte++].SetStringRight(zeile.BetrieblichePersonalnummer);

                        ws.Cells[aktZeile, aktSpalte++].SetStringLeft(zeile.Familienname);
                        ws.Cells[aktZeile, aktSpalte++].SetStringLeft(zeile.Vorname);
                    }
                    break;

                case eColumns.Gruppierung:
                    {
                        // The department number is written as a string, unlike the employee group
                        // and individual group numbers, which go through SetInt.
                        if (AktEinstellungen.IsAnzeigeAbteilungsnummer)
                            ws.Cells[aktZeile, aktSpalte++].SetStringRight(zeile.Abteilungsnummer);

                        if (AktEinstellungen.IsAnzeigeAbteilungszeichnung)
                            ws.Cells[aktZeile, aktSpalte++].SetStringLeft(zeile.Abteilung);

                        if (AktEinstellungen.IsAnzeigeMitarbeitergruppennummer)
                            ws.Cells[aktZeile, aktSpalte++].SetInt(zeile.Mitarbeitergruppennnummer, true);

                        if (AktEinstellungen.IsAnzeigeMitarbeitergruppenbezeichnung)
                            ws.Cells[aktZeile, aktSpalte++].SetStringLeft(zeile.Mitarbeitergruppe);

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppennummer1)
                            ws.Cells[aktZeile, aktSpalte++].SetInt(zeile.IndividuelleGruppennummer1, true);

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppenbezeichnung1)
                            ws.Cells[aktZeile, aktSpalte++].SetStringLeft(zeile.IndividuelleGruppenbezeichnung1);

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppennummer2)
                            ws.Cells[aktZeile, aktSpalte++].SetInt(zeile.IndividuelleGruppennummer2, true);

                        if (AktEinstellungen.IsAnzeigeIndividuelleGruppenbezeichnung2)
                            ws.Cells[aktZeile, aktSpalte++].SetStringLeft(zeile.IndividuelleGruppenbezeichnung2);
                    }
                    break;
            }
        }

        /// <summary>
        /// The base body is empty, so ExportGruppiert alone yields named but blank worksheets. An
        /// override receives each sheet with its group's rows and can lay it out with the three
        /// helpers above.
        /// </summary>
        protected virtual void ExportExcelWorksheetGruppiert(ExcelWorksheet ws, IEnumerable<ITableLohnGruppierung> liste)
        { }
    }
}
