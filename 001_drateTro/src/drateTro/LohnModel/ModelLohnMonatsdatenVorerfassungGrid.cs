/*
 * Drives a payroll monthly-data pre-entry grid: it loads the period's entries through the web API,
 * lets the user pick one, and builds the employee grid's columns and rows from it. Init must run
 * first with ParentPage set, because it fills the entry list and the column choices and stores the
 * loaded data that CreateGrid and IsImportEnabled read. Changing the entry or the filter rebuilds
 * the grid. The Excel import reads an .xlsx file through the entry's column mapping, writes
 * matching cells into the shown rows, and sends each mapped value to the server one request at a
 * time.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPages;
using drateTro.TelerikExtensions;
using privoRo.Excel;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using GemBox.Spreadsheet;
using Microsoft.Win32;
using System;
using System.Linq;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;

namespace drateTro.LohnModel;

/// <summary>
/// View model behind DlgLohnMonatsdatenVorerfassungGridDialog; the dialog must set ParentPage
/// before Init or any handler runs, because nearly every method reaches the page's controls through
/// it.
/// </summary>
public class ModelLohnMonatsdatenVorerfassungGrid : privoRo.Global.BindableBase
{
  public DlgLohnMonatsdatenVorerfassungGridDialog ParentPage;

  #region Saveoptions

  /// <summary>
  /// Result of the last load; it holds the entry list and the read-only flag that locks field
  /// columns and disables import. It is null until Init has run.
  /// </summary>
  private DataLohnMonatsdatenVorerfassungGridDialog _daten;
  /// <summary>
  /// Entry currently chosen in the combobox; its column mapping drives the import, and it is passed
  /// to the settings dialog.
  /// </summary>
  private DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassung _aktVorerfassung;
  /// <summary>
  /// Row filter; "aktiv" hides rows of employees who have left and sorts by name, while any other
  /// value shows all rows in their loaded order.
  /// </summary>
  private string _filter;

  #endregion Saveoptions

  public ModelLohnMonatsdatenVorerfassungGrid()
  {
    _daten = null;
    _aktVorerfassung = null;
    // Starts with the active-only filter, so the first grid shows only current employees.
    _filter = "aktiv";

    this.TableZeilen = new RadObservableCollection<DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile>();
    this.TableVorerfassungen = new RadObservableCollection<DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassung>();
    this.TableSpalten = new RadObservableCollection<DataCombobox<int>>();
  }

  /// <summary>
  /// Reloads everything for the period in ParentPage.MainModel.AktZeitraum; the entry list and
  /// column choices are cleared first, so a repeated call does not duplicate them.
  /// </summary>
  public void Init()
  {
    this.TableVorerfassungen.Clear();
    this.TableSpalten.Clear();

    var request = new LohnRequest();
    request.LohnMonatsdatenVorerfassungMainLfdNr = ParentPage.MainModel.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
    var result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesMonatsdatenGridDialog, request);

    // A null result or a missing entry list leaves the entry table empty with nothing selected,
    // but the column choices are still built.
    _daten = result?.LohnMonatsdatenVorerfassungGridDialog;
    if (_daten?.Vorerfassungen != null)
    {
      this.TableVorerfassungen.AddRange(_daten.Vorerfassungen);

      if (this.TableVorerfassungen.Count > 0)
      {
        // Preselects the first entry so a grid can be shown without the user choosing one.
        ParentPage.CbVorerfassungen.SelectedIndex = 0;
      }
    }

    // The empty choice with value -1 means "not mapped"; the import skips fields mapped to a
    // negative column.
    this.TableSpalten.Add(new DataCombobox<int> { BezeichnungDeutsch = "", Wert = -1 });

    var text = MyGlobal.GetTranslation("GlobalHeader-Spalte") + " ";
    var index = 0;
    // Wert counts from 0 in sheet order, so A is 0 and Z is 25, matching the zero-based column
    // index that the import passes to sheet.Cells.
    for (char c1 = 'A'; c1 <= 'Z'; c1++)
    {
      this.TableSpalten.Add(new DataCombobox<int> { BezeichnungDeutsch = text + c1, Wert = index });
      index++;
    }

    for (char c1 = 'A'; c1 <= 'Z'; c1++)
    {
      for (char c2 = 'A'; c2 <= 'Z'; c2++)
      {
        // After A to Z, index is 26, so this adds AA (26) through AZ (51) and then stops; with the
        // empty entry, the list holds 53 choices.
        if (index <= 51)
        {
          this.TableSpalten.Add(new DataCombobox<int> { BezeichnungDeutsch = $"{text}{c1}{c2}", Wert = index });
          index++;
        }
      }
    }
  }

  /// <summary>
  /// Central refresh point: it stores the entry, rebuilds or empties the grid, and lets the page
  /// update its buttons, which depend on IsImportEnabled.
  /// </summary>
  public void OnVorerfassungChanged(DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassung vorerfassung)
  {
    _aktVorerfassung = vorerfassung;

    if (vorerfassung != null)
    {
      CreateGrid(vorerfassung);
    }
    else
    {
      this.TableZeilen.Clear();
    }

    ParentPage.CheckButtons();
  }

  public void OnFilterChanged(string filter)
  {
    _filter = filter;
    // Re-reads the selection from the combobox so the new filter is applied to the entry currently
    // shown.
    var vorerfassung = ParentPage.CbVorerfassungen.SelectedItem as DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassung;
    OnVorerfassungChanged(vorerfassung);
  }

  /// <summary>
  /// Rebuilds the columns from scratch each time, because entries can have different field sets.
  /// </summary>
  private void CreateGrid(DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassung vorerfassung)
  {
    this.TableZeilen.Clear();

    ParentPage.GridMitarbeiter.Columns.Clear();
    ParentPage.GridMitarbeiter.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringRight("Mitarbeiternummer", 75, "GlobalHeader-MitarNr"));
    ParentPage.GridMitarbeiter.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Mitarbeitername", 200, "GlobalHeader-Mitarbeiter"));

    // Field columns get 0-based indexes in the order of vorerfassung.Spalten, after the two fixed
    // employee columns.
    var index = 0;
    foreach (var kvp in vorerfassung.Spalten)
    {
      var col = new GridViewFeldColumn();
      col.Feld = kvp.Value;
      col.Index = index++;
      col.IsFeldReadOnly = _daten.IsReadOnly;
      ParentPage.GridMitarbeiter.Columns.Add(col);
    }

    // The employee number and name columns are always read-only; only field columns follow the
    // read-only flag.
    ParentPage.GridMitarbeiter.Columns[0].IsReadOnly = true;
    ParentPage.GridMitarbeiter.Columns[1].IsReadOnly = true;

    // Every row is recalculated, including rows the filter then hides.
    foreach (var zeile in vorerfassung.Zeilen)
    {
      GridViewFeldColumn.RecalcZeile(zeile);
    }

    if (_filter == "aktiv")
    {
      var zeilen = vorerfassung.Zeilen
                               .Where(zeile => !zeile.IsAusgetreten)
                               .OrderBy(zeile => zeile.Mitarbeitername);
      TableZeilen.AddRange(zeilen);
    }
    else
    {
      TableZeilen.AddRange(vorerfassung.Zeilen);
    }
  }

  /// <summary>
  /// Returns without any prompt when import is disabled, so the checks in IsImportEnabled also
  /// guard against a missing mapping.
  /// </summary>
  public void OnExcelImport()
  {
    if (!this.IsImportEnabled)
    {
      return;
    }

    // Read before any dialog opens; an unset checkbox counts as unchecked.
    var leereFelderIgnorieren = ParentPage.CbLeereFelderIgnorieren.IsChecked ?? false;

    // The overwrite confirmation is asked when any visible row has a field that already holds a
    // value; the user can cancel before a file is chosen.
    var isWerteVorhanden = false;
    foreach (var zeile in TableZeilen)
    {
      foreach (var wert in zeile.Spalten)
      {
        isWerteVorhanden |= !wert.IsEmpty;
      }
    }
    if (isWerteVorhanden && !MyRadWindow.Confirm("GlobalHeader-WerteUeberschreiben", false, (System.Windows.Controls.ContentControl)null))
    {
      return;
    }

    // Only one existing .xlsx file can be chosen, and the dialog opens in the user's documents
    // folder.
    var openFileDialog = new OpenFileDialog();
    openFileDialog.CheckFileExists = true;
    openFileDialog.CheckPathExists = true;
    openFileDialog.Multiselect = false;
    openFileDialog.DefaultExt = "xlsx";
    openFileDialog.Filter = "Importdatei (*.xlsx)|*.xlsx";
    openFileDialog.Title = MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen");
    openFileDialog.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
    var ergebnis = openFileDialog.ShowDialog();
    if (ergebnis == false)
    {
      return;
    }

    OnExcelImport(openFileDialog.FileName, leereFelderIgnorieren);
  }

  /// <summary>
  /// Does nothing until an entry is selected. Buttons are rechecked afterwards because the settings
  /// dialog receives this entry, and import availability depends on its mapping.
  /// </summary>
  public void OnExcelImportSettings()
  {
    if (_aktVorerfassung == null)
    {
      return;
    }

    var dlg = new DlgLohnMonatsdatenVorerfassungGridDialogEinstellungen(this, _aktVorerfassung);
    dlg.ShowDialog();

    ParentPage.CheckButtons();
  }

  /// <summary>
  /// For each of the first 3000 sheet rows, reads the employee number from the mapped column and
  /// copies mapped cells into every visible row with the same number. Rows hidden by the filter are
  /// not in TableZeilen, so they are never updated.
  /// </summary>
  private void OnExcelImport(string dateiname, bool isLeereFelderBeimImportIgnorieren)
  {
    try
    {
      var mapping = _aktVorerfassung.ExcelImportMapping;

      ExcelFile workbook = ExcelFile.Load(dateiname, LoadOptions.XlsxDefault);
      ExcelWorksheet sheet = workbook.Worksheets.FirstOrDefault();

      for (int i = 0; i < 3000; i++)
      {
        // An unparsable or empty cell leaves ma at 0, so header and blank rows are skipped along
        // with numbers below 1.
        int.TryParse(sheet.Cells[i, mapping.SpalteMitarbeiternummer].GetString(), out var ma);
        if (ma < 1)
        {
          continue;
        }

        foreach (var zeile in TableZeilen)
        {
          // Both sides are compared as integers, so a grid number with leading zeros such as
          // "0042" still matches a cell holding 42.
          int.TryParse(zeile.Mitarbeiternummer, out var ma2);
          if (ma2 != ma)
          {
            continue;
          }

          foreach (var wert in zeile.Spalten)
          {
            // Fields without a mapping entry, or mapped to the -1 choice, keep their current value
            // and send no update.
            if (!mapping.SpaltenFelder.ContainsKey(wert.IdFeld))
            {
              continue;
            }

            var spalte = mapping.SpaltenFelder[wert.IdFeld];
            if (spalte < 0)
            {
              continue;
            }

            var zelle = sheet.Cells[i, spalte];

            // In this mode a cell only overwrites when it holds something: a number whose absolute
            // value exceeds 0.01 (so 0.005 is ignored), a date after DateTime.MinValue, or a
            // string that is not blank.
            if (isLeereFelderBeimImportIgnorieren)
            {
              switch (wert.Einheit)
              {
                case MyGlobalEnums.eEinheit.Inaktiv:
                  // This continue leaves the switch and moves on to the next field, so inactive
                  // fields send no update request.
                  continue;

                case MyGlobalEnums.eEinheit.Anzahl:
                  if (Math.Abs(zelle.GetDecimal()) > 0.01m)
                  {
                    wert.WertDecimal = zelle.GetDecimal();
                  }
                  break;

                case MyGlobalEnums.eEinheit.Betrag:
                  if (Math.Abs(zelle.GetDecimal()) > 0.01m)
                  {
                    wert.WertDecimal = zelle.GetDecimal();
                  }
                  break;

                case MyGlobalEnums.eEinheit.Datum:
                  if (zelle.GetDate() > DateTime.MinValue)
                  {
                    wert.WertDateTime = zelle.GetDate();
                  }
                  break;

                case MyGlobalEnums.eEinheit.DatumFristenueberwachung:
                  if (zelle.GetDate() > DateTime.MinValue)
                  {
                    wert.WertDateTime = zelle.GetDate();
                  }
                  break;

                case MyGlobalEnums.eEinheit.Hinweistext:
                  if (!string.IsNullOrWhiteSpace(zelle.GetString()))
                  {
                    wert.WertString = zelle.GetString();
                  }
                  break;

                case MyGlobalEnums.eEinheit.Kilometer:
                  if (Math.Abs(zelle.GetDecimal()) > 0.01m)
                  {
                    wert.WertDecimal = zelle.GetDecimal();
                  }
                  break;

                case MyGlobalEnums.eEinheit.Prozent:
                  if (Math.Abs(zelle.GetDecimal()) > 0.01m)
                  {
                    wert.WertDecimal = zelle.GetDecimal();
                  }
                  break;

                case MyGlobalEnums.eEinheit.Stunden:
                  if (Math.Abs(zelle.GetDecimal()) > 0.01m)
                  {
                    wert.WertDecimal = zelle.GetDecimal();
                  }
                  break;

                case MyGlobalEnums.eEinheit.Tage:
                  if (Math.Abs(zelle.GetDecimal()) > 0.01m)
                  {
                    wert.WertDecimal = zelle.GetDecimal();
                  }
                  break;

                case MyGlobalEnums.eEinheit.Text:
                  if (!string.IsNullOrWhiteSpace(zelle.GetString()))
                  {
                    wert.WertString = zelle.GetString();
                  }
                  break;

                case MyGlobalEnums.eEinheit.Wert2:
                  if (Math.Abs(zelle.GetDecimal()) > 0.01m)
                  {
                    wert.WertDecimal = zelle.GetDecimal();
                  }
                  break;
              }
            }
            else
            {
              // Without the ignore option, every mapped cell is written as read, so an empty cell
              // can replace an existing value.
              switch (wert.Einheit)
              {
                case MyGlobalEnums.eEinheit.Inaktiv:
                  continue;

                case MyGlobalEnums.eEinheit.Anzahl:
                  wert.WertDecimal = zelle.GetDecimal();
                  break;

                case MyGlobalEnums.eEinheit.Betrag:
                  wert.WertDecimal = zelle.GetDecimal();
                  break;

                case MyGlobalEnums.eEinheit.Datum:
                  wert.WertDateTime = zelle.GetDate();
                  break;

                case MyGlobalEnums.eEinheit.DatumFristenueberwachung:
                  wert.WertDateTime = zelle.GetDate();
                  break;

                case MyGlobalEnums.eEinheit.Hinweistext:
                  wert.WertString = zelle.GetString();
                  break;

                case MyGlobalEnums.eEinheit.Kilometer:
                  wert.WertDecimal = zelle.GetDecimal();
                  break;

                case MyGlobalEnums.eEinheit.Prozent:
                  wert.WertDecimal = zelle.GetDecimal();
                  break;

                case MyGlobalEnums.eEinheit.Stunden:
                  wert.WertDecimal = zelle.GetDecimal();
                  break;

                case MyGlobalEnums.eEinheit.Tage:
                  wert.WertDecimal = zelle.GetDecimal();
                  break;

                case MyGlobalEnums.eEinheit.Text:
                  wert.WertString = zelle.GetString();
                  break;

                case MyGlobalEnums.eEinheit.Wert2:
                  wert.WertDecimal = zelle.GetDecimal();
                  break;
              }
            }

            // Each field is sent in its own request right after it is set; in ignore mode this
            // also happens when the cell left the value untouched.
            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungWert = wert;
            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUpdateWert, request);
          }
        }
      }

      // Shown once after all rows are processed; an exception ends the import at that point, and
      // requests already sent are not undone.
      MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
    }
    catch (Exception ex)
    {
      DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
    }
  }

  /// <summary>
  /// False when there is no mapping, the employee-number column is unmapped (negative), no rows are
  /// shown, or the loaded data is read-only.
  /// </summary>
  public bool IsImportEnabled => !((_aktVorerfassung?.ExcelImportMapping == null || _aktVorerfassung.ExcelImportMapping.SpalteMitarbeiternummer < 0) | TableZeilen.Count < 1 | _daten.IsReadOnly);
  /// <summary>
  /// False whenever the page, its main model or its access rights are not available.
  /// </summary>
  public bool IsRechtmonatsdatenZeiterfassung => this.ParentPage?.MainModel?.Zugriffsrechte?.IsAccess("Lohn#Monatserfassung#Main#Vorlauf#UebernahmeZeiterfassung") ?? false;

  #region Properties

  /// <summary>
  /// Rows currently shown in the employee grid; the import and the overwrite check work only on
  /// these.
  /// </summary>
  private RadObservableCollection<DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile> _tableZeilen;

  public RadObservableCollection<DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassungZeile> TableZeilen
  {
    get { return _tableZeilen; }
    set { this.SetProperty(ref _tableZeilen, value); }
  }

  private RadObservableCollection<DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassung> _tableVorerfassungen;

  public RadObservableCollection<DataLohnMonatsdatenVorerfassungGridDialog.DataVorerfassung> TableVorerfassungen
  {
    get { return _tableVorerfassungen; }
    set { this.SetProperty(ref _tableVorerfassungen, value); }
  }

  /// <summary>
  /// Column choices built in Init, from the empty entry through column AZ.
  /// </summary>
  private RadObservableCollection<DataCombobox<int>> _tableSpalten;

  public RadObservableCollection<DataCombobox<int>> TableSpalten
  {
    get { return _tableSpalten; }
    set { this.SetProperty(ref _tableSpalten, value); }
  }

  #endregion Properties
}
