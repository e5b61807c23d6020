/*
 * Backs an evaluation page whose rows are LohnAuswertungFelderReisekosten records. It holds the
 * reporting period, builds requests for WebApiLohn, and turns the answers into grid rows, grid
 * columns or an Excel file. Each load runs in two steps keyed by the same MyPageBackgroundWorker
 * action: BeginRefresh fills the shared _result field, and EndRefresh applies it. A
 * RefreshChildPage pass loads the evaluation's settings and then queues an Execute pass that loads
 * the rows. Choosing a period preset rewrites DatumVon and DatumBis. Their setters call
 * UpdateBerichtsparameter, which derives the display strings and the ParamDatumVon/ParamDatumBis
 * values that GetLohnRequestParam prefers over the raw picker dates.
 */
using drateTro.Formatter;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPagesNeu;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Auswertungen;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.WebApi;
using System.Windows.Controls;
using GridViewColumnCollection = Telerik.Windows.Controls.GridViewColumnCollection;

namespace drateTro.LohnAuswertungenNeu
{
    /// <summary>
    /// View model for one evaluation, identified by the settings number passed to the constructor.
    /// ParentPage must be set before any refresh or button click, because those paths dereference
    /// it.
    /// </summary>
    public class ModelLohnAuswertungReisekosten : ModelLohnAuswertungViewBase
    {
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
        private RadObservableCollection<DataLohnAuswertungFelderReisekosten> _lohnAuswertungFelderReisekosten;
        /// <summary>
        /// Stays DateTime.MinValue until UpdateBerichtsparameter writes it. GetLohnRequestParam
        /// treats MinValue as "not set" and falls back to DatumVon.
        /// </summary>
        private DateTime _paramDatumBis;
        /// <summary>
        /// Same MinValue convention as _paramDatumVon, with DatumBis as the fallback.
        /// </summary>
        private DateTime _paramDatumVon;
        /// <summary>
        /// Shared between BeginRefresh and EndRefresh. It is cleared at the start of every
        /// BeginRefresh, so EndRefresh sees only the answer of the matching call.
        /// </summary>
        private LohnResult _result;

        public ModelLohnAuswertungReisekosten(int bridalorAuswertungenEinstellungenLfdNr)
        {
            // These objects must exist before the date assignments below. The Datum setter reads
            // LohnAuswertungAusfuehrenResult.IsModify in CheckButtons, and the DatumVon/DatumBis
            // setters switch on its AuswertungsintervallListen.
            LohnAuswertungAusfuehrenResult = new DataLohnAuswertungAusfuehrenResult();
            LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
            _bridalorAuswertungenEinstellungenLfdNr = bridalorAuswertungenEinstellungenLfdNr;
            LohnAuswertungFelderReisekosten = new ObservableItemCollection<DataLohnAuswertungFelderReisekosten>();

            // The Datum setter also runs CheckButtons. ParentPage is still null here, so only the
            // button visibilities are set.
            Datum = DateTime.Now.Date.BeginOfMonth();
            // The previous calendar month is the default range. For example, on 15 March the range
            // is 1 February to the end of February.
            DatumVon = DateTime.Now.AddMonths(-1).Date.BeginOfMonth();
            DatumBis = DateTime.Now.AddMonths(-1).Date.EndOfMonth();

            // The PropertyChanged handler is attached only at the end of the constructor, so this
            // preselection does not run UpdateDatumZeitraum a second time. The dates set just
            // above already match it.
            SelectedZeitraum = TableDatumZeitraum?.FirstOrDefault(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.LetzterMonat);

            var buttonExport = new ImageButton
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Exportieren"),
                GlyphNumber = "&#xe6a8;",
                Margin = new Thickness(0, 5, 10, 0)
            };
            var buttonRefresh = new ImageButton
            {
                Caption = MyGlobal.GetTranslation("GlobalHeader-Aktualisieren"),
                GlyphNumber = "&#xe103;",
                Margin = new Thickness(0, 5, 10, 0)
            };

            // Only these two buttons are placed in Buttons. ButtonDelete and ButtonSettings are
            // created separately on first access.
            buttonExport.Click += BtnExport_Click;
            buttonRefresh.Click += BtnRefreshOnClick;
            Buttons.Add(buttonExport);
            Buttons.Add(buttonRefresh);

