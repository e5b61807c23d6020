/*
 * Turns a DateTime into a label for the evaluation period that contains it, with the period chosen
 * by the interval given to the constructor. Convert reads Auswertungsintervall on every call, so a
 * later change to the property changes all following labels. Month labels use the current thread
 * culture's month names. Quarter and half-year labels join an ordinal, a translated header text
 * and the year. Year and whole-range intervals go through ToGermanDateString. Non-date values and
 * the MinValue/MaxValue extremes show "-", and ConvertBack always gives DateTime.MinValue, so a
 * label is never parsed back into a date.
 */
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn.Zeiterfassung;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.Formatter
{
    public class MyAuswertungStichdatenFormatter : IValueConverter
    {
        /// <summary>
        /// Has a public setter, and Convert reads it fresh on each call.
        /// </summary>
        public MyGlobalEnums.eAuswertungsintervallListen Auswertungsintervall { get; set; }

        public MyAuswertungStichdatenFormatter( MyGlobalEnums.eAuswertungsintervallListen auswertungsintervall )
        {
            this.Auswertungsintervall = auswertungsintervall;
        }

        public object Convert( object value, Type targetType, object parameter, CultureInfo culture )
        {
            if (value is DateTime)
            {
                DateTime zeitpunkt = (DateTime)value;
                // Both extremes show as a dash instead of a date in year 1 or year 9999.
                if (zeitpunkt == DateTime.MinValue || zeitpunkt == DateTime.MaxValue)
                {
                    return "-";
                }
                var monatswert = zeitpunkt.Month;
                DateTime datum;
                string headerQuartal, headerHalbjahr;

                switch (this.Auswertungsintervall)
                {
                    case MyGlobalEnums.eAuswertungsintervallListen.Unbekannt:
                        return "-";
               
                    // ToString without a provider uses the current thread culture, not the culture
                    // argument. For example, 15 March 2024 gives "March 2024" under an English
                    // culture.
                    case MyGlobalEnums.eAuswertungsintervallListen.EinMonat:
                    case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich:
                        return zeitpunkt.ToString("MMMM yyyy");
                    case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumZweiMonate:

                        datum = new DateTime(zeitpunkt.Year, zeitpunkt.Month, zeitpunkt.Day);
                        // Two-month blocks start on odd months: 1-2, 3-4, and so on up to 11-12.
                        // Month 4 of 2024 hits case 4, so the block starts on 1 March and the
                        // label is "March 2024 - April 2024". AddMonths(1) never leaves the year,
                        // because the last block starts in November.
                        switch (monatswert)
                        {
                            case 1:
                            case 2:
                                datum = new DateTime(zeitpunkt.Year, 1, 1);
                                return $"{datum:MMMM yyyy} - {datum.AddMonths( 1 ):MMMM yyyy}";
                            case 3:
                            case 4:                                
                                datum = new DateTime(zeitpunkt.Year, 3, 1);
                                return $"{datum:MMMM yyyy} - {datum.AddMonths( 1 ):MMMM yyyy}";
                            case 5:
                            case 6:
                                datum = new DateTime(zeitpunkt.Year, 5, 1);
                                return $"{datum:MMMM yyyy} - {datum.AddMonths( 1 ):MMMM yyyy}";
                            case 7:
                            case 8:
                                datum = new DateTime(zeitpunkt.Year, 7, 1);
                                return $"{datum:MMMM yyyy} - {datum.AddMonths( 1 ):MMMM yyyy}";
                            case 9:
                            case 10:
                                datum = new DateTime(zeitpunkt.Year, 9, 1);
                                return $"{datum:MMMM yyyy} - {datum.AddMonths( 1 ):MMMM yyyy}";
                            case 11:
                            case 12:
                                datum = new DateTime(zeitpunkt.Year, 11, 1);
                                return $"{datum:MMMM yyyy} - {datum.AddMonths( 1 ):MMMM yyyy}";
                        }
                        break;
                    case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumQuartal:
                        // The quarter header text comes from the translation key
                        // "GlobalHeader-Quartal". Quarter 2 of 2024 gives "2. <header> 2024".
                        headerQuartal = MyGlobal.GetTranslation("GlobalHeader-Quartal");
                        // A value from GetQuarter outside 1 to 4 leaves this switch through the
                        // break and ends in the full date string at the end.
                        switch (zeitpunkt.GetQuarter())
                        {
                            case 1:
                                return $"{"1."} {headerQuartal} {zeitpunkt.Year}";
                            case 2:
                                return $"{"2."} {headerQuartal} {zeitpunkt.Year}";
                            case 3:
                                return $"{"3."} {headerQuartal} {zeitpunkt.Year}";
                            case 4:
                                return $"{"4."} {headerQuartal} {zeitpunkt.Year}";
                        }
                        break;
                    case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumHalbjahr:
                        headerHalbjahr = MyGlobal.GetTranslation("GlobalHeader-Halbjahr");
                        // Quarters 1 and 2 map to the first half-year label, and quarters 3 and 4
                        // map to the second.
                        switch (zeitpunkt.GetQuarter())
                        {
                            case 1:
                            case 2:
                                return $"{"1. "} {headerHalbjahr} {zeitpunkt.Year}";
                            case 3:
                            case 4:
                                return $"{"2. "} {headerHalbjahr} {zeitpunkt.Year}";
                        }
                        break;
                    // ZeitraumJahr passes the format "yyyy" to ToGermanDateString, while
                    // ZeitraumGesamt uses its default overload.
                    case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumJahr:
                        return zeitpunkt.ToGermanDateString( "yyyy" );
                    case MyGlobalEnums.eAuswertungsintervallListen.ZeitraumGesamt:
                        return zeitpunkt.ToGermanDateString();
                }
                // Interval values not named in the switch end here with the full date string.
                return zeitpunkt.ToGermanDateString(); 
            }

            return "-";
        }

        public object ConvertBack( object value, Type targetType, object parameter, CultureInfo culture )
        {
            return DateTime.MinValue;
        }
    }
}
