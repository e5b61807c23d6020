/*
 * Loads, shows and exchanges account mappings (Kontenueberleitung) and their rows for the current
 * client. InitMandant fills the fiscal-year list and the filtered, sorted mapping list, then makes
 * the first mapping current. InitKonten loads the rows of that current mapping, and
 * RefreshKontenueberleitung switches the current mapping later. ExportExcel writes those rows to
 * an xlsx sheet, and ImportExcel reads the same column layout back and replaces the current
 * mapping's rows. AktKontenueberleitung stays one object whose contents CopyFrom overwrites, and
 * Parent must be set before any method writes its label.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Telerik.Windows.Data;
using drateTro.FibuPages;
using drateTro.Global;
using drateTro.Session;
using drateTro.WebApi;
using static privoRo.DatevReweData.XmlDatevReweStamm;
using privoRo.Excel;
using privoRo.Fibu;
using GemBox.Spreadsheet;
using drateTro.TelerikExtensions;


namespace drateTro.FibuModel
{
    /// <summary>
    /// Each property setter goes through SetProperty of the base class, so bound views are notified
    /// of changes.
    /// </summary>
    public class ModelKontenueberleitungVerwalten : privoRo.Global.BindableBase
    {
        private bool _isNurVerwendeteKonten;
        private bool _isAccessKanzleiAdmin;
        private DateTime _wirtschaftsjahr;
        private PageFibuKontenueberleitung _parent;
        private DataFibuKontenueberleitung _aktKontenueberleitung;
        private ModelStammdaten<DataFibuKontenueberleitung> _fibuKontenueberleitung;
        private ModelStammdaten<DataFibuKontenueberleitungZeile> _fibuKontenueberleitungZeile;
        private RadObservableCollection<XmlDatevReweStammWirtschaftsjahr> _tableWirtschaftsjahre;

        /// <summary>
        /// Starts with empty tables and a blank current mapping, so bindings have objects before
        /// InitMandant runs. IsNurVerwendeteKonten starts true and Wirtschaftsjahr starts at
        /// DateTime.MinValue.
        /// </summary>
        public ModelKontenueberleitungVerwalten()
        {
            FibuKontenueberleitung = new ModelStammdaten<DataFibuKontenueberleitung>(null);
            FibuKontenueberleitungZeile = new ModelStammdaten<DataFibuKontenueberleitungZeile>(null);
            TableWirtschaftsjahre = new RadObservableCollection<XmlDatevReweStammWirtschaftsjahr>();
            AktKontenueberleitung = new DataFibuKontenueberleitung();
            Wirtschaftsjahr = DateTime.MinValue;
            IsNurVerwendeteKonten = true;
            IsAccessKanzleiAdmin = false;
        }

        #region READ
        /// <summary>
        /// Clears the fiscal years, the current mapping and its rows first, so nothing from a
        /// previously selected client stays visible while the new data loads.
        /// </summary>
        public void InitMandant()
        {
            TableWirtschaftsjahre.Clear();
            AktKontenueberleitung.Clear();
            FibuKontenueberleitungZeile.Table.Clear();

            var result = WebApiFibu.Execute(FibuRequest.eCommand.SelectWirtschaftsjahre, null);
            TableWirtschaftsjahre.AddRange(result.Wirtschaftsjahre);
            FibuKontenueberleitung.SelectAll(MySession.AktMandant.MandantLfdNr);

            //Access alle Überleitungen
            var listTemp = new List<DataFibuKontenueberleitung>();
            // IsAccessKanzleiAdmin is true only for MandantLfdNr 0. In that case every selected
            // mapping is kept; otherwise only mappings with FkMandantLfdNr other than 0 are kept.
            // Example: if the selection holds rows with FkMandantLfdNr 0, 0 and 7, client 0 keeps
            // all three and any other client keeps only the row with 7.
            IsAccessKanzleiAdmin = (MySession.AktMandant.MandantLfdNr == 0);
            foreach (var item in FibuKontenueberleitung.Table)
            {
                if (IsAccessKanzleiAdmin) //kanzlei hat guckt alle Überleitungen
                {
                    listTemp.Add(item);
                }
                else if (item.FkMandantLfdNr != 0) //Mandant guckt nur mandantenspezifische Überleitungen
                {
                    listTemp.Add(item);
                }
            }


            //nach Mandant und Bezeichnung sortieren
            var listSort = listTemp.OrderBy(m => m.FkMandantLfdNr).ThenBy(m => m.BezeichnungGlobal).ToList();

            //anzeigen
            FibuKontenueberleitung.Table.Clear();
            // The table is cleared and refilled from the sorted list, so entries with
            // FkMandantLfdNr 0 come first and ties are ordered by BezeichnungGlobal.
            foreach (var item in listSort)
            {
                FibuKontenueberleitung.Table.Add(item);
            }

            // With at least one mapping, the first sorted entry becomes current. With none,
            // AktKontenueberleitung stays cleared and the label is left as it was.
            if (FibuKontenueberleitung.Table.Count > 0)
            {
                // CopyFrom fills the existing object instead of replacing it, so anything bound to
                // AktKontenueberleitung keeps the same instance.
                AktKontenueberleitung.CopyFrom(FibuKontenueberleitung.Table.First());
                Parent.LblKontenueberleitung.Content = AktKontenueberleitung.BezeichnungGlobal;
            }
        }

        /// <summary>
        /// Loads the rows by the current mapping's key, so InitMandant or RefreshKontenueberleitung
        /// must have set AktKontenueberleitung first.
        /// </summary>
        public void InitKonten()
        {
            FibuKontenueberleitungZeile.SelectAll(AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);
        }

        /// <summary>
        /// A null argument leaves the current mapping and the label unchanged. Otherwise its values
        /// are copied into the existing object and the label on Parent is updated.
        /// </summary>
        public void RefreshKontenueberleitung(DataFibuKontenueberleitung aktUeberleitung)
        {
            if (aktUeberleitung == null)
            {
                return;
            }

            AktKontenueberleitung.CopyFrom(aktUeberleitung);
            Parent.LblKontenueberleitung.Content = AktKontenueberleitung.BezeichnungGlobal;
        }
        #endregion

        #region XLSX
        /// <summary>
        /// Writes one header row and one row per entry of FibuKontenueberleitungZeile.Table into a
        /// new single-sheet workbook. It then saves the workbook as xlsx under dateiname and shows
        /// a saved message.
        /// </summary>
        public void ExportExcel(string dateiname)
        {
            //Datei erstellen
            int row = 0;
            var file = new ExcelFile();
            ExcelWorksheet ws = file.AddWorksheet("");
            ws.SetMargins(0.4, 0.4, 0.6, 0.6, true);

            //Spaltenbreiten setzen
            ws.Columns[0].Width = 4000;
            ws.Columns[1].Width = 8000;
            ws.Columns[2].Width = 8000;
            ws.Columns[3].Width = 4000;
            ws.Columns[4].Width = 8000;
            ws.Columns[5].Width = 8000;
            ws.Columns[6].Width = 8000;
            ws.Columns[7].Width = 8000;
            ws.Columns[8].Width = 8000;
            ws.Columns[9].Width = 4000;
            ws.Columns[10].Width = 4000;
            ws.Columns[11].Width = 4000;

            //Überschrift
            ws.Cells[row, 0].SetCultureRight("Kontenueberleitung-KontonummerQuelle").SetBold();
            ws.Cells[row, 1].SetCultureLeft("Kontenueberleitung-KontonnameQuelle").SetBold();
            ws.Cells[row, 2].SetCultureLeft("Kontenueberleitung-KontenfunktionQuelle").SetBold();
            ws.Cells[row, 3].SetCultureRight("Kontenueberleitung-KontonummerZiel").SetBold();
            ws.Cells[row, 4].SetCultureLeft("Kontenueberleitung-KontonnameZiel").SetBold();
            ws.Cells[row, 5].SetCultureLeft("Kontenueberleitung-KontenfunktionZiel").SetBold();
            // An optional column gets a header only when the current mapping has a non-blank label
            // for it. The data loop uses the same tests, so unlabeled columns stay empty in both
            // header and rows.
            if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungText01) == false)
            {
                ws.Cells[row, 6].SetStringLeft(AktKontenueberleitung.BezeichnungText01).SetBold();
            }

            if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungText02) == false)
            {
                ws.Cells[row, 7].SetStringLeft(AktKontenueberleitung.BezeichnungText02).SetBold();
            }

            if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungText03) == false)
            {
                ws.Cells[row, 8].SetStringLeft(AktKontenueberleitung.BezeichnungText03).SetBold();
            }

            if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungWert01) == false)
            {
                ws.Cells[row, 9].SetStringRight(AktKontenueberleitung.BezeichnungWert01).SetBold();
            }

            if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungWert02) == false)
            {
                ws.Cells[row, 10].SetStringRight(AktKontenueberleitung.BezeichnungWert02).SetBold();
            }

            if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungWert03) == false)
            {
                ws.Cells[row, 11].SetStringRight(AktKontenueberleitung.BezeichnungWert03).SetBold();
            }



            //Header
            row += 1;


            //dictionary einmalig vorbereiten
            var dictTranslate = new Dictionary<DataFibuKontenueberleitungZeile.eKontenfunktion, string>();
            // Maps each Kontenfunktion value to its display name once instead of searching
            // TableKontenfunktion for every row. Add throws if a value occurs twice.
            foreach (var item in DataFibuKontenueberleitungZeile.TableKontenfunktion)
            {
                dictTranslate.Add(item.Wert, item.BezeichnungGlobal);
            }

            //Daten
            foreach (var item in FibuKontenueberleitungZeile.Table)
            {
                // Data starts in row 1, directly under header row 0.
                ws.Cells[row, 0].SetInt(item.SourceKonto, true);
                ws.Cells[row, 1].SetStringLeft(item.SourceKontenbezeichnung);
                // The indexer throws KeyNotFoundException if a row holds a Kontenfunktion that
                // TableKontenfunktion does not list.
                ws.Cells[row, 2].SetStringLeft(dictTranslate[item.SourceKontenfunktion]);
                ws.Cells[row, 3].SetInt(item.TargetKonto, true);
                ws.Cells[row, 4].SetStringLeft(item.TargetKontenbezeichnung);
                ws.Cells[row, 5].SetStringLeft(dictTranslate[item.TargetKontenfunktion]);
                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungText01) == false)
                {
                    ws.Cells[row, 6].SetStringLeft(item.Text01);
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungText02) == false)
                {
                    ws.Cells[row, 7].SetStringLeft(item.Text02);
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungText03) == false)
                {
                    ws.Cells[row, 8].SetStringLeft(item.Text03);
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungWert01) == false)
                {
                    ws.Cells[row, 9].SetDecimal2(item.Wert01, true);
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungWert02) == false)
                {
                    ws.Cells[row, 10].SetDecimal2(item.Wert02, true);
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungWert03) == false)
                {
                    ws.Cells[row, 11].SetDecimal2(item.Wert03, true);
                }

                row += 1;
            }

            file.Save(dateiname, SaveOptions.XlsxDefault);
            MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
        }

        /// <summary>
        /// Reads rows back in the layout ExportExcel writes and replaces all rows of the current
        /// mapping with them. Nothing happens unless the current mapping has a key of 1 or more.
        /// </summary>
        public void ImportExcel(string dateiname)
        {
            if (AktKontenueberleitung.PrimaryKey < 1)
            {
                return;
            }

            //Datei laden
            var listNeu = new List<DataFibuKontenueberleitungZeile>();

            //dictionary einmalig vorbereiten
            var dictTranslate = new Dictionary<string, DataFibuKontenueberleitungZeile.eKontenfunktion>();
            // Reverse lookup from display name to Kontenfunktion, so the names ExportExcel writes
            // convert back. A name listed twice makes Add throw.
            foreach (var item in DataFibuKontenueberleitungZeile.TableKontenfunktion)
            {
                dictTranslate.Add(item.BezeichnungGlobal, item.Wert);
            }

            var ws = ExcelFile.Load(dateiname, LoadOptions.XlsxDefault).Worksheets.FirstOrDefault();
            // Only the first 8000 rows of the first worksheet are scanned; rows further down are
            // never read.
            for (int row = 0; row < 8000; row++)
            {
                //Zeilen ohne gültige Kontonummer überspringen

                int li = 0;
                // A row counts only when column 0 parses as a positive integer. Header text, empty
                // cells and 0 leave li below 1, so the row is skipped. Cell text "4400" gives
                // 4400, and the row is imported.
                int.TryParse(ws.Cells[row, 0].GetString(), out li);
                if (li < 1)
                {
                    continue;
                }

                //Mögliche Übersetzungen Fuktionswert deutsch ==> int
                var sourceFunktion = ws.Cells[row, 2].GetString().Trim();
                var targetFunktion = ws.Cells[row, 5].GetString().Trim();

                var item = new DataFibuKontenueberleitungZeile();
                item.ForeignKey = AktKontenueberleitung.PrimaryKey;
                item.SourceKonto = ws.Cells[row, 0].GetInt();
                item.SourceKontenbezeichnung = ws.Cells[row, 1].GetString().Trim();
                // An unknown or empty function name leaves the field at the value a new
                // DataFibuKontenueberleitungZeile starts with.
                if (dictTranslate.ContainsKey(sourceFunktion))
                {
                    item.SourceKontenfunktion = dictTranslate[sourceFunktion];
                }

                item.TargetKonto = ws.Cells[row, 3].GetInt();
                item.TargetKontenbezeichnung = ws.Cells[row, 4].GetString().Trim();
                if (dictTranslate.ContainsKey(targetFunktion))
                {
                    item.TargetKontenfunktion = dictTranslate[targetFunktion];
                }

                // Optional columns are read only when the current mapping labels them, matching
                // the export. Otherwise those fields keep their initial value.
                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungText01) == false)
                {
                    item.Text01 = ws.Cells[row, 6].GetString().Trim();
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungText02) == false)
                {
                    item.Text02 = ws.Cells[row, 7].GetString().Trim();
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungText03) == false)
                {
                    item.Text03 = ws.Cells[row, 8].GetString().Trim();
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungWert01) == false)
                {
                    item.Wert01 = ws.Cells[row, 9].GetDecimal();
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungWert02) == false)
                {
                    item.Wert02 = ws.Cells[row, 10].GetDecimal();
                }

                if (string.IsNullOrWhiteSpace(AktKontenueberleitung.BezeichnungWert03) == false)
                {
                    item.Wert03 = ws.Cells[row, 11].GetDecimal();
                }

                listNeu.Add(item);
            }

            // Returning before the deletion means a file without valid rows leaves the existing
            // rows untouched.
            if (listNeu.Count < 1)
            {
                return;
            }

            //Tabelle löschen
            while (FibuKontenueberleitungZeile.Table.Count > 0)
            {
                // The loop relies on Remove taking the entry out of Table. Taking the first entry
                // each time avoids enumerating the collection while it changes.
                var item = FibuKontenueberleitungZeile.Table.First();
                FibuKontenueberleitungZeile.Remove(item);
            }

            //neu hinzufügen
            foreach (var item in listNeu)
            {
                // Insert receives rows whose ForeignKey was set to the current mapping's
                // PrimaryKey while reading.
                FibuKontenueberleitungZeile.Insert(item);
            }
        }

        #endregion

        #region PROPERTIES

        public bool IsNurVerwendeteKonten
        {
            get { return _isNurVerwendeteKonten; }
            set { SetProperty(ref _isNurVerwendeteKonten, value); }
        }
        /// <summary>
        /// Set by InitMandant; true only when the session's client number is 0.
        /// </summary>
        public bool IsAccessKanzleiAdmin
        {
            get { return _isAccessKanzleiAdmin; }
            set { SetProperty(ref _isAccessKanzleiAdmin, value); }
        }

        public DateTime Wirtschaftsjahr
        {
            get { return _wirtschaftsjahr; }
            set { SetProperty(ref _wirtschaftsjahr, value); }
        }

        /// <summary>
        /// Page whose LblKontenueberleitung shows the current mapping's name. InitMandant (when
        /// mappings exist) and RefreshKontenueberleitung write to it.
        /// </summary>
        public PageFibuKontenueberleitung Parent
        {
            get { return _parent; }
            set { SetProperty(ref _parent, value); }
        }

        public DataFibuKontenueberleitung AktKontenueberleitung
        {
            get { return _aktKontenueberleitung; }
            set { SetProperty(ref _aktKontenueberleitung, value); }
        }

        public ModelStammdaten<DataFibuKontenueberleitung> FibuKontenueberleitung
        {
            get { return _fibuKontenueberleitung; }
            set { SetProperty(ref _fibuKontenueberleitung, value); }
        }
        public ModelStammdaten<DataFibuKontenueberleitungZeile> FibuKontenueberleitungZeile
        {
            get { return _fibuKontenueberleitungZeile; }
            set { SetProperty(ref _fibuKontenueberleitungZeile, value); }
        }
        public RadObservableCollection<XmlDatevReweStammWirtschaftsjahr> TableWirtschaftsjahre
        {
            get { return _tableWirtschaftsjahre; }
            set { SetProperty(ref _tableWirtschaftsjahre, value); }
        }
        #endregion
    }
}
