/*
 * Drives a payroll workflow task where the user decides whether prior illnesses should be queried
 * for a period of incapacity to work, and shows the related absences in a month calendar. The
 * constructor builds the table of incapacity periods and two decision buttons, each of which runs
 * the update command and then triggers a task refresh. On a LoadAufgabe refresh, BeginRefresh
 * fetches data into _result and EndRefresh must then copy it into AktAufgabe and rebuild the
 * calendar annotations. BuildFehlzeitenAnnotations layers calendar-day absences first and
 * incapacity periods second into one per-day map, and CalcBorders then derives the outline edges
 * and thicknesses from the grid positions of the days.
 */
using drateTro.Controls.Calendar;
using drateTro.Controls.Calendar.Model;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared;
using ReactiveUI;
using ReactiveUI.Primitives.Signals;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Licensing;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.Pivot;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;
using ReactiveUI.Primitives;

namespace drateTro.LohnAufgabenModel;


/// <summary>
/// Task model behind the prior-illness query view; the base class supplies AktAufgabe,
/// DynamicButtons, the refresh cycle and the button factory methods.
/// </summary>
public class ModelWorkflowArbeitsunfaehigVorerkrankungAbfragen : ModelLohnAufgabenBase
{

    /// <summary>
    /// Filled by BeginRefresh and read by EndRefresh and BuildFehlzeitenAnnotations, so it holds
    /// the result of the most recent LoadAufgabe call.
    /// </summary>
    private LohnResult _result = null;

    /// <summary>
    /// Accepts six digits (RGB) or eight digits (ARGB) with an optional leading '#', captured in
    /// group 1.
    /// </summary>
    private static readonly Regex _hexColorRegex = new Regex("^#?([0-9A-Fa-f]{8}|[0-9A-Fa-f]{6})$");

    /// <summary>
    /// Backing field for KalenderAnzeigeDatum; it starts at today and moves to the earliest
    /// incapacity start once annotations are built.
    /// </summary>
    private DateTime _kalenderAnzeigeDatum;


    #region Constructor

    /// <summary>
    /// A null task or a task without AU periods gives an empty table rather than an exception,
    /// because the null-conditional chain ends in an empty collection.
    /// </summary>
    public ModelWorkflowArbeitsunfaehigVorerkrankungAbfragen(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
    {
        _kalenderAnzeigeDatum = DateTime.Today;

        FehlzeitenAnnotations = new CalendarAnnotationSource();

        var fehlzeitenPruefen = aufgabe?.AbfrageVorerkrankung?.AuZeitraeume?.Select(au => new AuFehlzeitPruefen
        {
            BeginAu = au.BeginAu,
            EndeAu = au.EndeAu
        }) ?? [];

        // The table rows are copies of the begin and end dates only, so edits in the grid do not
        // write back into the task.
        TableVorerkrankungen = new RadObservableCollection<AuFehlzeitPruefen>(fehlzeitenPruefen);

        // Buttons neu aufbauen
        DynamicButtons.Clear();

        // Cancel is created here but only the two decision buttons are added to DynamicButtons
        // explicitly.
        BtnVorerkrankungAbfragen = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-VorerkrankungAbfragen"), true);
        BtnVorerkrankungNichtAbfragen = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-VorerkrankungNichtAbfragen"), true);
        CreateDefaultCancelButton();

        DynamicButtons.Add(BtnVorerkrankungAbfragen);
        DynamicButtons.Add(BtnVorerkrankungNichtAbfragen);

        // A positive confirmation sends true; if the user declines, nothing is sent.
        BtnVorerkrankungAbfragen.Command = ReactiveCommand.Create(() =>
        {
            string caption = MyGlobal.GetTranslation("GlobalHeader-VorerkrankungAbfragen");
            string text = MyGlobal.GetTranslation("GlobalHeader-VorerkrankungsAbfrageBeschreibung");

            if (MyRadWindow.Confirm("GlobalHeader-VorerkrankungsAbfrageBeschreibung", false, null))
            {
                CommandUpdateWorkflowArbeitsunfaehigVorerkrankungAbfragen.Execute(true).Subscribe();
            }
        });

        // The user is only informed and not asked to confirm; false is always sent after the alert
        // is closed.
        BtnVorerkrankungNichtAbfragen.Command = ReactiveCommand.Create(() =>
        {
            string caption = MyGlobal.GetTranslation("GlobalHeader-VorerkrankungAbfragen");
            string text = MyGlobal.GetTranslation("GlobalHeader-KeineVorerkrankungAbfragen");

            MyRadWindow.AlertBridalorStyle(caption, text);

            CommandUpdateWorkflowArbeitsunfaehigVorerkrankungAbfragen.Execute(false).Subscribe();

        });

        // The button lambdas above read this property when clicked, not when they are created, so
        // assigning it after them still works.
        CommandUpdateWorkflowArbeitsunfaehigVorerkrankungAbfragen = ReactiveCommand.CreateFromObservable<bool, LohnResult>(UpdateWorkflowArbeitsunfaehigVorerkrankungAbfragen);
        // Every completed update, whatever its result, reloads the task list on the UI thread.
        CommandUpdateWorkflowArbeitsunfaehigVorerkrankungAbfragen.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(result =>
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        });
    }

