/*
 * Lists the pre-runs of the active period and the bookings of the selected pre-run, and acts on a
 * selected pre-run. BeginRefresh fills private lists from the web API, and EndRefresh copies them
 * into the bound tables, so the two are meant to be called in that order with the same action.
 * RefreshChildPage reloads the pre-run list, and RefreshDetails reloads the bookings of
 * AktVorlauf. The selected pre-run can be written to a code page 1252 text file or an Excel sheet
 * in the user's Personal folder, deleted, or turned into a FIBU pre-run if it is a travel-cost
 * run. The travel-cost dialog can also be opened, and the list is refreshed afterwards.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Excel;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using System.Windows.Threading;
using Telerik.Windows.Data;
using drateTro.LohnPages;

namespace drateTro.LohnModel
{
public class ModelLohnMonatsdatenVorerfassungVorlauf
{
#region F I E L D S
/// <summary>
/// Staging lists filled by BeginRefresh; the bound tables only change in EndRefresh, RemoveVorlauf
/// and ExportVorlauf's follow-up refresh.
/// </summary>
private List<DataLohnMonatsdatenVorerfassungVorlauf> _vorlaeufe;
private List<DataLohnMonatsdatenVorerfassungVorlaufBuchung> _buchungen;
#endregion
#region P R O P E R T I E S
public PageLohnMonatsdatenVorerfassungMain ParentMain { get; set; }
public DataLohnMonatsdatenVorerfassungVorlauf? AktVorlauf { get; set; }
public RadObservableCollection<DataLohnMonatsdatenVorerfassungVorlauf> TableVorlaeufe { get; set; }
public RadObservableCollection<DataLohnMonatsdatenVorerfassungVorlaufBuchung> TableBuchungen { get; set; }
public ModelLohnMonatsdatenVorerfassungMain? ModelMain { get; set; }
#endregion
#region C O N S T R U C T O R
public ModelLohnMonatsdatenVorerfassungVorlauf()
{
_vorlaeufe = [];
_buchungen = [];
TableVorlaeufe = [];
TableBuchungen = [];
}
#endregion
#region M E T H O D S
/// <summary>
/// Any action other than RefreshChildPage and RefreshDetails does nothing here.
/// </summary>
public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
{
if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
{
this._vorlaeufe.Clear();
this._buchungen.Clear();
// Without an active period, or with DateTime.MinValue as period, both lists stay empty, so
// EndRefresh empties both tables.
if ((this.ModelMain?.AktZeitraum == null) || (ModelMain.AktZeitraum.Zeitraum == DateTime.MinValue)) { return; }
LohnRequest request = new LohnRequest();
// AktMandant is assumed set; if it is null this line throws NullReferenceException.
request.MandantLfdNr = MySession.AktMandant!.MandantLfdNr;
request.DatumVon = this.ModelMain.AktZeitraum.Zeitraum;
LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesVorlaeufe, request);
if (result?.LohnMonatsdatenVorerfassungVorlaeufe != null)
{
this._vorlaeufe.AddRange(result.LohnMonatsdatenVorerfassungVorlaeufe);
}
}
if (action == MyBackgroundWorkerPage.eAction.RefreshDetails)
{
this._buchungen.Clear();
// With no selection the bookings list stays empty and EndRefresh clears TableBuchungen.
if (AktVorlauf == null) { return; }
LohnRequest request = new LohnRequest();
request.MandantLfdNr = MySession.AktMandant!.MandantLfdNr;
request.LohnMonatsdatenVorerfassungVorlaufLfdNr = AktVorlauf.LohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesVorlaufDetails, request);
if (result?.LohnMonatsdatenVorerfassungVorlaufBuchungen != null)
{
this._buchungen.AddRange(result.LohnMonatsdatenVorerfassungVorlaufBuchungen);
}
}
}
public void EndRefresh(MyBackgroundWorkerPage.eAction action)
{
if (action == MyBackgroundWorkerPage.eAction.RefreshChildPage)
{
this.TableVorlaeufe.Clear();
this.TableBuchungen.Clear();
this.TableVorlaeufe.AddRange(_vorlaeufe);
// The selection is dropped because the rows were replaced; a details refresh before a new
// selection yields no bookings.
this.AktVorlauf = null;
}
if (action == MyBackgroundWorkerPage.eAction.RefreshDetails)
{
this.TableBuchungen.Clear();
this.TableBuchungen.AddRange(_buchungen);
}
}
public void ExportVorlauf()
{
if (AktVorlauf == null) { return; }
LohnRequest request = new LohnRequest();
request.MandantLfdNr = MySession.AktMandant!.MandantLfdNr;
request.LohnMonatsdatenVorerfassungVorlaufLfdNr = AktVorlauf.LohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenExportVorlauf, request);
// LohnVorlauf holds the text lines to write; without them nothing is written and no message
// appears.
if (result?.LohnVorlauf == null) { return; }
string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
string nummer = " (" + this.AktVorlauf!.FkLohnMonatsdatenVorerfassungMainLfdNr.ToString() + ")";
// Header part of the name: client number padded to five digits, then the business name with '*'
// turned into spaces and trimmed. For example, 42 and "*Muster*" give "00042, Muster, ". The name
// then adds the pre-run type, the period as yyyy-MM and the main number in brackets.
string kopf = MySession.AktMandant.Mandantennummer.ToString("00000") + ", " + MySession.AktMandant.BezeichnungBetrieb.Replace('*', ' ').Trim() + ", ";
string file = myDocuments + "\\" + kopf + AktVorlauf.ArtVorlaufText + " für " + this.AktVorlauf.Zeitraum.ToString("yyyy-MM") + nummer + ".txt";
System.Text.Encoding encoding = System.Text.Encoding.GetEncoding(1252);
try
{
// A failure while deleting or writing shows the path in an alert and returns before the success
// message and the refresh.
if (System.IO.File.Exists(file)) { System.IO.File.Delete(file); }
System.IO.File.WriteAllLines(file, result.LohnVorlauf, encoding);
}
catch
{
MyRadWindow.AlertAsync(MyGlobal.GetTranslation("GlobalHeader-FehlerBeimErstellenDerDatei") + ": " + file, true);
return;
}
// The message gets one less than the number of written lines (11 lines report 10), plus the
// pre-run's month and year.
MyRadWindow.AlertAsync(string.Format(MyGlobal.GetTranslation("GlobalHeader-LohnVorlaufGeschrieben"), (result.LohnVorlauf.Count - 1), this.AktVorlauf.Zeitraum.Month, this.AktVorlauf.Zeitraum.Year), true);
// Reloads the list, which also resets AktVorlauf through EndRefresh.
this.ParentMain!.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
}
public void ExportExcel()
{
// Exports _buchungen as last loaded by RefreshDetails, without a new request, so it matches
// AktVorlauf only if details were refreshed after selecting it.
if (AktVorlauf == null) { return; }
try
{
string myDocuments = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
string kopf = MySession.AktMandant!.Mandantennummer.ToString("00000") + ", " + MySession.AktMandant.BezeichnungBetrieb.Replace('*', ' ').Trim() + ", ";
// Unlike the text export, the name carries no main number in brackets.
string file = myDocuments + "\\" + kopf + AktVorlauf.ArtVorlaufText + " für " + AktVorlauf.Zeitraum.ToString("yyyy-MM") + ".xlsx";
GemBox.Spreadsheet.ExcelFile theExcelFile = new();
GemBox.Spreadsheet.ExcelWorksheet worksheet = theExcelFile.AddWorksheet();
// Row 0 holds the headers; bookings start at row 1, one row each.
int row = 1;
worksheet.SetMargins(0.4, 0.4, 0.6, 0.6);
// Fourteen columns, 0 to 13, one per header and booking field set below.
worksheet.Columns[0].Width = 2500;
worksheet.Columns[1].Width = 7000;
worksheet.Columns[2].Width = 2000;
worksheet.Columns[3].Width = 2000;
worksheet.Columns[4].Width = 6000;
worksheet.Columns[5].Width = 2500;
worksheet.Columns[6].Width = 6000;
worksheet.Columns[7].Width = 3000;
worksheet.Columns[8].Width = 3000;
worksheet.Columns[9].Width = 3000;
worksheet.Columns[10].Width = 3000;
worksheet.Columns[11].Width = 3000;
worksheet.Columns[12].Width = 4000;
worksheet.Columns[13].Width = 4000;
worksheet.Cells[0, 0].SetCultureRight("GlobalHeader-MitarNr").SetBold();
worksheet.Cells[0, 1].SetCultureLeft("GlobalHeader-Mitarbeiter").SetBold();
worksheet.Cells[0, 2].SetCultureRight("GlobalHeader-Tag").SetBold();
worksheet.Cells[0, 3].SetCultureCenter("GlobalHeader-AS").SetBold();
worksheet.Cells[0, 4].SetCultureLeft("GlobalHeader-Ausfallschluessel").SetBold();
worksheet.Cells[0, 5].SetCultureRight("GlobalHeader-LA").SetBold();
worksheet.Cells[0, 6].SetCultureLeft("GlobalHeader-Lohnart").SetBold();
worksheet.Cells[0, 7].SetCultureRight("GlobalHeader-Stunden").SetBold();
worksheet.Cells[0, 8].SetCultureRight("GlobalHeader-Tage").SetBold();
worksheet.Cells[0, 9].SetCultureRight("GlobalHeader-Wert").SetBold();
worksheet.Cells[0, 10].SetCultureRight("GlobalHeader-AbwFakt").SetBold();
worksheet.Cells[0, 11].SetCultureRight("GlobalHeader-AbwLv").SetBold();
worksheet.Cells[0, 12].SetCultureLeft("GlobalHeader-Kost").SetBold();
worksheet.Cells[0, 13].SetCultureLeft("GlobalHeader-KostTr").SetBold();
foreach (DataLohnMonatsdatenVorerfassungVorlaufBuchung buchung in this._buchungen)
{
worksheet.Cells[row, 0].SetInt(buchung.Personalnummer, true);
worksheet.Cells[row, 1].SetStringLeft(buchung.Mitarbeiter);
worksheet.Cells[row, 2].SetInt(buchung.Kalendertag, false);
worksheet.Cells[row, 3].SetStringCenter(buchung.Ausfallschluessel);
worksheet.Cells[row, 4].SetStringLeft(buchung.AusfallschluesselText);
worksheet.Cells[row, 5].SetInt(buchung.Lohnart, false);
worksheet.Cells[row, 6].SetStringLeft(buchung.LohnartText);
worksheet.Cells[row, 7].SetDecimal2(buchung.Stundenanzahl, false);
worksheet.Cells[row, 8].SetDecimal2(buchung.Tagesanzahl, false);
worksheet.Cells[row, 9].SetDecimal2(buchung.Wert, false);
worksheet.Cells[row, 10].SetDecimal2(buchung.AbweichenderFaktor, false);
worksheet.Cells[row, 11].SetDecimal2(buchung.AbweichendeLohnveraenderung, false);
worksheet.Cells[row, 12].SetStringLeft(buchung.Kostenstellennummer);
worksheet.Cells[row, 13].SetStringLeft(buchung.Kostentraeger);
row++;
}
theExcelFile.Save(file, GemBox.Spreadsheet.SaveOptions.XlsxDefault);
MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
}
catch (Exception e)
{
DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
}
}
public void RemoveVorlauf(DataLohnMonatsdatenVorerfassungVorlauf vorlauf)
{
// The row leaves the UI before the server call, and the result is not checked, so it stays hidden
// even if the delete fails, until the next refresh.
this.TableVorlaeufe.Remove(vorlauf);
this.TableBuchungen.Clear();
AktVorlauf = null;
LohnRequest request = new LohnRequest();
request.MandantLfdNr = vorlauf.FkMandantLfdNr;
request.LohnMonatsdatenVorerfassungVorlaufLfdNr = vorlauf.LohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLoescheVorlauf, request);
}
public void ErzeugeFibuVorlauf(DataLohnMonatsdatenVorerfassungVorlauf vorlauf)
{
// Requires a pre-run linked to a main record (number at least 1).
if (vorlauf == null || vorlauf.FkLohnMonatsdatenVorerfassungMainLfdNr < 1) { return; }
// Only travel-cost pre-runs produce a FIBU pre-run; others return silently.
if (vorlauf.ArtVorlauf != DataLohnMonatsdatenVorerfassungVorlauf.eArtVorlauf.Reisekosten) { return; }
LohnRequest request = new LohnRequest();
request.MandantLfdNr = vorlauf.FkMandantLfdNr;
// The pre-run number travels in QueryParamKey1 here, not in
// LohnMonatsdatenVorerfassungVorlaufLfdNr.
request.QueryParamKey1 = vorlauf.LohnMonatsdatenVorerfassungLohnVorlaufLfdNr;
WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReisekostenFibuVorlaufErzeugen, request);
}
public void OnTravel()
{
// The dialog gets this page's ModelMain, so it works on the same active period; it is owned by the
// application's main window.
LohnPages.DlgLohnMonatsdatenVorerfassungReisekosten dlg = new()
{
Owner = (ContentControl)System.Windows.Application.Current.MainWindow,
ModelMain = this.ModelMain
};
dlg.ShowDialog();
// ShowDialog blocks until the dialog closes; the list is then reloaded so any pre-run produced
// meanwhile appears.
this.ParentMain!.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
}
/// <summary>
/// Page-exit hook that has no work to do here.
/// </summary>
public void OnPageExit()
{
}
#endregion
}
}
