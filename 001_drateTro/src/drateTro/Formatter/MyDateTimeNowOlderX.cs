/*
 * The comparison with DateTime.Now happens only when the binding updates, so the flag does not
 * change by itself as time passes. MinValue counts as unset and gives false.
 */
using drateTro.Global;
using System;
using System.Windows.Controls;
using System.Windows.Data;

namespace drateTro.Formatter
{
    /// <summary>
    /// Liefert true, wenn Wert kleiner als JETZT ist
    /// ConvertBack: Wert wird zu JETZT, wenn der Wert true ist;
    /// </summary>
    public class MyDateTimeNowOlderX : IValueConverter
    {
        public object Convert( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            if( value is DateTime )
            {
                DateTime verglwert = (DateTime)value;
                if (DateTime.Now > verglwert && !verglwert.Equals(DateTime.MinValue))
                {
                    return true;
                }

                return false;
            }            

            // Non-date values, including null, are passed through unchanged rather than turned
            // into a bool.
            return value;
        }

        public object ConvertBack( object value, Type targetType, object parameter, System.Globalization.CultureInfo culture )
        {
            bool test;
            if ( value is bool )
            {
                test = (bool)value;

                // Only true produces a new value. False, or any other input, goes back as the
                // input itself; for example, false is returned as the bool false.
                if (test)
                {
                    return DateTime.Now;
                }
            }

            return value;
        }
    }
}
