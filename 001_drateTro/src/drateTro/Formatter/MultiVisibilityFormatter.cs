/*
 * Combines several bound values into one Visibility, joined either with Or (any value visible) or
 * with And (all values visible). The join comes from the converter parameter when it is an eJoin
 * value or a string naming one (case-insensitive), and otherwise from the Join property. The
 * string FalseEQHide keeps the property's join but changes the fallback result from Collapsed to
 * Hidden. OrConverter and AndConverter are ready-made shared instances for the two joins.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Telerik.Windows.Controls;

namespace drateTro.Formatter {

    public class MultiVisibilityFormatter : IMultiValueConverter {

        /// <summary>
        /// Turns bools into Visibility. True gives Visible; false, null and any other input give
        /// Collapsed.
        /// </summary>
        private static readonly BooleanToVisibilityConverter VisibilityConverter = new();

        public enum eJoin {
            Or,
            And,
        }

        public static readonly MultiVisibilityFormatter OrConverter = new() { Join = eJoin.Or };

        public static readonly MultiVisibilityFormatter AndConverter = new() { Join = eJoin.And };

        public MultiVisibilityFormatter() {
            Join = eJoin.Or;
        }

        [System.ComponentModel.DefaultValue(eJoin.Or)]
        public eJoin Join { get; set; }

        public object Convert(object[] values, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
            var hideValue = Visibility.Collapsed;
            eJoin join;

            // Parameter:
            if (parameter is eJoin eJoinConnectParam) {
                join = eJoinConnectParam;
            } else if (parameter is string s) {
                if (string.Equals(s, "FalseEQHide", StringComparison.InvariantCultureIgnoreCase)) {
                    // Spezialmode: False werden auf Hidden gesetzt (statt Collapsed)
                    hideValue = Visibility.Hidden;
                    join = Join;
                } else if (!Enum.TryParse(s, true, out join)) {
                    // Enum nicht lesbar: Rückfall zu Standard
                    join = Join;
                }
            } else {
                join = Join;
            }

            // Only Visibility and Visibility? targets are handled; any other target type throws.
            if ((targetType == typeof(Visibility)) || (targetType == typeof(Visibility?))) {
                Visibility? result = null;
                foreach (var item in values) {
                    Visibility visible;
                    if (item is Visibility visibility) {
                        visible = visibility;
                    } else {
                        // Non-bool values such as null or strings come back as Collapsed here.
                        // They then count as not visible rather than being ignored.
                        object visibilityConvert = VisibilityConverter.Convert(item, targetType, parameter, culture);
                        if (visibilityConvert is Visibility visibility1) {
                            visible = visibility1;
                        } else {
                            continue;
                        }
                    }

                    switch (join) {
                        case eJoin.Or:
                            if (visible == Visibility.Visible) {
                                return Visibility.Visible;
                            }
                            break;

                        // And returns the first non-visible value itself, not hideValue. So [true,
                        // false] with FalseEQHide still yields Collapsed.
                        case eJoin.And:
                            if (visible != Visibility.Visible) {
                                return visible;
                            }
                            result = Visibility.Visible;
                            break;

                        default:
                            break;
                    }
                }
                // result is set only by And when a value is Visible. For a Visibility? target, an
                // empty list or an Or with nothing visible therefore returns null.
                if (result == null && targetType == typeof(Visibility?)) {
                    return null;
                }
                // Example: Or over [false, false] with FalseEQHide gives Hidden. And over [true,
                // true] gives Visible. An empty list with a plain Visibility target gives
                // hideValue.
                return result ?? hideValue;
            } else {
                throw new NotImplementedException("MultiVisibilityConverter.Convert - TargetType: " + targetType.FullName);
            }
        }
        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, System.Globalization.CultureInfo culture) {
            throw new NotImplementedException("MultiVisibilityConverter.ConvertBack");
        }
    }
}
