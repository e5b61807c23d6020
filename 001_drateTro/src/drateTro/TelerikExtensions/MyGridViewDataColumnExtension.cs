/*
 * Static factory methods that build Telerik grid columns bound to a property path with a fixed
 * width. Methods with Culture in their name take a resource key and get the header through
 * MyGlobal.GetTranslation; the others use the header text as given. Numeric, currency and date
 * columns right-align both cells and header and add a formatter converter to the binding. The two
 * tooltip builders put a centred TextBlock in the header, with a wrapped tooltip shown for ten
 * seconds. Each call returns a new column with its own binding and converter.
 */
using drateTro.Formatter;
using drateTro.Global;
using System.Windows.Data;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.TelerikExtensions
{
    public static class MyGridViewDataColumnExtension
    {
        /// <summary>
        /// Erstellt eine DataColumn für das Telerik Grid mit einer Int Property. Null wird als 0 angezeigt
        /// </summary>
        /// <param name="propertyPath">PropertyPatch des DataBindings</param>
        /// <param name="width">Weite</param>
        /// <param name="keyHeader">Header als Resourcenkey, wird von GetTranslation aufgelöst</param>
        public static GridViewDataColumn CreateCultureInt (string propertyPath, int width, string keyHeader, bool isPrint0 = true)
        {
            GridViewDataColumn column = new GridViewDataColumn();
            // With isPrint0 true the raw value is bound unchanged; with false the binding goes
            // through MyIntFormatter.
            if (isPrint0)
            {
                column.DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath) };
            }
            else
            {
                column.DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath), Converter = new MyIntFormatter() };
            }
            // Cells and header are both right-aligned, so the numbers line up under their heading.
            column.Width = new GridViewLength(width);
            column.TextAlignment = TextAlignment.Right;
            // keyHeader is a resource key, not display text; the translated string becomes the
            // header.
            column.Header = MyGlobal.GetTranslation(keyHeader);
            column.HeaderTextAlignment = TextAlignment.Right;
            return column;
        }

        /// <summary>
        /// Translates keyHeader and delegates, so the result equals CreateStringLeft called with
        /// the translated text.
        /// </summary>
        public static GridViewDataColumn CreateCultureStringLeft(string propertyPath, int width, string keyHeader)
        {
            return CreateStringLeft(propertyPath, width, MyGlobal.GetTranslation(keyHeader));
        }

		/// <summary>
		/// Translates keyHeader and delegates to CreateStringRight.
		/// </summary>
		public static GridViewDataColumn CreateCultureStringRight(string propertyPath, int width, string keyHeader)
		{
			return CreateStringRight(propertyPath, width, MyGlobal.GetTranslation(keyHeader));
		}

        /// <summary>
        /// Sets no alignment, so cells and header keep the grid's default. It also sets no
        /// converter, so the bound value is shown unformatted.
        /// </summary>
        public static GridViewDataColumn CreateStringLeft(string propertyPath, int width, string header)
        {
            return new GridViewDataColumn
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath) },
                Width = new GridViewLength(width),
                Header = header,
            };
        }

        /// <summary>
        /// Same as CreateStringLeft except that cells and header are right-aligned.
        /// </summary>
        public static GridViewDataColumn CreateStringRight(string propertyPath, int width, string header)
        {
            return new GridViewDataColumn
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath) },
                Width = new GridViewLength(width),
                TextAlignment = TextAlignment.Right,
                Header = header,
                HeaderTextAlignment = TextAlignment.Right,
            };
        }

        /// <summary>
        /// The binding passes through MyDateMonthYearFormatter; like the other formatted columns,
        /// it is right-aligned and has a translated header.
        /// </summary>
        public static GridViewDataColumn CreateCultureDateMonthYear(string propertyPath, int width, string keyHeader)
        {
            return new GridViewDataColumn
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath), Converter = new MyDateMonthYearFormatter() },
                TextAlignment = TextAlignment.Right,
                Width = new GridViewLength(width),
                Header = MyGlobal.GetTranslation(keyHeader),
                HeaderTextAlignment = TextAlignment.Right,
            };
        }

        /// <summary>
        /// Same layout as the date column; only the converter differs, here MyDecimalTimeFormatter.
        /// </summary>
        public static GridViewDataColumn CreateCultureDecimalTime(string propertyPath, int width, string keyHeader)
        {
            return new GridViewDataColumn
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath), Converter = new MyDecimalTimeFormatter() },
                TextAlignment = TextAlignment.Right,
                Width = new GridViewLength(width),
                Header = MyGlobal.GetTranslation(keyHeader),
                HeaderTextAlignment = TextAlignment.Right,
            };
        }

        /// <summary>
        /// Same pattern, with MyDecimalDaysFormatter as converter.
        /// </summary>
        public static GridViewDataColumn CreateCultureDecimalDays(string propertyPath, int width, string keyHeader)
        {
            return new GridViewDataColumn
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath), Converter = new MyDecimalDaysFormatter() },
                TextAlignment = TextAlignment.Right,
                Width = new GridViewLength(width),
                Header = MyGlobal.GetTranslation(keyHeader),
                HeaderTextAlignment = TextAlignment.Right,
            };
        }

        /// <summary>
        /// Same pattern, with MyCurrencyFormatter; CreateCurrency below builds the same column but
        /// takes the header untranslated.
        /// </summary>
        public static GridViewDataColumn CreateCultureCurrency(string propertyPath, int width, string keyHeader)
        {
            return new GridViewDataColumn
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath), Converter = new MyCurrencyFormatter() },
                TextAlignment = TextAlignment.Right,
                Width = new GridViewLength(width),
                Header = MyGlobal.GetTranslation(keyHeader),
                HeaderTextAlignment = TextAlignment.Right,
            };
        }

        /// <summary>
        /// Same pattern, with MyDecimal2Formatter as converter.
        /// </summary>
        public static GridViewDataColumn CreateCultureDecimal2(string propertyPath, int width, string keyHeader)
        {
            return new GridViewDataColumn
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath), Converter = new MyDecimal2Formatter() },
                TextAlignment = TextAlignment.Right,
                Width = new GridViewLength(width),
                Header = MyGlobal.GetTranslation(keyHeader),
                HeaderTextAlignment = TextAlignment.Right,
            };
        }

        /// <summary>
        /// The header is used as given, without GetTranslation; otherwise this equals
        /// CreateCultureCurrency.
        /// </summary>
        public static GridViewDataColumn CreateCurrency(string propertyPath, int width, string header)
        {
            return new GridViewDataColumn
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath), Converter = new MyCurrencyFormatter() },
                TextAlignment = TextAlignment.Right,
                Width = new GridViewLength(width),
                Header = header,
                HeaderTextAlignment = TextAlignment.Right,
            };
        }

        /// <summary>
        /// Builds a GridViewDataAccessColumn whose header is a TextBlock carrying a tooltip instead
        /// of a plain string. CreateDataRuleColumn below repeats these steps for
        /// GridViewDataRuleColumn.
        /// </summary>
        public static GridViewDataAccessColumn CreateDataAccessColumn(string propertyPath, int width, string header, string tooltipText)
        {
            // Only the header is centred; cell alignment stays at the column type's default.
            GridViewDataAccessColumn column = new GridViewDataAccessColumn()
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath) },
                Width = new GridViewLength(width),
                HeaderTextAlignment = TextAlignment.Center,
            };

            TextBlock headerContent = new TextBlock() { Text = header, TextAlignment = TextAlignment.Center };

            // Long tooltipText wraps inside a fixed area 200 wide and 50 high.
            TextBlock toolTipContent = new TextBlock()
            {
                Text = tooltipText,
                TextWrapping = TextWrapping.Wrap,
                TextAlignment = TextAlignment.Left,
                Width = 200,
                Height = 50,
                Background = Brushes.LightYellow
            };

            ToolTip toolTip = new ToolTip
            {
                Content = toolTipContent
            };

            // The tooltip is attached to the header TextBlock, so it appears when the pointer is
            // over the header, not over the cells.
            ToolTipService.SetToolTip(headerContent, toolTip);
            // Show duration is in milliseconds: 10000 keeps the tooltip open for ten seconds.
            ToolTipService.SetShowDuration(headerContent, 10000);
            column.Header = headerContent;
            return column;
        }

        /// <summary>
        /// Same construction as CreateDataAccessColumn, producing a GridViewDataRuleColumn instead.
        /// </summary>
        public static GridViewDataRuleColumn CreateDataRuleColumn(string propertyPath, int width, string header, string tooltipText)
        {
            GridViewDataRuleColumn column = new GridViewDataRuleColumn()
            {
                DataMemberBinding = new Binding { Path = new System.Windows.PropertyPath(propertyPath) },
                Width = new GridViewLength(width),
                HeaderTextAlignment = TextAlignment.Center,
            };

            TextBlock headerContent = new TextBlock() { Text = header, TextAlignment = TextAlignment.Center };

            TextBlock toolTipContent = new TextBlock()
            {
                Text = tooltipText,
                TextWrapping = TextWrapping.Wrap,
                TextAlignment = TextAlignment.Left,
                Width = 200,
                Height = 50,
                Background = Brushes.LightYellow
            };

            ToolTip toolTip = new ToolTip
            {
                Content = toolTipContent
            };

            // Each call creates its own TextBlock and ToolTip, because a WPF element can have only
            // one parent and cannot be shared between headers.
            ToolTipService.SetToolTip(headerContent, toolTip);
            ToolTipService.SetShowDuration(headerContent, 10000);
            column.Header = headerContent;
            return column;
        }
    }
}
