/*
 * Holds one calendar response for employee absences. It has a day-keyed map of Absences, whose
 * Absence entries carry int ids for an employee, an absence type and a colour, plus three
 * int-keyed tables of colour palettes, employee names and absence type names. Every class here
 * works the same way: the constructor calls Clear, so no collection starts out null;
 * CopyFrom(single) takes over a source's values, or clears when the source is null; and
 * CopyFrom(list) uses only the first element. Collections are handed over by reference, not
 * rebuilt.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
{
    /// <summary>
    /// Root of the response. Its four maps are empty after construction and after Clear, and they
    /// are exposed only as IReadOnlyDictionary, so these properties offer no way to add entries.
    /// </summary>
    public class DataEmployeesCalendarResponse : BindableBase
    {
        #region Declarations

        /// <summary>
        /// Holds one Absences bucket per calendar day. A day with no entry has no key, and the
        /// Dictionary that Clear installs throws on its indexer for a missing key, so look up days
        /// with TryGetValue.
        /// </summary>
        private IReadOnlyDictionary<DateOnly, Absences> _absencesPerDay;
        private IReadOnlyDictionary<int, Palette> _colorPalette;
        private IReadOnlyDictionary<int, string> _employees;
        private IReadOnlyDictionary<int, string> _absenceTypes;

        #endregion Declarations

        #region Constructors
        public DataEmployeesCalendarResponse()
        {
            Clear();
        }
        #endregion

        #region Get / Set
        public IReadOnlyDictionary<DateOnly, Absences> AbsencesPerDay
        {
            get { return _absencesPerDay; }
            set { SetProperty(ref _absencesPerDay, value); }
        }

        public IReadOnlyDictionary<int, Palette> ColorPalette
        {
            get { return _colorPalette; }
            set { SetProperty(ref _colorPalette, value); }
        }

        public IReadOnlyDictionary<int, string> Employees
        {
            get { return _employees; }
            set { SetProperty(ref _employees, value); }
        }

        public IReadOnlyDictionary<int, string> AbsenceTypes
        {
            get { return _absenceTypes; }
            set { SetProperty(ref _absenceTypes, value); }
        }
        #endregion

        #region Clear/CopyFrom
        public void Clear()
        {

            // Clear creates fresh Dictionary instances rather than emptying the current ones, so
            // another response that copied these maps earlier keeps its content.
            AbsencesPerDay = new Dictionary<DateOnly, Absences>();
            ColorPalette = new Dictionary<int, Palette>();
            Employees = new Dictionary<int, string>();
            AbsenceTypes = new Dictionary<int, string>();
        }

        public void CopyFrom(DataEmployeesCalendarResponse? source)
        {
            if (source is null)
            {
                Clear();
                return;
            }

            // These lines pass the source's map references to the setters; no new dictionaries are
            // built. A mutable List inside a shared Absences value is therefore reachable from
            // both responses.
            AbsencesPerDay = source.AbsencesPerDay;
            ColorPalette = source.ColorPalette;
            Employees = source.Employees;
            AbsenceTypes = source.AbsenceTypes;
        }

        public void CopyFrom(List<DataEmployeesCalendarResponse?>? liste)
        {
            if (liste is null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // A null or empty list clears this response; otherwise only liste[0] is used and later
            // items are ignored. A null first item also ends in Clear, through the single-item
            // overload.
            CopyFrom(liste[0]);
        }
        #endregion
    }

    /// <summary>
    /// Contents of one day: a list of calendar event ids and a list of Absence entries. Unlike the
    /// response's maps, both are mutable Lists.
    /// </summary>
    public class Absences : BindableBase
    {
        #region Declarations
        private List<int> _calendarEvents;
        private List<Absence> _absencesList;
        #endregion Declarations

        #region Constructors
        public Absences()
        {
            Clear();
        }
        #endregion
        #region Get / Set

        public List<int> CalendarEvents
        {
            get { return _calendarEvents; }
            set { SetProperty(ref _calendarEvents, value); }
        }

        public List<Absence> AbsencesList
        {
            get { return _absencesList; }
            set { SetProperty(ref _absencesList, value); }
        }
        #endregion

        #region Clear / CopyFrom
        public void Clear()
        {
            CalendarEvents = new List<int>();
            AbsencesList = new List<Absence>();
        }

        public void CopyFrom(Absences? source)
        {
            if (source is null)
            {
                Clear();
                return;
            }

            // Hands over the same list references. Adding to AbsencesList afterwards goes into the
            // list object the source also holds.
            CalendarEvents = source.CalendarEvents;
            AbsencesList = source.AbsencesList;
        }

        public void CopyFrom(List<Absences?>? liste)
        {
            if (liste is null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

    }

    /// <summary>
    /// One colour entry: an int Id and two strings, Light and Dark. Clear sets both strings to
    /// empty, so they are null only if null is assigned later, even though they are declared
    /// nullable.
    /// </summary>
    public class Palette : BindableBase
    {
        #region Declarations
        private int _id;
        private string? _light;
        private string? _dark;
        #endregion Declarations

        #region Constructors
        public Palette()
        {
            Clear();
        }
        #endregion

        public void Clear()
        {
            Id = 0;
            Dark = string.Empty;
            Light = string.Empty;
        }

        #region Get / Set
        public int Id 
        { 
            get => _id;
            set { SetProperty(ref _id, value); }  
        }

        public string? Light
        {
            get => _light;  
            set { SetProperty(ref _light, value); }  
        }

        public string? Dark
        {
            get => _dark;
            set { SetProperty(ref _dark, value); }
        }
        #endregion

        #region Clear / CopyFrom
        public void CopyFrom(Palette? source)
        {
            if (source is null)
            {
                Clear();
                return;
            }

            Id = source.Id;
            Light = source.Light;
            Dark = source.Dark;
        }

        public void CopyFrom(List<Palette?>? liste)
        {
            if (liste is null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion
    }

    /// <summary>
    /// One absence on a day, referring by int id to an employee, an absence type and a colour. Zero
    /// is the cleared value for all three.
    /// </summary>
    public class Absence : BindableBase
    {
        #region Declarations
        private int _employeeId;
        private int _absenceTypeId;
        private int _colorId;
        #endregion Declarations

        #region Constructors
        public Absence()
        {
            Clear();
        }
        #endregion

        #region  Get / Set
        public int EmployeeId
        {
            get => _employeeId;
            set { SetProperty(ref _employeeId, value); }
        }

        public int AbsenceTypeId
        {
            get => _absenceTypeId;
            set { SetProperty(ref _absenceTypeId, value); }
        }

        public int ColorId
        {
            get => _colorId;
            set { SetProperty(ref _colorId, value); }
        }
        #endregion

        #region Clear / CopyFrom
        public void Clear()
        {
            EmployeeId = 0;
            AbsenceTypeId = 0;
            ColorId = 0;
        }

        public void CopyFrom(Absence? source)
        {
            if (source is null)
            {
                Clear();
                return;
            }

            EmployeeId = source.EmployeeId;
            AbsenceTypeId = source.AbsenceTypeId;
            ColorId = source.ColorId;
        }

        /// <summary>
        /// Unlike the other list overloads, this one takes non-nullable elements. A null element
        /// would still reach CopyFrom(Absence?) and clear the entry.
        /// </summary>
        public void CopyFrom(List<Absence>? liste)
        {
            if (liste is null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion
    }
}