    #endregion



    #region Public - Properties & Commands

    /// <summary>
    /// Bound list of incapacity periods taken from the task at construction time.
    /// </summary>
    public RadObservableCollection<AuFehlzeitPruefen> TableVorerkrankungen { get; }

    /// <summary>
    /// Calendar source that receives the day map built by BuildFehlzeitenAnnotations.
    /// </summary>
    public CalendarAnnotationSource FehlzeitenAnnotations { get; }

    /// <summary>
    /// Setting this raises change notification, so the bound calendar scrolls to the new month.
    /// </summary>
    public DateTime KalenderAnzeigeDatum
    {
        get => _kalenderAnzeigeDatum;
        set => SetProperty(ref _kalenderAnzeigeDatum, value);
    }

    public RadButton BtnVorerkrankungAbfragen { get; }

    public RadButton BtnVorerkrankungNichtAbfragen { get; }

    /// <summary>
    /// Takes true to request the prior-illness query and false to skip it, and yields the server
    /// result.
    /// </summary>
    public ReactiveCommand<bool, LohnResult> CommandUpdateWorkflowArbeitsunfaehigVorerkrankungAbfragen { get; }

    #endregion


    #region Public - Methoden

    /// <summary>
    /// The translated text is a format string that receives the employee name as its first
    /// argument.
    /// </summary>
    internal void InitAlertBar(LBAlertBar alertBar)
    {
        alertBar.SetWarningAlert(String.Format(MyGlobal.GetTranslation("GlobalHeader-AufgabeVorerkrankungHinweis"), AktAufgabe.MitarbeiterName));
    }

    #endregion


    #region Private - Methoden

    /// <summary>
    /// Adds a half-transparent red full-day section only when the day has no sections yet, so an
    /// incapacity day that already shows a calendar-day absence keeps that colouring.
    /// </summary>
    private static void HighlightAnnotation(DayAnnotation ann, string groupKey)
    {
        if (ann.Sections.Count == 0)
        {
            ann.AddSection(new DaySection
            {
                Date = ann.Date,
                StartDate = ann.Date,
                Fill = Brushes.Red,
                Width = 1,
                GroupKey = groupKey,
                Opacity = 0.5
            });
        }
    }

