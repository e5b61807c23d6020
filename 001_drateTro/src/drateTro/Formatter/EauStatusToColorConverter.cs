/*
 * Maps an EauTimelineStatus to brushes for the parts of a timeline entry: the circle background
 * and border, the icon foreground, the expanded card's background and border, and the
 * current-status badge's background and foreground. Each converter looks up a named brush in the
 * application resources and uses a fixed brush when that key is missing or the resource is not a
 * SolidColorBrush. Input that is not a status gets a fixed default. Several converters read the
 * same resource keys, so changing one brush in the resources recolours more than one part.
 * ConvertBack returns Binding.DoNothing, so a change on the target side never writes back to the
 * source.
 */
using Telerik.Windows.Controls;
using drateTro.LohnPersonalaktePages;
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;

namespace drateTro.Formatter {
    // Convert for circle background
    public class EauStatusToCircleBackgroundConverter : IValueConverter {
        /// <summary>
        /// Only Versendet, Fehler and Erfolgreich get a themed background. Every other status, and
        /// any value that is not a status such as null, is drawn on white.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is EauTimelineStatus status) {
                switch (status) {
                    case EauTimelineStatus.Versendet:
                        return Application.Current.Resources["InfoBackgroundBrush"] as SolidColorBrush ?? Brushes.LightBlue;
                    case EauTimelineStatus.Fehler:
                        return Application.Current.Resources["ErrorBackgroundBrush"] as SolidColorBrush ?? Brushes.MistyRose;
                    case EauTimelineStatus.Erfolgreich:
                        return Application.Current.Resources["SuccessBackgroundBrush"] as SolidColorBrush ?? Brushes.LightGreen;
                    default:
                        return Brushes.White;
                }
            }
            return Brushes.White;
        }

        /// <summary>
        /// Binding.DoNothing leaves the source value untouched rather than setting it to null.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return Binding.DoNothing;
        }
    }

    // Convert for circle border
    public class EauStatusToCircleBorderConverter : IValueConverter {
        /// <summary>
        /// Statuses other than the three named ones still go through the resources via
        /// DefaultBorderBrush. A value that is not a status skips the resources entirely and gets
        /// plain Gray.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is EauTimelineStatus status) {
                switch (status) {
                    case EauTimelineStatus.Versendet:
                        return Application.Current.Resources["InfoBorderBrush"] as SolidColorBrush ?? Brushes.LightBlue;
                    case EauTimelineStatus.Fehler:
                        return Application.Current.Resources["ErrorBorderBrush"] as SolidColorBrush ?? Brushes.Red;
                    case EauTimelineStatus.Erfolgreich:
                        return Application.Current.Resources["SuccessBorderBrush"] as SolidColorBrush ?? Brushes.Green;
                    default:
                        return Application.Current.Resources["DefaultBorderBrush"] as SolidColorBrush ?? Brushes.LightGray;
                }
            }
            // This Gray differs from the LightGray fallback of the default case. A null or
            // unrelated binding value is therefore drawn differently from an unlisted status.
            return Brushes.Gray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return Binding.DoNothing;
        }
    }

    // Convert for Icon foreground
    public class EauStatusToIconForegroundConverter : IValueConverter {
        /// <summary>
        /// Uses the same Info, Error and Success foreground keys as the badge foreground converter
        /// further down. The two differ only in their default: DefaultForegroundBrush here, plain
        /// black there.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is EauTimelineStatus status) {
                switch (status) {
                    case EauTimelineStatus.Versendet:
                        return Application.Current.Resources["InfoForegroundBrush"] as SolidColorBrush ?? Brushes.Blue;
                    case EauTimelineStatus.Fehler:
                        return Application.Current.Resources["ErrorForegroundBrush"] as SolidColorBrush ?? Brushes.DarkRed;
                    case EauTimelineStatus.Erfolgreich:
                        return Application.Current.Resources["SuccessForegroundBrush"] as SolidColorBrush ?? Brushes.DarkGreen;
                    default:
                        return Application.Current.Resources["DefaultForegroundBrush"] as SolidColorBrush ?? Brushes.LightGray;
                }
            }
            return Brushes.Gray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return Binding.DoNothing;
        }
    }

    // Convert for card background (die aufgeklappte Card)
    public class EauStatusToCardBackgroundConverter : IValueConverter {
        /// <summary>
        /// Reads the same ErrorBackgroundBrush and SuccessBackgroundBrush keys as the circle
        /// background. Only Fehler and Erfolgreich tint the card; every other status gives white.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is EauTimelineStatus status) {
                switch (status) {
                    case EauTimelineStatus.Versendet:
                        // Versendet bleibt bei der Karte weiterhin weiß
                        return Brushes.White;
                    case EauTimelineStatus.Fehler:
                        return Application.Current.Resources["ErrorBackgroundBrush"] as SolidColorBrush ?? Brushes.MistyRose;
                    case EauTimelineStatus.Erfolgreich:
                        return Application.Current.Resources["SuccessBackgroundBrush"] as SolidColorBrush ?? Brushes.LightGreen;
                    default:
                        return Brushes.White;
                }
            }
            return Brushes.White;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return Binding.DoNothing;
        }
    }

    // Convert for card border
    public class EauStatusToCardBorderConverter : IValueConverter {
        /// <summary>
        /// Versendet and every unlisted status both resolve to DefaultBorderBrush. If that key is
        /// missing they fall back to LightGray, the same colour returned for input that is not a
        /// status.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
            if (value is EauTimelineStatus status) {
                switch (status) {
                    case EauTimelineStatus.Versendet:
                        // Versendet bekommt keinen farbigen Rahmen bei geöffneter Karte
                        return Application.Current.Resources["DefaultBorderBrush"] as SolidColorBrush ?? Brushes.LightGray;
                    case EauTimelineStatus.Fehler:
                        return Application.Current.Resources["ErrorBorderBrush"] as SolidColorBrush ?? Brushes.Red;
                    case EauTimelineStatus.Erfolgreich:
                        return Application.Current.Resources["SuccessBorderBrush"] as SolidColorBrush ?? Brushes.Green;
                    default:
                        return Application.Current.Resources["DefaultBorderBrush"] as SolidColorBrush ?? Brushes.LightGray;
                }
            }
            return Brushes.LightGray;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
            return Binding.DoNothing;
        }
    }
	
	// Convert for current status badge background
	public class EauStatusToBadgeBackgroundConverter : IValueConverter {
		/// <summary>
		/// Reverses the colouring of the circle background: Versendet gets the info tint, while
		/// Fehler and Erfolgreich get white. Unlisted statuses use DefaultBackgroundBrush rather
		/// than white.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			if (value is EauTimelineStatus status) {
				switch (status) {
					case EauTimelineStatus.Versendet:
						return Application.Current.Resources["InfoBackgroundBrush"] as SolidColorBrush ?? Brushes.LightBlue;
					case EauTimelineStatus.Fehler:
						return Brushes.White;
					case EauTimelineStatus.Erfolgreich:
						return Brushes.White;
					default:
						return Application.Current.Resources["DefaultBackgroundBrush"] as SolidColorBrush ?? Brushes.LightGray;
				}
			}
			return Brushes.White;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return Binding.DoNothing;
		}
	}

	// Convert for current status badge foreground
	public class EauStatusToBadgeForegroundConverter : IValueConverter {
		/// <summary>
		/// Unlisted statuses and values that are not a status both give black. No default resource
		/// key is read here.
		/// </summary>
		public object Convert(object value, Type targetType, object parameter, CultureInfo culture) {
			if (value is EauTimelineStatus status) {
				switch (status) {
					case EauTimelineStatus.Versendet:
						return Application.Current.Resources["InfoForegroundBrush"] as SolidColorBrush ?? Brushes.Blue;
					case EauTimelineStatus.Fehler:
						return Application.Current.Resources["ErrorForegroundBrush"] as SolidColorBrush ?? Brushes.DarkRed;
					case EauTimelineStatus.Erfolgreich:
						return Application.Current.Resources["SuccessForegroundBrush"] as SolidColorBrush ?? Brushes.DarkGreen;
					default:
						return Brushes.Black;
				}
			}
			return Brushes.Black;
		}

		public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) {
			return Binding.DoNothing;
		}
	}

}
