/*
 * Loads an Excel workbook named by Dateiname, finds each worksheet whose first ten rows hold the
 * header text "Valuta" in the first column, and hands those sheets to PruefeLieferanten. The model
 * also holds its parent import model and an observable collection of XmlBuchung records. Any load
 * or scan error is shown through the exception dialog instead of propagating to the caller.
 */
#pragma warning disable 1591

namespace drateTro.FibuImportModel.Obdevo
{
    using System;
    using System.Windows;
    using System.ComponentModel;

    using GemBox;
    using GemBox.Spreadsheet;

    using Telerik.Windows.Documents;
    using Telerik.Windows.Data;

    using PostSharp.Patterns.Model;
    using PostSharp.Patterns.Collections;

    using drateTro.FibuImportModel;
    using drateTro.Datev;
    
    using drateTro.Global;
    using drateTro.GlobalPages;
    
    [NotifyPropertyChanged]
    public class ModelFibuObdevo : INotifyPropertyChanged
    {
        public ModelFibuObdevo()
        {
            // Created in the constructor so that bindings find a non-null, empty collection from
            // the start.
            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();
        }

        public void OnDebug()
        {
            // Bearbeitung Excel-Datei
            try
            {
                // Dateiname must be set before OnDebug runs; the file is read with the XLS default
                // load options.
                ExcelFile ef = ExcelFile.Load(Dateiname, LoadOptions.XlsDefault);
            
                foreach(ExcelWorksheet ws in ef.Worksheets)
                {
                    // Once any scanned row matches, b stays true, so a match in any of rows 0 to 9
                    // qualifies the sheet.
                    bool b = false;
                    for (int line = 0; line < 10; line++)
                    { // Suche nach "Valuta", max bis Zeile 10
                        ExcelCell c = ws.Cells[line, 0]; // Suche in Spalte 1
                        if (c == null)
                        {
                        }
                        else if (c.Value is string)
                        {
                            string s = (string)c.Value;
                            // The comparison is trimmed and lower-cased, so " VALUTA " matches;
                            // cells whose value is not a string are ignored.
                            if (s.Trim().ToLower() == "valuta") b = true;
                        }
                        
                    }
                    // Each qualifying sheet is passed on separately, and sheets without the header
                    // are skipped.
                    if (b) PruefeLieferanten(ws);
                }
            }
            catch (Exception ex)
            {
                string errmsg = MyGlobal.GetTranslation("GlobalLabel-FehlerImport "+Dateiname);
                drateTro.GlobalPages.DlgException.Fehler(errmsg, ex);
            }
        }

        // ----------------------------------------------------

        private void PruefeLieferanten(ExcelWorksheet ws)
        {
        }

        // **************************************

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Path of the workbook that OnDebug loads; it also becomes part of the error message text.
        /// </summary>
        public string Dateiname { get; set; }

        /// <summary>
        /// parent to this model container
        /// </summary>
        public ModelFibuImportMain ParentModel { get; set; }

        public RadObservableCollection<XmlBuchung> TableBuchungssaetze { get; set; }
    }
}