            IsBerichtsparameterBlockAnzeigen = true;
            // From here on, every change of SelectedZeitraum recomputes the date range.
            this.PropertyChanged += ModelLohnAuswertungReisekosten_PropertyChanged;
        }

        /// <summary>
        /// Reacts only to a non-null SelectedZeitraum. Clearing the selection leaves DatumVon and
        /// DatumBis as they were.
        /// </summary>
        private void ModelLohnAuswertungReisekosten_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Datum Zeitraum anzeigen
            if (e.PropertyName == "SelectedZeitraum")
            {
                if (SelectedZeitraum != null)
                    UpdateDatumZeitraum(SelectedZeitraum.Wert);
            }
        }


        /// <summary>
        /// Maps a period preset to DatumVon and DatumBis, always assigning DatumVon first. Each
        /// assignment runs UpdateBerichtsparameter for its own side. Values without a case, such as
        /// Benutzerdefiniert, leave both dates untouched.
        /// </summary>
        internal void UpdateDatumZeitraum(MyGlobalEnums.eDatumZeitraumArt zeitraumArt)
        {
            switch (zeitraumArt)
            {
                // DateTime.Now keeps the time of day here, unlike the month presets, which go
                // through BeginOfMonth/EndOfMonth.
                case MyGlobalEnums.eDatumZeitraumArt.Heute:
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = DateTime.Now;
                    DatumBis = DateTime.Now;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuelleWoche:
                    var (aktSerialWochentagStart, aktSerialWochentagEnde) = DateTime.Now.GetCurrentWeekDateRange();
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = aktSerialWochentagStart;
                    DatumBis = aktSerialWochentagEnde;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellerMonat:
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = DateTime.Now.BeginOfMonth();
                    DatumBis = DateTime.Now.EndOfMonth();
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellesQuartal:
                    var (quartalStartDatum, quartalEndDatum) = MyDateTimeExtensions.GetQuarterDateRange(DateTime.Now.GetQuarter());
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = quartalStartDatum;
                    DatumBis = quartalEndDatum;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellesJahr:
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = new DateTime(DateTime.Now.Year, 1, 1);
                    DatumBis = new DateTime(DateTime.Now.Year, 12, 31);
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.AktuellesJahrBisHeute:
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = new DateTime(DateTime.Now.Year, 1, 1);
                    DatumBis = DateTime.Now;
                    break;


                case MyGlobalEnums.eDatumZeitraumArt.Gestern:
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = DateTime.Now.AddDays(-1);
                    DatumBis = DateTime.Now.AddDays(-1);
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetzteWoche:
                    // Going back seven days lands in the previous week, whose range is then taken
                    // the same way as for the current week.
                    var (letztSerialWochentagStart, letztSerialWochentagEnde) = DateTime.Now.AddDays(-7).GetCurrentWeekDateRange();
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = letztSerialWochentagStart;
                    DatumBis = letztSerialWochentagEnde;
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetzterMonat:
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = DateTime.Now.AddMonths(-1).BeginOfMonth();
                    DatumBis = DateTime.Now.AddMonths(-1).EndOfMonth();
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesQuartal:
                    // The previous quarter wraps across the year boundary. In February the quarter
                    // is 1, so letztesQuartal is 4 and the range comes from last year. In May the
                    // quarter is 2, which gives quarter 1 of this year.
                    var letztesQuartal = DateTime.Now.GetQuarter() == 1 ? 4 : DateTime.Now.GetQuarter() - 1;

                    // Only quarter 4 can belong to the previous year, because that happens only
                    // when the current quarter is 1.
                    if (letztesQuartal == 4)
                    {
                        var (quartalStartDatumVormonat, quartalEndDatumVormonat) =
                            DateTime.Now.AddYears(-1).GetQuarterDateRange(letztesQuartal);
                        // DatumVon / DatumBis aktualisieren
                        DatumVon = quartalStartDatumVormonat;
                        DatumBis = quartalEndDatumVormonat;
                    }
                    else
                    {
                        var (quartalStartDatumVormonat, quartalEndDatumVormonat) =
                         DateTime.Now.GetQuarterDateRange(letztesQuartal);
                        // DatumVon / DatumBis aktualisieren
                        DatumVon = quartalStartDatumVormonat;
                        DatumBis = quartalEndDatumVormonat;
                    }

                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesJahr:
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = new DateTime(DateTime.Now.AddYears(-1).Year, 1, 1);
                    DatumBis = new DateTime(DateTime.Now.AddYears(-1).Year, 12, 31);
                    break;

                case MyGlobalEnums.eDatumZeitraumArt.LetztesJahrBisHeute:
                    // DatumVon / DatumBis aktualisieren
                    DatumVon = new DateTime(DateTime.Now.AddYears(-1).Year, 1, 1);
                    DatumBis = DateTime.Now;
                    break;
            }
        }

        /// <summary>
        /// Re-runs the evaluation with the current dates and filters through the parent page's
        /// Execute action.
        /// </summary>
        private void BtnRefreshOnClick(object sender, RoutedEventArgs e)
        {
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);
        }


        /// <summary>
        /// Asks for a target file first and starts the Export action only on OK. Cancelling does
        /// nothing.
        /// </summary>
        private void BtnExport_Click(object sender, RoutedEventArgs e)
        {
            var saveDialog = new System.Windows.Forms.SaveFileDialog();
            saveDialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            saveDialog.FileName = $"{MyGlobal.GetTranslation("GlobalHeader-AuswertungenReisekosten")}.xlsx";
            saveDialog.FilterIndex = 0;
            saveDialog.CreatePrompt = false;
            // With no overwrite prompt, an existing file of the same name is replaced when
            // EndRefresh writes it with File.WriteAllBytes.
            saveDialog.OverwritePrompt = false;
            saveDialog.CheckPathExists = true;
            saveDialog.DefaultExt = "xlsx";
            saveDialog.InitialDirectory =
                Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (saveDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Kept in a property because the bytes arrive later, in EndRefresh, which writes
                // them to this path.
                Dateiname = saveDialog.FileName;
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        /// <summary>
        /// Sends the web request for the given action and stores the answer in _result. Other
        /// actions leave _result null.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    // Only the settings number is sent, so this call returns the evaluation's
                    // definition rather than its rows.
                    var paramsOnlyRequest = new LohnRequest();
                    paramsOnlyRequest.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest();
                    paramsOnlyRequest.LohnAuswertungAusfuehrenRequest.FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungReisekostenParams, paramsOnlyRequest);
                    break;

                case MyPageBackgroundWorker.eAction.Execute:
                    // The chosen preset is saved before the request. EndRefresh repopulates the
                    // period list and uses this value to select the same preset again.
                    StateZeitraum = SelectedZeitraum?.Wert;
                    var lohnRequestParam = GetLohnRequestParam();
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungReisekosten, lohnRequestParam);
                    break;

                case MyPageBackgroundWorker.eAction.Export:
                    var lohnRequestExport = GetLohnRequestParam();
                    // Same request as Execute, plus the flag that asks the server to return an
                    // Excel file in Content.
                    lohnRequestExport.IsCreateExcelFile = true;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnAuswertungReisekosten, lohnRequestExport);
                    break;
            }
        }

        /// <summary>
        /// Builds the row request from the settings number, the period and the active filters.
        /// PrepareFilter adds the filters to the inner request.
        /// </summary>
        private LohnRequest GetLohnRequestParam()
        {
            var lohnRequest = new LohnRequest();
            lohnRequest.LohnAuswertungAusfuehrenRequest = new DataLohnAuswertungAusfuehrenRequest {FkBridalorAuswertungenEinstellungenLfdNr = _bridalorAuswertungenEinstellungenLfdNr};
            // A derived ParamDatumVon wins over the picker date. It is still MinValue before the
            // first UpdateBerichtsparameter, and UpdateBerichtsparameter sets it to MinValue for
            // the Unbekannt interval, so the raw picker date is used then.
            lohnRequest.LohnAuswertungAusfuehrenRequest.DatumVon = ParamDatumVon == DateTime.MinValue ? DatumVon : ParamDatumVon;
            lohnRequest.LohnAuswertungAusfuehrenRequest.DatumBis = ParamDatumBis == DateTime.MinValue ? DatumBis : ParamDatumBis;

            PrepareFilter(lohnRequest.LohnAuswertungAusfuehrenRequest);

            return lohnRequest;
        }

        /// <summary>
        /// Applies _result on the UI side for the same action that BeginRefresh handled.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            switch (action)
            {
                case MyPageBackgroundWorker.eAction.RefreshChildPage:
                    FilterLookups.Clear();

                    // Copies into the existing result object instead of replacing it, so the
                    // instance stays the same.
                    LohnAuswertungAusfuehrenResult.CopyFrom(_result?.LohnAuswertungAusfuehrenResult);
                    LohnAuswertungAusfuehrenRequest.Clear();
                    if(LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal != null)
                        ParentPage.PageTitle = string.Format(MyGlobal.GetTranslation("GlobalHeader-AuswertungenTitleHeader"), LohnAuswertungAusfuehrenResult?.Bezeichnung?.BezeichnungGlobal);

                    // The filter lookups are rebuilt from the freshly loaded definition. They were
                    // cleared at the top of this case, so no lookups from a previous load remain.
                    if (LohnAuswertungAusfuehrenResult != null)
                        CreateFilterLookups(LohnAuswertungAusfuehrenResult);

                    // Chains the data load: once the settings are in, the rows are requested with
                    // them.
                    ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Execute);

                    break;

                case MyPageBackgroundWorker.eAction.Execute:

                    // Columns are rebuilt on every Execute, so fields added to or removed from the
                    // definition show up without a reload of the page.
                    ParentPage.AuswertungGrid.Columns.Clear();
                    LohnAuswertungFelderReisekosten.Replace(_result.LohnAuswertungFelderReisekosten);
                    Mitarbeiterliste.Replace(_result.LohnAuswertungFelderReisekosten);

                    var columnCollection = new GridViewColumnCollection();
                    if (LohnAuswertungAusfuehrenResult?.AuswertungFelder != null)
                    {
                        foreach (var feld in LohnAuswertungAusfuehrenResult?.AuswertungFelder)
                        {
                            var column = CreateColumn(feld);

                            // Only the StichtagDaten column gets a converter that knows the
                            // evaluation's interval kind. All other columns keep whatever
                            // CreateColumn set.
                            if (column.LohnAuswertungAusfuehrenFeld.PropertyName == "StichtagDaten")
                                column.DataMemberBinding.Converter = new MyAuswertungStichdatenFormatter(LohnAuswertungAusfuehrenResult.AuswertungsintervallListen);

                            columnCollection.Add(column);
                        }
                    }

                    GridColumns = columnCollection;

                    // The period presets are narrowed to fit the interval kind before the saved
                    // preset is looked up in FilteredDatumZeitraum.
                    UpdateComboZeitraum(LohnAuswertungAusfuehrenResult.AuswertungsintervallListen);

                    // If the saved preset is no longer in the filtered list, SelectedZeitraum
                    // becomes null and the handler leaves the dates unchanged. Otherwise the
                    // handler recomputes DatumVon and DatumBis for the current day.
                    if (StateZeitraum != null)
                    {
                        SelectedZeitraum = FilteredDatumZeitraum?.FirstOrDefault(a => a.Wert == StateZeitraum);
                    }
                    
                    // Order matters here. CheckButtons hides DatumBis, and the two
                    // UpdateBerichtsparameter calls then show it again for every interval kind
                    // except Unbekannt and EinMonat.
                    CheckButtons();
                    UpdateBerichtsparameter(nameof(DatumVon));
                    UpdateBerichtsparameter(nameof(DatumBis));

                    break;

                case MyPageBackgroundWorker.eAction.Export:
                    // Without file content, the export ends silently with no message.
                    if (_result?.Content == null)
                        return;

                    try
                    {
                        File.WriteAllBytes(Dateiname, _result.Content);
                        MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
                    }
                    catch (Exception ex)
                    {
                        // A write failure, for example a locked or read-only file, is reported in
                        // a dialog instead of being thrown.
                        DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
                    }

                    break;
            }
        }

        /// <summary>
        /// Derives the label text and the request date for one side, DatumVon or DatumBis, from
        /// that side's picker date and the evaluation's interval kind. The final switch writes only
        /// the named side. The EinMonat case is the exception: it also writes both ParamDatum
        /// properties directly.
        /// </summary>
        private void UpdateBerichtsparameter(string datumProperty)
        {
            // All three dates stay MinValue unless a case below sets them. With Unbekannt, the
            // chosen side's ParamDatum therefore becomes MinValue, which GetLohnRequestParam reads
            // as "use the picker date".
            var selectedDate = DateTime.MinValue;
            var paramDateVon = DateTime.MinValue;
            var paramDateBis = DateTime.MinValue;
            var stringVon = "";

            switch (datumProperty)
            {
                // Any other name leaves selectedDate at MinValue, and the final switch then writes
                // nothing.
                case nameof(DatumVon):
                    selectedDate = DatumVon;
                    break;
                case nameof(DatumBis):
                    selectedDate = DatumBis;
                    break;
            }

            switch (LohnAuswertungAusfuehrenResult.AuswertungsintervallListen)
            {
                case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
                    stringVon = "-";
                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-Zeitraum");
                    // The label is built from the picker being updated. The reassignment below
                    // affects only the request dates.
                    stringVon = selectedDate.ToString("MMMM yyyy");
                    // Both param dates are set to the first of the "from" picker's month here. The
                    // final switch then overwrites only the side being updated, with that picker's
                    // date itself, so only the other side keeps this first-of-month value.
                    selectedDate = DatumVon;
                    ParamDatumVon = new DateTime(selectedDate.Year, selectedDate.Month, 1);
                    ParamDatumBis = new DateTime(selectedDate.Year, selectedDate.Month, 1);
                    paramDateVon = selectedDate;
                    paramDateBis = selectedDate;

                    break;

                // Monthly ranges pass the picker date through unchanged, including its day. They
                // do not snap it to the first of the month.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    stringVon = selectedDate.ToString("MMMM yyyy");
                    paramDateVon = selectedDate;
                    paramDateBis = selectedDate;
                    IsDatumBisVisible = true;

                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:

                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    // This start value is always replaced, because the month switch below covers
                    // all twelve months.
                    var date = new DateTime(selectedDate.Year, 1, 1);
                    // Months are paired 1–2, 3–4, up to 11–12. A picker date of 15 April falls in
                    // case 4, so the label spans March and April of that year, and the request
                    // dates are 1 March (from) and 1 April (to).
                    switch (selectedDate.Month)
                    {
                        case 1:
                        case 2:
                            date = new DateTime(selectedDate.Year, 1, 1);
                            stringVon = $"{date.ToString("MMMM yyyy")} - {date.AddMonths(1).ToString("MMMM yyyy")}";
                            paramDateVon = new DateTime(date.Year, 1, 1);
                            // The "to" date is the first day of the pair's second month, not its
                            // last day.
                            paramDateBis = new DateTime(date.Year, 2, 1);
                            break;

                        case 3:
                        case 4:
                            date = new DateTime(selectedDate.Year, 3, 1);
                            stringVon = $"{date.ToString("MMMM yyyy")} - {date.AddMonths(1).ToString("MMMM yyyy")}";
                            paramDateVon = new DateTime(date.Year, 3, 1);
                            paramDateBis = new DateTime(date.Year, 4, 1);
                            break;

                        case 5:
                        case 6:
                            date = new DateTime(selectedDate.Year, 5, 1);
                            stringVon = $"{date.ToString("MMMM yyyy")} - {date.AddMonths(1).ToString("MMMM yyyy")}";
                            paramDateVon = new DateTime(date.Year, 5, 1);
                            paramDateBis = new DateTime(date.Year, 6, 1);
                            break;

                        case 7:
                        case 8:
                            date = new DateTime(selectedDate.Year, 7, 1);
                            stringVon = $"{date.ToString("MMMM yyyy")} - {date.AddMonths(1).ToString("MMMM yyyy")}";
                            paramDateVon = new DateTime(date.Year, 7, 1);
                            paramDateBis = new DateTime(date.Year, 8, 1);
                            break;

                        case 9:
                        case 10:
                            date = new DateTime(selectedDate.Year, 9, 1);
                            stringVon = $"{date.ToString("MMMM yyyy")} - {date.AddMonths(1).ToString("MMMM yyyy")}";
                            paramDateVon = new DateTime(date.Year, 9, 1);
                            paramDateBis = new DateTime(date.Year, 10, 1);
                            break;

                        case 11:
                        case 12:
                            date = new DateTime(selectedDate.Year, 11, 1);
                            stringVon = $"{date.ToString("MMMM yyyy")} - {date.AddMonths(1).ToString("MMMM yyyy")}";
                            paramDateVon = new DateTime(date.Year, 11, 1);
                            paramDateBis = new DateTime(date.Year, 12, 1);
                            break;
                    }
                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:

                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    // Each quarter maps to the first days of its first and last months. A date in
                    // May is quarter 2, giving 1 April and 1 June.
                    switch (selectedDate.GetQuarter())
                    {
                        case 1:
                            stringVon = $"{MyGlobal.GetTranslation("Combobox-Quartal1")} {selectedDate.Year}";
                            paramDateVon = new DateTime(selectedDate.Year, 1, 1);
                            paramDateBis = new DateTime(selectedDate.Year, 3, 1);
                            break;
                        case 2:
                            stringVon = $"{MyGlobal.GetTranslation("Combobox-Quartal2")} {selectedDate.Year}";
                            paramDateVon = new DateTime(selectedDate.Year, 4, 1);
                            paramDateBis = new DateTime(selectedDate.Year, 6, 1);
                            break;
                        case 3:
                            stringVon = $"{MyGlobal.GetTranslation("Combobox-Quartal3")} {selectedDate.Year}";
                            paramDateVon = new DateTime(selectedDate.Year, 7, 1);
                            paramDateBis = new DateTime(selectedDate.Year, 9, 1);
                            break;
                        case 4:
                            stringVon = $"{MyGlobal.GetTranslation("Combobox-Quartal4")} {selectedDate.Year}";
                            paramDateVon = new DateTime(selectedDate.Year, 10, 1);
                            paramDateBis = new DateTime(selectedDate.Year, 12, 1);
                            break;
                    }
                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumHalbjahr:
                    
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    IsDatumBisVisible = true;

                    // Quarters 1–2 form the first half and 3–4 the second. A date in August gives
                    // 1 July to 1 December.
                    switch (selectedDate.GetQuarter())
                    {
                        case 1:
                        case 2:
                            stringVon = $"{MyGlobal.GetTranslation("Combobox-Halbjahr1")} {selectedDate.Year}";
                            paramDateVon = new DateTime(selectedDate.Year, 1, 1);
                            paramDateBis = new DateTime(selectedDate.Year, 6, 1);
                            break;

                        case 3:
                        case 4:
                            stringVon = $"{MyGlobal.GetTranslation("Combobox-Halbjahr2")} {selectedDate.Year}";
                            paramDateVon = new DateTime(selectedDate.Year, 7, 1);
                            paramDateBis = new DateTime(selectedDate.Year, 12, 1);
                            break;
                    }

                    break;

                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumJahr:

                    IsDatumBisVisible = true;
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    stringVon = selectedDate.ToGermanDateString("yyyy");

                    // The year runs from 1 January to 1 December, again using the first day of the
                    // last month as the end.
                    paramDateVon = new DateTime(selectedDate.Year, 1, 1);
                    paramDateBis = new DateTime(selectedDate.Year, 12, 1);

                    break;

                // The whole-period kind keeps the exact picker date on both sides.
                case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumGesamt:

                    IsDatumBisVisible = true;
                    stringVon = selectedDate.ToGermanDateString();
                    DatumVonLabel = MyGlobal.GetTranslation("GlobalHeader-DatumVon");
                    paramDateVon = selectedDate;
                    paramDateBis = selectedDate;

                    break;
            }

            // Only the side being updated receives its string and request date. For example,
            // updating DatumBis under ZeitraumQuartal in May sets ParamDatumBis to 1 June and
            // leaves ParamDatumVon alone.
            switch (datumProperty)
            {
                case nameof(DatumVon):
                    DatumVonString = stringVon;
                    ParamDatumVon = paramDateVon;
                    break;
                case nameof(DatumBis):
                    DatumBisString = stringVon;
                    ParamDatumBis = paramDateBis;
                    break;
            }
        }

        /// <summary>
        /// Shows the settings and delete buttons only when the loaded definition allows changes
        /// (IsModify). It also resets the date pickers to month selection.
        /// </summary>
        public void CheckButtons()
        {
            if (ButtonSettings != null)
                ButtonSettings.Visibility =
                    LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;
            if (ButtonDelete != null)
                ButtonDelete.Visibility =
                    LohnAuswertungAusfuehrenResult.IsModify ? Visibility.Visible : Visibility.Collapsed;

            // DatumBis is hidden here on purpose. UpdateBerichtsparameter makes it visible again
            // for the interval kinds that use a "to" date, so callers must run it after this
            // method.
            IsDatumBisVisible = false;
            // ParentPage is null while the constructor runs, so the picker modes are set only on
            // later calls.
            if (ParentPage != null)
            {
                ParentPage.dateTimeVon.DateSelectionMode = Telerik.Windows.Controls.Calendar.DateSelectionMode.Month;
                ParentPage.dateTimeBis.DateSelectionMode = Telerik.Windows.Controls.Calendar.DateSelectionMode.Month;
            }
        }

        /// <summary>
        /// Re-runs the evaluation only for lookups bound to an evaluation filter. Any other lookup,
        /// or a null one, triggers no reload.
        /// </summary>
        internal void OnConfirm(MyBridalorAuswertungFilterLookup lookup)
        {
            // Execute
            if (lookup?.DataContext is ModelLohnAuswertungEinstellungenViewBase.MyLBAuswertungFilter)
            {
                ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.Execute);
            }
        }

        /// <summary>
        /// Switches the preset to Benutzerdefiniert after a date was typed. UpdateDatumZeitraum has
        /// no case for that value, so the typed dates stay as they are.
        /// </summary>
        internal void OnDatumManuellGeaendert()
        {
            SelectedZeitraum = FilteredDatumZeitraum.FirstOrDefault(a => a.Wert == MyGlobalEnums.eDatumZeitraumArt.Benutzerdefiniert);
        }

        #region Properties

        /// <summary>
        /// Created on first access and reused. The constructor adds the export and refresh buttons
        /// to it.
        /// </summary>
        public RadObservableCollection<ImageButton> Buttons => _buttons ?? (_buttons = new RadObservableCollection<ImageButton>());

        public string Auswertungname
        {
            get => _auswertungname;
            set => SetProperty(ref _auswertungname, value);
        }

        /// <summary>
        /// Created collapsed on first access. CheckButtons makes it visible when the definition is
        /// modifiable.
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

        /// <summary>
        /// A plain property without change notification. EndRefresh updates this object with
        /// CopyFrom instead of replacing it.
        /// </summary>
        public DataLohnAuswertungAusfuehrenResult LohnAuswertungAusfuehrenResult { get; set; }
        public DataLohnAuswertungAusfuehrenRequest LohnAuswertungAusfuehrenRequest { get; set; }

        public RadObservableCollection<DataLohnAuswertungFelderReisekosten> LohnAuswertungFelderReisekosten
        {
            get => _lohnAuswertungFelderReisekosten;
            set => SetProperty(ref _lohnAuswertungFelderReisekosten, value);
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
        /// Every assignment runs CheckButtons, which resets the DatumBis visibility and the picker
        /// modes.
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
        /// UpdateBerichtsparameter runs after every assignment, whatever SetProperty decides. The
        /// label and request date therefore always follow the picker.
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
        /// Mirrors DatumVon for the "to" side.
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
        /// The start date actually sent by GetLohnRequestParam once it differs from MinValue.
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
        /// Set only in the Execute branch of BeginRefresh. It stays null until the first run, and
        /// then no preset is restored.
        /// </summary>
        public MyGlobalEnums.eDatumZeitraumArt? StateZeitraum { get; private set; }

        public PageLohnAuswertungReisekosten ParentPage { get; set; }

        /// <summary>
        /// The evaluation settings number, fixed at construction and sent with every request.
        /// </summary>
        private int _bridalorAuswertungenEinstellungenLfdNr { get; }

        public DateTime ParamDateBis { get; set; }

        /// <summary>
        /// Created on first use and reused afterwards.
        /// </summary>
        public DelegateCommand CommdResetFilter => _commdResetFilter ?? (_commdResetFilter = new DelegateCommand(ExecuteResetFilter));

        /// <summary>
        /// The target path from the save dialog. It is read by the Export branch of EndRefresh.
        /// </summary>
        public string Dateiname { get; private set; }
        #endregion
    }
}
