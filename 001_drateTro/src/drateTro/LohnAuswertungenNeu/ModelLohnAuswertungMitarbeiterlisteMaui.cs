/*
 * Drives a payroll employee-list report: the constructor sets up Export and Refresh toolbar
 * buttons and selects the previous-month preset. Each refresh runs BeginRefresh, which queries
 * WebApiLohn, and then EndRefresh, which applies the answer; the shared _result field carries the
 * response from one to the other. A RefreshChildPage pass loads the report's parameters, filter
 * lookups and title, then starts an Execute pass that fetches the employee rows and rebuilds the
 * grid columns. Export repeats the list query with Excel output and writes the returned bytes to
 * the file chosen in the dialog. The period flows from SelectedZeitraum through
 * UpdateDatumZeitraum into DatumVon and DatumBis, whose setters call UpdateBerichtsparameter to
 * derive the display strings and the Param dates that GetLohnRequestParam sends.
 */
namespace drateTro.LohnAuswertungenNeu
{
  using System;
  using System.Collections.Generic;
  using System.ComponentModel;
  using System.IO;
  using System.Linq;
  using System.Windows;
  using System.Windows.Controls;
  using System.Windows.Forms;

  using drateTro.GlobalPages;
  using drateTro.Global;
  using drateTro.LohnAuswertungenPagesNeu;
  using drateTro.TelerikExtensions;
  using drateTro.UserControls;
  using drateTro.WebApi;

  using privoRo.Global;
  using MyGlobal = drateTro.Global.MyGlobal;
  using privoRo.Lohn;
  using privoRo.Lohn.Auswertungen.Ausfuehren;
  using privoRo.Lohn.Auswertungen.Auswertungen;
  using privoRo.Lohn.Auswertungen.Einstellungen;

  using Telerik.Windows.Controls.GridView;
  using Telerik.Windows.Data;
  using Telerik.Windows.Documents.Spreadsheet.Utilities;

  public class ModelLohnAuswertungMitarbeiterlisteMaui : ModelLohnAuswertungViewBase
  {
    /// <summary>
    /// Key of the stored evaluation setting; it goes into every request built in BeginRefresh and
    /// GetLohnRequestParam and does not change after construction.
    /// </summary>
    private readonly int _bridalorAuswertungenEinstellungenLfdNr;

    private string _datumVonString;
    private string _datumBisString;
    private string _auswertungname;
    private ImageButton _buttonDelete;
    private RadObservableCollection<MyLBToolbarButton> _buttons;
    private ImageButton _buttonSettings;

    /// <summary>
    /// Response written by BeginRefresh and read by EndRefresh for the same action; it is reset to
    /// null at the start of every BeginRefresh, so an earlier response cannot be reused.
    /// </summary>
    private LohnResult _result;
    /// <summary>
    /// DateTime.MinValue here means no derived value, in which case GetLohnRequestParam sends
    /// DatumVon or DatumBis instead.
    /// </summary>
    private DateTime _paramDatumVon;
    private DateTime _paramDatumBis;
    private DateTime _datumVon;
    private DateTime _datumBis;

