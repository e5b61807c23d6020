/*
 * Provides a shared default calendar palette, marked frozen, whose holiday headers use a red
 * foreground.
 */
using Telerik.Windows.Controls;
using System.Windows.Media;

namespace drateTro.Controls {
    public class MyCalendarPalette : MyBaseCalendarPalette {
        public MyCalendarPalette() : base() {
        }

        public static readonly MyCalendarPalette Default = new MyCalendarPalette {
            HolidayHeaderForeground = Brushes.Red,
            IsFrozen = true
        };
    }
}
