/*
 * Drives one payroll evaluation view that shows a booking list: it loads the report's parameters,
 * then its rows and grid columns, and exports the same query to an Excel file through a web API.
 * Work is split into BeginRefresh, which sends a request and keeps the reply in _result, and
 * EndRefresh, which applies that reply for the same action. Each refresh of the child page ends by
 * starting an Execute, so parameters are loaded before data. The From/To dates, the period combo
 * and two chosen DATEV booking lists are shared state that feeds every data and export request.
 * The display strings for the dates are rebuilt after each load.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Lohn.Auswertungen.Einstellungen;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using Telerik.Windows.Data;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnAuswertungenNeu
{
    /// <summary>
    /// View model for the booking-list evaluation; the page sets ParentPage and then drives it
    /// through RefreshData, which calls BeginRefresh and EndRefresh.
    /// </summary>
    public class ModelLohnAuswertungBuchungsliste : ModelLohnAuswertungViewBase
    {
        /// <summary>
        /// The settings number passed in keys every request this instance sends; the constructor
        /// also wires the two toolbar buttons and sets the starting date range.
        /// </summary>
        public ModelLohnAuswertungBuchungsliste(int bridalorAuswertungenEinstellungenLfdNr)
        {
            LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
            LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
            _bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;
            LohnAuswertungFelderBuchungsliste = new RadObservableCollection<DataLohnAuswertungFelderBuchungsliste>();

            var buttonExport = new MyLBToolbarButton()
            {
                Content = MyGlobal.GetTranslation("GlobalHeader-Exportieren"),
                Unicode = MyLBImageButtonIconType.FileExport,
                Margin = new Thickness(0, 5, 10, 0),
            };
            var buttonRefresh = new MyLBToolbarButton()
            {
                Content = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"),
                Unicode = "refresh",
                Margin = new Thickness(0, 5, 10, 0),
            };

            buttonExport.Click += BtnExport_Click;
            buttonRefresh.Click += BtnRefreshOnClick;

            Buttons.Add(buttonExport);
            Buttons.Add(buttonRefresh);

            ConfirmFilter += OnConfirmFilter;
            // MyGlobalEnums.TableAuswertungsintervallListen is reached through MyGlobalEnums
            // rather than this instance, so creating this model replaces its contents with the
            // booking list's intervals for every reader of that list.
            MyGlobalEnums.TableAuswertungsintervallListen.Clear();
            MyGlobalEnums.TableAuswertungsintervallListen.AddRange(DataLohnAuswertungEinstellungenBuchungsliste.TableAuswertungsintervall);

            // The handler is attached before SelectedZeitraum is set below. If that assignment
            // raises PropertyChanged, the handler overwrites the current-month dates with the
            // range for LetzterMonat. If TableDatumZeitraum is null or has no such entry, the
            // selection is null and the current-month dates stay.
            PropertyChanged += ModelLohnAuswertungBuchungsliste_PropertyChanged;
            DatumVon = DateTime.Now.BeginOfMonth();
            DatumBis = DateTime.Now.EndOfMonth();
            SelectedZeitraum = TableDatumZeitraum?.FirstOrDefault(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetzterMonat);
        }

        /// <summary>
        /// Keeps DatumVon/DatumBis in step with the period combo; a null selection leaves the dates
        /// as they are.
        /// </summary>
        private void ModelLohnAuswertungBuchungsliste_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(SelectedZeitraum))
            {
                if (SelectedZeitraum != null)
                {
                    UpdateDatumZeitraum(SelectedZeitraum.Wert);
                }
            }
        }

        /// <summary>
        /// Reloads only the data rows, not the report parameters, because it starts at Execute
        /// rather than RefreshChildPage.
        /// </summary>
        private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
        {
            ParentPage.RefreshData(eAction.Execute);
        }

        /// <summary>
        /// Asks for a target .xlsx path and then starts an Export refresh. The file itself is
        /// written later in EndRefresh, from the bytes the server returns. The suggested name comes
        /// from a translated format string filled with the result's AuswertungSubTemplate.
        /// </summary>
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            var name = MyGlobal.GetTranslation("GlobalHeader-AuswertungBuchungsliste");
            string title = string.Format(name, LohnAuswertungAusfuehrenResult.AuswertungSubTemplate);
            string h = title + ".xlsx";
            dlg.FileName = h;

            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            // With no overwrite prompt, an existing file at the chosen path is replaced without
            // asking when File.WriteAllBytes runs in EndRefresh.
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            // SpecialFolder.Personal is the user's Documents folder.
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog() == DialogResult.OK)
            {
                // Stored because EndRefresh(Export) reads the path from this property, not from
                // the dialog.
                Dateiname = dlg.FileName;
                ParentPage.RefreshData(eAction.Export);
            }
        }

        /// <summary>
        /// Only sends the request and keeps the reply; nothing here touches the grid or the combos.
        /// Every action handled here sends one WebApiLohn.Execute call.
        /// </summary>
        public override void BeginRefresh(eAction action)
        {
            // Cleared first, so an action not listed below leaves _result null and EndRefresh sees
            // no stale reply.
            _result = null;
            switch (action)
            {
                // Sends only the settings number, asking for the report's parameters (fields,
                // filters, DATEV booking lists) rather than data rows.
                case eAction.RefreshChildPage:
                    // Prepare db param
                    LohnRequest request = new LohnRequest();
                    request.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
                    request.LohnAuswertungAusfuehrenRequest.FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungBuchungslisteParams, request);
                    break;

                // Same request as Execute with IsCreateExcelFile set, so the reply carries file
                // bytes in Content. StateZeitraum is not updated here.
                case eAction.Export:
                    var requestParams = GetLohnRequestParam();
                    requestParams.IsCreateExcelFile = true;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungBuchungsliste, requestParams);
                    break;

                case eAction.Execute:
                    // Saves the chosen period before the request, so EndRefresh can select it
                    // again after the period combo is rebuilt.
                    StateZeitraum = SelectedZeitraum?.Wert;
                    // Prepare db param
                    var param = GetLohnRequestParam();
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungBuchungsliste, param);
                    break;
            }
        }

        /// <summary>
        /// Builds the data request from the current UI state: the settings number, both chosen
        /// booking-list numbers, and the From/To dates passed through BeginOfMonth and EndOfMonth.
        /// The request is then handed to PrepareFilter before it is returned. Execute and Export
        /// both use this, so they query the same data.
        /// </summary>
        private LohnRequest GetLohnRequestParam()
        {
            var param = new LohnRequest();
            param.LohnAuswertungAusfuehrenRequest =
                new DataLohnAuswertungAusfuehrenRequest()
                {
                    FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr,
                    FkDatevCacheBuchungsliste1LfdNr = SelectedBuchungsliste1,
                    FkDatevCacheBuchungsliste2LfdNr = SelectedBuchungsliste2,
                    DatumVon = DatumVon.BeginOfMonth(),
                    DatumBis = DatumBis.EndOfMonth()
                };

            PrepareFilter(param.LohnAuswertungAusfuehrenRequest);
            return param;
        }

        /// <summary>
        /// Applies the reply for the action that BeginRefresh handled. After RefreshChildPage it
        /// copies the parameters, rebuilds the filter lookups and the booking-list choices, then
        /// starts an Execute at once. Execute refills the rows and columns and restores the period.
        /// Export writes the file.
        /// </summary>
        public override void EndRefresh(eAction action)
        {
            switch (action)
            {
                case eAction.RefreshChildPage:

                    FilterLookups.Clear();

                    // Copied into the existing result object rather than replaced, so anything
                    // bound to LohnAuswertungAusfuehrenResult keeps the same instance. The request
                    // object is then cleared.
                    LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);
                    LohnAuswertungAusfuehrenRequest.Clear();

                    if (LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
                    {
                        ParentPage.PageTitle =
                            string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"),
                                LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);
                    }
                    if (LohnAuswertungAusfuehrenResult != null)
                    {
                        CreateFilterLookups(LohnAuswertungAusfuehrenResult);
                    }

                    TableDatevBuchungslisten = _result.DatevBuchungsliste;
                    // Each combo entry shows the list's period and processing flag joined by " |
                    // ", and carries DatevCacheBuchungslisteLfdNr as its value. That number is
                    // what SelectedBuchungsliste1/2 hold.
                    TableDatevBuchungslistenAuswahlComboboxInt =
                        new RadObservableCollection<DataComboboxAuswahl<int>>(TableDatevBuchungslisten.Select(x =>
                            new DataComboboxAuswahl<int>
                            {
                                Bezeichnung =
                                    x.Zeitraum.ToMonthDateString() + " | " + x.Verarbeitungskennzeichen,
                                Wert = x.DatevCacheBuchungslisteLfdNr
                            }));

                    // Sofort Daten laden
                    ParentPage.RefreshData(eAction.Execute);

                    break;
                case eAction.Execute:

                    // Laden der Daten
                    ParentPage.AuswertungGrid.Columns.Clear();
                    // Rows come from this Execute reply. The column definitions below come from
                    // LohnAuswertungAusfuehrenResult, which only RefreshChildPage fills, so
                    // Execute depends on an earlier RefreshChildPage.
                    LohnAuswertungFelderBuchungsliste.Clear();

                    if (_result?.LohnAuswertungFelderBuchungsliste != null)
                    {
                        LohnAuswertungFelderBuchungsliste.AddRange(_result.LohnAuswertungFelderBuchungsliste);
                    }

                    // Spalten erzeugen
                    var gridColumns = new Telerik.Windows.Controls.GridViewColumnCollection();

                    // A new column collection is built and assigned as a whole; if the result has
                    // no fields, the grid ends up with no columns.
                    if (LohnAuswertungAusfuehrenResult?.AuswertungFelder != null)
                    {
                        foreach (var feld in LohnAuswertungAusfuehrenResult?.AuswertungFelder)
                        {
                            var column = CreateColumn(feld);
                            gridColumns.Add(column);
                        }
                    }
                    GridColumns = gridColumns;

                    // Combobox füllen
                    UpdateComboZeitraum(LohnAuswertungAusfuehrenResult.AuswertungsintervallListen);
                    // Restores the period saved in BeginRefresh, matched against
                    // FilteredDatumZeitraum after UpdateComboZeitraum has run. If no entry
                    // matches, the selection becomes null and the dates are kept.
                    if (StateZeitraum != null)
                    {
                        SelectedZeitraum = FilteredDatumZeitraum?.FirstOrDefault(a => a.Wert == StateZeitraum);
                    }

                    CheckButtons();
                    // Runs last because restoring SelectedZeitraum can move the dates, and the
                    // DatumVon/DatumBis setters overwrite the date strings. These calls give the
                    // interval-specific strings and Param dates the final say.
                    UpdateBerichtsparameter(nameof(DatumVon));
                    UpdateBerichtsparameter(nameof(DatumBis));

                    break;
                case eAction.Export:
                    // A reply without Content ends the export silently, with no file and no
                    // message.
                    if (_result?.Content == null)
                    {
                        return;
                    }

                    try
                    {
                        // Write errors are caught and shown in an error dialog; the success alert
                        // is started without being awaited.
                        File.WriteAllBytes(Dateiname, _result.Content);
                        MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                    }
                    catch (Exception ex)
                    {
                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                    }
                    break;
            }
        }

        /// <summary>
        /// Turns a period choice into concrete From/To dates based on DateTime.Now.
        /// Benutzerdefiniert and any value not listed leave both dates unchanged.
        /// </summary>
        internal void UpdateDatumZeitraum(MyGlobalEnums.eDatumZeitraumArt zeitraumArt)
        {
            switch (zeitraumArt)
            {
                case MyGlobalEnums.eDatumZeitraumArt.Heute:
                    // DateTime.Now keeps the time of day, so both dates carry the current clock
                    // time, not midnight.
                    DatumVon = DateTime.Now;
                    DatumBis = DateTime.Now;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuelleWoche:
                    (DateTime Start, DateTime End) result = DateTime.Now.GetCurrentWeekDateRange();
                    DatumVon = result.Start;
                    DatumBis = result.End;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellerMonat:
                    DatumVon = DateTime.Now.BeginOfMonth();
                    DatumBis = DateTime.Now.EndOfMonth();
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellesQuartal:
                    (DateTime Start, DateTime End) resultQuarter = MyDateTimeExtensions.GetQuarterDateRange(DateTime.Now.GetQuarter());
                    DatumVon = resultQuarter.Start;
                    DatumBis = resultQuarter.End;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr:
                    DatumVon = new DateTime(DateTime.Now.Year, 1, 1);
                    DatumBis = new DateTime(DateTime.Now.Year, 12, 31);
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellesJahrBisHeute:
                    DatumVon = new DateTime(DateTime.Now.Year, 1, 1);
                    DatumBis = DateTime.Now;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.Gestern:
                    DatumVon = DateTime.Now.AddDays(-1);
                    DatumBis = DateTime.Now.AddDays(-1);
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetzteWoche:
                    (DateTime Start, DateTime End) resultLastWeek = DateTime.Now.AddDays(-7).GetCurrentWeekDateRange();
                    DatumVon = resultLastWeek.Start;
                    DatumBis = resultLastWeek.End;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetzterMonat:
                    DatumVon = DateTime.Now.AddMonths(-1).BeginOfMonth();
                    DatumBis = DateTime.Now.AddMonths(-1).EndOfMonth();
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesQuartal:
                    (DateTime Start, DateTime End) resultLastQuarter;
                    // Steps back one quarter, wrapping to the previous year: in quarter 1
                    // lastQuarter is 4 and the range is taken from the year before; in quarter 3
                    // it is 2 in the current year.
                    var lastQuarter = DateTime.Now.GetQuarter() == 1 ? 4 : DateTime.Now.GetQuarter() - 1;
                    if (lastQuarter == 4)
                    {
                        resultLastQuarter = DateTime.Now.AddYears(-1).GetQuarterDateRange(lastQuarter);
                    }
                    else
                    {
                        resultLastQuarter = DateTime.Now.GetQuarterDateRange(lastQuarter);
                    }
                    DatumVon = resultLastQuarter.Start;
                    DatumBis = resultLastQuarter.End;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesJahr:
                    DatumVon = new DateTime((DateTime.Now.AddYears(-1)).Year, 1, 1);
                    DatumBis = new DateTime((DateTime.Now.AddYears(-1)).Year, 12, 31);
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesJahrBisHeute:
                    DatumVon = new DateTime((DateTime.Now.AddYears(-1)).Year, 1, 1);
                    DatumBis = DateTime.Now;
                    break;
            }
        }


        /// <summary>
        /// Rebuilds the display string and the Param date for one side, chosen by datumProperty.
        /// Only that side's Wert variable is loaded; the other stays DateTime.MinValue, so each
        /// "&gt; MinValue" test picks the side being updated. The interval from the last parameter
        /// load decides the label, whether DatumBis is visible, and the value written.
        /// </summary>
        private void UpdateBerichtsparameter(string datumProperty)
        {
            DateTime DatumVonWert = DateTime.MinValue;
            DateTime DatumBisWert = DateTime.MinValue;
            DateTime ParamDatumVonWert = DateTime.MinValue;
            DateTime ParamDatumBisWert = DateTime.MinValue;
            string berichtsparameter = "";

            switch (datumProperty)
            {
                case nameof(DatumVon):
                    DatumVonWert = DatumVon;
                    break;

                case nameof(DatumBis):
                    DatumBisWert = DatumBis;
                    break;
            }

            // Example for ZeitraumMonatlich called with nameof(DatumVon) and DatumVon 17 May:
            // berichtsparameter becomes the month name and year (culture-dependent),
            // DatumVonString gets that text, and ParamDatumVon ends as the full DatumVon value.
            switch (LohnAuswertungAusfuehrenResult.AuswertungsintervallListen)
            {
                case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
                    // For Unbekannt the string is "-" unless a period is selected, in which case
                    // the block below replaces it with the month text.
                    berichtsparameter = "-";
                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-Zeitraum");

                    if (DatumVonWert > DateTime.MinValue)
                    {
                        ParamDatumVon = new DateTime(DatumVonWert.Year, DatumVonWert.Month, 1);
                        ParamDatumVonWert = DatumVonWert;
                    }

                    if (DatumBisWert > DateTime.MinValue)
                    {
                        ParamDatumBis = new DateTime(DatumBisWert.Year, DatumBisWert.Month, 1);
                        ParamDateBis = DatumBisWert;
                    }
                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");

                    if (DatumVonWert > DateTime.MinValue)
                    {
                        berichtsparameter = DatumVonWert.ToString("MMMM yyyy");
                    }
                    if (DatumBisWert > DateTime.MinValue)
                    {
                        berichtsparameter = DatumBisWert.ToString("MMMM yyyy");
                    }

                    ParamDatumVonWert = DatumVonWert;
                    ParamDatumBisWert = DatumBisWert;

                    IsDatumBisVisible = true;
                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:
                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");

                    if (DatumVonWert > DateTime.MinValue)
                    {
                        ParamDatumVon = new DateTime(DatumVonWert.Year, DatumVonWert.Month, 1);
                        ParamDatumVonWert = DatumVonWert;
                    }

                    if (DatumBisWert > DateTime.MinValue)
                    {
                        ParamDatumBis = new DateTime(DatumBisWert.Year, DatumBisWert.Month, 1);
                        ParamDatumBisWert = DatumBisWert;
                    }
                    break;

                // This branch sets no string or Param value, so with no period selected the string
                // stays empty and the Param date for that side is set to DateTime.MinValue.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    break;
            }

            // Any non-null period selection replaces the interval-specific text with the "MMMM
            // yyyy" form of whichever side is being updated.
            if (SelectedZeitraum?.Wert != null)
            {
                if (DatumVonWert > DateTime.MinValue)
                {
                    berichtsparameter = $"{DatumVonWert.ToString("MMMM yyyy")}";
                }
                else if (DatumBisWert > DateTime.MinValue)
                {
                    berichtsparameter = $"{DatumBisWert.ToString("MMMM yyyy")}";
                }
            }
            // Only the side named by datumProperty is written back; the other side's string and
            // Param date are left as they were.
            switch (datumProperty)
            {
                case nameof(DatumVon):
                    DatumVonString = berichtsparameter;
                    ParamDatumVon = ParamDatumVonWert;
                    break;

                case nameof(DatumBis):
                    DatumBisString = berichtsparameter;
                    ParamDatumBis = ParamDatumBisWert;
                    break;
            }
        }
        /// <summary>
        /// Settings and Delete are shown only when the result is marked IsModify, and are collapsed
        /// otherwise.
        /// </summary>
        private void CheckButtons()
        {
            if (ButtonSettings != null)
            {
                ButtonSettings.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
            }
            if (ButtonDelete != null)
            {
                ButtonDelete.Visibility = LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        /// <summary>
        /// When the Betriebe filter is confirmed, narrows the Mitarbeiter filter to employees whose
        /// FkMandantLfdNr is among the selected Betriebe keys. It also clears any employee
        /// selection made before. Other filters trigger nothing here.
        /// </summary>
        private void OnConfirmFilter(object sender, MyBridalorAuswertungFilterLookupEventArgs e)
        {
            if (e?.UserControl != null && e.DataContext != null)
            {
                if (e.DataContext.PropName == nameof(DataLohnAuswertungEinstellungenFilter.TableFilterBetriebe))
                {
                    // SingleOrDefault throws if more than one lookup has the Mitarbeiter PropName;
                    // with none, nothing is narrowed.
                    var control = FilterLookups.SingleOrDefault(a => (a.DataContext as ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter)?.PropName == nameof(DataLohnAuswertungEinstellungenFilter.TableFilterMitarbeiter));
                    if (control != null)
                    {
                        var selectedMandants = e.DataContext.ItemsSource?.Where(a => a.IsSelected).Select(a => a.Primaerschluessel);
                        var datacontext = control.DataContext as ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter;
                        datacontext?.ClearSelectedItems();
                        // Filtering starts from the data context's ItemsSource, which this method
                        // does not change. Only control.Items is replaced, so each confirmation
                        // filters the same full list again instead of narrowing the previous
                        // result.
                        var filteredData = datacontext?.ItemsSource.Where(a => selectedMandants.Contains(a.FkMandantLfdNr)).ToList();
                        control.Items = new RadObservableCollection<DataLohnAuswertungEinstellungenFilterZeile>(filteredData);
                    }
                }
            }
        }

        /// <summary>
        /// Called when a date is edited by hand; it switches the combo to Benutzerdefiniert, which
        /// UpdateDatumZeitraum leaves alone, so the typed dates stay. If that entry is missing, the
        /// selection becomes null, and the handler also skips null.
        /// </summary>
        internal void OnDatumManuellGeaendert()
        {
            SelectedZeitraum = FilteredDatumZeitraum.FirstOrDefault(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.Benutzerdefiniert);
        }

        /// <summary>
        /// Opens a picker over a copy of the loaded booking lists. The chosen list's number is
        /// stored in the slot that matches the control that raised the event. A cancelled dialog, a
        /// non-lookup source or an empty choice changes nothing.
        /// </summary>
        internal void LookupDatevBuchungslisten(RoutedEventArgs e)
        {
            DlgDatevBuchungslisteAuswaehlen dlg = new DlgDatevBuchungslisteAuswaehlen(TableDatevBuchungslisten?.ToList());
            if (dlg.ShowDialog() == true)
            {
                if (e.Source is MyBridalorComboboxAuswahlIntLookup control)
                {
                    if (dlg.Auswahl != null)
                    {
                        // Only these two control names are mapped; a lookup with any other name is
                        // ignored.
                        switch (control.Name)
                        {
                            case "lookupBuchungsliste1":
                                SelectedBuchungsliste1 = dlg.Auswahl.DatevCacheBuchungslisteLfdNr;
                                control.UpdateWert(dlg.Auswahl.DatevCacheBuchungslisteLfdNr);
                                break;
                            case "lookupBuchungsliste2":
                                SelectedBuchungsliste2 = dlg.Auswahl.DatevCacheBuchungslisteLfdNr;
                                control.UpdateWert(dlg.Auswahl.DatevCacheBuchungslisteLfdNr);
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Created on first access; the constructor adds the Export and Refresh buttons through
        /// this getter.
        /// </summary>
        public RadObservableCollection<MyLBToolbarButton> Buttons => _buttons ?? (_buttons = new RadObservableCollection<MyLBToolbarButton>());

        public string Auswertungname
        {
            get => _auswertungname;
            set => SetProperty(ref _auswertungname, value);
        }

        public DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>? SelectedAuswertungZeitraum
        {
            get => _selectedAuswertungZeitraum;
            set => SetProperty(ref _selectedAuswertungZeitraum, value);
        }

        public List<DataDatevBuchungsliste> TableDatevBuchungslisten
        {
            get => _tableDatevBuchungslisten;
            set => SetProperty(ref _tableDatevBuchungslisten, value);
        }

        public RadObservableCollection<DataComboboxAuswahl<int>> TableDatevBuchungslistenAuswahlComboboxInt
        {
            get => _tableDatevBuchungslistenAuswahlComboboxInt;
            set => SetProperty(ref _tableDatevBuchungslistenAuswahlComboboxInt, value);
        }

        /// <summary>
        /// Sent as FkDatevCacheBuchungsliste1LfdNr; it stays 0 until a list is picked in
        /// LookupDatevBuchungslisten.
        /// </summary>
        public int SelectedBuchungsliste1
        {
            get => _selectedBuchungsliste1;
            set => SetProperty(ref _selectedBuchungsliste1, value);
        }

        public int SelectedBuchungsliste2
        {
            get => _selectedBuchungsliste2;
            set => SetProperty(ref _selectedBuchungsliste2, value);
        }

        public string? DatumVonString
        {
            get => _datumVonString;
            set => SetProperty(ref _datumVonString, value);
        }

        public string? DatumBisString
        {
            get => _datumBisString;
            set => SetProperty(ref _datumBisString, value);
        }

        /// <summary>
        /// Setting the date also resets DatumVonString to "MMMM yyyy". UpdateBerichtsparameter can
        /// later replace that text depending on the interval.
        /// </summary>
        public DateTime DatumVon
        {
            get => _datumVon;
            set
            {
                SetProperty(ref _datumVon, value);
                DatumVonString = DatumVon.ToString("MMMM yyyy");
            }
        }

        public DateTime DatumBis
        {
            get => _datumBis;
            set
            {
                SetProperty(ref _datumBis, value);
                DatumBisString = DatumBis.ToString("MMMM yyyy");
            }
        }

        public DateTime ParamDatumVon
        {
            get => _paramDatumVon;
            set => SetProperty(ref _paramDatumVon, value);
        }

        public DateTime ParamDatumBis
        {
            get => _paramDatumBis;
            set => SetProperty(ref _paramDatumBis, value);
        }

        /// <summary>
        /// Written only by the EinMonat branch for the To side, and kept apart from ParamDatumBis.
        /// </summary>
        public DateTime ParamDateBis { get; set; }

        /// <summary>
        /// Set at the start of Execute and read in EndRefresh(Execute), so the period choice
        /// survives the combo rebuild.
        /// </summary>
        public MyGlobalEnums.eDatumZeitraumArt? StateZeitraum { get; private set; }

        /// <summary>
        /// Fixed at construction; every request sends it as
        /// FkBridalorAuswertungenEinstellungenLfdNr.
        /// </summary>
        private int _bridalorAuswertungenEinstellungenLfdNr { get; }

        /// <summary>
        /// Created lazily and collapsed; CheckButtons shows it only for modifiable results.
        /// </summary>
        public ImageButton ButtonDelete => _buttonDelete ?? (_buttonDelete = new ImageButton
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Loeschen"),
            GlyphNumber = "&#xe11b;",
            Margin = new Thickness(0, 5, 10, 0),
            Visibility = Visibility.Collapsed,

        });

        public ImageButton ButtonSettings => _buttonSettings ?? (_buttonSettings = new ImageButton
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Einstellungen"),
            GlyphNumber = "&#xe13a;",
            Margin = new Thickness(0, 5, 10, 0),
            Visibility = Visibility.Collapsed,

        });

        public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }

        public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }

        public RadObservableCollection<DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>> TableAuswertungZeitraum { get; set; }

        /// <summary>
        /// Export target picked in BtnExport_Click and read by EndRefresh(Export).
        /// </summary>
        public string Dateiname { get; private set; }

        private string _auswertungname;
        private ImageButton? _buttonDelete;
        private RadObservableCollection<MyLBToolbarButton>? _buttons;
        /// <summary>
        /// Must be set by the page before any button is clicked or any refresh ends, since those
        /// paths call RefreshData, PageTitle and AuswertungGrid on it.
        /// </summary>
        public PageLohnAuswertungBuchungsliste ParentPage { get; internal set; }
        private DataCombobox<MyGlobalEnums.eAuswertungsintervallListen>? _selectedAuswertungZeitraum;
        private int _selectedBuchungsliste1;
        private int _selectedBuchungsliste2;
        private ImageButton? _buttonSettings;
        /// <summary>
        /// The only link between BeginRefresh and EndRefresh: it holds the reply of the last
        /// request until the matching EndRefresh reads it.
        /// </summary>
        private LohnResult? _result;

        /// <summary>
        /// Bound row collection; it is cleared and refilled in place, so the same instance stays
        /// bound for the model's lifetime.
        /// </summary>
        public RadObservableCollection<DataLohnAuswertungFelderBuchungsliste> LohnAuswertungFelderBuchungsliste { get; private set; }
        private string? _datumVonString;
        private string? _datumBisString;
        private DateTime _datumVon;
        private DateTime _datumBis;
        private DateTime _paramDatumVon;
        private DateTime _paramDatumBis;
        private List<DataDatevBuchungsliste> _tableDatevBuchungslisten;
        private RadObservableCollection<DataComboboxAuswahl<int>> _tableDatevBuchungslistenAuswahlComboboxInt;
    }
}