    public ModelLohnAuswertungMitarbeiterlisteMaui(int bridalorAuswertungenEinstellungenLfdNr)
    {
      // Created once here because later code copies into them (CopyFrom, Clear) rather than
      // replacing them.
      this.LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
      this.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
      this._bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;

      MyLBToolbarButton btnExport = new MyLBToolbarButton { Content = MyGlobal.GetTranslation("GlobalHeader-Exportieren"), Unicode = MyLBImageButtonIconType.FileExport, Margin = new Thickness(0, 5, 10, 0) };
      MyLBToolbarButton btnRefresh = new MyLBToolbarButton { Content = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"), Unicode = "refresh", Margin = new Thickness(0, 5, 10, 0) };

      // Both handlers end in ParentPage.RefreshData, so ParentPage must be assigned before the
      // buttons can be clicked.
      btnExport.Click += BtnExport_Click;
      btnRefresh.Click += this.BtnRefreshOnClick;

      this.Buttons.Add(btnExport);
      this.Buttons.Add(btnRefresh);

      this.ConfirmFilter += this.OnConfirmFilter;
      // If TableDatumZeitraum is null or lacks this preset, SelectedZeitraum becomes null, but the
      // dates are still set below.
      this.SelectedZeitraum = this.TableDatumZeitraum?.FirstOrDefault(a =>
        a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetzterMonat);

      // The PropertyChanged handler is attached only after this, so selecting the preset above did
      // not set any dates; they are set here for the same preset.
      this.UpdateDatumZeitraum(MyGlobalEnums.eDatumZeitraumArt.LetzterMonat);

      // Property für Datum Zeitraum prüfen
      this.PropertyChanged += ModelLohnAuswertungMitarbeiterlisteMaui_PropertyChanged;
    }

    /// <summary>
    /// Keeps the dates in step with the chosen preset; a null selection is ignored, and so is any
    /// preset without a case in UpdateDatumZeitraum, leaving the last dates in place.
    /// </summary>
    private void ModelLohnAuswertungMitarbeiterlisteMaui_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      if (e.PropertyName == nameof(SelectedZeitraum) && this.SelectedZeitraum != null)
      {
        this.UpdateDatumZeitraum(this.SelectedZeitraum.Wert);
      }
    }

    private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
    {
      // Runs only the Execute pass, so the filter lookups, title and parameters from the last
      // RefreshChildPage pass stay as they are and only rows and columns are rebuilt.
      this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
    }

    private void BtnExport_Click(object sender, RoutedEventArgs e)
    {
      // Only .xlsx is offered and OverwritePrompt is off; the file itself is written in EndRefresh
      // once the server returns the workbook bytes, and File.WriteAllBytes replaces an existing
      // file.
      SaveFileDialog saveFileDialog = new SaveFileDialog
      {
        Filter = "Excel-Worksheet (*.xlsx)|*.xlsx",
        FileName = MyGlobal.GetTranslation("GlobalHeader-AuswertungMitarbeiterliste") + ".xlsx",
        FilterIndex = 0,
        CreatePrompt = false,
        OverwritePrompt = false,
        CheckPathExists = true,
        DefaultExt = "xlsx",
        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
      };

      // On cancel nothing happens and Dateiname keeps its previous value.
      if (saveFileDialog.ShowDialog() == DialogResult.OK)
      {
        // Kept in a property because EndRefresh, which writes the file, reads it back in a
        // separate call.
        this.Dateiname = saveFileDialog.FileName;
        this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
      }
    }

