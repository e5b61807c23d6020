/*
 * Backs a page that shows usage tracking for a chosen period and exports per-user feature usage to
 * an Excel workbook. BeginRefresh fetches current users, recent sessions and a time series from
 * the web API into private lists. EndRefresh then copies those lists into the bindable
 * collections, so the two must run in that order for a refresh to appear. The period ends on the
 * date the model was created and starts 7 days, 1 month or 3 months earlier. ChangeZeitraum moves
 * only the start date and asks the parent page for a new refresh, while the export and the debug
 * view each send their own request for the same period.
 */
using drateTro.ExtrasPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using GemBox.Spreadsheet;
using System;
using Telerik.Windows.Data;
using System.Collections.Generic;
using privoRo.Excel;
using drateTro.Session;
using Microsoft.Win32;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.ExtrasModel;

public class ModelExtrasTrackingUebersicht : BindableBase, IMyExtrasModel
{
    /// <summary>
    /// Staging lists filled by BeginRefresh; the bound collections below only get their contents
    /// when EndRefresh runs.
    /// </summary>
    private List<DataExtrasTrackingCurrentUser> _tableTrackingCurrentUsers;
    private List<DataExtrasTrackingLastSessions> _tableTrackingLastSessions;
    public List<DataExtrasUsersZeitreihe> _tableTrackingZeitreihe { get; set; }

    public RadObservableCollection<DataExtrasTrackingCurrentUser> TableTrackingCurrentUsers { get; set; }
    public RadObservableCollection<DataExtrasTrackingLastSessions> TableTrackingLastSessions { get; set; }
    public RadObservableCollection<DataExtrasUsersZeitreihe> TableTrackingZeitreihe { get; set; }
    public RadObservableCollection<DataCombobox<int>> TableZeitraeume { get; set; }
    public PageExtrasTrackingUebersicht Parent { get; set; }
    public MyExtrasPage.eAction BackgroundAction { get; set; }

    /// <summary>
    /// Period sent with every request. _periodeBis is set only in the constructor, while
    /// ChangeZeitraum moves _periodeVon.
    /// </summary>
    private DateTime _periodeVon;
    private DateTime _periodeBis;
    private bool _isLohnUndGehaltStammdatenserverAktiv;
    private int _zeitraum;

    public ModelExtrasTrackingUebersicht()
    {
        _tableTrackingCurrentUsers = [];
        _tableTrackingLastSessions = [];
        _tableTrackingZeitreihe = [];

        TableTrackingCurrentUsers = [];
        TableTrackingLastSessions = [];
        TableTrackingZeitreihe = [];
        TableZeitraeume = [];

        // Choices for the period combo box. Wert is the day count that ChangeZeitraum switches on,
        // so a new entry needs a matching case there.
        TableZeitraeume.Add(new DataCombobox<int>() { Wert = 7, BezeichnungDeutsch = MyGlobal.GetTranslation("GlobalHeader-7Tage") });
        TableZeitraeume.Add(new DataCombobox<int>() { Wert = 30, BezeichnungDeutsch = MyGlobal.GetTranslation("GlobalHeader-30Tage") });
        TableZeitraeume.Add(new DataCombobox<int>() { Wert = 90, BezeichnungDeutsch = MyGlobal.GetTranslation("GlobalHeader-90Tage") });

        // Starts on the 7-day choice, matching the start date computed two lines below.
        Zeitraum = 7;
        _periodeBis = DateTime.Now.Date;
        _periodeVon = _periodeBis.AddDays(-7);
    }