    /// <summary>
    /// Must run after all sections exist, because edges and thickness depend on neighbouring cells.
    /// Work is done per month, since grid positions are only meaningful within one month page.
    /// </summary>
    private static void CalcBorders(ICollection<DayAnnotation> al)
    {
        // Grouping by first of month keeps days from different months apart even when they share a
        // column and row.
        var allByMonth = al.GroupBy(i => i.Date.BeginOfMonth());

        foreach (var month in allByMonth)
        {
            // Sections are split by Art and then by GroupKey, so only sections of the same kind
            // and group merge into one outline.
            var mapMonthSections = month
                .SelectMany(i => i.Sections)
                .GroupBy(i => i.Art);

            foreach (var monthSections in mapMonthSections)
            {
                var mapSections = monthSections
                    .GroupBy(i => i.GroupKey);

                foreach (var sections in mapSections)
                {
                    // Sections without a group key get no edges from this pass.
                    if (sections.Key is not null)
                    {
                        // Several sections of one group on the same day share one cell and receive
                        // the same edges.
                        var map = sections
                            .GroupBy(s => GetColRow(s.Date))
                            .ToDictionary(i => i.Key, i => i.ToList());

                        DaySection firstSection = null;
                        DaySection lastSection = null;

                        // Cells are visited row by row, then by column, so first and last follow
                        // reading order in the month grid.
                        foreach (var c in map
                            .OrderBy(i => i.Key.row)
                            .ThenBy(i => i.Key.col))
                        {
                            var (col, row) = c.Key;
                            var daysSections = c.Value;

                            // An edge is drawn on each side where the neighbouring cell holds no
                            // section of the same group; for example, a lone Wednesday gets all
                            // four edges, while the middle day of Tue–Thu in one week gets only
                            // Top and Bottom.
                            eEdge edge = eEdge.None;
                            if (!map.ContainsKey((col + 1, row))) edge |= eEdge.Right;
                            if (!map.ContainsKey((col - 1, row))) edge |= eEdge.Left;
                            if (!map.ContainsKey((col, row - 1))) edge |= eEdge.Top;
                            if (!map.ContainsKey((col, row + 1))) edge |= eEdge.Bottom;

                            foreach (var x in daysSections)
                            {
                                x.Edges |= edge;
                            }

                            // The first section of the first cell and the last section of the last
                            // cell mark where the group's outline begins and ends.
                            firstSection ??= daysSections[0];
                            lastSection = daysSections[daysSections.Count - 1];
                        }
                        if (firstSection != null)
                        {
                            firstSection.IsFirstSection = true;
                        }
                        if (lastSection != null)
                        {
                            lastSection.IsLastSection = true;
                        }

                        // Only the last section of a group keeps its tooltip, so one hint is shown
                        // per group instead of one per day.
                        foreach (var x in sections)
                        {
                            if (x != lastSection)
                            {
                                x.ToolTip = null;
                            }
                        }
                    }
                }
            }

            // Second pass covers every section with at least one edge in this month, across all
            // kinds and groups.
            var all = month
                .SelectMany(i => i.Sections
                    .Where(s => s.Edges != eEdge.None))
                .Select(s => new
                {
                    Section = s,
                    ColRow = GetColRow(s.Date)
                })
                .OrderBy(i => i.ColRow.row)
                .ThenBy(i => i.ColRow.col)
                .ToArray();

            // A lookup returns an empty sequence for a missing cell, so days at the grid border
            // fall back to thickness 1.
            var lookup = all
                .ToLookup(i => i.ColRow, i => i.Section);

            foreach (var x in all)
            {
                var (col, row) = x.ColRow;
                var section = x.Section;

                var thickness = section.BorderThickness;

                if (section.Edges.HasFlag(eEdge.Right))
                {
                    // Where another section in the neighbouring cell has the facing edge, both
                    // sides use 0.5, so the shared line is as wide as a single outer border of 1.
                    thickness.Right =
                        lookup[(col + 1, row)]
                            .Any(i => i != section && i.Edges.HasFlag(eEdge.Left))
                        ? 0.5
                        : 1;
                }

                if (section.Edges.HasFlag(eEdge.Left))
                {
                    thickness.Left =
                        lookup[(col - 1, row)]
                            .Any(i => i != section && i.Edges.HasFlag(eEdge.Right))
                        ? 0.5
                        : 1;
                }

                if (section.Edges.HasFlag(eEdge.Top))
                {
                    thickness.Top =
                        lookup[(col, row - 1)]
                            .Any(i => i != section && i.Edges.HasFlag(eEdge.Bottom))
                        ? 0.5
                        : 1;
                }

                if (section.Edges.HasFlag(eEdge.Bottom))
                {
                    thickness.Bottom =
                        lookup[(col, row + 1)]
                            .Any(i => i != section && i.Edges.HasFlag(eEdge.Top))
                        ? 0.5
                        : 1;
                }

                section.BorderThickness = thickness;
            }
        }
    }

