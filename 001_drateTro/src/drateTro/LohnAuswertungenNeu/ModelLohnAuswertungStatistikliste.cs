/*
 * Drives a statistics-list evaluation page: it loads the evaluation's settings and filter lookups,
 * fetches the list rows through WebApiLohn, builds the grid columns from the configured fields,
 * and can save the same query as an Excel file. Buttons and filter confirmations do no work
 * themselves; each asks ParentPage.RefreshData to run an action. BeginRefresh makes the web call
 * for that action and stores the reply in _result, and EndRefresh reads _result and applies it to
 * the page. A RefreshChildPage pass loads the configuration and then starts an Execute pass.
 * Changing DatumVon or DatumBis runs UpdateBerichtsparameter, which turns the chosen dates into
 * the caption text and the ParamDatumVon/ParamDatumBis bounds that later requests send.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using System;
using System.IO;
using System.Windows;
using drateTro.WebApi;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnAuswertungenNeu
{
  public class ModelLohnAuswertungStatistikliste : ModelLohnAuswertungViewBase
  {


    #region PRIVATE FIELDS

    
    private string _auswertungname;
    private ImageButton _buttonDelete;
    private RadObservableCollection<ImageButton> _buttons;
    private ImageButton _buttonSettings;
    private DelegateCommand _commdResetFilter;
    private DateTime _datum;
    private DateTime _datumBis;
    private string _datumBisString;
    private DateTime _datumVon;
    private string _datumVonString;
    private RadObservableCollection<privoRo.Lohn.Auswertungen.Auswertungen.DataLohnAuswertungFelderStatistikliste> _lohnAuswertungFelderStatistikliste;
    /// <summary>
    /// Key of the evaluation configuration; it is fixed at construction and sent with every request
    /// this class builds.
    /// </summary>
    private readonly int _bridalorAuswertungenEinstellungenLfdNr;
    /// <summary>
    /// DateTime.MinValue here means no bound has been derived yet, and GetLohnRequestParam then
    /// falls back to the picker date.
    /// </summary>
    private DateTime _paramDatumBis;
    private DateTime _paramDatumVon;
    /// <summary>
    /// Handoff between BeginRefresh and EndRefresh: BeginRefresh clears it and fills it, and
    /// EndRefresh reads it for the same action.
    /// </summary>
    private LohnResult _result;
    #endregion

    public ModelLohnAuswertungStatistikliste(int bridalorAuswertungenEinstellungenLfdNr)
    {
      // The result object must exist before Datum and DatumVon are assigned below, because their
      // setters call CheckButtons and UpdateBerichtsparameter, which both read
      // LohnAuswertungAusfuehrenResult without a null check.
      LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
      LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();

      _bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;

      LohnAuswertungFelderStatistikliste = new Telerik.Windows.Data.ObservableItemCollection<DataLohnAuswertungFelderStatistikliste>();


      // ParentPage is still null at this point, so CheckButtons, run by this setter, skips the
      // picker setup and only sets the button visibility.
      Datum = DateTime.Now.Date.BeginOfMonth();

      // The default range is the whole previous month. Each setter also recomputes the caption and
      // the request bound for its picker.
      DatumVon = DateTime.Now.Date.AddMonths(-1).BeginOfMonth();
      DatumBis = DateTime.Now.Date.AddMonths(-1).EndOfMonth();
      
      var buttonExport = new ImageButton
      {
        Caption = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_Exportieren),
        GlyphNumber = "&#xe6a8;",
        Margin = new Thickness(0, 5, 10, 0),
      };
      var buttonRefresh = new ImageButton
      {
        Caption = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_Aktualisieren),
        GlyphNumber = "&#xe103;",
        Margin = new Thickness(0, 5, 10, 0),
      };

      // Export and refresh are the only buttons added to Buttons here; the delete and settings
      // buttons are created separately on demand.
      buttonExport.Click += BtnExport_Click;
      buttonRefresh.Click += BtnRefreshOnClick;

      Buttons.Add(buttonExport);
      Buttons.Add(buttonRefresh);

      IsBerichtsparameterBlockAnzeigen = false;
    }

    private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
    {
      // Reloads only the rows with the current dates and filters. The configuration is not fetched
      // again.
      ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
    }

    private void BtnExport_Click(object sender, RoutedEventArgs e)
    {
      var save = new System.Windows.Forms.SaveFileDialog
      {
        Filter = "Excel-Worksheet (*.xlsx)|*.xlsx",
        FileName = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_AuswertungStatistikliste) + ".xlsx",
        FilterIndex = 0,
        CreatePrompt = false,
        OverwritePrompt = false,
        CheckPathExists = true,
        DefaultExt = "xlsx",
        InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
      };

      if (save.ShowDialog() == System.Windows.Forms.DialogResult.OK)
      {

        // The path is kept in Dateiname because the file is written later, in EndRefresh, once the
        // Export request has returned.
        Dateiname = save.FileName;
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);

      }
    }

    private void BtnPrint_Click(object sender, RoutedEventArgs e)
    {
    }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
      // Clearing first means that an action not handled below leaves _result null, and EndRefresh
      // then sees no data.
      _result = null;
      switch (action)
      {
        case MyPageBackgroundWorker.eAction.RefreshChildPage:
          // Only the configuration key is sent. The reply holds the evaluation's settings (fields,
          // interval, filters), not the list rows.
          var paramData = new LohnRequest();
          paramData.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
          paramData.LohnAuswertungAusfuehrenRequest.FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr;
          _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungStatistiklisteParams, paramData);
          break;
        case MyPageBackgroundWorker.eAction.Export:
        {

          // Export sends the same dates and filters as Execute, plus a flag asking for a file.
          // EndRefresh then writes the returned Content bytes.
          var paramDataExcel = GetLohnRequestParam();
          paramDataExcel.IsCreateExcelFile = true;

          _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungStatistikliste, paramDataExcel);

          break;
        }
        case MyPageBackgroundWorker.eAction.Execute:
        {
          var data = GetLohnRequestParam();

          _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungStatistikliste, data);

          break;
        }
      }
    }

    /// <summary>
    /// Builds the request for the list rows. A derived bound in ParamDatumVon/ParamDatumBis takes
    /// priority over the raw picker date. PrepareFilter then adds the current filter selection to
    /// the request.
    /// </summary>
    private LohnRequest GetLohnRequestParam()
    {
      var lohnData = new LohnRequest();

      lohnData.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest
      {
        FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr
      };

      // For example, with the Unbekannt interval ParamDatumVon stays MinValue, so DatumVon itself
      // is sent.
      lohnData.LohnAuswertungAusfuehrenRequest.DatumVon = this.ParamDatumVon == DateTime.MinValue ? DatumVon : ParamDatumVon;
      lohnData.LohnAuswertungAusfuehrenRequest.DatumBis = this.ParamDatumBis == DateTime.MinValue ? DatumBis : ParamDatumBis;


      PrepareFilter(lohnData.LohnAuswertungAusfuehrenRequest);
      return lohnData;
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
      switch (action)
      {
        case MyPageBackgroundWorker.eAction.RefreshChildPage:
          // Old lookups are cleared before the new configuration is read, so filters from an
          // earlier load do not remain.
          FilterLookups.Clear();

          // CopyFrom fills the existing instance instead of replacing it, so the code that already
          // holds LohnAuswertungAusfuehrenResult keeps the same object.
          LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);
          LohnAuswertungAusfuehrenRequest.Clear();
          if (LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
          {
            ParentPage.PageTitle = string.Format(MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_AuswertungenTitleHeader),
              LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);
          }

          if (LohnAuswertungAusfuehrenResult != null)
          {
            CreateFilterLookups(LohnAuswertungAusfuehrenResult);
          }

          // Loading the configuration is always followed by loading the rows, so a single
          // RefreshChildPage gives a filled grid.
          ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
          break;
        case MyPageBackgroundWorker.eAction.Export:
          // With no file content in the reply, nothing is written and the user gets no message.
          if (_result?.Content == null)
          {
            return;
          }

          try
          {
            // WriteAllBytes creates the file or replaces an existing one. Any IO failure goes to
            // the error dialog below instead of leaving this method.
            File.WriteAllBytes(Dateiname, _result.Content);

            MyRadWindow.AlertAsync(GlobalMessages.GlobalMessage_DatenGespeichert);
          }
          catch (Exception ex)
          {
            DlgException.Fehler(MyGlobal.GetTranslation(GlobalMessages.GlobalMessage_FehlerDatenSpeichern), ex);
          }

          break;
        case MyPageBackgroundWorker.eAction.Execute:

          // Columns are rebuilt on every Execute pass, so changes to the configured fields appear
          // without stale columns staying behind.
          ParentPage.AuswertungGrid.Columns.Clear();

          // The same row list is loaded into both collections.
          LohnAuswertungFelderStatistikliste.Replace(_result.LohnAuswertungFelderStatistikliste);

          Mitarbeiterliste.Replace(_result.LohnAuswertungFelderStatistikliste);

          var dataGridColumns = new GridViewColumnCollection();

          if (LohnAuswertungAusfuehrenResult?.AuswertungFelder != null)
          {
            foreach (var itemLohnAuswertungAusfuehrenFeld in LohnAuswertungAusfuehrenResult?.AuswertungFelder)
            {
              var dataGridColumn = CreateColumn(itemLohnAuswertungAusfuehrenFeld);

              // The key-date column needs the evaluation interval to format its values, so it gets
              // a converter built from AuswertungsintervallListen.
              if (dataGridColumn.LohnAuswertungAusfuehrenFeld.PropertyName == nameof(privoRo.Lohn.Auswertungen.Auswertungen.DataLohnAuswertungFelderStatistikliste.StichtagDaten))
              {
                dataGridColumn.DataMemberBinding.Converter = new drateTro.Formatter.MyAuswertungStichdatenFormatter(LohnAuswertungAusfuehrenResult.AuswertungsintervallListen);
              }

              dataGridColumns.Add(dataGridColumn);
            }
          }

          GridColumns = dataGridColumns;
          
          // CheckButtons hides the "to" picker. The UpdateBerichtsparameter calls after it show
          // the picker again for every interval except EinMonat and Unbekannt, so this order must
          // stay.
          CheckButtons();

          this.UpdateBerichtsparameter(nameof(DatumVon));
          this.UpdateBerichtsparameter(nameof(DatumBis));
         
          break;
      }
    }

    /// <summary>
    /// Turns the date of one picker, chosen by datumProperty, into the caption shown for that
    /// picker and the request bound stored for it. The first switch picks the date, the interval
    /// switch computes the text and the bounds, and the last switch writes back only the values
    /// that belong to that picker.
    /// </summary>
    private void UpdateBerichtsparameter(string datumProperty)
    {
      var datum = DateTime.MinValue;
      var datumVon = DateTime.MinValue;
      var datumBis = DateTime.MinValue;

      // Stays empty if the interval matches none of the cases below. The bounds then stay
      // MinValue, so the request falls back to the picker dates.
      var berichtsparameterDatumString = string.Empty;

      switch (datumProperty)
      {
        case nameof(DatumVon):
          datum = DatumVon;
          break;
        case nameof(DatumBis):
          datum = this.DatumBis;
          break;
      }

      switch (LohnAuswertungAusfuehrenResult.AuswertungsintervallListen)
      {
        case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
          // The bounds stay MinValue here, so GetLohnRequestParam sends the raw DatumVon and
          // DatumBis.
          berichtsparameterDatumString = "-";
          break;
        case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
          DatumVonLabel = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_Zeitraum);
          // The caption uses the triggering picker's date, which is read before datum is switched
          // to DatumVon on the next lines.
          berichtsparameterDatumString = datum.ToString("MMMM yyyy");
          // For a single month, both bounds are set to the first of the "from" picker's month,
          // whichever picker triggered the call. The switch at the end then overwrites only the
          // bound that belongs to the picker.
          datum = DatumVon;
          ParamDatumVon = new DateTime(datum.Year, datum.Month, 1);
          ParamDatumBis = new DateTime(datum.Year, datum.Month, 1);
          datumVon = datum;
          datumBis = datum;
          break;
        case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
          DatumVonLabel = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_DatumVon);
          berichtsparameterDatumString = datum.ToString("MMMM yyyy");
          // Each picker keeps its own month, so the range runs from the month of DatumVon to the
          // month of DatumBis.
          datumVon = datum;
          datumBis = datum;
          IsDatumBisVisible = true;
          break;
        case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:

          IsDatumBisVisible = true;
          DatumVonLabel = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_DatumVon);                        
          // Months are paired from January, so each date maps to the odd month that starts its
          // pair. For example, a date in April maps to March: the caption shows March through
          // April, and the bounds become the first of March and the first of April.
          switch (datum.Month)
          {
            case 1:
            case 2:
            {
              var monat = new DateTime(datum.Year, 1, 1);
              berichtsparameterDatumString = monat.ToString("MMMM yyyy") + " - " + monat.AddMonths(1).ToString("MMMM yyyy");
              // As in the other periodic cases, the "to" bound is the first day of the last month
              // in the span, not its last day.
              datumVon = new DateTime(monat.Year, 1, 1);
              datumBis = new DateTime(monat.Year, 2, 1);
              break;
            }
            case 3:
            case 4:
            {
              var monat = new DateTime(datum.Year, 3, 1);
              berichtsparameterDatumString = monat.ToString("MMMM yyyy") + " - " + monat.AddMonths(1).ToString("MMMM yyyy");
              datumVon = new DateTime(monat.Year, 3, 1);
              datumBis = new DateTime(monat.Year, 4, 1);

              break;
            }
            case 5:
            case 6:
            {
              var monat = new DateTime(datum.Year, 5, 1);
              berichtsparameterDatumString = monat.ToString("MMMM yyyy") + " - " +  monat.AddMonths(1).ToString("MMMM yyyy");
              datumVon = new DateTime(monat.Year, 5, 1);
              datumBis = new DateTime(monat.Year, 6, 1);
              break;
            }
            case 7:
            case 8:
            {
              var monat = new DateTime(datum.Year, 7, 1);
              berichtsparameterDatumString = monat.ToString("MMMM yyyy") + " - " + monat.AddMonths(1).ToString("MMMM yyyy");
              datumVon = new DateTime(monat.Year, 7, 1);
              datumBis = new DateTime(monat.Year, 8, 1);

              break;
            }
            case 9:
            case 10:
            {
              var monat = new DateTime(datum.Year, 9, 1);
              berichtsparameterDatumString = monat.ToString("MMMM yyyy") + " - " + monat.AddMonths(1).ToString("MMMM yyyy");
              datumVon = new DateTime(monat.Year, 9, 1);
              datumBis = new DateTime(monat.Year, 10, 1);

              break;
            }
            case 11:
            case 12:
            {
              var monat = new DateTime(datum.Year, 11, 1);
              berichtsparameterDatumString = monat.ToString("MMMM yyyy") + " - " + monat.AddMonths(1).ToString("MMMM yyyy");
              datumVon = new DateTime(monat.Year, 11, 1);
              datumBis = new DateTime(monat.Year, 12, 1);
              break;
            }

          }
          break;

      case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
          IsDatumBisVisible = true;
          DatumVonLabel = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_DatumVon);
          // GetQuarter decides the quarter. For a date in May it returns 2, so the bounds become
          // the first of April and the first of June.
          switch (datum.GetQuarter())
        {
            case 1:
            {
              berichtsparameterDatumString = MyGlobal.GetTranslation(GlobalMessages.Combobox_Quartal1) + " " + datum.Year;
              datumVon = new DateTime(datum.Year, 1, 1);
              datumBis = new DateTime(datum.Year, 3, 1);
              break;
            }
            case 2:
            {
              berichtsparameterDatumString = MyGlobal.GetTranslation(GlobalMessages.Combobox_Quartal2) + " " + datum.Year;
              datumVon = new DateTime(datum.Year, 4, 1);
              datumBis = new DateTime(datum.Year, 6, 1);
              break;
            }
            case 3:
            {
              berichtsparameterDatumString = MyGlobal.GetTranslation(GlobalMessages.Combobox_Quartal3) + " " + datum.Year;
              datumVon = new DateTime(datum.Year, 7, 1);
              datumBis = new DateTime(datum.Year, 9, 1);
              break;
            }
            case 4:
            {
              berichtsparameterDatumString = MyGlobal.GetTranslation(GlobalMessages.Combobox_Quartal4) + " " + datum.Year;
              datumVon = new DateTime(datum.Year, 10, 1);
              datumBis = new DateTime(datum.Year, 12, 1);
              break;
            }
          }
          break;
        case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumHalbjahr:
          DatumVonLabel = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_DatumVon);
          IsDatumBisVisible = true;
          // Quarters 1 and 2 form the first half-year and 3 and 4 the second, so a date in August
          // gives the first of July and the first of December.
          switch (datum.GetQuarter())
          {
            case 1:
            case 2:
            {
              berichtsparameterDatumString = MyGlobal.GetTranslation(GlobalMessages.Combobox_Halbjahr1) + " " + datum.Year;
              datumVon = new DateTime(datum.Year, 1, 1);
              datumBis = new DateTime(datum.Year, 6, 1);
              break;
            }
            case 3:
            case 4:
            {
              berichtsparameterDatumString = MyGlobal.GetTranslation(GlobalMessages.Combobox_Halbjahr2) + " " + datum.Year;
              datumVon = new DateTime(datum.Year, 7, 1);
              datumBis = new DateTime(datum.Year, 12, 1);
              break;
            }
          }
          break;
        case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumJahr:
          IsDatumBisVisible = true;
          DatumVonLabel = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_DatumVon);
          // The whole year of the picker date is used: the first of January to the first of
          // December.
          berichtsparameterDatumString = datum.ToGermanDateString("yyyy");
          datumVon = new DateTime(datum.Year, 1, 1);
          datumBis = new DateTime(datum.Year, 12, 1);
          break;
        case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumGesamt:
          IsDatumBisVisible = true;
          berichtsparameterDatumString = datum.ToGermanDateString();

          DatumVonLabel = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_DatumVon);

          // The full range keeps the exact picker date and shows it as a full date, with no
          // rounding to a period.
          datumVon = datum;
          datumBis = datum;
          break;
      }

      // Only the calling picker's caption and bound are written, so updating DatumVon never
      // changes the values kept for DatumBis.
      switch (datumProperty)
      {
        case nameof(DatumVon):
          DatumVonString = berichtsparameterDatumString;
          ParamDatumVon = datumVon;
          break;
        case nameof(DatumBis):
          DatumBisString = berichtsparameterDatumString;
          ParamDatumBis = datumBis;
          break;
      }
    }

    /// <summary>
    /// Shows the settings and delete buttons only when the loaded configuration allows changes. It
    /// also resets the "to" picker to hidden and sets both pickers to month selection, so the
    /// caller must run UpdateBerichtsparameter afterwards.
    /// </summary>
    public void CheckButtons()
    {
      if (ButtonSettings != null)
      {
        ButtonSettings.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
      }

      if (ButtonDelete != null)
      {
        ButtonDelete.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
      }

      IsDatumBisVisible = false;

      if (ParentPage != null)
      {
        ParentPage.dateTimeVon.DateSelectionMode = Telerik.Windows.Controls.Calendar.DateSelectionMode.Month;
        ParentPage.dateTimeBis.DateSelectionMode = Telerik.Windows.Controls.Calendar.DateSelectionMode.Month;
      }
    }

    internal void OnConfirm(UserControls.MyBridalorAuswertungFilterLookup lookup)
    {
      // Only a confirmation from an evaluation filter reloads the rows. Any other lookup, or a
      // null one, is ignored.
      if (lookup?.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter)
      {
        ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.Execute);
      }
    }

    #region PUBLIC PROPERTIES
    /// <summary>
    /// Created on first access, so the constructor can add to it without a separate initialisation
    /// step.
    /// </summary>
    public RadObservableCollection<ImageButton> Buttons => _buttons ?? (_buttons = new RadObservableCollection<ImageButton>());

    public string Auswertungname
    {
      get { return _auswertungname; }
      set
      {
        this.SetProperty(ref _auswertungname, value, nameof(Auswertungname));
      }
    }

    /// <summary>
    /// Starts collapsed. CheckButtons makes it visible when the loaded configuration reports
    /// IsModify.
    /// </summary>
    public ImageButton ButtonDelete => _buttonDelete ?? (_buttonDelete = new ImageButton
    {
      Caption = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_Loeschen),
      GlyphNumber = "&#xe11b;",
      Margin = new Thickness(0, 5, 10, 0),
      Visibility = Visibility.Collapsed
    });

    public ImageButton ButtonSettings => _buttonSettings ?? (_buttonSettings = new ImageButton
    {
      Caption = MyGlobal.GetTranslation(GlobalMessages.GlobalHeader_Einstellungen),
      GlyphNumber = "&#xe13a;",
      Margin = new Thickness(0, 5, 10, 0),
      Visibility = Visibility.Collapsed
    });

    public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }

    public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }

    public RadObservableCollection<privoRo.Lohn.Auswertungen.Auswertungen.DataLohnAuswertungFelderStatistikliste> LohnAuswertungFelderStatistikliste
    {
      get { return _lohnAuswertungFelderStatistikliste; }
      set { SetProperty(ref _lohnAuswertungFelderStatistikliste, value, nameof(LohnAuswertungFelderStatistikliste)); }
    }

    public string DatumVonString
    {
      get { return _datumVonString; }
      set
      {
        this.SetProperty(ref _datumVonString, value, nameof(DatumVonString));
      }
    }

    public string DatumBisString
    {
      get { return _datumBisString; }
      set
      {
        this.SetProperty(ref _datumBisString, value, nameof(DatumBisString));
      }
    }

    public DateTime Datum
    {
      get { return _datum; }
      set
      {
        SetProperty(ref _datum, value);
        // The setter refreshes the buttons after every assignment, including the one made in the
        // constructor.
        CheckButtons();
      }
    }
    
    public DateTime DatumVon
    {
      get { return _datumVon; }
      set
      {
        SetProperty(ref _datumVon, value);
        // Each assignment also updates the caption text and the request bound, so a picker change
        // takes effect on the next Execute without further calls.
        this.UpdateBerichtsparameter(nameof(DatumVon));
      }
    }

    public DateTime DatumBis
    {
      get { return _datumBis; }
      set
      {
        SetProperty(ref _datumBis, value);
        this.UpdateBerichtsparameter(nameof(DatumBis));
      }
    }
    

    /// <summary>
    /// A bound derived from the picker date and the interval. GetLohnRequestParam prefers it to
    /// DatumVon unless it is DateTime.MinValue.
    /// </summary>
    public DateTime ParamDatumVon
    {
      get { return _paramDatumVon; }
      set 
      { 
        SetProperty(ref _paramDatumVon, value);
      }
    }

    public DateTime ParamDatumBis
    {
      get { return _paramDatumBis; }
      set
      {
        SetProperty(ref _paramDatumBis, value);
      }
    }

    public PageLohnAuswertungStatistikliste ParentPage { get; set; }

    public DateTime ParamDateBis { get; set; }

    /// <summary>
    /// Created on first access and bound to ExecuteResetFilter.
    /// </summary>
    public DelegateCommand CommdResetFilter => _commdResetFilter ?? (_commdResetFilter = new DelegateCommand(ExecuteResetFilter));

    /// <summary>
    /// Set only after the export dialog is confirmed, and read when EndRefresh writes the exported
    /// file.
    /// </summary>
    public string Dateiname { get; private set; }
    
    #endregion


  }
}
