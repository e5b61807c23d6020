/*
 * Fluent helpers for GemBox spreadsheet export. The cell helpers put a string looked up in the WPF
 * application resources into a cell, set its horizontal alignment and, in the Width variants, the
 * column width, then return the cell for chaining. AddWorksheet returns a worksheet whose name has
 * been made acceptable for Excel.
 */
using System.Windows;
using GemBox.Spreadsheet;

namespace drateTro.Global {
	public static class MyClientSpreadsheetExtensions {

		#region ExcelCell
		/// <summary>
		/// FindResource throws when the key is missing; a resource that is not a string leaves the
		/// cell value null.
		/// </summary>
		public static ExcelCell SetCultureRight(this ExcelCell cell, string id) {
			cell.Value=Application.Current.FindResource(id) as string;
			cell.Style.HorizontalAlignment=HorizontalAlignmentStyle.Right;
			return cell;
		}

		public static ExcelCell SetWidthCultureRight(this ExcelCell cell,int width, string id) {
			cell.Column.Width=width;
			cell.Value=Application.Current.FindResource(id) as string;
			cell.Style.HorizontalAlignment=HorizontalAlignmentStyle.Right;
			return cell;
		}

		public static ExcelCell SetCultureLeft(this ExcelCell cell, string id) {
			cell.Value=Application.Current.FindResource(id) as string;
			cell.Style.HorizontalAlignment=HorizontalAlignmentStyle.Left;
			return cell;
		}

		public static ExcelCell SetWidthCultureLeft(this ExcelCell cell,int width, string id) {
			cell.Column.Width=width;
			cell.Value=Application.Current.FindResource(id) as string;
			cell.Style.HorizontalAlignment=HorizontalAlignmentStyle.Left;
			return cell;
		}

		public static ExcelCell SetCultureCenter(this ExcelCell cell, string id) {
			cell.Value=Application.Current.FindResource(id) as string;
			cell.Style.HorizontalAlignment=HorizontalAlignmentStyle.Center;
			return cell;
		}
		#endregion

		#region ExcelWorksheet
		/// <summary>
		/// An empty or blank name falls back to a translated default. The replacements turn
		/// "A/B:C.D" into "A-B,C-D".
		/// </summary>
		public static ExcelWorksheet AddWorksheet(this ExcelFile excel, string name = null) {
			if(string.IsNullOrWhiteSpace(name)) {
				name=MyGlobal.GetTranslation("GlobalHeader-Tabelle1");
			}
			// Remove illegal characters:
			name=name.Replace(":", ",").Replace("\\", "-").Replace("/", "-").Replace(".", "-");

			// The sheet name cannot be greater than 31 characters
			if(name.Length>30) {
				name=name.Substring(0, 30);
			}

			// Names are cut to 30 characters, so two long names that share their first 30
			// characters resolve to the same existing sheet instead of creating a second one.
			if(excel.Worksheets.Contains(name)) {
				return excel.Worksheets[name];
			}
			else {
				return excel.Worksheets.Add(name);
			}
		} 
		#endregion

	}
}
