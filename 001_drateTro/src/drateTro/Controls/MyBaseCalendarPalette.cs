using drateTro.Controls.Calendar;
using privoRo.Global;
using System;
using System.Windows.Media;

namespace drateTro.Controls
{
    /// <summary>
    /// Gibt die Grundpalette der Farben eines Kalenders vor
    /// <para>(Abgeleitet von <see cref="BindableBase"/>)</para>
    /// </summary>
    /// <remarks>Enthällt Bindable Properties, die das Aussehen des <see cref="MyControlBaseCalendar"/> des Steuerelements verändern</remarks>
    public abstract class MyBaseCalendarPalette:
        BindableBase
    {
        /// <summary>
        /// Gibt an, ob diese Instanz nicht mehr geändert werden kann
        /// </summary>
        public bool IsFrozen
        {
            // A plain auto-property with no change notification, so bindings are not told when the
            // palette is frozen or unfrozen.
            get;
            // Setting this to true does not freeze the brushes themselves; it only blocks the
            // property setters of this class from replacing them.
            set;
        }
        /// <summary>
        /// Gibt die Farbe des Kalenders vor
        /// </summary>
        public Brush Background
        {
            get { return _background; }
            // Every setter from here on resolves to the SetProperty overload declared below, which
            // hides the BindableBase one, so all of them are refused while IsFrozen is true.
            set { SetProperty(ref _background, value); }
        }
        /// <summary>
        /// Gibt die Hintergrundfarbe der Jahres & Monatsübersicht vor
        /// </summary>
        public Brush HeaderBackground
        {
            get { return _headerBackground; }
            set { SetProperty(ref _headerBackground, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe der Jahres & Monatsübersicht vor
        /// </summary>
        public Brush HeaderForeground
        {
            get { return _headerForeground; }
            set { SetProperty(ref _headerForeground, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe der einzelnen Tage vor
        /// </summary>
        public Brush DayForeground
        {
            get { return _dayForeground; }
            set { SetProperty(ref _dayForeground, value); }
        }
        /// <summary>
        /// Gibt die Hintergrundfarbe der einzelnen Tage vor
        /// </summary>
        public Brush DayBackground
        {
            get { return _dayBackground; }
            set { SetProperty(ref _dayBackground, value); }
        }
        /// <summary>
        /// Gibt die Farbe des Hervorhebens des Tages mit einem "reflektierenden Licht" an
        /// </summary>
        public Brush HoverDayHighlightBrush
        {
            get { return _hoverDayHighlightBrush; }
            set { SetProperty(ref _hoverDayHighlightBrush, value); }
        }
        /// <summary>
        /// Gibt die Farbe des Rahmens des Tages mit einem "reflektierenden Licht" an
        /// </summary>
        public Brush HoverDayHighlightBorderBrush
        {
            get { return _hoverDayHighlightBorderBrush; }
            set { SetProperty(ref _hoverDayHighlightBorderBrush, value); }
        }
        /// <summary>
        /// Gibt die Farbe der Zeile mit einem "reflektierenden Licht" an
        /// </summary>
        public Brush HoverLineHighlightBrush
        {
            get { return _hoverLineHighlightBrush; }
            set { SetProperty(ref _hoverLineHighlightBrush, value); }
        }
        /// <summary>
        /// Gibt die Farbe der Auswahl eines Tages an
        /// </summary>
        public Brush SelectedDayHighlightBrush
        {
            get { return _selectedDayHighlightBrush; }
            set { SetProperty(ref _selectedDayHighlightBrush, value); }
        }
        /// <summary>
        /// Gibt die Farbe des Rahmens bei der Auswahl des Tages an
        /// </summary>
        public Brush SelectedDayHighlightBorderBrush
        {
            get { return _selectedDayHighlightBorderBrush; }
            set { SetProperty(ref _selectedDayHighlightBorderBrush, value); }
        }
        /// <summary>
        /// Gibt die Farbe des temporär selektierten Tages an
        /// </summary>
        public Brush MarkedDayHighlightBrush
        {
            get { return _markedDayHighlightBrush; }
            set { SetProperty(ref _markedDayHighlightBrush, value); }
        }
        /// <summary>
        /// Gibt die Farbe des Rahmens beim temporär selektierten Tages an
        /// </summary>
        public Brush MarkedDayHighlightBorderBrush
        {
            get { return _markedDayHighlightBorderBrush; }
            set { SetProperty(ref _markedDayHighlightBorderBrush, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe des selektierten Tages an
        /// </summary>
        public Brush SelectedDayForeground
        {
            get { return _selectedDayForeground; }
            set { SetProperty(ref _selectedDayForeground, value); }
        }
        /// <summary>
        /// Gibt die Farbe des "heutigen" Tages an
        /// </summary>
        public Brush TodayHighlightBrush
        {
            get { return _todayHighlightBrush; }
            set { SetProperty(ref _todayHighlightBrush, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe bei Feiertagen an
        /// </summary>
        public Brush HolidayForeground
        {
            get { return _holidayForeground; }
            set { SetProperty(ref _holidayForeground, value); }
        }
        /// <summary>
        /// Gibt die Farbe bei Feiertagen an
        /// </summary>
        public Brush HolidayHighlightBrush
        {
            get { return _holidayHighlightBrush; }
            set { SetProperty(ref _holidayHighlightBrush, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe am Wochenende an
        /// </summary>
        public Brush WeekEndForeground
        {
            get { return _weekEndForeground; }
            set { SetProperty(ref _weekEndForeground, value); }
        }
        /// <summary>
        /// Gibt die Farbe am Wochenende an
        /// </summary>
        public Brush WeekEndHighlightBrush
        {
            get { return _weekEndHighlightBrush; }
            set { SetProperty(ref _weekEndHighlightBrush, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe an Werktagen an
        /// </summary>
        public Brush WorkDayForeground
        {
            get { return _workDayForeground; }
            set { SetProperty(ref _workDayForeground, value); }
        }
        /// <summary>
        /// Gibt die Farbe an Werktagen an
        /// </summary>
        public Brush WorkDayBackground
        {
            get { return _workDayBackground; }
            set { SetProperty(ref _workDayBackground, value); }
        }
        /// <summary>
        /// Gibt die Hintergrundfarbe in der Kopfzeile der Monatsübersicht an
        /// </summary>
        public Brush MonthHeaderBackground
        {
            get { return _monthHeaderBackground; }
            set { SetProperty(ref _monthHeaderBackground, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe in der Kopfzeile der Monatsübersicht an
        /// </summary>
        public Brush MonthHeaderForeground
        {
            get { return _monthHeaderForeground; }
            set { SetProperty(ref _monthHeaderForeground, value); }
        }
        /// <summary>
        /// Gibt die Hintergrundfarbe für die Tage an
        /// </summary>
        public Brush DayHeaderBackground
        {
            get { return _dayHeaderBackground; }
            set { SetProperty(ref _dayHeaderBackground, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe für die Tage an
        /// </summary>
        public Brush DayHeaderForeground
        {
            get { return _dayHeaderForeground; }
            set { SetProperty(ref _dayHeaderForeground, value); }
        }
        /// <summary>
        /// Gibt die Hintergrundfarbe bei Feiertagen an
        /// </summary>
        public Brush HolidayHeaderBackground
        {
            get { return _holidayHeaderBackground; }
            set { SetProperty(ref _holidayHeaderBackground, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe bei Feiertagen an
        /// </summary>
        public Brush HolidayHeaderForeground
        {
            get { return _holidayHeaderForeground; }
            set { SetProperty(ref _holidayHeaderForeground, value); }
        }
        /// <summary>
        /// Gibt die Schriftfarbe bei Wochenende an
        /// </summary>
        public Brush WeekendHeaderForeground
        {
            get { return _weekendHeaderForeground; }
            set { SetProperty(ref _weekendHeaderForeground, value); }
        }
        /// <summary>
        /// Gibt die Hintergrundfarbe bei Wochenende an
        /// </summary>
        public Brush WeekendHeaderBackground
        {
            get { return _weekendHeaderBackground; }
            set { SetProperty(ref _weekendHeaderBackground, value); }
        }
        /// <summary>
        /// Default values for a fresh palette. The predefined Brushes members are shared instances,
        /// so a derived palette that wants a different colour has to assign a new brush rather than
        /// edit one of these.
        /// </summary>
        private Brush _background = Brushes.White;
        private Brush _headerBackground = Brushes.LightGray;
        private Brush _headerForeground = Brushes.Black;
        private Brush _dayForeground = Brushes.Black;
        private Brush _dayBackground = Brushes.White;
        /// <summary>
        /// The hover, selection, marking, today, holiday and weekend highlights are partly
        /// transparent so the underlying day colour still shows through.
        /// </summary>
        private Brush _hoverDayHighlightBrush = MediaCache.MakeTransparent(Brushes.Yellow, 0.1);
        private Brush _hoverDayHighlightBorderBrush = MediaCache.MakeTransparent(Brushes.Gold, 0.1);
        private Brush _hoverLineHighlightBrush = MediaCache.MakeTransparent(Brushes.Yellow, 0.1);
        /// <summary>
        /// The selection brushes use stronger values than the marking brushes, 0.2 against 0.1 for
        /// the fill and 0.3 against 0.2 for the border, so a selected day stands out more than a
        /// marked one in the same gold.
        /// </summary>
        private Brush _selectedDayHighlightBrush = MediaCache.MakeTransparent(Brushes.Gold, 0.2);
        private Brush _selectedDayHighlightBorderBrush = MediaCache.MakeTransparent(Brushes.Gold, 0.3);
        private Brush _markedDayHighlightBrush = MediaCache.MakeTransparent(Brushes.Gold, 0.1);
        private Brush _markedDayHighlightBorderBrush = MediaCache.MakeTransparent(Brushes.Gold, 0.2);
        private Brush _selectedDayForeground = Brushes.Black;
        private Brush _todayHighlightBrush = MediaCache.MakeTransparent(Brushes.Violet, 0.2);
        private Brush _holidayForeground = Brushes.Red;
        private Brush _holidayHighlightBrush = MediaCache.MakeTransparent(Brushes.DodgerBlue, 0.1);
        private Brush _weekEndForeground = Brushes.DarkBlue;
        /// <summary>
        /// Uses the highest value of all highlights here, 0.5, on LightGray.
        /// </summary>
        private Brush _weekEndHighlightBrush = MediaCache.MakeTransparent(Brushes.LightGray, 0.5);
        private Brush _workDayForeground = Brushes.Black;
        private Brush _workDayBackground = Brushes.White;
        private Brush _monthHeaderBackground = Brushes.Gray;
        private Brush _monthHeaderForeground = Brushes.White;
        private Brush _dayHeaderBackground = Brushes.LightGray;
        private Brush _dayHeaderForeground = Brushes.Black;
        private Brush _holidayHeaderBackground = Brushes.LightGray;
        /// <summary>
        /// The holiday header writes yellow text on a LightGray background, while the weekend
        /// header uses red text on the same background.
        /// </summary>
        private Brush _holidayHeaderForeground = Brushes.Yellow;
        private Brush _weekendHeaderForeground = Brushes.Red;
        private Brush _weekendHeaderBackground = Brushes.LightGray;
        /// <summary>
        /// Erstellt neue Instanz von <see cref="MyBaseCalendarPalette"/>
        /// </summary>
        protected MyBaseCalendarPalette()
        {
        }
        /// <summary>
        /// Setzt den Wert einer Eigenschaft, sofern die Instanz nicht eingefroren ist
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // Every bindable property setter in this class goes through this check, so once
            // IsFrozen is true any assignment throws, even one that passes the value already
            // stored. IsFrozen itself is not guarded and can be set back to false.
            if (IsFrozen)
            {
                // The exception is raised before the backing field is touched, so a refused change
                // leaves the old brush in place and raises no change notification.
                throw new InvalidOperationException("This instance is frozen and cannot be modified.");
            }
            // Runs only when the instance is not frozen. The result is passed through unchanged,
            // so callers see the same true or false as BindableBase.SetProperty would give.
            return base.SetProperty(ref storage, value, propertyName);
        }
    }
}