    public void BeginRefresh()
    {
        // Any other action does nothing here, and EndRefresh checks the same value.
        if (BackgroundAction == MyExtrasPage.eAction.RefreshMain)
        {
            // Cleared before the call. If the call fails or any of the three lists is missing, the
            // tables end up empty after EndRefresh, and the server flag keeps its previous value.
            _tableTrackingCurrentUsers.Clear();
            _tableTrackingLastSessions.Clear();
            _tableTrackingZeitreihe.Clear();
            ExtrasRequest request = new ExtrasRequest();
            request.PeriodeVon = _periodeVon;
            request.PeriodeBis = _periodeBis;

            ExtrasResult? result = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectTrackingInfo, request);
            if (result?.ExtrasTrackingLastSessions != null && result?.ExtrasCurrentUsers != null && result?.ExtrasUsersZeitreihe != null)
            {
                _tableTrackingCurrentUsers.AddRange(result.ExtrasCurrentUsers);
                _tableTrackingLastSessions.AddRange(result.ExtrasTrackingLastSessions);
                _tableTrackingZeitreihe.AddRange(result.ExtrasUsersZeitreihe);
                IsLohnUndGehaltStammdatenserverAktiv = result.IsLohnUndGehaltStammdatenserverAktiv;
            }
        }
    }

    public void EndRefresh()
    {
        if (BackgroundAction == MyExtrasPage.eAction.RefreshMain)
        {
            // Replace swaps the whole content of each bound collection for the staging list.
            TableTrackingCurrentUsers.Replace(_tableTrackingCurrentUsers);
            TableTrackingLastSessions.Replace(_tableTrackingLastSessions);
            TableTrackingZeitreihe.Replace(_tableTrackingZeitreihe);
        }
    }

    public void OnExportExcel()
    {
        ExtrasRequest request = new ExtrasRequest();
        request.PeriodeVon = _periodeVon;
        request.PeriodeBis = _periodeBis;
        // The data is fetched before the save dialog opens; with no usage data the method returns
        // without a dialog or message.
        ExtrasResult? result = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectFeatureUsage, request);
        if (result?.ExtrasTrackingFeatureUsage == null) return;
        SaveFileDialog dlg = new SaveFileDialog();
        dlg.Filter = "Track Feature Usage (*.xlsx)|*.xlsx";
        dlg.FileName = "Feature Usage.xlsx";
        dlg.FilterIndex = 0;
        dlg.CreatePrompt = false;
        dlg.OverwritePrompt = false;
        dlg.CheckPathExists = true;
        dlg.DefaultExt = "xlsx";
        dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
        // ShowDialog returns a nullable bool, so only an explicit false stops the export here.
        if (dlg.ShowDialog() == false) return;

        // Only building and saving the workbook are guarded; errors there are reported through
        // DlgException and do not propagate.
        try
        {
            ExcelFile excelFile = new ExcelFile();
            ExcelWorksheet worksheet = excelFile.AddWorksheet("");
            int row = 0;
            int col = 0;
            worksheet.SetMargins(0.4, 0.4, 0.6, 0.6, true);   // in inch
            // Column layout: column 0 holds the login name, columns 1 to N hold one narrow column
            // per feature, and three version columns follow. With 3 features, the versions land in
            // columns 4, 5 and 6.
            worksheet.Columns[0].Width = 6000;
            for (int i = 0; i < result.Features.Count; i++) 
            { 
                worksheet.Columns[i + 1].Width = 1250;
            }
            col = result.Features.Count +1;
            worksheet.Columns[col++].Width = 3000; 
            worksheet.Columns[col++].Width = 7500; 
            worksheet.Columns[col++].Width = 12500;
            


            // Titelzeilen
            string titel = MyGlobal.GetTranslation("GlobalHeader-FeatureUsage") + " " + _periodeVon.ToShortDateString() + " " + MyGlobal.GetTranslation("GlobalHeader-bis") + " " + _periodeBis.ToShortDateString();
            worksheet.Cells[0, 0].SetStringLeft(titel).SetBoldBlue();
            row += 2;
            // The header row is tall because the feature names in it are rotated 90 degrees.
            worksheet.Rows[row].Height = 5000;
            worksheet.Cells[row, 0].SetCultureLeft("GlobalHeader-LoginName").SetBold();

            col = 1;
            foreach (string feature in result.Features)
            {
                worksheet.Cells[row, col].SetStringLeft(feature).SetBold().SetRotate90();
                col++;
            }
            // col2 is the first version column, Features.Count + 1, and every data row reuses it.
            int col2 = col;
            worksheet.Cells[row, col++].SetCultureRight("GlobalHeader-VersionClient").SetBold();
            worksheet.Cells[row, col++].SetCultureLeft("GlobalHeader-VersionFramework").SetBold();
            worksheet.Cells[row, col++].SetCultureLeft("GlobalHeader-VersionOs").SetBold();
            // Freezes the title, blank and header rows, so data from A4 down scrolls beneath them.
            worksheet.Panes = new WorksheetPanes(PanesState.Frozen, 0, 3, "A4", PanePosition.BottomLeft);            // Einfrieren, mit Berücksichtigung dieser 3 Zeilen 

            // Data rows start at index 3, directly under the header row.
            row++;

            // Inhaltszeilen     
            foreach (DataExtrasTrackingFeatureUsage obj in result.ExtrasTrackingFeatureUsage)
            {
                worksheet.Cells[row, 0].SetStringLeft(obj.LoginName);
                worksheet.Cells[row, col2].SetStringRight(obj.VersionClient);
                worksheet.Cells[row, col2 + 1].SetStringLeft(obj.VersionFramework);
                worksheet.Cells[row, col2 + 2].SetStringLeft(obj.VersionOs);
                {
                    // Counts are placed by position, so Anzahl[i] must belong to Features[i]. The
                    // loop runs over the length of Anzahl, not over the feature count.
                    for (int i = 0; i < obj.Anzahl.Length; i++)
                    {
                        worksheet.Cells[row, i + 1].SetIntCenter(obj.Anzahl[i]);
                    }
                }
                row++;
            }

            // Summenzeile
            worksheet.Cells[row, 0].SetCultureLeft("GlobalHeader-Summe").SetBold();
            {
                for (int i = 0; i < result.Features.Count; i++)
                {
                    // Each feature column gets a sum over rows 1 to row - 1 of that column. With
                    // two users, the data sits in rows 3 and 4, the sum goes into row 5, and the
                    // range passed is rows 1 to 4.
                    worksheet.Cells[row, i + 1].SetIntSumCenter(1, i + 1, row - 1, i + 1).SetBold();
                }
            }

            excelFile.Save(dlg.FileName, SaveOptions.XlsxDefault);
            TelerikExtensions.MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
        }
        catch (Exception ex)
        {
            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
        }
    }

    public void ChangeZeitraum(int tage)
    {
        // An unknown day count leaves the start date unchanged but still triggers the refresh. The
        // 30 and 90 cases use calendar months, so the span is not always exactly that many days.
        switch (tage)
        {
            case 7: _periodeVon = _periodeBis.AddDays(-7); break;
            case 30: _periodeVon = _periodeBis.AddMonths(-1); break;
            case 90: _periodeVon = _periodeBis.AddMonths(-3); break;
        }
        // Hands the reload to the parent page with RefreshMain, the only action that BeginRefresh
        // and EndRefresh act on.
        Parent.RefreshData(MyExtrasPage.eAction.RefreshMain);
    }
    public int Zeitraum
    {
        get { return _zeitraum; }
        set { SetProperty(ref _zeitraum, value); }
    }
    public bool IsLohnUndGehaltStammdatenserverAktiv
    {
        get { return _isLohnUndGehaltStammdatenserverAktiv; }
        set { SetProperty(ref _isLohnUndGehaltStammdatenserverAktiv, value); }
    }

    public void OnDebug()
    {
        ExtrasRequest request = new ExtrasRequest();
        request.PeriodeVon = _periodeVon;
        request.PeriodeBis = _periodeBis;
        // Loads the recorded exceptions for the current period and shows them in a modal dialog;
        // nothing is shown if the call returns no list.
        ExtrasResult? result = WebApiExtras.Execute(ExtrasRequest.eCommand.SelectExceptionInfo, request);
        if (result?.ExtrasExceptions == null) return;
        DlgExtrasDebugExceptions dlg = new DlgExtrasDebugExceptions(result.ExtrasExceptions);
        dlg.ShowDialog();
    }
}