    /// <summary>
    /// Maps a date to its cell in a Monday-first month grid whose row 0 is the week containing the
    /// first of the month.
    /// </summary>
    private static (int col, int row) GetColRow(DateTime d)
    {
        int year = d.Year;
        var beginMonth = d.BeginOfMonth();
        int month = d.Month;

        int firstWeek = WeekOfYear(beginMonth);
        int weekNo = WeekOfYear(d);

        // Monday yields 0 and Sunday yields 6 because Sunday is counted as 7 first.
        int col = (GetIntDayOfWeek(d.DayOfWeek) - 1) % 7;
        // For example, in a month whose first day is a Wednesday, the following Monday lies one
        // week later and gets row 1, column 0.
        int row = weekNo - firstWeek;

        return (col, row);
    }

    /// <summary>
    /// Sunday becomes 7, so the week runs Monday 1 to Sunday 7 instead of .NET's Sunday 0.
    /// </summary>
    public static int GetIntDayOfWeek(DayOfWeek dayOfWeek)
    {
        return dayOfWeek == DayOfWeek.Sunday ? 7 : (int)dayOfWeek;
    }

    /// <summary>
    /// Week number under the first-four-day rule with weeks starting on Monday.
    /// </summary>
    public static int WeekOfYear(DateTime date)
    {
        // The first and last calendar years return 0 instead of calling the calendar for them.
        if (date.Year <= 1) return 0;
        if (date.Year >= 9999) return 0;

        var calendar = new GregorianCalendar(GregorianCalendarTypes.Localized);

        return calendar.GetWeekOfYear(date, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
    }

    /// <summary>
    /// Keys are normalised to midnight, so calendar-day absences and incapacity days on the same
    /// date share one annotation.
    /// </summary>
    private static DayAnnotation GetOrAddAnnotation(Dictionary<DateTime, DayAnnotation> map, DateTime date)
    {
        var key = date.Date;
        if (!map.TryGetValue(key, out var ann))
        {
            ann = new DayAnnotation { Date = key };
            map[key] = ann;
        }
        return ann;
    }

    /// <summary>
    /// Returns null for blank or malformed input, which callers treat as "no colour".
    /// </summary>
    private static Brush HexToBrush(string hex)
    {
        if (string.IsNullOrWhiteSpace(hex))
        {
            return null;
        }

        var m = _hexColorRegex.Match(hex.Trim());
        if (!m.Success)
        {
            return null;
        }

        // For example "#1A2B3C" gives alpha 255 and red 0x1A, green 0x2B, blue 0x3C; with eight
        // digits the first two are the alpha.
        var value = m.Groups[1].Value;

        byte a = 0xFF;
        byte r, g, b;

        int offset = 0;
        if (value.Length == 8)
        {
            a = Convert.ToByte(value.Substring(0, 2), 16);
            offset = 2;
        }

        r = Convert.ToByte(value.Substring(offset, 2), 16);
        g = Convert.ToByte(value.Substring(offset + 2, 2), 16);
        b = Convert.ToByte(value.Substring(offset + 4, 2), 16);

        var color = Color.FromArgb(a, r, g, b);
        var brush = new SolidColorBrush(color);
        // The frozen brush cannot be changed afterwards and may be used from other threads.
        brush.Freeze();

        return brush;
    }

    /// <summary>
    /// Returns the first value that is neither null nor empty; whitespace-only text counts as a
    /// value.
    /// </summary>
    private static string FirstNonEmpty(params string[] werte)
    {
        if (werte == null)
        {
            return null;
        }

        return werte.FirstOrDefault(w => !string.IsNullOrEmpty(w));
    }

    /// <summary>
    /// Wraps the server call in an observable so that the command can run it and pass on its
    /// result.
    /// </summary>
    private IObservable<LohnResult> UpdateWorkflowArbeitsunfaehigVorerkrankungAbfragen(bool isVorerkrankungAbfragen)
    {
        return Signal.Start(() =>
        {
            LohnRequest lohnRequest = new LohnRequest();
            // The clone keeps AktAufgabe.AbfrageVorerkrankung unchanged while the request's query
            // kind is adjusted.
            var abfrageVorerkrankung = AktAufgabe.AbfrageVorerkrankung.DeepClone();

            if (!isVorerkrankungAbfragen)
            {
                abfrageVorerkrankung.Art = DataAbfrageVorerkrankungRequest.eArtDerAbfrage.Ignore;
            }
            else if (abfrageVorerkrankung.Art == DataAbfrageVorerkrankungRequest.eArtDerAbfrage.Ignore)
            {
                // Asking for the query after a previous Ignore switches it to Auto; any other
                // existing kind is kept as it is.
                abfrageVorerkrankung.Art = DataAbfrageVorerkrankungRequest.eArtDerAbfrage.Auto;
            }

            lohnRequest.WorkflowAufgabe = AktAufgabe;
            lohnRequest.QueryParamBool1 = isVorerkrankungAbfragen;
            lohnRequest.AbfrageVorerkrankung = abfrageVorerkrankung;

            // The decision is sent twice, as QueryParamBool1 and through the adjusted query kind.
            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowArbeitsunfaehigVorerkrankungAbfragen, lohnRequest);
        });
    }

