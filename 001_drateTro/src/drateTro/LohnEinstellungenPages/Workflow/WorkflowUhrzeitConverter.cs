using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Workflow
{
    /// <summary>
    /// Shows a time held as hours (double) or as a TimeSpan as today at that time in a time picker,
    /// and hands the picked time of day back in the member's type.
    /// </summary>
    public class WorkflowUhrzeitConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is TimeSpan time)
                return DateTime.Today + time;
            if (value is double hours)
                return DateTime.Today + TimeSpan.FromHours(hours);
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is not DateTime dateTime)
                return Binding.DoNothing;
            return targetType == typeof(TimeSpan) ? dateTime.TimeOfDay : dateTime.TimeOfDay.TotalHours;
        }
    }
}
