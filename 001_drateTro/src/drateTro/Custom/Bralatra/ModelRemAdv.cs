/*
 * Reads an EDIFACT message text into a DataRemAdv and writes its document lines to an Excel
 * workbook. Process first lets ProcessUna take the separators from an optional UNA header. It then
 * cuts the text into segments, copies header values and per-document lines into RemAdv, and
 * collects the segments it does not handle in Fehler. The GetElement helpers split by the
 * separator stored in the instance fields, so they only see UNA values once ProcessUna has run.
 * ExportExcel reads the RemAdv built by the last Process call and sorts its lines onto two sheets.
 */
using GemBox.Spreadsheet;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Excel;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.Custom.Bralatra
{
    /// <summary>
    /// Holds parse state between calls: the separator fields, the RemAdv result and the Fehler list
    /// all live on the instance.
    /// </summary>
    public class ModelRemAdv
    {
        /// <summary>
        /// The separator fields start with these defaults and keep them when the text has no UNA
        /// header; a UNA header replaces them, and the new values stay on the instance until
        /// another UNA header replaces them.
        /// </summary>
        private char _gruppenDatenElementTrennzeichen = ':';

        private char _segmentBezeichnerTrennzeichen = '+';

        private char _dezimalTrennzeichen = '.';

        private char _freigabezeichen = '?';

        private char _segmentEndezeichen = '\'';

        /// <summary>
        /// Replaced by a new object on each Process call; ExportExcel needs it set, so Process must
        /// run first.
        /// </summary>
        public DataRemAdv RemAdv;
        /// <summary>
        /// Receives the raw text of each segment Process does not map, in input order; it is
        /// recreated on each Process call.
        /// </summary>
        public RadObservableCollection<string> Fehler;

        public ModelRemAdv()
        {
        }

        public void Process(string text)
        {
            // Stays null until the first DOC segment, so DTM, NAD+BY and line-level MOA segments
            // before it apply to the header or are dropped; after it they apply to the most recent
            // DOC line.
            DataRemAdv.DataZeile zeile = null;
            Fehler = new RadObservableCollection<string>();
            RemAdv = new DataRemAdv();
            // Must run before the split because a UNA header can change the segment terminator
            // used on the next line.
            text = ProcessUna(text);
            foreach (var segment in text.Split(_segmentEndezeichen))
            {
                // Skips the empty or blank piece after the final terminator; line breaks after a
                // terminator are trimmed from the start of the next segment below.
                if (String.IsNullOrWhiteSpace(segment))
                {
                    continue;
                }
                // Split on the data element separator: index 0 is the tag, 1 the first data
                // element, 2 the second; any further elements are ignored.
                var gruppe = segment.TrimStart('\r', '\n').Split(_segmentBezeichnerTrennzeichen);
                // Split always returns at least one piece, so seg is the whole segment when it has
                // no separator.
                var seg = (gruppe.Length > 0 ? gruppe[0] : "");
                var qual = (gruppe.Length > 1 ? gruppe[1] : "");
                var text1 = (gruppe.Length > 2 ? gruppe[2] : "");
                switch (seg)
                {
                    // Envelope and control segments are accepted without storing anything, which
                    // keeps them out of Fehler.
                    case "UNB":
                    case "UNH":
                    case "UNS":
                    case "UNT":
                    case "UNZ":
                        break;
                    case "BGM":
                        // The whole second element is stored, including any component separators
                        // in it.
                        RemAdv.Belegnummer = text1;
                        break;
                    case "DTM":
                        if (zeile==null)
                        {
                            // The date is component 1 of the first element in yyyyMMdd form; a
                            // missing or unparsable value gives DateTime.MinValue.
                            RemAdv.Belegdatum = GetElementDate(qual, 1, "yyyyMMdd");
                        }
                        else
                        {
                            zeile.Belegdatum = GetElementDate(qual, 1, "yyyyMMdd");
                        }
                        break;
                    // The first element is the party qualifier and the value stored is component 0
                    // of the second element; NAD with any other qualifier is dropped without going
                    // to Fehler.
                    case "NAD":
                        if (qual=="PR")
                        {
                            RemAdv.Zahlender = GetElementString(text1,0);
                        }
                        if (qual=="PE")
                        {
                            RemAdv.Zahlungsempfaenger = GetElementString(text1, 0);
                        }
                        if (qual=="SU")
                        {
                            RemAdv.Lieferant = GetElementString(text1, 0);
                        }
                        // BY is only taken after a DOC segment; before one it is dropped.
                        if (qual=="BY" && zeile!=null)
                        {
                            zeile.Kaeufer = GetElementString(text1, 0);
                        }
                        break;
                    case "CUX":
                        // Component 1 of the first element, e.g. "CUX+2:EUR:11" gives "EUR"; a
                        // missing component gives "".
                        RemAdv.Waehrung = GetElementString(qual, 1);
                        break;
                    case "DOC":
                        // Each DOC opens a new line, which later segments fill until the next DOC.
                        // For "DOC+380+12345", DocCode is 380 and Rechnungsnummer is "12345"; a
                        // non-numeric code gives 0.
                        zeile = new DataRemAdv.DataZeile();
                        RemAdv.Zeilen.Add(zeile);
                        zeile.DocCode = GetElementInt(qual, 0);
                        zeile.Rechnungsnummer = text1;
                        break;
                    case "MOA":
                        // The first element holds the amount type and the amount, e.g.
                        // "MOA+77:150.00" gives type "77" and 150.00.
                        var mtype = GetElementString(qual, 0);
                        if (mtype=="12")
                        {
                            // Parsed with the invariant culture after mapping the decimal mark
                            // declared by UNA to '.'.
                            RemAdv.Zahlbetrag = GetElementDecimal(qual, 1);
                        }
                        else if (zeile!=null && mtype=="77")
                        {
                            // Types 77, 52 and 79 need an open line; before the first DOC they
                            // fall through to Fehler.
                            zeile.Betrag = GetElementDecimal(qual, 1);
                        }
                        else if(zeile!=null && mtype=="52")
                            {
                            zeile.Abzug = GetElementDecimal(qual, 1);
                        }
                        else if(zeile!=null && mtype=="79")
                        {
                            zeile.Zahlbetrag = GetElementDecimal(qual, 1);
                        }
                        else
                        {
                            // The segment is added as split, so a leading line break that
                            // TrimStart removed above is still part of it.
                            Fehler.Add(segment);
                        }
                        break;                    
                    default:
                        Fehler.Add(segment);
                        break;
                }
            }
        }

        /// <summary>
        /// Returns component position of text, or "" when text has fewer components.
        /// </summary>
        private string GetElementString(string text, int position)
        {
            var daten = text.Split(_gruppenDatenElementTrennzeichen);
            if (position>=daten.Length)
            {
                return "";
            }
            else
            {
                return daten[position];
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue both when the component is missing and when TryParseExact
        /// fails, because TryParseExact sets d to MinValue on failure.
        /// </summary>
        private DateTime GetElementDate(string text, int position, string format)
        {
            DateTime d = DateTime.MinValue;
            var daten = text.Split(_gruppenDatenElementTrennzeichen);
            if (position >= daten.Length)
            {
                return d;
            }
            DateTime.TryParseExact(daten[position], format, CultureInfo.InvariantCulture, DateTimeStyles.None, out d);
            return d;            
        }

        /// <summary>
        /// Maps the UNA decimal mark to '.' before an invariant-culture parse, e.g. with ','
        /// declared "1234,56" becomes "1234.56" and parses to 1234.56; a missing or unparsable
        /// value gives 0.
        /// </summary>
        private decimal GetElementDecimal(string text, int position)
        {
            decimal d = 0;
            var daten = text.Split(_gruppenDatenElementTrennzeichen);
            if (position >= daten.Length)
            {
                return d;
            }
            decimal.TryParse(daten[position].Replace(_dezimalTrennzeichen, '.'), NumberStyles.Any, CultureInfo.InvariantCulture, out d);
            return d;
        }

        /// <summary>
        /// Returns 0 when the component is missing or not an integer.
        /// </summary>
        private int GetElementInt(string text, int position)
        {
            int i = 0;
            var daten = text.Split(_gruppenDatenElementTrennzeichen);
            if (position >= daten.Length)
            {
                return i;
            }
            int.TryParse(daten[position], NumberStyles.Any, CultureInfo.InvariantCulture, out i);
            return i;
        }

        /// <summary>
        /// Leaves the text as it is unless it starts with "UNA" followed by at least six characters
        /// ("UNA" plus six is nine).
        /// </summary>
        private string ProcessUna(string text)
        {
            if (!text.StartsWith("UNA") || text.Length<9)
            {
                return text;
            }
            // The six characters after "UNA" map by position; index 4 is the reserved position of
            // the EDIFACT UNA string and is not read.
            var trennzeichen = text.Substring(3, 6).ToCharArray();
            _gruppenDatenElementTrennzeichen = trennzeichen[0];
            _segmentBezeichnerTrennzeichen = trennzeichen[1];
            _dezimalTrennzeichen = trennzeichen[2];
            _freigabezeichen = trennzeichen[3];
            _segmentEndezeichen = trennzeichen[5];
            // A line break between the UNA header and UNB stays in the text; Process trims it off.
            return text.Substring(9);
        }

        /// <summary>
        /// Builds the workbook in memory and saves it to dateiname; any exception, including a null
        /// RemAdv when Process has not run, is reported through the error dialog instead of being
        /// thrown.
        /// </summary>
        public void ExportExcel(string dateiname)
        {
            try
            {
                var workbook = new ExcelFile();
                var wsOk = workbook.AddWorksheet("zugeordnet");
                var wsMangle = workbook.AddWorksheet("offen");
                // Row 0 of each sheet holds the headers, so data starts at row 1, with a separate
                // counter per sheet.
                int rowOk = 1;
                int rowMangle = 1;
                wsOk.SetMargins(0.4, 0.4, 0.6, 0.6, true);
                wsMangle.SetMargins(0.4, 0.4, 0.6, 0.6, true);
                // Both sheets get the same column widths and header row so their columns line up.
                foreach (var ws in new List<ExcelWorksheet> { wsOk, wsMangle })
                {
                    ws.Columns[0].Width = 5000;
                    ws.Columns[1].Width = 3500;
                    ws.Columns[2].Width = 3500;
                    ws.Columns[3].Width = 3500;
                    ws.Columns[4].Width = 3500;
                    ws.Columns[5].Width = 3500;
                    ws.Columns[6].Width = 3500;
                    ws.Columns[7].Width = 3500;
                    ws.Cells[0, 0].SetStringRight("Kundennummer").SetBold();
                    ws.Cells[0, 1].SetStringRight("Datum").SetBold();
                    ws.Cells[0, 2].SetStringRight("Rechnung#").SetBold();
                    ws.Cells[0, 3].SetStringRight("Art").SetBold();
                    ws.Cells[0, 4].SetStringRight("Betrag").SetBold();
                    ws.Cells[0, 5].SetStringRight("Abzug").SetBold();
                    ws.Cells[0, 6].SetStringRight("Zahlbetrag").SetBold();
                    ws.Cells[0, 7].SetStringRight("Betrag Datev").SetBold();
                }
                foreach (var zeile in RemAdv.Zeilen)
                {
                    // Only DocCode 380 lines whose RowBackground is not Rot go to "zugeordnet";
                    // every other line goes to "offen".
                    var ok = zeile.DocCode == 380 && zeile.RowBackground != privoRo.Global.MyGlobalEnums.eColor.Rot;
                    var ws = ok ? wsOk : wsMangle;
                    // The post-increment writes the current row, then advances only that sheet's
                    // counter; e.g. codes 380, 381 and 380 land on zugeordnet row 1, offen row 1
                    // and zugeordnet row 2.
                    var row = ok ? rowOk++ : rowMangle++;
                    ws.Cells[row, 0].SetStringRight(zeile.Kaeufer);
                    ws.Cells[row, 1].SetDate(zeile.Belegdatum, MySpreadsheetExtensions.eDateFormat.Default);
                    ws.Cells[row, 2].SetStringRight(zeile.Rechnungsnummer);
                    ws.Cells[row, 3].SetInt(zeile.DocCode, true);
                    ws.Cells[row, 4].SetCurrency(zeile.Betrag, true);
                    ws.Cells[row, 5].SetCurrency(zeile.Abzug, true);
                    ws.Cells[row, 6].SetCurrency(zeile.Zahlbetrag, true);
                    ws.Cells[row, 7].SetCurrency(zeile.Zahlbetrag2, true);
                }
                // Saved as xlsx; the success alert only shows when the save returns without an
                // exception.
                workbook.Save(dateiname, SaveOptions.XlsxDefault);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert", false, null);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

    }
}