    /// <summary>
    /// Only LoadAufgabe fetches the day-by-day absence data; other actions leave _result unchanged.
    /// </summary>
    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.BeginRefresh(action);

        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.WorkflowAufgabe = AktAufgabe;

            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowArbeitsunfaehigVorerkrankungAbfragen, lohnRequest);
        }

    }

    /// <summary>
    /// Requires a preceding BeginRefresh for LoadAufgabe, since _result supplies both the task copy
    /// and the calendar data.
    /// </summary>
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);

        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);

            // Built after the copy, because the incapacity periods are read from the refreshed
            // AktAufgabe.
            BuildFehlzeitenAnnotations();

        }
    }

    /// <summary>
    /// Builds one annotation per date, calendar-day absences first so that their sections come
    /// first on a day, then incapacity periods, and finally computes borders and publishes the map.
    /// </summary>
    private void BuildFehlzeitenAnnotations()
    {
        var aufgabeAbfrage = AktAufgabe?.AbfrageVorerkrankung;

        // Shared by both passes, so a date touched by both ends up with a single annotation.
        var map = new Dictionary<DateTime, DayAnnotation>();

        // 1) Zuerst KT-Fehlzeiten einarbeiten, damit sie unten liegen
        var ktFehlzeiten = _result?.FehlzeitenKalenderTag;
        if (ktFehlzeiten is not null)
        {
            string currentGroup = null;              // KT-Gruppierungsschlüssel
            DaySection firstLinearSection = null;  // erste Linie in der aktuellen Gruppe
            DaySection lastLinearSection = null;   // letzte Linie in der aktuellen Gruppe

            // Date order makes consecutive entries of one absence block adjacent, so runs of the
            // same key form one line.
            foreach (var item in ktFehlzeiten.OrderBy(i => i?.Datum))
            {
                // Entries without a usable date close the current run and mark its last section.
                if (item == null || item.Datum <= DateTime.MinValue)
                {
                    // keine Linie, Gruppe beenden
                    currentGroup = null;
                    firstLinearSection = null;
                    if (lastLinearSection != null)
                    {
                        lastLinearSection.IsLastSection = true;
                        lastLinearSection = null;
                    }
                    continue;
                }

                // Farben ermitteln
                var brushMorning = HexToBrush(item.FarbeVormittags);
                var brushAfternoon = HexToBrush(item.FarbeNachmittags);

                // Days with neither morning nor afternoon colour also close the run and get no
                // annotation.
                if (brushMorning is null && brushAfternoon is null)
                {
                    // Gibt keine Linien → Gruppe beenden
                    currentGroup = null;
                    firstLinearSection = null;
                    if (lastLinearSection != null)
                    {
                        lastLinearSection.IsLastSection = true;
                        lastLinearSection = null;
                    }
                    continue;
                }

                // The annotation is created only once a day has at least one colour.
                var ann = GetOrAddAnnotation(map, item.Datum);

                // Gruppierungsschlüssel für KT: FehlzeitenAntragFehlzeitLfdNr + FehlzeitenArbeitsunfaehigLfdNr
                var keyMorning = $"KT#{item.FkFehlzeitenAntragFehlzeitLfdNr}#{item.FkFehlzeitenArbeitsunfaehigLfdNr}#{item.FkFehlzeitenStammFehlzeitenartVormittagsLfdNr}";

                // neues Segment, wenn ein neuer KT-Fehlzeiten-Block beginnt
                if (currentGroup != keyMorning)
                {
                    // A new morning key starts a new run, marks the previous run's last section
                    // and resets the first-section tracker.
                    currentGroup = keyMorning;
                    firstLinearSection = null;
                    if (lastLinearSection != null)
                    {
                        lastLinearSection.IsLastSection = true;
                        lastLinearSection = null;
                    }
                }

                // ---- Vormittag ----
                DaySection morningSection = null;
                DaySection afternoonSection = null;

                if (brushMorning is not null)
                {
                    morningSection = new DaySection
                    {
                        GroupKey = keyMorning,
                        Date = ann.Date,
                        StartDate = ann.Date,
                        Fill = brushMorning,
                        Width = 1,
                        Opacity = 0.5,
                    };
                }

                // ---- Nachmittag ----
                var keyAfternoon = $"KT#{item.FkFehlzeitenAntragFehlzeitLfdNr}#{item.FkFehlzeitenArbeitsunfaehigLfdNr}#{item.FkFehlzeitenStammFehlzeitenartNachmittagsLfdNr}";
                // A differing afternoon key also closes the previous run, but does not reset
                // firstLinearSection.
                if (currentGroup != keyAfternoon)
                {
                    currentGroup = keyAfternoon;
                    if (lastLinearSection != null)
                    {
                        lastLinearSection.IsLastSection = true;
                        lastLinearSection = null;
                    }
                }

                if (brushAfternoon is not null)
                {
                    afternoonSection = new DaySection
                    {
                        GroupKey = keyAfternoon,
                        Date = ann.Date,
                        StartDate = ann.Date,
                        Fill = brushAfternoon,
                        Width = 1,
                        Opacity = 0.5
                    };
                }
                if (morningSection is not null)
                {
                    ann.AddSection(morningSection);
                }
                if (afternoonSection is not null)
                {
                    ann.AddSection(afternoonSection);
                }

                // At least one colour is known to be present here, so the chosen section is never
                // null.
                if (firstLinearSection == null)
                {
                    firstLinearSection = morningSection ?? afternoonSection;
                    firstLinearSection.IsFirstSection = true;
                }
                // When both halves exist, the morning section is the one recorded as last.
                lastLinearSection = morningSection ?? afternoonSection;


                // optionale Buchstabenfarbe
                var brushText = HexToBrush(FirstNonEmpty(item.FarbeBuchstabeVormittags, item.FarbeBuchstabeNachmittags));
                if (brushText is not null)
                {
                    ann.Foreground = brushText;
                }

                // optionaler Tooltip
                var tipKt = FirstNonEmpty(item.Tooltip, item.TooltipVormittags, item.TooltipNachmittags);
                // The general tooltip wins over the morning one, which wins over the afternoon
                // one.
                if (!string.IsNullOrEmpty(tipKt))
                {
                    ann.ToolTip = tipKt;
                }
            }
            // Closes the run that is still open after the final entry.
            if (lastLinearSection != null)
            {
                lastLinearSection.IsLastSection = true;
                lastLinearSection = null;
            }
        }

        // 2) AU-Zeiträume
        DateTime? firstDate = null;
        // Incapacity periods are added after calendar-day absences, so HighlightAnnotation skips
        // days that are already coloured.
        if (aufgabeAbfrage?.AuZeitraeume is not null)
        {
            string vorerkrankungenTip = MyGlobal.GetTranslation("GlobalHeader-VorerkrankungenUeberpruefen");

            // Counts only valid periods, giving group keys AU#1, AU#2 and so on in list order.
            int auIndex = 0;

            foreach (var au in aufgabeAbfrage!.AuZeitraeume)
            {
                if (au is null || au.BeginAu == DateTime.MinValue)
                {
                    continue;
                }

                auIndex++;

                // A missing end date makes the period a single day.
                var end = au.EndeAu == DateTime.MinValue ? au.BeginAu : au.EndeAu;

                DayAnnotation firstDayInAu = null;
                DayAnnotation lastDayInAu = null;

                // If the end lies before the begin, no day is added, but the begin still counts
                // for the anchor date below.
                for (var d = au.BeginAu.Date; d <= end.Date; d = d.AddDays(1))
                {
                    var ann = GetOrAddAnnotation(map, d);

                    firstDayInAu ??= ann;
                    lastDayInAu = ann;

                    // AU-Hintergrund
                    var auGroupKey = $"AU#{auIndex}";

                    // Every day of one period gets the same group key, so CalcBorders draws one
                    // outline around the whole period.
                    HighlightAnnotation(ann, groupKey: auGroupKey);

                    // An existing tooltip from a calendar-day absence is kept.
                    if (string.IsNullOrEmpty(ann.ToolTip))
                    {
                        ann.ToolTip = vorerkrankungenTip;
                    }
                }

                {
                    // The first and last sections on the boundary days may be calendar-day
                    // sections rather than red ones.
                    var section = firstDayInAu?.Sections.FirstOrDefault();
                    if (section is not null)
                    {
                        section.IsFirstSection = true;
                    }
                }
                {
                    var section = lastDayInAu?.Sections.LastOrDefault();
                    if (section is not null)
                    {
                        section.IsLastSection = true;
                    }
                }

                // Tracks the earliest begin among all valid periods.
                if (firstDate is null || au.BeginAu < firstDate.Value)
                {
                    firstDate = au.BeginAu;
                }
            }
        }

        // Runs after both passes, so outlines see every section on every day.
        CalcBorders(map.Values);

        // 3) Source befüllen
        FehlzeitenAnnotations.SetAnnotations(map.Values);

        // View-Anker: frühester Beginn der AU-Zeiträume
        if (firstDate is not null)
        {
            // Without any valid incapacity period the calendar keeps its previous display date.
            KalenderAnzeigeDatum = firstDate.Value;
        }
    }

    /// <summary>
    /// Bindable begin and end date pair shown as one row in TableVorerkrankungen.
    /// </summary>
    public class AuFehlzeitPruefen : BindableBase
    {
        private DateTime _beginAu;
        private DateTime _EndeAu;

        public DateTime EndeAu
        {
            get => _EndeAu;
            set => SetProperty(ref _EndeAu, value);
        }

        public DateTime BeginAu
        {
            get => _beginAu;
            set => SetProperty(ref _beginAu, value);
        }
    }

    #endregion

}
