/*
 * Maps each eAuswertungLabel to a fixed hex colour string and serves it as a frozen
 * SolidColorBrush. The brushes are cached so that each distinct colour string is parsed only once.
 * Convert uses this lookup for bindings, and labels that are not recognised fall back to a default
 * colour.
 */
using System;
using System.Collections.Generic;
using System.Windows.Data;
using drateTro.Global;

namespace drateTro.Formatter { 
	public class MyAuswertungLabelFarbeFormatter : System.Windows.Data.IValueConverter {
		private static readonly Dictionary<string, System.Windows.Media.Brush> _brushCache = new();

		public static string GetFarbe(privoRo.Global.MyGlobalEnums.eAuswertungLabel label) {
			// Several labels share a colour string, so they also share one cached brush. Labels
			// not listed here get the fallback colour.
			return label switch {
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Mitarbeiterliste => "#E8607A",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Arbeitsmittel => "#8A99A3",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Reisekosten => "#F0A020",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Monatlich => "#0091CF",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Krankheit => "#0AA5A5",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Urlaub => "#22A06B",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Fehlzeiten => "#22A06B",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Monatsreporting => "#7A5BD6",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Jahresabschluss => "#F0A020",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Lohnentwicklung => "#0091CF",
				privoRo.Global.MyGlobalEnums.eAuswertungLabel.Entgelttransparenzgesetz => "#8A99A3",
				_ => "#63DB9A",
			};
		}

		public static System.Windows.Media.Brush GetBrush(privoRo.Global.MyGlobalEnums.eAuswertungLabel label) {
			string farbe = GetFarbe(label);
			// The cache is keyed by colour string, not by label. Urlaub and Fehlzeiten, for
			// example, return the same brush instance.
			if (!_brushCache.TryGetValue(farbe, out var brush)) {
				brush = new System.Windows.Media.SolidColorBrush((System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(farbe));
				// A frozen brush cannot be modified: an attempt throws InvalidOperationException.
				// So every consumer can safely be handed the one shared instance.
				brush.Freeze();
				_brushCache[farbe] = brush;
			}
			return brush;
		}

		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			if (value is privoRo.Global.MyGlobalEnums.eAuswertungLabel label) {
				return GetBrush(label);
			}
			// Input that is not a label, including null, gives Transparent.
			return System.Windows.Media.Brushes.Transparent;
		}

		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture) {
			return System.Windows.Data.Binding.DoNothing;
		}
	}
}
