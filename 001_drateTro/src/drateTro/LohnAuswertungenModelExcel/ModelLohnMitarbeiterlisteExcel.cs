/*
 * Writes an employee list to an Excel worksheet: one header row, then one row per employee, with
 * optional columns switched on by the Mitarbeiterliste settings. The method makes three passes in
 * the same column order. It sets widths, then writes headers, then writes each row's values, with
 * the shared ExcelDefineColumns, ExcelColumnHeaders and ExcelColumnValues helpers filling the
 * number/name and grouping blocks. A single nColumn counter is passed by ref into those helpers,
 * carries the position across fixed and optional columns, and is reset to zero before each pass.
 * Every pass reads the same flags, so a column added to one pass must be added at the same spot in
 * the other two, or widths, headers and values drift apart.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GemBox.Spreadsheet;
using drateTro.Global;
using privoRo.Excel;
using privoRo.Lohn;

namespace drateTro.LohnAuswertungenModelExcel
{
    /// <summary>
    /// Only the worksheet layout of the grouped export is defined here; the shared column blocks
    /// come from ModelLohnExcelBase.
    /// </summary>
    public class ModelLohnMitarbeiterlisteExcel : ModelLohnExcelBase
    {
        /// <summary>
        /// Rows are written from the top with no blank lines between them, so an empty liste leaves
        /// only the header row.
        /// </summary>
        protected override void ExportExcelWorksheetGruppiert( ExcelWorksheet ws, IEnumerable<ITableLohnGruppierung> liste )
        {
            // nRows is the zero-based worksheet row: row 0 holds the headers and the first
            // employee lands in row 1.
            int nRows = 0;
            int nColumn = 0;

            ws.SetMargins( 0.4, 0.4, 0.6, 0.6 );

            // The number/name block may add several columns, and the counter comes back advanced
            // past them, so the fixed widths below start right after that block.
            ExcelDefineColumns( ws, eColumns.NummerName, ref nColumn );
            // GemBox measures column width in 1/256 of a character, so 8000 is roughly 31
            // characters wide.
            ws.Columns[nColumn++].Width = 8000;  // Strasse
            ws.Columns[nColumn++].Width = 8000;  // Ort
            // An optional width is assigned only when its flag is set, so a switched-off column
            // takes no slot and every later column moves one to the left.
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeGeschlecht ) { ws.Columns[nColumn++].Width = 3500; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeEmail ) { ws.Columns[nColumn++].Width = 6000; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeHandy ) { ws.Columns[nColumn++].Width = 5000; }
            ws.Columns[nColumn++].Width = 3500; // Geboren am
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeAlter ) { ws.Columns[nColumn++].Width = 3500; }
            // The grouping block sits between the birth/age columns and the cost centre columns;
            // the header and value passes call their matching helpers at this same position.
            ExcelDefineColumns( ws, eColumns.Gruppierung, ref nColumn );
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeKostenstelle ) { ws.Columns[nColumn++].Width = 3000; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeKostenstelleBezeichnung ) { ws.Columns[nColumn++].Width = 6000; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeBeruf ) { ws.Columns[nColumn++].Width = 6000; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeStaatsangehoerigkeit ) { ws.Columns[nColumn++].Width = 5000; }
            ws.Columns[nColumn++].Width = 3500; // Eintritt
            ws.Columns[nColumn++].Width = 3500; // Austritt
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeBetriebszugehoerigkeit ) { ws.Columns[nColumn++].Width = 3500; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeSteuerId ) { ws.Columns[nColumn++].Width = 3500; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeProbezeit ) { ws.Columns[nColumn++].Width = 3500; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeArbeitserlaubnis ) { ws.Columns[nColumn++].Width = 3500; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeAufenthaltserlaubnis ) { ws.Columns[nColumn++].Width = 3500; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeStudienbescheinigung ) { ws.Columns[nColumn++].Width = 3500; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeA1 ) { ws.Columns[nColumn++].Width = 3500; }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeSaisonarbeitskraft ) { ws.Columns[nColumn++].Width = 3500; }
            // The HGB block adds seven columns at once, all or none, and must stay last in each of
            // the three passes.
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeMitarbeiteranzahlHgb )
            {
                ws.Columns[nColumn++].Width = 2000; // PersGrSchl
                ws.Columns[nColumn++].Width = 5000; // Mitarbeitergruppe
                ws.Columns[nColumn++].Width = 2000; // bis zum 31.3.
                ws.Columns[nColumn++].Width = 2000; // bis zum 30.6.
                ws.Columns[nColumn++].Width = 2000; // bis zum 30.9.
                ws.Columns[nColumn++].Width = 2000; // bis zum 31.12.
                ws.Columns[nColumn++].Width = 3000; // Arbeitszeit
            }

            // Reset so the headers start again at column 0 and line up with the widths set above.
            nColumn = 0;
            ExcelColumnHeaders( ws, eColumns.NummerName, nRows, ref nColumn );
            ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-Strasse" ).SetBold();
            ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-PlzOrt" ).SetBold();
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeGeschlecht ) { ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-Geschlecht" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeEmail ) { ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-EMail" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeHandy ) { ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-Handy" ).SetBold(); }
            // Date and number headers are right-aligned to sit over right-aligned values, while
            // text headers are left-aligned.
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Geburt" ).SetBold();
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeAlter ) { ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Alter" ).SetBold(); }
            ExcelColumnHeaders( ws, eColumns.Gruppierung, nRows, ref nColumn );
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeKostenstelle ) { ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-Kost" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeKostenstelleBezeichnung ) { ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-KostBezeichnung" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeBeruf ) { ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-Berufsbezeichnung" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeStaatsangehoerigkeit ) { ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-Staatsangehoerigkeit" ).SetBold(); }
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Eintritt" ).SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Austritt" ).SetBold();
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeBetriebszugehoerigkeit ) { ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Betriebszugehoerigkeit" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeSteuerId ) { ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-SteuerId" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeProbezeit ) { ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Probezeit" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeArbeitserlaubnis ) { ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Arbeitserlaubnis" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeAufenthaltserlaubnis ) { ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Aufenthaltserlaubnis" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeStudienbescheinigung ) { ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Studienbescheinigung" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeA1 ) { ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-A1Bescheinigung" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeSaisonarbeitskraft ) { ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Saisonarbeitskraft" ).SetBold(); }
            if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeMitarbeiteranzahlHgb )
            {
                ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-PGS" ).SetBold();
                ws.Cells[nRows, nColumn++].SetCultureLeft( "GlobalHeader-AnhangJahresabschluss" ).SetBold();
                // The quarter headers are literal strings rather than translation keys, so they
                // read the same in every language.
                ws.Cells[nRows, nColumn++].SetStringCenter( "Q1" ).SetBold();
                ws.Cells[nRows, nColumn++].SetStringCenter( "Q2" ).SetBold();
                ws.Cells[nRows, nColumn++].SetStringCenter( "Q3" ).SetBold();
                ws.Cells[nRows, nColumn++].SetStringCenter( "Q4" ).SetBold();
                ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-Arbeitszeit" ).SetBold();
            }
            // Moves past the header row so the first employee is written below it.
            nRows++;

            foreach ( ITableLohnGruppierung gruppe in liste )
            {
                // Each item in liste must be a DataLohnLuGMitarbeiter: for any other type the
                // as-cast yields null and the first member access below throws.
                DataLohnLuGMitarbeiter row = gruppe as DataLohnLuGMitarbeiter;
                // Each employee row restarts at column 0 and follows the same flag order as the
                // widths and headers.
                nColumn = 0;

                ExcelColumnValues( ws, eColumns.NummerName, nRows, ref nColumn, row );
                ws.Cells[nRows, nColumn++].SetStringLeft( row.StrasseHausnummer );
                ws.Cells[nRows, nColumn++].SetStringLeft( row.PlzOrt );
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeGeschlecht ) { ws.Cells[nRows, nColumn++].SetStringLeft( row.Geschlecht ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeEmail ) { ws.Cells[nRows, nColumn++].SetStringLeft( row.EmailAdresse ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeHandy ) { ws.Cells[nRows, nColumn++].SetStringLeft( row.Handynummer ); }
                ws.Cells[nRows, nColumn++].SetDate( row.Geburtsdatum );
                // Age is written as a number with two decimals rather than as a whole number of
                // years.
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeAlter ) { ws.Cells[nRows, nColumn++].SetDecimal2( row.Alter ); }
                ExcelColumnValues( ws, eColumns.Gruppierung, nRows, ref nColumn, row );
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeKostenstelle ) { ws.Cells[nRows, nColumn++].SetStringLeft( row.Stammkostenstellennummer ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeKostenstelleBezeichnung ) { ws.Cells[nRows, nColumn++].SetStringLeft( row.Stammkostenstellenbezeichnung ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeBeruf ) { ws.Cells[nRows, nColumn++].SetStringLeft( row.Berufsbezeichnung ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeStaatsangehoerigkeit ) { ws.Cells[nRows, nColumn++].SetStringLeft( row.NationBezeichnungDeutschStaatsangehoerigkeit ); }
                ws.Cells[nRows, nColumn++].SetDate( row.Eintritt );
                ws.Cells[nRows, nColumn++].SetDate( row.Austritt );
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeBetriebszugehoerigkeit ) { ws.Cells[nRows, nColumn++].SetDecimal2( row.Betriebszugehoerigkeit ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeSteuerId ) { ws.Cells[nRows, nColumn++].SetStringLeft( row.Identifikationsnummer ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeProbezeit ) { ws.Cells[nRows, nColumn++].SetDate( row.EndeProbezeit ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeArbeitserlaubnis ) { ws.Cells[nRows, nColumn++].SetDate( row.ArbeitserlaubnisBis ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeAufenthaltserlaubnis ) { ws.Cells[nRows, nColumn++].SetDate( row.AufenthaltserlaubnisBis ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeStudienbescheinigung ) { ws.Cells[nRows, nColumn++].SetDate( row.StudienbescheinigungBis ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeA1 ) { ws.Cells[nRows, nColumn++].SetDate( row.DatumA1BescheinigungBis ); }
                // The seasonal-worker flag becomes an "x" when true and an empty cell when false,
                // centred under its header.
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeSaisonarbeitskraft ) { ws.Cells[nRows, nColumn++].SetStringCenter( row.SaisonkennzeichenArbeitnehmer ? "x" : "" ); }
                if ( AktEinstellungen.Mitarbeiterliste.IsAnzeigeMitarbeiteranzahlHgb )
                {
                    ws.Cells[nRows, nColumn++].SetInt( row.Personengruppenschluessel );
                    ws.Cells[nRows, nColumn++].SetStringLeft( row.BezeichnungMitarbeitergruppeHgb );
                    // The four quarter values are centred integers, one per column, under the Q1
                    // to Q4 headers.
                    ws.Cells[nRows, nColumn++].SetIntCenter( row.BeschaeftigtEndeQ1 );
                    ws.Cells[nRows, nColumn++].SetIntCenter( row.BeschaeftigtEndeQ2 );
                    ws.Cells[nRows, nColumn++].SetIntCenter( row.BeschaeftigtEndeQ3 );
                    ws.Cells[nRows, nColumn++].SetIntCenter( row.BeschaeftigtEndeQ4 );
                    // Weekly hours start at 0 and stay 0 when the employee has no working-time
                    // entry valid before now.
                    decimal nWocheStunden = 0;
                    // Entries are walked in ascending GueltigAb order and each one already valid
                    // overwrites the last, so the latest entry before now wins. Example: entries
                    // with 40 h from two years ago, 30 h from last month and 20 h from next month
                    // give 30.
                    foreach ( var arzSoll in row.RegelmaessigeArbeitszeit.OrderBy( a => a.GueltigAb ) )
                    {
                        // The strict comparison with the current date and time leaves out an entry
                        // whose GueltigAb is later than this moment.
                        if ( arzSoll.GueltigAb < DateTime.Now ) { nWocheStunden = arzSoll.ArbeitszeitWoche; }
                    }

                    // Hours are written with two decimals and the unit "h".
                    ws.Cells[nRows, nColumn++].SetDecimal2Unit( nWocheStunden, "h", true );
                }

                // Advances to the next worksheet row for the next employee.
                nRows++;
            }
        }
    }
}
