/*
 * Picks a style for Telerik calendar day buttons. Dates in Krankheit get a half-transparent red
 * background; otherwise Sundays and dates in Feiertag get red text, and anything else falls back
 * to the base selector. The three styles are built once in the constructor, each based on the
 * application's CalendarButton style, so only the color setter differs from it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls.Calendar;
namespace drateTro.TelerikExtensions
{
    public class MyCalendarDayButtonStyleSelector:StyleSelector
    {
        public Style _styleKrankheit { get; set; }
        public Style _styleSunday { get; set; }
        public Style _styleFeiertag { get; set; }

        /// <summary>
        /// Both lists start empty and are filled by the caller. They are searched with
        /// List.Contains, so an entry must equal the button date exactly, time part included.
        /// </summary>
        public List<DateTime> Feiertag;
        public List<DateTime> Krankheit;

        public MyCalendarDayButtonStyleSelector()
        {
            SolidColorBrush redBrush = new SolidColorBrush(Colors.Red);
            SolidColorBrush redBrushTransparent = new SolidColorBrush(Colors.Red);
            redBrushTransparent.Opacity = 0.5;
            // If no CalendarButton style resource is found, the cast yields null, and the three
            // styles then have no BasedOn style.
            Style defaultStyle = Application.Current.TryFindResource(typeof(CalendarButton)) as Style;
            Feiertag = new List<DateTime>();
            Krankheit = new List<DateTime>();

            _styleSunday = new Style();
            _styleSunday.BasedOn = defaultStyle; 
            _styleSunday.TargetType = typeof(CalendarButton);
            _styleSunday.Setters.Add(new Setter(CalendarButton.ForegroundProperty, redBrush));

            _styleFeiertag = new Style();
            _styleFeiertag.BasedOn = defaultStyle;
            _styleFeiertag.TargetType=typeof(CalendarButton);
            _styleFeiertag.Setters.Add(new Setter(CalendarButton.ForegroundProperty, redBrush));

            _styleKrankheit = new Style();
            _styleKrankheit.BasedOn = defaultStyle;
            _styleKrankheit.TargetType = typeof(CalendarButton);
            _styleKrankheit.Setters.Add(new Setter(CalendarButton.BackgroundProperty, redBrushTransparent));
        }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is CalendarButtonContent cbc)
                if (cbc.ButtonType == CalendarButtonType.Day)
                {
                    // The order sets the priority: a sick day that falls on a Sunday or holiday
                    // shows the background style, not the red text.
                    if (Krankheit.Contains(cbc.Date))
                        return _styleKrankheit;
                    else if (cbc.Date.DayOfWeek == DayOfWeek.Sunday)
                        return _styleSunday;
                    else if (Feiertag.Contains(cbc.Date))
                        return _styleFeiertag;
                }
            return base.SelectStyle(item, container);
        }
    }
}
