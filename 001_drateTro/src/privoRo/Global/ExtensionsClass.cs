/*
 * Gathers shared helpers for a WPF client. BridalorArray<T> maps integer keys to elements that it
 * creates on first access and fills by calling their CopyFrom, so a key's element object stays the
 * same once created. BridalorBool, BridalorInt and BridalorString are such elements, each wrapping
 * one Wert passed through SetProperty of their base class. MyDateTimeExtensions converts and
 * measures dates: fractional year and month differences, month, week and quarter bounds, yyyyMMdd
 * integers and strings, and leap-day year arithmetic. MyGlobal is a lazily created single instance
 * holding the current language, with static access to resource translations and to a list of
 * permission modules for combo boxes.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using static privoRo.Global.MyGlobal;

namespace privoRo.Global
{
    /// <summary>
    /// Dictionary-backed collection keyed by int whose elements are never replaced by assignment:
    /// the indexer creates a missing element with new T() and copies incoming values into it. Keys
    /// need not be contiguous, so setting keys 3 and 200 gives two entries, not 201.
    /// </summary>
    public class BridalorArray<T> where T : IBridalorArray<T>, new()
    {
        public BridalorArray()
        {
            // The map starts empty; elements appear only through the indexer or CopyFrom.
            _werte = new Dictionary<int, T>();
        }

        public void Clear()
        {
            // Removes the entries themselves, not just their values, so a later read of a key
            // yields a fresh new T() rather than the old object.
            this._werte.Clear();
        }

        /// <summary>
        /// Merges rather than replaces. Keys in both collections get their values copied element by
        /// element, keys only in source get new elements, and keys only in this collection stay as
        /// they are. Example: this holds {1,2} and source holds {2,3}; afterwards keys 1, 2 and 3
        /// exist and 1 is unchanged. A null source empties the collection instead.
        /// </summary>
        public void CopyFrom(BridalorArray<T> source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            foreach (var sourceValue in source._werte)
            {
                if (this._werte.ContainsKey(sourceValue.Key))
                {
                    // Copying into the existing element keeps any reference held to it elsewhere
                    // pointing at the updated values.
                    this._werte[sourceValue.Key].CopyFrom(sourceValue.Value);
                }
                else
                {
                    // Keys missing here get a new element holding a copy of the source values.
                    this[sourceValue.Key] = sourceValue.Value;
                }
            }
        }

        /// <summary>
        /// Reading an absent key adds an element for it, so a lookup never returns null but does
        /// grow the map; test with _werte.ContainsKey to avoid adding.
        /// </summary>
        public T this[int key]
        {
            get
            {
                if (!_werte.ContainsKey(key))
                {
                    _werte.Add(key, new T());
                }

                return _werte[key];
            }
            set
            {
                if (!_werte.ContainsKey(key))
                {
                    _werte.Add(key, new T());
                }
                // Assignment copies the value into the stored element instead of storing the given
                // object. For the three element types here, later changes to the assigned object
                // therefore do not reach the collection, and a null value clears the element.
                _werte[key].CopyFrom(value);
            }
        }

        /// <summary>
        /// Public get and set let callers read, enumerate or replace the whole map directly, which
        /// bypasses the create-on-read behaviour of the indexer.
        /// </summary>
        public Dictionary<int, T> _werte { get; set; }

    }

    /// <summary>
    /// Element type for BridalorArray holding one bool. Both Clear and CopyFrom write through Wert,
    /// so each change goes through SetProperty.
    /// </summary>
    public class BridalorBool : BindableBase, IBridalorArray<BridalorBool>
    {
        private bool                 wert;
        #region constructor / destructor / initalisation

        public BridalorBool()
        {
            // Starts every instance at false, the same state that Clear and CopyFrom(null)
            // produce.
            this.Clear();
        }

        public void Clear()
        {
            this.Wert = false;
        }

        public void CopyFrom(BridalorBool source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            this.Wert = source.Wert;
        }
        #endregion


        public bool Wert
        {
            get
            {
                return this.wert;
            }

            set
            {
                this.SetProperty(ref wert, value);
            }
        }
    }

    /// <summary>
    /// Element holding one int; it starts at 0 and returns there on Clear or when copying from
    /// null.
    /// </summary>
    public class BridalorInt : BindableBase, IBridalorArray<BridalorInt>
    {
        private int wert;

        public BridalorInt()
        {
            this.Clear();
        }

        public void Clear()
        {
            this.Wert = 0;
        }

        public void CopyFrom(BridalorInt source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            this.Wert = source.Wert;
        }

        public int Wert
        {
            get
            {
                return wert;
            }

            set
            {
                SetProperty(ref this.wert, value);
            }
        }
    }

    /// <summary>
    /// Element holding one string. Clear sets Wert to an empty string rather than null, so a fresh
    /// element has a non-null Wert, though CopyFrom can still copy a null Wert from another
    /// instance.
    /// </summary>
    public class BridalorString : BindableBase, IBridalorArray<BridalorString>
    {
        private string      wert;

        public BridalorString()
        {
            this.Clear();
        }

        public void Clear()
        {
            this.Wert = "";
        }

        public void CopyFrom(BridalorString source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            this.Wert = source.Wert;
        }

        public string Wert
        {
            get
            {
                return this.wert;
            }

            set
            {
                this.SetProperty(ref this.wert, value);
            }
        }
    }

    /// <summary>
    /// Static extension helpers for DateTime, int and string. DateTime.MinValue is the "no date"
    /// result of the conversions, and the difference methods treat MinValue or MaxValue input as
    /// zero.
    /// </summary>
    public static class MyDateTimeExtensions
    {
        /// <summary>
        /// Upper bound for EndOfMonth; dates after it skip the month arithmetic, because AddMonths
        /// past December 9999 would throw.
        /// </summary>
        private static DateTime _dateLimit = new DateTime(9998, 12, 31);

        /// <summary>
        /// Gives whole years plus the elapsed fraction of the current year span, with time of day
        /// included. Example: 2000-03-15 to 2003-06-20 gives yearDiff 3, last anniversary
        /// 2003-03-15 and next 2004-03-15 (366 days, crossing 2004-02-29), with 97 days remaining,
        /// so 3 + 97/366 ≈ 3.265. An end before the start gives a negative value, e.g. 2005-01-01
        /// to 2004-01-01 yields -1.
        /// </summary>
        public static decimal YearDiff(this DateTime start, DateTime end)
        {
            // Bei ungültigen Werten
            if (start == DateTime.MinValue || start == DateTime.MaxValue || end == DateTime.MinValue || end == DateTime.MaxValue)
                return decimal.Zero;

            // Berechnen wie viele Jahre dazwischen liegen
            // wir ziehen 1 ab, weil wir immer zum endDatum das Ende
            // des Vorjahres im startDatum addieren
            var yearDiff = end.Year - start.Year - 1;
            // Wurde bei diesem Jahresunterschied das Ende überschritten?
            if ((end.Month > start.Month) ||
                    (end.Month == start.Month && end.Day >= start.Day))
            {
                // Eins dazu addieren
                yearDiff++;
            }

            // Das letzte Geburtstdatum
            var lastBirthdate = start.AddYears(yearDiff);
            // Das Geburtstdatum des neusten Jahrs
            var nextBirthdate = lastBirthdate.AddYears(1);

            // Berechnen wie viele Zeit letztes Jahr hatte
            var totalDays = (nextBirthdate - lastBirthdate).TotalDays;

            // Berechnen wie viele Tage noch von der letztes Jahr fehlen
            var remainingDays = (end - lastBirthdate).TotalDays;

            // Rückgabe des Berechneten Jahres + anteilige Jahr-Tage
            return (decimal)(yearDiff + remainingDays / totalDays);
        }

        /// <summary>
        /// Counts calendar months from the year and month fields and adds the day difference as a
        /// fraction of the start month's length, ignoring time of day. The same MinValue/MaxValue
        /// inputs give zero.
        /// </summary>
        public static decimal MonthDiff(this DateTime start, DateTime end)
        {
            if (start == DateTime.MinValue || start == DateTime.MaxValue || end == DateTime.MinValue || end == DateTime.MaxValue)
            {
                return decimal.Zero;
            }

            var yearDifference = end.Year - start.Year;
            var monthDifference = end.Month - start.Month;
            // Can be negative, in which case it reduces the whole-month count. Example: 2024-01-31
            // to 2024-03-15 gives 2 months and -16 days, so 2 - 16/31 ≈ 1.484.
            var dayDifference = end.Day - start.Day;

            // Calculate months to decimal: 1 month = 1/days in month of that month (as decimal)

            var decimalMonth = (decimal)(yearDifference * 12 + monthDifference);
            // The divisor always comes from the start month, so the same day gap weighs
            // differently: 14 days is 0.5 from a February 2023 start but about 0.452 from a
            // January start.
            var decimalDays = (decimal)dayDifference / DateTime.DaysInMonth(start.Year, start.Month);

            return decimalMonth + decimalDays;
        }

        /// <summary>
        /// Returns the last day of the month at midnight.
        /// </summary>
        public static DateTime EndOfMonth(this DateTime datum)
        {
            DateTime back;

            // Any date after 9998-12-31, meaning anywhere in year 9999, yields 9999-12-31, the
            // date part of DateTime.MaxValue.
            if (datum.Date > _dateLimit)
            {
                back = DateTime.MaxValue;
                return back.Date;
            }

            // Goes to the first day, one month on, then one day back. For example, 2024-02-10
            // becomes 2024-02-01, then 2024-03-01, then 2024-02-29, which handles month lengths
            // and leap years without a table.
            back = new DateTime(datum.Year, datum.Month, 1);
            back = back.AddMonths(1);
            back = back.AddDays(-1);
            return back.Date;

        }

        /// <summary>
        /// Time of day is dropped; only the year and month of the input carry over.
        /// </summary>
        public static DateTime BeginOfMonth(this DateTime datum)
        {
            return new DateTime(datum.Year, datum.Month, 1);
        }

        public static int DaysInMonth(this DateTime datum)
        {
            return DateTime.DaysInMonth(datum.Year, datum.Month);
        }

        /// <summary>
        /// Returns the Monday-to-Sunday week containing the date, with both ends at midnight. A
        /// Sunday belongs to the week that started six days earlier, so 2024-05-19 (a Sunday) gives
        /// 2024-05-13 to 2024-05-19. The current culture's first day of week is not consulted.
        /// </summary>
        public static (DateTime BeginnDerWoche, DateTime EndeDerWoche) GetCurrentWeekDateRange(this DateTime date)
        {
            DateTime heute = date;

            // Wochentag als Zahl: So=0, Mo=1, ..., Sa=6
            // Wir verschieben den Anfang nach hinten. Beispiel:
            // Mi = 3 - 1 = 2;  (7 + 2) % 7 = 2
            // So = 0 -1 = -1;  (7 + -1) % 7 = 6
            int daysSinceMonday = (7 + ((int)heute.DayOfWeek - 1)) % 7;

            // Berechne Montag
            DateTime beginnDerWoche = heute.AddDays(-1 * daysSinceMonday).Date;

            // Berechne Sonntag
            DateTime endeDerWoche = beginnDerWoche.AddDays(6).Date;

            return (beginnDerWoche, endeDerWoche);
        }

        /// <summary>
        /// Only the year of dt is used; its month and day do not pick the quarter.
        /// </summary>
        public static (DateTime BeginnDesQuartal, DateTime EndeDesQuartal) GetQuarterDateRange(this DateTime dt, int quartal)
        {
            // Quartal 1 → 1–3, Q2 → 4–6, usw.
            if (quartal < 1 || quartal > 4)
                throw new ArgumentException("Quartal muss zwischen 1 und 4 liegen.");

            // Quarter 3 gives months 7 to 9, so the range is 2024-07-01 to 2024-09-30. The end is
            // at midnight, so any later time on the last day falls past it.
            int startMonat = (quartal - 1) * 3 + 1;
            int endMonat = startMonat + 2;

            DateTime beginn = new DateTime(dt.Year, startMonat, 1);
            DateTime ende = new DateTime(dt.Year, endMonat, DateTime.DaysInMonth(dt.Year, endMonat));

            return (beginn, ende);
        }

        /// <summary>
        /// Same ranges, but for the current year from DateTime.Now. There is no range check: a
        /// quarter outside 1 to 4 produces a month outside 1 to 12, and the DateTime constructor
        /// throws ArgumentOutOfRangeException rather than the other overload's ArgumentException.
        /// For example, quarter 5 gives month 13.
        /// </summary>
        public static (DateTime BeginnDesQuartal, DateTime EndeDesQuartal) GetQuarterDateRange(this int quartal)
        {
            // Quartal 1 → 1–3, Q2 → 4–6, usw.

            int startMonat = (quartal - 1) * 3 + 1;
            int endMonat = startMonat + 2;

            DateTime beginn = new DateTime(DateTime.Now.Year, startMonat, 1);
            DateTime ende = new DateTime(DateTime.Now.Year, endMonat, DateTime.DaysInMonth(DateTime.Now.Year, endMonat));

            return (beginn, ende);
        }

        /// <summary>
        /// Reads an integer laid out as yyyyMMdd by integer division and remainder. It returns
        /// DateTime.MinValue for any year outside 1800 to 2999 or any value that is not a real
        /// calendar day.
        /// </summary>
        public static DateTime DatevIntToDate(this int wert)
        {
            // Example: 20240229 splits into 2024, 2 and 29 and is accepted, while 20230229 passes
            // the month test but fails the day test because February 2023 has 28 days. A zero or
            // negative input fails the year test.
            int jahr = wert / 10000;
            int monat = (wert / 100) % 100;
            int tag = wert % 100;

            // Plausibilitätsprüfung
            if (jahr < 1800 || jahr > 2999) return DateTime.MinValue;
            if (monat < 1 || monat > 12) return DateTime.MinValue;
            // Day is checked against the actual length of the month.
            if (tag < 1 || tag > DateTime.DaysInMonth(jahr, monat)) return DateTime.MinValue;

            return new DateTime(jahr, monat, tag);
        }
        /// <summary>
        /// String form of the same yyyyMMdd layout; null, empty or blank input gives
        /// DateTime.MinValue.
        /// </summary>
        public static DateTime DatevStringToDate(this string wert)
        {
            if (string.IsNullOrWhiteSpace(wert))
            { return DateTime.MinValue; }

            DateTime ret = DateTime.MinValue;

            // Needs exactly eight digits in that order with no surrounding spaces; "20240305"
            // gives 2024-03-05. On failure TryParseExact sets ret to DateTime.MinValue, so the
            // unchecked result still serves as the "no date" value.
            DateTime.TryParseExact(wert, "yyyyMMdd", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out ret);

            return ret;
        }

        /// <summary>
        /// Inverse of DatevIntToDate: 2024-03-05 gives 20240305. Time of day is dropped, and
        /// DateTime.MinValue gives 10101, which DatevIntToDate rejects by its year test.
        /// </summary>
        public static int DatevDateToInt(this DateTime wert)
        {
            return (wert.Year * 10000) + (wert.Month * 100) + wert.Day;
        }

        public static DateTime AddYearsLeapDayToMarchFirst(this DateTime datum, int jahre)
        {

            // DateTime.AddYears moves 29 February to 28 February in a common year; this method
            // moves it to 1 March instead. So 2024-02-29 plus 1 gives 2025-03-01, while plus 4
            // gives 2028-02-29 through AddYears.
            int zielJahr = datum.Year + jahre;

            // Prüfen: ist das Datum der 29. Februar?
            if (datum.Month == 2 && datum.Day == 29)
            {
                // Prüfen, ob das Zieljahr ein Schaltjahr ist
                if (!DateTime.IsLeapYear(zielJahr))
                {
                    // Built from year, month and day only, so this path loses the time of day of
                    // datum, while the AddYears path keeps it.
                    return new DateTime(zielJahr, 3, 1);
                }
            }

            // Standardfall: normaler AddYears-Aufruf
            return datum.AddYears(jahre);
        }

        /// <summary>
        /// Start date of a numbered week, following the current culture's first day of week and
        /// week rule, so results differ between cultures. With a Monday start and FirstFourDayWeek,
        /// 2025 week 1 gives 2024-12-30 and week 10 gives 2025-03-03.
        /// </summary>
        public static DateTime FirstDateOfWeek(int year, int weekOfYear)
        {
            DateTime firstDate = new DateTime(year, 1, 1);
            // Ranges from -6 to 6, so the computed start may fall in the previous year or up to
            // six days into January. For 2025, Wednesday minus Monday gives -2, which lands on
            // 2024-12-30.
            int daysOffset = CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek - firstDate.DayOfWeek;
            DateTime firstMonday = firstDate.AddDays(daysOffset);
            var cal = CultureInfo.CurrentCulture.Calendar;
            int firstWeek = cal.GetWeekOfYear(firstDate, CultureInfo.CurrentCulture.DateTimeFormat.CalendarWeekRule, CultureInfo.CurrentCulture.DateTimeFormat.FirstDayOfWeek);
            // When 1 January lies in week 1, the computed start already is week 1, so the count is
            // reduced by one. Otherwise weekOfYear is kept: for 2021, Friday 1 January is week 53,
            // the computed start is 2020-12-28, and week 1 gives 2021-01-04.
            if (firstWeek <= 1)
            {
                weekOfYear -= 1;
            }
            return firstMonday.AddDays(weekOfYear * 7);
        }

        /// <summary>
        /// Prüft, ob ein DateTime-Objekt weder MinValue noch MaxValue ist.
        /// </summary>
        /// <param name="date">Das zu prüfende DateTime-Objekt.</param>
        /// <returns>True wenn das Datum gültig ist, andernfalls False.</returns>
        public static bool IsValidDate(this DateTime date)
        {
            // Compares date parts only, so any time on 0001-01-01 or 9999-12-31 counts as invalid,
            // unlike the exact comparisons in YearDiff and MonthDiff.
            return date.Date != DateTime.MinValue.Date && date.Date != DateTime.MaxValue.Date;
        }

        /// <summary>
        /// Returns the first laenge characters, or the whole text when it is shorter:
        /// "Abcdef".Left(3) gives "Abc" and "Ab".Left(3) gives "Ab". A null text throws
        /// NullReferenceException, and a negative length reaches Substring, which throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        public static string Left(this string text, int laenge)
        {
            if (text.Length < laenge) { return text; }

            return text.Substring(0, laenge);
        }
    }

    /// <summary>
    /// Globaler zugriff auf gemeinsam genutzte MyGlobal Objekte
    /// </summary>
    public class MyGlobal
    {
        #region Generelle Daten
        /// <summary>
        /// Backing field for Sprache; until something assigns it, it holds deutsch, the enum's
        /// first member.
        /// </summary>
        private eSprache _sprache;
        #endregion

        #region Modulberechtigungen
        /// <summary>
        /// Members carry implicit values by position, starting from Kein = 0, so inserting one
        /// anywhere but the end shifts the numeric value of every later member.
        /// </summary>
        public enum eModul
        {
            Kein,
            FibuAuswertungenAdmin,
            FibuImportAdmin,
            LohnGlobalEinstellungenAdmin,
            LohnAuswertungenAdmin,
            LohnImportAdmin,
            ZugriffsrechteAdmin,
            FibuBelegeScannen,
            FibuExport,
            FibuGrundauswertungen,
            FibuImport,
            LohnAuswertungenMitGehalt,
            LohnAuswertungenOhneGehalt,
            LohnBewegungsdaten,
            LohnImport,
            LohnLohnarchiv,
            LohnPersonalakte,
            LohnZahlungsverkehr,
            SonderfunktionenDebug,
            FibuGlobalEinstellungenAdmin,
            FibuBelegeEinlesen,
            FibuBelegeVerwalten,
            ExtrasBralatraDatevExport,
            LohnKanzleidatenAdmin,
            LohnBenachrichtigungMitarbeiter,
            AblageBenachrichtungPosteingang,
            AblageZugriffAlles,
            AblageZugriffFibu,
            AblageZugriffAbschlussSteuern,
            AblageZugriffLohn,
            AblageZugriffVorlagen,
            AblageZugriffIndividuell,
            AblageDmsDocumentInfoSchreiben,
            AblageKanzleidatenAdmin,
            LohnMitarbeiterportal,
            LohnMonatsdaten,
            LohnMonatsdatenAdmin,
            LohnMonatsdatenGlobal,
            LohnMonatsdatenKanzlei,
            LohnMitarbeiterstammdatenAendern,
            LohnMitarbeiterportalFileUpload,
            LohnReisekostenAdmin,
            LohnReisekosten,
            LohnPrueferzugriff,
            ZugriffsrechteAdminLight,
            PremiumFunktionen,
            Werkzeug,
            Lohn_ReisekostenBetrieb,
        }
        #endregion

        #region Sprache
        /// <summary>
        /// Numbered by position like eModul. standard is the seventh member and is not the default,
        /// which is deutsch.
        /// </summary>
        public enum eSprache
        {
            deutsch,
            niederlaendisch,
            englisch,
            englischUS,
            franzoesisch,
            italienisch,
            standard,
            polnisch,
            tuerkisch,
            rumaenisch,
            bulgarisch,
            spanisch,
            portugiesisch,
            ukrainisch,
            schwedisch,
            finnisch,
            katalanisch,
            kroatisch,
            tschechisch,
            daenisch,
            ungarisch,
            norwegisch,
            englischIE,
            englischGB,
        }
        #endregion

        #region Singleton-Pattern
        private MyGlobal()
        {
        }

        /// <summary>
        /// Created on first access to Instance or to the static Sprache property; the private
        /// constructor leaves this as the only way to get an instance.
        /// </summary>
        private static MyGlobal _instance;
        #region Globaler Zugriff
        public static MyGlobal Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MyGlobal();
                }
                return _instance;
            }
        }
        #endregion


        /// <summary>
        /// Static shortcut that reads and writes the language on the single instance, creating that
        /// instance if needed.
        /// </summary>
        public static eSprache Sprache
        {
            get { return Instance._sprache; }
            set { Instance._sprache = value; }
        }

        /// <summary>
        /// The text of a translation key from the program's resources (the client merges the
        /// dictionary of the current language); "Combobox-Empty" and an unknown key give "".
        /// </summary>
        public static string GetTranslation(string key)
        {
            if (key == "Combobox-Empty")
                return "";

            // Also returns "" when there is no running Application or when the resource found is
            // not a string.
            return Application.Current?.TryFindResource(key) as string ?? "";
        }
        #endregion



        /// <summary>
        /// Builds a new collection on every read, so changes to one result do not affect the next.
        /// It holds 45 entries, sorted by name: every eModul member except Kein, Werkzeug and
        /// Lohn_ReisekostenBetrieb.
        /// </summary>
        public static ObservableCollection<DataCombobox<eModul>> TableModule
        {
            get
            {
                ObservableCollection<DataCombobox<eModul>> back = new ObservableCollection<DataCombobox<eModul>>();

                back.Add(new DataCombobox<eModul>() { Wert = eModul.AblageBenachrichtungPosteingang });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.AblageDmsDocumentInfoSchreiben });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.AblageKanzleidatenAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.AblageZugriffAbschlussSteuern });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.AblageZugriffAlles });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.AblageZugriffFibu });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.AblageZugriffIndividuell });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.AblageZugriffLohn });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.AblageZugriffVorlagen });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.ExtrasBralatraDatevExport });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.FibuAuswertungenAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.FibuBelegeEinlesen });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.FibuBelegeScannen });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.FibuBelegeVerwalten });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.FibuExport });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.FibuGlobalEinstellungenAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.FibuGrundauswertungen });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.FibuImport });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.FibuImportAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnAuswertungenAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnAuswertungenMitGehalt });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnAuswertungenOhneGehalt });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnBenachrichtigungMitarbeiter });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnBewegungsdaten });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnGlobalEinstellungenAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnImport });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnImportAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnKanzleidatenAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnLohnarchiv });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnMitarbeiterportal });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnMitarbeiterportalFileUpload });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnMitarbeiterstammdatenAendern });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnMonatsdaten });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnMonatsdatenAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnMonatsdatenGlobal });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnMonatsdatenKanzlei });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnPersonalakte });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnPrueferzugriff });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnReisekosten });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnReisekostenAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.LohnZahlungsverkehr });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.PremiumFunktionen });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.SonderfunktionenDebug });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.ZugriffsrechteAdmin });
                back.Add(new DataCombobox<eModul>() { Wert = eModul.ZugriffsrechteAdminLight });

                foreach (var fun in back)
                {
                    // BezeichnungDeutsch gets the enum member's name, such as "FibuExport", not a
                    // translated text from GetTranslation.
                    fun.BezeichnungDeutsch = fun.Wert.ToString();
                }

                return back;
            }
        }

    }
}
