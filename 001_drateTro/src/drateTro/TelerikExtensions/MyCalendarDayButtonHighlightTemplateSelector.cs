/*
 * Chooses the content template for Telerik calendar buttons. Day buttons whose date is a key in
 * HighlightValues get the template stored in ColorTemplate under that date's string; all other
 * buttons get DefaultTemplate. Both dictionaries start empty and are meant to be filled by the
 * caller.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using Telerik.Windows.Controls.Calendar;

namespace drateTro.TelerikExtensions
{
    public class MyCalendarDayButtonHighlightTemplateSelector : DataTemplateSelector
    {
        public MyCalendarDayButtonHighlightTemplateSelector()
        {
            HighlightValues = new Dictionary<DateTime, string>();

            ColorTemplate = new Dictionary<string, DataTemplate>();

            // The fallback template only shows the button content's Text through a binding.
            string defaultTemplate = @"<DataTemplate xmlns='http://schemas.microsoft.com/winfx/2006/xaml/presentation'>      <TextBlock Text='{Binding Text}'/> </DataTemplate>";

            DefaultTemplate = (DataTemplate)XamlReader.Parse(defaultTemplate);
        }

        public Dictionary<DateTime, string> HighlightValues { get; set; }

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            CalendarButtonContent button = item as CalendarButtonContent;

            // Dates are matched against HighlightValues by DateTime equality, so a key carrying a
            // time part will not match.
            DateTime date = button.Date;

            if (button.ButtonType == CalendarButtonType.Day && HighlightValues.ContainsKey(date))
            {
                // Get the value

                string rgb = HighlightValues[date];

                return GetTemplate(rgb);
            }

            return this.DefaultTemplate;
        }

        private DataTemplate GetTemplate(string color)
        {
            if (ColorTemplate.ContainsKey(color))
            {
                return ColorTemplate[color];
            }
            else
            {
                // A color string with no entry in ColorTemplate yields a new, empty DataTemplate
                // rather than DefaultTemplate.
                return new DataTemplate();
            }
        }

        public DataTemplate DefaultTemplate { get; set; }

        public Dictionary<string, DataTemplate> ColorTemplate { get; set; }
    }
}