    private void BtnPrint_Click(object sender, RoutedEventArgs e)
    {
    }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      this._result = null;
      switch (action)
      {
        case MyPageBackgroundWorker.eAction.RefreshChildPage:
          // The parameter query sends only the setting key, with no dates or filters; its result
          // is what later defines the filters, columns and period handling.
          LohnRequest requestBlock = new LohnRequest();
          requestBlock.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
          requestBlock.LohnAuswertungAusfuehrenRequest.FkBridalorAuswertungenEinstellungenLfdNr = this._bridalorAuswertungenEinstellungenLfdNr;
          this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungMitarbeiterlisteMauiParams, requestBlock);
          break;
        case MyPageBackgroundWorker.eAction.Export:
          {
            LohnRequest request = this.GetLohnRequestParam();
            // Same request as Execute plus IsCreateExcelFile; the Content of the response is what
            // EndRefresh writes to disk.
            request.IsCreateExcelFile = true;
            this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungMitarbeiterlisteMaui, request);
            break;
          }
        case MyPageBackgroundWorker.eAction.Execute:
          {
            LohnRequest request = this.GetLohnRequestParam();
            this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungMitarbeiterlisteMaui, request);
          }
          // Remembers the chosen preset so EndRefresh can select it again after
          // UpdateComboZeitraum has rebuilt the preset list.
          this.StateZeitraum = this.SelectedZeitraum?.Wert;
          break;
      }
    }

    /// <summary>
    /// Example: with interval ZeitraumQuartal, ParamDatumVon stays MinValue and the request carries
    /// DatumVon as is; with ZeitraumMonatlich it carries the date UpdateBerichtsparameter copied
    /// into ParamDatumVon.
    /// </summary>
    private LohnRequest GetLohnRequestParam()
    {
      LohnRequest request = new LohnRequest { LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest { FkBridalorAuswertungenEinstellungenLfdNr = this._bridalorAuswertungenEinstellungenLfdNr } };
      request.LohnAuswertungAusfuehrenRequest.DatumVon = this.ParamDatumVon == DateTime.MinValue ? this.DatumVon : this.ParamDatumVon;
      request.LohnAuswertungAusfuehrenRequest.DatumBis = this.ParamDatumBis == DateTime.MinValue ? this.DatumBis : this.ParamDatumBis;

      // The filter settings are added last, through the base class, onto the same request object
      // that is returned.
      this.PrepareFilter(request.LohnAuswertungAusfuehrenRequest);
      return request;
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      switch (action)
      {
        case MyPageBackgroundWorker.eAction.RefreshChildPage:
          // Cleared before CreateFilterLookups rebuilds them, so loading the parameters again does
          // not add the filters twice.
          this.FilterLookups.Clear();
          this.LohnAuswertungAusfuehrenResult.CopyFrom(this._result?.LohnAuswertungAusfuehrenResult);
          this.LohnAuswertungAusfuehrenRequest.Clear();

          // Block anzeigen für Parameter
          this.IsBerichtsparameterBlockAnzeigen = this.LohnAuswertungAusfuehrenResult.IsListeMitZeitraum;

          //Ändern der Überschrift in der Navigation
          if (this.LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal !=
              null)
          {
            // The translated header is a format string whose placeholder receives the report's
            // global name.
            ParentPage.PageTitle = string.Format(
              MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"),
              this.LohnAuswertungAusfuehrenResult?.Bezeichnung
                ?.BezeichnungGlobal);
          }
          //Update Columns
          if (this.LohnAuswertungAusfuehrenResult != null)
            CreateFilterLookups(this.LohnAuswertungAusfuehrenResult);

          // Grunddaten laden
          this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);

          break;
        case MyPageBackgroundWorker.eAction.Export:
          // A response without Content ends the export without a file and without any message.
          if (this._result?.Content == null)
          {
            break;
          }

          try
          {
            // Write errors such as a locked file or missing rights land in the catch and are shown
            // as an error dialog.
            File.WriteAllBytes(this.Dateiname, this._result.Content);
            MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
          }
          catch (Exception ex)
          {
            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
          }

          break;
        case MyPageBackgroundWorker.eAction.Execute:

          // Old columns are removed first; the new set is built in a separate collection and
          // handed over in one assignment to GridColumns.
          ParentPage.AuswertungGrid.Columns.Clear();
          // Rows come from the Execute response, while the columns come from AuswertungFelder of
          // the parameter result loaded earlier, so the grid needs both passes to have run.
          Mitarbeiterliste.Replace(this._result.LohnAuswertungFelderMitarbeiterliste);

          var columnCollection = new Telerik.Windows.Controls.GridViewColumnCollection();

          // Without known fields an empty column collection is assigned.
          if(LohnAuswertungAusfuehrenResult?.AuswertungFelder != null)
          {
            foreach (var field in LohnAuswertungAusfuehrenResult?.AuswertungFelder)
            {
              GridViewAuswertungFeldColumn column = CreateColumn(field);
              columnCollection.Add(column);
            }
          }
          
          GridColumns = columnCollection;
          
          // Runs after each Execute, so the settings and delete buttons follow the IsModify flag
          // of the current result.
          this.CheckButtons();

          // Zeitraum filter anzeigen
          if (this.LohnAuswertungAusfuehrenResult.IsListeMitZeitraum)
          {
            // Rebuilding the preset list comes first because restoring StateZeitraum searches
            // FilteredDatumZeitraum; if the stored preset is not in it, SelectedZeitraum becomes
            // null and the handler leaves the dates unchanged.
            UpdateComboZeitraum(MyGlobalEnums.eAuswertungsintervallListen.ZeitraumGesamt);
            if (StateZeitraum.HasValue)
            {
              SelectedZeitraum = FilteredDatumZeitraum?.FirstOrDefault(a =>
                a.Wert == StateZeitraum.GetValueOrDefault());
            }

            // The interval type comes from the parameter result, which can arrive after the dates
            // were set, so the strings and Param dates are recalculated here for the current
            // DatumVon and DatumBis.
            this.UpdateBerichtsparameter(nameof(DatumVon)); // Wird benötigt um die Maske zu aktualisieren.
            this.UpdateBerichtsparameter(nameof(DatumBis)); // Wird benötigt um die Maske zu aktualisieren.
          }


          break;
      }
    }

    

    /// <summary>
    /// Every assignment goes through the DatumVon and DatumBis setters, so each preset triggers two
    /// UpdateBerichtsparameter calls; Heute, Gestern and the BisHeute presets keep the current time
    /// of day, and presets without a case leave both dates as they were.
    /// </summary>
    internal void UpdateDatumZeitraum(MyGlobalEnums.eDatumZeitraumArt zeitraumArt)
    {
      switch (zeitraumArt)
      {
        case MyGlobalEnums.eDatumZeitraumArt.Heute:
          this.DatumVon = DateTime.Now;
          this.DatumBis = DateTime.Now;
          break;

        case MyGlobalEnums.eDatumZeitraumArt.AktuelleWoche:
          (DateTime, DateTime) week = MyDateTimeExtensions.GetCurrentWeekDateRange(DateTime.Now);
          this.DatumVon = week.Item1;
          this.DatumBis = week.Item2;
          break;

        case MyGlobalEnums.eDatumZeitraumArt.AktuellerMonat:
          this.DatumVon = DateTime.Now.BeginOfMonth();
          this.DatumBis = DateTime.Now.EndOfMonth();
          break;

        case MyGlobalEnums.eDatumZeitraumArt.AktuellesQuartal:
          (DateTime, DateTime) quarter = MyDateTimeExtensions.GetQuarterDateRange(DateTime.Now.GetQuarter());
          this.DatumVon = quarter.Item1;
          this.DatumBis = quarter.Item2;
          break;

        case MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr:
          // Year bounds are built directly as midnight on the first and last day of the year.
          this.DatumVon = new DateTime(DateTime.Now.Year, 1, 1);
          this.DatumBis = new DateTime(DateTime.Now.Year, 12, 31);
          break;

        case MyGlobalEnums.eDatumZeitraumArt.AktuellesJahrBisHeute:
          this.DatumVon = new DateTime(DateTime.Now.Year, 1, 1);
          this.DatumBis = DateTime.Now;
          break;

        case MyGlobalEnums.eDatumZeitraumArt.Gestern:
          this.DatumVon = DateTime.Now.AddDays(-1);
          this.DatumBis = DateTime.Now.AddDays(-1);
          break;

        case MyGlobalEnums.eDatumZeitraumArt.LetzteWoche:
          (DateTime, DateTime) prevWeek = MyDateTimeExtensions.GetCurrentWeekDateRange(DateTime.Now.AddDays(-7));
          this.DatumVon = prevWeek.Item1;
          this.DatumBis = prevWeek.Item2;
          break;

        case MyGlobalEnums.eDatumZeitraumArt.LetzterMonat:
          this.DatumVon = DateTime.Now.AddMonths(-1).BeginOfMonth();
          this.DatumBis = DateTime.Now.AddMonths(-1).EndOfMonth();
          break;

        case MyGlobalEnums.eDatumZeitraumArt.LetztesQuartal:
          // Example: in a month of the first quarter prevQuarter is 4 and the range is taken from
          // the previous year via AddYears(-1); in the third quarter prevQuarter is 2 of the
          // current year.
          var prevQuarter = DateTime.Now.GetQuarter() == 1 ? 4 : DateTime.Now.GetQuarter() - 1;
          if (prevQuarter == 4)
          {
            (DateTime, DateTime) prevQuarterDate = MyDateTimeExtensions.GetQuarterDateRange(DateTime.Now.AddYears(-1), prevQuarter);
            this.DatumVon = prevQuarterDate.Item1;
            this.DatumBis = prevQuarterDate.Item2;
          }
          else
          {
            (DateTime, DateTime) prevQuarterDate = MyDateTimeExtensions.GetQuarterDateRange(DateTime.Now, prevQuarter);
            this.DatumVon = prevQuarterDate.Item1;
            this.DatumBis = prevQuarterDate.Item2;
          }

          break;

        case MyGlobalEnums.eDatumZeitraumArt.LetztesJahr:
          this.DatumVon = new DateTime(DateTime.Now.AddYears(-1).Year, 1, 1);
          this.DatumBis = new DateTime(DateTime.Now.AddYears(-1).Year, 12, 31);
          break;

        case MyGlobalEnums.eDatumZeitraumArt.LetztesJahrBisHeute:
          this.DatumVon = new DateTime(DateTime.Now.AddYears(-1).Year, 1, 1);
          this.DatumBis = DateTime.Now;
          break;
      }
    }

    /// <summary>
    /// Reads LohnAuswertungAusfuehrenResult, so it must run after the parameter result has been
    /// copied in; the getters create both buttons on first access.
    /// </summary>
    private void CheckButtons()
    {
      if (this.ButtonSettings != null)
      {
        this.ButtonSettings.Visibility =
          this.LohnAuswertungAusfuehrenResult.IsModify
            ? Visibility.Visible
            : Visibility.Collapsed;
      }

      if (this.ButtonDelete != null)
      {
        this.ButtonDelete.Visibility =
          this.LohnAuswertungAusfuehrenResult.IsModify
            ? Visibility.Visible
            : Visibility.Collapsed;
      }
    }

    private void OnConfirmFilter(object sender,
      MyBridalorAuswertungFilterLookupEventArgs e)
    {
      // Reacts only when the Betriebe filter is confirmed; other filters pass through unchanged.
      if (e?.UserControl != null && e.DataContext != null &&
          e.DataContext.PropName == nameof(DataLohnAuswertungEinstellungenFilter.TableFilterBetriebe))
      {
        // SingleOrDefault throws if more than one Mitarbeiter lookup exists; with none, nothing
        // changes.
        MyBridalorAuswertungFilterLookup lookupMitarbeiter = FilterLookups.SingleOrDefault(a =>
          a.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter { PropName: nameof(DataLohnAuswertungEinstellungenFilter.TableFilterMitarbeiter) });

        if (lookupMitarbeiter != null)
        {
          // Deferred query, evaluated while the employee rows are filtered below; with no Betriebe
          // selected, no employee rows remain.
          IEnumerable<int> selectedMandants = e.DataContext.ItemsSource?.Where(a => a.IsSelected)
            .Select(
              a => a.Primaerschluessel); // Liste der Mandants-Ids welche ausgewählt wurden.

          ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter mitarbeiterDataContext = lookupMitarbeiter.DataContext as ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter;
          // Earlier employee selections are cleared before the list is narrowed, so none of them
          // carries over to the new Betriebe choice.
          mitarbeiterDataContext?.ClearSelectedItems();
          List<DataLohnAuswertungEinstellungenFilterZeile> rows =
            mitarbeiterDataContext?.ItemsSource.Where(
              a => selectedMandants.Contains(a.FkMandantLfdNr)).ToList();

          // Only Items is replaced; ItemsSource keeps all rows, so a later confirmation filters
          // again from the full list.
          lookupMitarbeiter.Items =
            new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(rows);
        }
      }
    }

    /// <summary>
    /// Only the named date is read; the other locals stay MinValue, so each call updates just one
    /// display string and one Param date.
    /// </summary>
    private void UpdateBerichtsparameter(string datumProperty)
    {
      DateTime datumVon = DateTime.MinValue;
      DateTime datumBis = DateTime.MinValue;
      DateTime paramDatumVon = DateTime.MinValue;
      DateTime paramDatumBis = DateTime.MinValue;

      var datumString = "";

      switch (datumProperty)
      {
        case nameof(DatumVon):
          datumVon = this.DatumVon;
          break;
        case nameof(DatumBis):
          datumBis = this.DatumBis;
          break;
      }

      switch (this.LohnAuswertungAusfuehrenResult.AuswertungsintervallListen)
      {
        case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
          datumString = "-";
          break;
        case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
          this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-Zeitraum");
          // For the DatumBis side the local paramDatumBis stays MinValue, so ParamDatumBis ends as
          // MinValue and GetLohnRequestParam sends DatumBis; the exact date goes to ParamDateBis.
          if (datumVon > DateTime.MinValue)
          {
            this.ParamDatumVon = new DateTime(datumVon.Year, datumVon.Month, 1);
            paramDatumVon = datumVon;
          }

          if (datumBis > DateTime.MinValue)
          {
            this.ParamDatumBis = new DateTime(datumBis.Year, datumBis.Month, 1);
            this.ParamDateBis = datumBis;
          }

          break;
        case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
          this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
          if (datumVon > DateTime.MinValue)
          {
            // "MMMM yyyy" gives the full month name and four-digit year in the current culture;
            // only one side is non-MinValue, so at most one of these applies.
            datumString = datumVon.ToString("MMMM yyyy");
          }

          if (datumBis > DateTime.MinValue)
          {
            datumString = datumBis.ToString("MMMM yyyy");
          }

          // Here the Param dates take the exact date, not the first of its month.
          paramDatumVon = datumVon;
          paramDatumBis = datumBis;
          this.IsDatumBisVisible = true;
          break;

        case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:
          this.IsDatumBisVisible = true;
          this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
          if (datumVon > DateTime.MinValue)
          {
            this.ParamDatumVon = new DateTime(datumVon.Year, datumVon.Month, 1);
            paramDatumVon = datumVon;
          }

          if (datumBis > DateTime.MinValue)
          {
            this.ParamDatumBis = new DateTime(datumBis.Year, datumBis.Month, 1);
            paramDatumBis = datumBis;
          }
          break;
        case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
          // No Param dates are derived, so the request uses DatumVon and DatumBis directly and the
          // string stays empty unless a preset is selected.
          this.IsDatumBisVisible = true;
          this.DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
          break;
      }

      // With any preset selected, Benutzerdefiniert included, the string is replaced by month and
      // year of the changed date, even over the "-" of Unbekannt; a DatumVon in March gives
      // "March" plus the year in an English culture.
      if (this.SelectedZeitraum?.Wert != null)
      {
        if (datumVon > DateTime.MinValue)
        {
          datumString = $"{datumVon.ToString("MMMM yyyy")}";
        }
        else if (datumBis > DateTime.MinValue)
        {
          datumString = $"{datumBis.ToString("MMMM yyyy")}";
        }
      }

      // Only the changed side is written back; the other string and Param date keep their values.
      switch (datumProperty)
      {
        case nameof(DatumVon):
          this.DatumVonString = datumString;
          this.ParamDatumVon = paramDatumVon;
          break;
        case nameof(DatumBis):
          this.DatumBisString = datumString;
          this.ParamDatumBis = paramDatumBis;
          break;
      }
    }

    /// <summary>
    /// Setzt den Zeitraum auf Benutzerdefiniert.
    /// </summary>
    internal void SetZeitraumBenutzerdefiniert()
    {
      // UpdateDatumZeitraum has no case for Benutzerdefiniert, so selecting it keeps the dates
      // already entered.
      this.SelectedZeitraum =
        this.TableDatumZeitraum?.FirstOrDefault(a =>
          a.Wert == MyGlobalEnums.eDatumZeitraumArt.Benutzerdefiniert);
    }

    /// <summary>
    /// Display text of the period field, filled only by UpdateBerichtsparameter.
    /// </summary>
    public string DatumVonString
    {
      get => this._datumVonString;
      set => this.SetProperty(ref this._datumVonString, value);
    }

    public string DatumBisString
    {
      get => this._datumBisString;
      set => this.SetProperty(ref this._datumBisString, value);
    }

    /// <summary>
    /// Date actually sent to the server when not MinValue; written only by UpdateBerichtsparameter.
    /// </summary>
    public DateTime ParamDatumVon
    {
      get => this._paramDatumVon;
      set => this.SetProperty(ref this._paramDatumVon, value);
    }

    public DateTime ParamDatumBis
    {
      get => this._paramDatumBis;
      set => this.SetProperty(ref this._paramDatumBis, value);
    }

    /// <summary>
    /// Created on first access; the constructor adds the Export and Refresh buttons to it.
    /// </summary>
    public RadObservableCollection<MyLBToolbarButton> Buttons =>
      this._buttons ?? (this._buttons = new RadObservableCollection<MyLBToolbarButton>());

    public string Auswertungname
    {
      get => this._auswertungname;
      set => this.SetProperty(ref this._auswertungname, value);
    }

    public DateTime DatumVon
    {
      get => this._datumVon;
      set
      {
        // UpdateBerichtsparameter runs on every assignment, even when the value is unchanged, so
        // reapplying a preset always recalculates the display string and Param date.
        this.SetProperty(ref this._datumVon, value);
        this.UpdateBerichtsparameter(nameof(this.DatumVon));
      }
    }

    public DateTime DatumBis
    {
      get => this._datumBis;
      set
      {
        this.SetProperty(ref this._datumBis, value);
        this.UpdateBerichtsparameter(nameof(this.DatumBis));
      }
    }

    /// <summary>
    /// Plain property without change notification; written only in the EinMonat branch and not read
    /// elsewhere in this class.
    /// </summary>
    public DateTime ParamDateBis { get; set; }
    /// <summary>
    /// Set when an Execute request is built and read when its result is applied.
    /// </summary>
    public MyGlobalEnums.eDatumZeitraumArt? StateZeitraum { get; private set; }

    public ImageButton ButtonDelete
    {
      get
      {
        // Created once on first access and collapsed until CheckButtons shows it.
        return this._buttonDelete ??= new ImageButton
        {
          Caption = MyGlobal.GetTranslation("GlobalHeader-Loeschen"),
          GlyphNumber = "&#xe11b;",
          Margin = new Thickness(0, 5, 10, 0),
          Visibility = Visibility.Collapsed
        };
      }
    }

    public ImageButton ButtonSettings
    {
      get
      {
        return this._buttonSettings ??= new ImageButton
        {
          Caption = MyGlobal.GetTranslation("GlobalHeader-Einstellungen"),
          GlyphNumber = "&#xe13a;",
          Margin = new Thickness(0, 5, 10, 0),
          Visibility = Visibility.Collapsed
        };
      }
    }

    /// <summary>
    /// Filled by CopyFrom during the parameter pass; later passes read it for columns, interval
    /// type and IsModify.
    /// </summary>
    public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }
    public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }
    public string Dateiname { get; private set; }
    /// <summary>
    /// Used by both toolbar handlers and by EndRefresh for RefreshData, PageTitle and
    /// AuswertungGrid, so it must be set before any refresh.
    /// </summary>
    public PageLohnAuswertungMitarbeiterlisteMaui ParentPage { get; internal set; }
  }
}
