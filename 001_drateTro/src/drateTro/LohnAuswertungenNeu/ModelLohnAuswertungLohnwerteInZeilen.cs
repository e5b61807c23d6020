/*
 * Backs a page that runs a stored payroll evaluation on the server, shows the returned rows in a
 * grid and can save the same query as an Excel file. The RefreshChildPage action loads the
 * evaluation's definition (fields, interval kind, filter lookups) and then chains an Execute
 * action, which sends the date range and filters and rebuilds the grid from the answer.
 * BeginRefresh makes each web call and leaves its answer in _result, and EndRefresh applies that
 * answer to the bound state. Choosing a period preset fills DatumVon and DatumBis. Their setters
 * recompute the display strings and the Param dates through UpdateBerichtsparameter, and
 * GetLohnRequestParam sends the Param dates in preference to the raw ones when they are set.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using drateTro.Formatter;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnAuswertungenNeu
{
    public class ModelLohnAuswertungLohnwerteInZeilen : ModelLohnAuswertungViewBase
    {
        /// <summary>
        /// Answer of the last web call, written by BeginRefresh and read by the matching
        /// EndRefresh; reset to null at the start of every BeginRefresh.
        /// </summary>
        private LohnResult _result;
        private string _auswertungname;
        private RadObservableCollection<ImageButton> _buttons;
        private ImageButton _buttonSettings;
        private ImageButton _buttonDelete;
        private RadObservableCollection<DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen> _lohnAuswertungFelderMitarbeiterLohnwerteInZeilen;
        private DelegateCommand _commdResetFilter;
        /// <summary>
        /// Month-and-year text for the two date fields, produced by UpdateBerichtsparameter.
        /// </summary>
        private string _datumVonString;
        private string _datumBisString;
        private DateTime _datumVon;
        private DateTime _datumBis;
        private DateTime _datum;
        /// <summary>
        /// Dates actually sent to the server; DateTime.MinValue means "not set", and the request
        /// then falls back to _datumVon or _datumBis.
        /// </summary>
        private DateTime _paramDatumVon;
        private DateTime _paramDatumBis;

        /// <summary>
        /// The settings number passed in here is sent with every request this model makes, so one
        /// instance always serves a single stored evaluation.
        /// </summary>
        public ModelLohnAuswertungLohnwerteInZeilen(int bridalorAuswertungenEinstellungenLfdNr)
        {
            // Must be assigned before Datum below, because the Datum setter calls CheckButtons,
            // which reads IsModify from this object.
            LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
            LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
            _bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;
            LohnAuswertungFelderMitarbeiterLohnwerteInZeilen = new ObservableItemCollection<DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen>();


            // ParentPage is still null here, so the CheckButtons call from this setter only sets
            // button visibility and IsDatumBisVisible.
            Datum = DateTime.Now.Date.BeginOfMonth();

            // The change handler is attached only at the end of the constructor, so this selection
            // does not run UpdateDatumZeitraum; the previous-month range is therefore set
            // explicitly on the next lines.
            SelectedZeitraum = TableDatumZeitraum?.FirstOrDefault(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetzterMonat);

            // Each of these setters also runs UpdateBerichtsparameter against the still empty
            // result object created above.
            DatumVon = DateTime.Now.AddMonths(-1).Date.BeginOfMonth();
            DatumBis = DateTime.Now.AddMonths(-1).Date.EndOfMonth();


            // Export and refresh buttons go into Buttons; the settings and delete buttons are
            // separate properties and are not added here.
            var b = new ImageButton
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Exportieren"),
                GlyphNumber = "&#xe6a8;",
                Margin = new Thickness(0, 5, 10, 0)
            };
            var c = new ImageButton
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"),
                GlyphNumber = "&#xe103;",
                Margin = new Thickness(0, 5, 10, 0)
            };
            b.Click += BtnExport_Click;
            c.Click += BtnRefreshOnClick;
            Buttons.Add(b);
            Buttons.Add(c);

            // From now on every change of SelectedZeitraum rewrites DatumVon and DatumBis through
            // UpdateDatumZeitraum.
            PropertyChanged += ModelLohnAuswertungLohnwerteInZeilen_PropertyChanged;
        }

        private void ModelLohnAuswertungLohnwerteInZeilen_PropertyChanged(object? sender, PropertyChangedEventArgs e)
        {
            // A null selection leaves the current dates untouched.
            if (e.PropertyName == nameof(SelectedZeitraum))
            {
                if (SelectedZeitraum != null) UpdateDatumZeitraum(SelectedZeitraum.Wert);
            }
        }

        private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
        {
            // Re-runs the query with the current dates and filters; the evaluation definition
            // loaded earlier is reused, not fetched again.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
        }

        private void BtnExport_Click(object? sender, RoutedEventArgs e)
        {
            // OverwritePrompt is false, and File.WriteAllBytes in EndRefresh replaces an existing
            // file without asking.
            var sf = new System.Windows.Forms.SaveFileDialog
            {
                Filter = @"Excel-Worksheet (*.xlsx)|*.xlsx",
                FileName = $@"{MyGlobal.GetTranslation("GlobalHeader-AuswertungMitarbeiterliste")}.xlsx",
                FilterIndex = 0,
                CreatePrompt = false,
                OverwritePrompt = false,
                CheckPathExists = true,
                DefaultExt = "xlsx",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };
            if (sf.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // The chosen path is kept until the Export action's EndRefresh writes the returned
                // bytes to it; cancelling the dialog starts no request.
                Dateiname = sf.FileName;
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        private void BtnPrint_Click(object? sender, RoutedEventArgs e)
        {
        }

        /// <summary>
        /// Only issues the web calls and stores the answer; everything that touches collections,
        /// columns or the page happens in EndRefresh. Actions without a case leave _result null.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    // The definition request carries only the settings number, no dates or
                    // filters, since the dates and filters depend on what this call returns.
                    var request = new LohnRequest
                    {
                        LohnAuswertungAusfuehrenRequest =
                            new DataLohnAuswertungAusfuehrenRequest
                            {
                                FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr
                            }
                    };
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand
                        .SelectLohnAuswertungLohnwerteInZeilenParams, request);
                    return;
                case MyPageBackgroundWorker.eAction.Export:
                {
                    // Same command and parameters as Execute; the only difference is
                    // IsCreateExcelFile, and EndRefresh then reads the file bytes from Content.
                    var r = GetLohnRequestParam();
                    r.IsCreateExcelFile = true;
                    _result = WebApiLohn.Execute(
                        LohnRequestXamarin.eCommand.SelectLohnAuswertungMitarbeiterlisteLohnwerteInZeilen, r);
                    return;
                }
                case MyPageBackgroundWorker.eAction.Execute:
                {
                    // Remembers the chosen preset so EndRefresh can select it again after the
                    // preset list has been rebuilt for the evaluation's interval kind.
                    StateZeitraum = SelectedZeitraum?.Wert;
                    var r = GetLohnRequestParam();
                    _result = WebApiLohn.Execute(
                        LohnRequestXamarin.eCommand.SelectLohnAuswertungMitarbeiterlisteLohnwerteInZeilen, r);
                    return;
                }
            }
        }

        /// <summary>
        /// Builds the query request from the settings number, the date range and the filters. A
        /// Param date that is still DateTime.MinValue falls back to the plain DatumVon or DatumBis,
        /// so the query always carries some range. PrepareFilter adds the filter values to the
        /// inner request.
        /// </summary>
        private LohnRequest GetLohnRequestParam()
        {
            var r = new LohnRequest();
            r.LohnAuswertungAusfuehrenRequest =
                new DataLohnAuswertungAusfuehrenRequest
                {
                    FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr
                };

            r.LohnAuswertungAusfuehrenRequest.DatumVon =
                ParamDatumVon == DateTime.MinValue ? DatumVon : ParamDatumVon;
            r.LohnAuswertungAusfuehrenRequest.DatumBis =
                ParamDatumBis == DateTime.MinValue ? DatumBis : ParamDatumBis;
            PrepareFilter(r.LohnAuswertungAusfuehrenRequest);
            return r;
        }

        /// <summary>
        /// Applies the answer stored by BeginRefresh for the same action.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    // Old lookups are dropped before CreateFilterLookups rebuilds them from the
                    // new definition, so filters from a previous load do not pile up.
                    FilterLookups.Clear();
                    // CopyFrom fills the existing result object instead of replacing it. Bindings
                    // and the code below that read LohnAuswertungAusfuehrenResult keep pointing at
                    // the same instance.
                    LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);
                    LohnAuswertungAusfuehrenRequest.Clear();
                    if (LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
                    {
                        ParentPage!.PageTitle = string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"),
                            LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);
                    }

                    if (LohnAuswertungAusfuehrenResult != null) CreateFilterLookups(LohnAuswertungAusfuehrenResult);

                    // Loading the definition always ends by running the query, so the grid is
                    // filled without the user pressing refresh.
                    ParentPage!.RefreshData(MyPageBackgroundWorker.eAction.Execute);

                    break;
                case MyPageBackgroundWorker.eAction.Export:
                    // With no content nothing is written and no message appears; write errors are
                    // shown through DlgException instead of escaping the handler.
                    if (_result?.Content != null)
                    {
                        try
                        {
                            File.WriteAllBytes(Dateiname, _result.Content);
                            MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                        }
                        catch (Exception e)
                        {
                            DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
                        }
                    }

                    break;
                case MyPageBackgroundWorker.eAction.Execute:
                {
                    // The columns are rebuilt on every query from AuswertungFelder of the
                    // definition loaded earlier, so the grid matches the fields of the current
                    // evaluation.
                    ParentPage.AuswertungGrid.Columns.Clear();
                    LohnAuswertungFelderMitarbeiterLohnwerteInZeilen.Replace(_result.LohnAuswertungFelderMitarbeiterLohnwerteInZeilen);
                    // A null row list becomes an empty collection, so Mitarbeiterliste is never
                    // null after a query.
                    Mitarbeiterliste = new RadObservableCollection<DataLohnAuswertungFelderMitarbeiterBase>(
                        _result.LohnAuswertungFelderMitarbeiterLohnwerteInZeilen ??
                        new List<DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen>());
                    var gridViewDataColumns = new GridViewColumnCollection();
                    if (LohnAuswertungAusfuehrenResult?.AuswertungFelder != null)
                    {
                        foreach (var field in LohnAuswertungAusfuehrenResult?.AuswertungFelder)
                        {
                            var column = CreateColumn(field);
                            // Only the StichtagDaten column gets a converter, and it is set up
                            // with the evaluation's interval kind.
                            if (column.LohnAuswertungAusfuehrenFeld.PropertyName == "StichtagDaten")
                            {
                                column.DataMemberBinding.Converter =
                                    new MyAuswertungStichdatenFormatter(LohnAuswertungAusfuehrenResult
                                        .AuswertungsintervallListen);
                            }

                            gridViewDataColumns.Add(column);
                        }
                    }

                    GridColumns = gridViewDataColumns;
                    
                    // Rebuilds the preset list for the interval kind; the saved StateZeitraum is
                    // then looked up in the new list, and SelectedZeitraum becomes null if that
                    // list no longer holds it.
                    UpdateComboZeitraum(LohnAuswertungAusfuehrenResult.AuswertungsintervallListen);

                    if (StateZeitraum.HasValue)
                        SelectedZeitraum =
                            FilteredDatumZeitraum?.FirstOrDefault(a => a.Wert == StateZeitraum.GetValueOrDefault());

                    // Order matters: CheckButtons hides the second date field, and the two
                    // UpdateBerichtsparameter calls after it show it again for the interval kinds
                    // that use a range. Swapping them would leave the field hidden.
                    CheckButtons();
                    UpdateBerichtsparameter(nameof(DatumVon));
                    UpdateBerichtsparameter(nameof(DatumBis));
                    break;
                }
            }
        }

        /// <summary>
        /// Turns a preset into a start and end date. Every assignment goes through the setters and
        /// so also recomputes the report parameters. Values without a case, such as
        /// Benutzerdefiniert, leave both dates as they are. Heute, Gestern and the "bis heute"
        /// presets keep the current time of day, unlike the other cases.
        /// </summary>
        internal void UpdateDatumZeitraum(MyGlobalEnums.eDatumZeitraumArt zeitraumArt)
        {
            switch (zeitraumArt)
            {
                case MyGlobalEnums.eDatumZeitraumArt.Heute:
                    DatumVon = DateTime.Now;
                    DatumBis = DateTime.Now;
                    break;
                case MyGlobalEnums.eDatumZeitraumArt.AktuelleWoche:
                    // The week bounds come from GetCurrentWeekDateRange on the current date, so
                    // the week's first day is defined by that extension.
                    var dateTuple = DateTime.Now.GetCurrentWeekDateRange();
                    DatumVon = dateTuple.BeginnDerWoche;
                    DatumBis = dateTuple.EndeDerWoche;
                    break;
                case MyGlobalEnums.eDatumZeitraumArt.AktuellerMonat:
                    DatumVon = DateTime.Now.BeginOfMonth();
                    DatumBis = DateTime.Now.EndOfMonth();
                    break;
                case MyGlobalEnums.eDatumZeitraumArt.AktuellesQuartal:
                    var dateTupleQuarter = DateTime.Now.GetQuarter().GetQuarterDateRange();
                    DatumVon = dateTupleQuarter.BeginnDesQuartal;
                    DatumBis = dateTupleQuarter.EndeDesQuartal;
                    break;
                case MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr:
                    // The whole calendar year, January 1 to December 31, not only the part already
                    // elapsed.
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
                    // Going back seven days always lands inside the previous week, whatever
                    // weekday today is.
                    var tupleLastWeek = DateTime.Now.AddDays(-7).GetCurrentWeekDateRange();
                    DatumVon = tupleLastWeek.BeginnDerWoche;
                    DatumBis = tupleLastWeek.EndeDerWoche;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetzterMonat:
                    DatumVon = DateTime.Now.AddMonths(-1).BeginOfMonth();
                    DatumBis = DateTime.Now.AddMonths(-1).EndOfMonth();
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesQuartal:

                    // The previous quarter wraps from 1 to 4. In quarter 3, prevQ is 2 and the
                    // range comes from the current year. In quarter 1, prevQ is 4 and the range is
                    // taken from a date one year back, so it ends in the previous year.
                    var prevQ = DateTime.Now.GetQuarter() == 1 ? 4 : DateTime.Now.GetQuarter() - 1;
                    if (prevQ == 4)
                    {
                        var dateTuple2 = DateTime.Now.AddYears(-1).GetQuarterDateRange(prevQ);
                        DatumVon = dateTuple2.BeginnDesQuartal;
                        DatumBis = dateTuple2.EndeDesQuartal;
                    }
                    else
                    {
                        var dateTuple2 = DateTime.Now.GetQuarterDateRange(prevQ);
                        DatumVon = dateTuple2.BeginnDesQuartal;
                        DatumBis = dateTuple2.EndeDesQuartal;
                    }

                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesJahr:
                    DatumVon = new DateTime(DateTime.Now.AddYears(-1).Year, 1, 1);
                    DatumBis = new DateTime(DateTime.Now.AddYears(-1).Year, 12, 31);
                    break;
                case MyGlobalEnums.eDatumZeitraumArt.LetztesJahrBisHeute:
                    // Starts on January 1 of the previous year and runs up to the current moment,
                    // so it spans just over one full year.
                    DatumVon = new DateTime(DateTime.Now.AddYears(-1).Year, 1, 1);
                    DatumBis = DateTime.Now;
                    break;
            }
        }

        /// <summary>
        /// Recomputes the display text and the sent date for one side of the range, named by
        /// datumProperty. Only the local for that side gets a value and the other stays
        /// DateTime.MinValue. The "&gt; MinValue" checks below therefore act only on the side being
        /// updated.
        /// </summary>
        private void UpdateBerichtsparameter(string datumProperty)
        {
            var dateVon = DateTime.MinValue;
            var dateBis = DateTime.MinValue;
            var date = DateTime.MinValue;
            var dateEnd = DateTime.MinValue;
            var dateString = "";

            switch (datumProperty)
            {
                case nameof(DatumVon):
                    dateVon = DatumVon;
                    break;
                case nameof(DatumBis):
                    dateBis = DatumBis;
                    break;
            }

            // The evaluation's interval kind decides the label, whether the end date is shown and
            // how the dates are normalised. Values set inside this switch can still be replaced by
            // the last switch of the method.
            switch (LohnAuswertungAusfuehrenResult.AuswertungsintervallListen)
            {
                case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
                    // For an unknown interval date and dateEnd stay MinValue, so both Param dates
                    // are cleared and the request falls back to the plain dates.
                    dateString = "-";
                    break;
                case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-Zeitraum");
                    if (dateVon > DateTime.MinValue)
                    {
                        // EinMonat moves the start to the first of its month. For example, a start
                        // in the middle of a month is sent as day 1 of that month.
                        ParamDatumVon = new DateTime(dateVon.Year, dateVon.Month, 1);
                        date = ParamDatumVon;
                    }

                    if (dateBis > DateTime.MinValue)
                    {
                        ParamDatumBis = new DateTime(dateBis.Year, dateBis.Month, 1);
                        // ParamDateBis keeps the unmodified end date; it is assigned only in this
                        // branch.
                        ParamDateBis = dateBis;
                    }
                    break;
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    if (dateVon > DateTime.MinValue) dateString = dateVon.ToString("MMMM yyyy");
                    if (dateBis > DateTime.MinValue) dateString = dateBis.ToString("MMMM yyyy");
                    // ZeitraumMonatlich passes both dates through unchanged, so the exact chosen
                    // days are sent.
                    date = dateVon;
                    dateEnd = dateBis;
                    IsDatumBisVisible = true;
                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:
                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    
                    if (dateVon > DateTime.MinValue)
                    {
                        // ZeitraumZweiMonate moves the start to the first of its month but keeps
                        // the end date as chosen, through dateEnd.
                        ParamDatumVon = new DateTime(dateVon.Year, dateVon.Month, 1);
                        date = ParamDatumVon;
                    }

                    if (dateBis > DateTime.MinValue)
                    {
                        ParamDatumBis = new DateTime(dateBis.Year, dateBis.Month, 1);
                        dateEnd = dateBis;
                    }
                    break;

                // ZeitraumQuartal only adjusts the label and visibility; date and dateEnd stay
                // MinValue, so the Param dates are cleared and the plain dates are sent.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    break;
            }

            // With a preset selected, the text is always the month and year of the updated side,
            // formatted with "MMMM yyyy" in the current culture, replacing the "-" set for an
            // unknown interval.
            switch (SelectedZeitraum?.Wert)
            {
                case not null:
                    if (dateVon > DateTime.MinValue)
                    {
                        dateString = $@"{dateVon.ToString("MMMM yyyy")}";
                    }
                    else if (dateBis > DateTime.MinValue)
                    {
                        dateString = $@"{dateBis.ToString("MMMM yyyy")}";
                    }

                    break;
            }

            // Final write for the updated side: the Param date becomes date or dateEnd, which
            // replaces whatever the interval switch stored there.
            switch (datumProperty)
            {
                case nameof(DatumVon)
                    :
                    DatumVonString = dateString;
                    ParamDatumVon = date;
                    break;
                case nameof(DatumBis)
                    :
                    DatumBisString = dateString;
                    ParamDatumBis = dateEnd;
                    break;
            }
        }

        /// <summary>
        /// Called from the Datum setter and after each query. The settings and delete buttons are
        /// shown only when the loaded evaluation reports IsModify. IsDatumBisVisible is reset to
        /// false here, and later UpdateBerichtsparameter calls turn it back on where needed.
        /// </summary>
        public void CheckButtons()
        {
            if (ButtonSettings != null)
            {
                ButtonSettings.Visibility =
                    LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
            }

            if (ButtonDelete != null)
            {
                ButtonDelete.Visibility =
                    LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
            }

            IsDatumBisVisible = false;

            // Datepicker zurückstellen
            if (ParentPage != null)
            {
                ParentPage!.dateTimeVon.DateSelectionMode = DateSelectionMode.Day;
                ParentPage!.dateTimeBis.DateSelectionMode = DateSelectionMode.Day;
            }
        }

        /// <summary>
        /// Only a confirmed lookup whose DataContext is the filter type re-runs the query; other
        /// lookups change nothing here.
        /// </summary>
        internal void OnConfirm(MyBridalorAuswertungFilterLookup? lookup)
        {
            if (lookup?.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter)
            {
                ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.Execute);
            }
        }

        /// <summary>
        /// Typing a date by hand marks the period as user-defined. If the current preset list has
        /// no such entry, SelectedZeitraum becomes null; either way the change handler does not
        /// rewrite the dates.
        /// </summary>
        internal void OnDatumManuellGeaendert()
        {
            SelectedZeitraum = FilteredDatumZeitraum.FirstOrDefault(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.Benutzerdefiniert);
        }

        /// <summary>
        /// Created on first access, so the constructor can add to it without explicit
        /// initialisation.
        /// </summary>
        public RadObservableCollection<ImageButton> Buttons => _buttons ?? (_buttons = new RadObservableCollection<ImageButton>());
        
        public string Auswertungname
        {
            get => _auswertungname;
            set => SetProperty(ref _auswertungname, value);
        }

        /// <summary>
        /// Created collapsed on first access; CheckButtons decides whether it is shown.
        /// </summary>
        public ImageButton ButtonDelete => _buttonDelete ?? (_buttonDelete = new ImageButton
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Loeschen"),
            GlyphNumber = "&#xe11b;",
            Margin = new Thickness(0, 5, 10, 0),
            Visibility = Visibility.Collapsed
        });

        public ImageButton ButtonSettings => _buttonSettings ?? (_buttonSettings = new ImageButton
        {
            Caption = MyGlobal.GetTranslation("GlobalHeader-Einstellungen"),
            GlyphNumber = "&#xe13a;",
            Margin = new Thickness(0, 5, 10, 0),
            Visibility = Visibility.Collapsed
        });

        public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }
        public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }

        public RadObservableCollection<DataLohnAuswertungFelderMitarbeiterLohnwerteInZeilen>
            LohnAuswertungFelderMitarbeiterLohnwerteInZeilen
        {
            get => _lohnAuswertungFelderMitarbeiterLohnwerteInZeilen;
            set => SetProperty(ref _lohnAuswertungFelderMitarbeiterLohnwerteInZeilen, value);
        }
        
        public string DatumVonString
        {
            get => _datumVonString;
            set => SetProperty(ref _datumVonString, value);
        }

        public string DatumBisString
        {
            get => _datumBisString;
            set => SetProperty(ref _datumBisString, value);
        }

        /// <summary>
        /// Changing this date re-applies the button visibility and resets the date pickers through
        /// CheckButtons.
        /// </summary>
        public DateTime Datum
        {
            get => _datum;
            set
            {
                SetProperty(ref _datum, value);
                CheckButtons();
            }
        }

        /// <summary>
        /// UpdateBerichtsparameter runs after every assignment, even when the value does not
        /// change, so the display text and ParamDatumVon always follow the current start date.
        /// </summary>
        public DateTime DatumVon
        {
            get => _datumVon;
            set
            {
                SetProperty(ref _datumVon, value);
                UpdateBerichtsparameter(nameof(DatumVon));
            }
        }

        /// <summary>
        /// Same as DatumVon for the end side; it updates DatumBisString and ParamDatumBis.
        /// </summary>
        public DateTime DatumBis
        {
            get => _datumBis;
            set
            {
                SetProperty(ref _datumBis, value);
                UpdateBerichtsparameter(nameof(DatumBis));
            }
        }

        /// <summary>
        /// Preferred over DatumVon when the request is built; DateTime.MinValue means no value.
        /// </summary>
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
        /// Holds the end date as chosen when the interval kind is EinMonat; it is not part of the
        /// request built in GetLohnRequestParam.
        /// </summary>
        public DateTime ParamDateBis { get; set; }

        public DelegateCommand CommdResetFilter =>
            _commdResetFilter ??= new DelegateCommand(ExecuteResetFilter);

        /// <summary>
        /// Identifies the stored evaluation; set once in the constructor and sent with every
        /// request.
        /// </summary>
        private int _bridalorAuswertungenEinstellungenLfdNr { get; }

        /// <summary>
        /// Target path of the last export, set only when the save dialog was confirmed.
        /// </summary>
        public string? Dateiname { get; private set; }

        /// <summary>
        /// Must be set before any refresh action runs, because EndRefresh and the button handlers
        /// use the page to show the title and columns and to start new actions.
        /// </summary>
        public PageLohnAuswertungLohnwerteInZeilen? ParentPage { get; internal set; }
        /// <summary>
        /// Preset chosen when the last query started; used in EndRefresh to select it again.
        /// </summary>
        public MyGlobalEnums.eDatumZeitraumArt? StateZeitraum { get; private set; }
    }
}
