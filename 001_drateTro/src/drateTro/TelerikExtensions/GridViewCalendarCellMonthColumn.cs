/*
 * Shows one calendar month, starting at ErsterTag, as a strip of day cells in a Telerik grid
 * column. CreateHeader builds a two-row header with one 28-pixel column per day: the day number
 * above a two-letter weekday, with Sundays in red. CreateCellElement builds, for each data row,
 * two 14-pixel columns per day for morning and afternoon, so the cells line up under the 28-pixel
 * header columns. Each half-day is a Border whose background, badge and tooltip are bound to the
 * item's Tage entry for that day of the year. ErsterTag must be set before either method runs.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using drateTro.Formatter;
using drateTro.Global;
using privoRo.Global;
using NCalc;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;
using Label = System.Windows.Controls.Label;
using Badge = Telerik.Windows.Controls.Badge;

namespace drateTro.TelerikExtensions
{
    /// <summary>
    /// Gridview Column für das Arbeitszeitkonto, ein Monat wird angezeigt
    /// </summary>
    public class GridViewCalendarCellMonthColumn : GridViewBoundColumnBase
    {
        /// <summary>
        /// Converters are static, so one instance is shared by every column and every cell that
        /// this class creates.
        /// </summary>
        private static readonly MyCalendarCellBrushConverter _brushConverter = new MyCalendarCellBrushConverter();
        /// <summary>
        /// The warning converter is created twice, once for the badge content and once for its
        /// geometry, and each binding selects its output through ConverterParameter.
        /// </summary>
        private static readonly MyCalendarCellWarningConverter _warningConverterContent = new MyCalendarCellWarningConverter();
        private static readonly MyCalendarCellWarningConverter _warningConverterGeometry = new MyCalendarCellWarningConverter();
        private static readonly MyEnableFormatter _enableFormatter = new MyEnableFormatter();
         
        /// <summary>
        /// Erstellt die Überschrift für den Monat
        /// </summary>
        public void CreateHeader()
        {
            // This culture is used only for the weekday abbreviations in the header.
            CultureInfo culture = MyGlobal.CloneCultureInfo;

            DateTime ersterTag = ErsterTag;
            // The range ends the day before the same date one month later. For example, ErsterTag
            // 1 Feb 2024 gives 1 Mar minus one day, which is 29 Feb, so the loop makes 29 columns.
            // The range is a full calendar month only if ErsterTag is the first of a month.
            DateTime letzerTag = ersterTag.AddMonths(1).AddDays(-1);
            DateTime laufTag = ErsterTag;

            int column = 0;

            Grid grid = new Grid();

            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(15) });
            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(15) });

            while (laufTag <= letzerTag)
            {
                bool isSunday = laufTag.DayOfWeek == DayOfWeek.Sunday;

                string day = laufTag.Day.ToString("00");
                // Substring(0, 2) throws ArgumentOutOfRangeException if the culture's abbreviated
                // day name is shorter than two characters.
                string weekDay = laufTag.ToString("ddd", culture).Substring(0, 2);

                // 28 pixels equals the two 14-pixel half-day columns in CreateCellElement, which
                // keeps the header aligned with the cells.
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(28) });

                Label labelDay = new Label
                {
                    Content = day,
                    Padding = new Thickness(0, 0.5, 0, 0),
                    Margin = new Thickness(0),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    FontWeight=FontWeights.Regular,
                    FontSize = 12
                };
                Label labelWeek = new Label
                {
                    Content = weekDay,
                    Padding = new Thickness(0, 0, 0, 0.5),
                    Margin = new Thickness(0),
                    HorizontalAlignment = HorizontalAlignment.Center,
                    FontWeight = FontWeights.Regular,
                    FontSize = 12
                };

                if (isSunday)
                {
                    labelDay.Foreground = Brushes.Red;
                    labelWeek.Foreground = Brushes.Red;
                }

                Grid.SetRow(labelDay, 0);
                Grid.SetRow(labelWeek, 1);

                Grid.SetColumn(labelDay, column);
                Grid.SetColumn(labelWeek, column);

                grid.Children.Add(labelDay);
                grid.Children.Add(labelWeek);

                laufTag = laufTag.AddDays(1);
                column += 1;
            }

            // Each call replaces the whole header, so it must be called again after ErsterTag
            // changes.
            Header = grid;
        }

        /// <summary>
        /// Erstellt das DataContainerElement des Monats
        /// </summary>
        /// <param name="cell"></param>
        /// <param name="dataItem"></param>
        /// <returns></returns>
        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            DateTime ersterTag = ErsterTag;
            DateTime letzerTag = ersterTag.AddMonths(1).AddDays(-1);
            DateTime laufTag = ErsterTag;

            int column = 0;
            int columnMiddleLine = 1;

            Grid grid = new Grid();
            grid.SnapsToDevicePixels = true;
            grid.UseLayoutRounding = true;

            grid.RowDefinitions.Add(new RowDefinition() { Height = new GridLength(24) });

            while (laufTag <= letzerTag)
            {
                // Tage is indexed by zero-based day of the year, not day of the month. For
                // example, 1 Feb gives DayOfYear 32, which becomes Tage[31].
                int tagNummer = laufTag.DayOfYear - 1;
                string propertyPath = "Tage[" + tagNummer + "]";

                // Two columns per day: the even index (0, 2, 4 and so on) holds the morning border
                // and the odd index (1, 3, 5 and so on) holds the afternoon border.
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(14) });
                grid.ColumnDefinitions.Add(new ColumnDefinition() { Width = new GridLength(14) });

                //Morgen
                Binding bindingMorgen = new Binding() { Path = new PropertyPath(propertyPath), Converter = _brushConverter, ConverterParameter = true, Mode = BindingMode.OneTime };

                // The morning binding passes true as ConverterParameter and the afternoon binding
                // passes false, so the brush converter can colour each half of the same Tage entry
                // differently. All of these bindings are OneTime, so later changes to a Tage entry
                // do not repaint the cell until it is created again.
                Border borderMorgen = new Border
                {
                    Padding = new Thickness(0),
                    BorderBrush = Brushes.LightGray,
                    BorderThickness = laufTag.Day == 1 ?  new Thickness(0) : new Thickness(0.5,0,0,0)
                };
                borderMorgen.SetBinding(Border.BackgroundProperty, bindingMorgen);
                SetToolTip(borderMorgen, propertyPath, laufTag);
                borderMorgen.SnapsToDevicePixels = true;
                borderMorgen.UseLayoutRounding = true;

                grid.Children.Add(borderMorgen);
                Grid.SetColumn(borderMorgen, column);
                Grid.SetRow(borderMorgen, 0);

                //Nachmittag
                Binding bindingNachmittag = new Binding() { Path = new PropertyPath(propertyPath), Converter = _brushConverter, ConverterParameter = false, Mode = BindingMode.OneTime };

                Border borderNachmittag = new Border
                {
                    Padding = new Thickness(0),
                    BorderBrush = Brushes.Transparent,
                    BorderThickness = new Thickness(0)
                };
                borderNachmittag.SetBinding(Border.BackgroundProperty, bindingNachmittag);
                SetToolTip(borderNachmittag, propertyPath, laufTag);

                borderNachmittag.SnapsToDevicePixels = true;
                borderNachmittag.UseLayoutRounding = true;

                // The geometry binding uses parameter true and the content binding uses false; the
                // two converter instances are of the same type.
                Binding bindingHinweisMorgenGeometry = new Binding() { Path = new PropertyPath(propertyPath), Converter = _warningConverterGeometry, ConverterParameter = true, Mode = BindingMode.OneTime };
                Binding bindingHinweisMorgenContent = new Binding() { Path = new PropertyPath(propertyPath), Converter = _warningConverterContent, ConverterParameter = false, Mode = BindingMode.OneTime };

                RadBadge badge = new RadBadge
                {
                    BadgeType = Badge.BadgeType.ContentOnly,
                    Background = Brushes.Yellow,
                    Foreground = Brushes.Black,
                    Width = 16,
                    Height = 16,
                    Stroke = Brushes.Black,
                    StrokeThickness = 0.5
                };
                badge.SetBinding(RadBadge.GeometryProperty, bindingHinweisMorgenGeometry);
                badge.SetBinding(RadBadge.ContentProperty, bindingHinweisMorgenContent);
                
                BitmapCache bitmapCache = new BitmapCache
                {
                    EnableClearType = false,
                    RenderAtScale = 1
                };

                badge.CacheMode = bitmapCache;
                // The badge is attached to the afternoon border, so any warning appears on the
                // afternoon half of the day.
                RadBadge.SetBadge(borderNachmittag, badge);

                grid.Children.Add(borderNachmittag);
                Grid.SetColumn(borderNachmittag, columnMiddleLine);
                Grid.SetRow(borderNachmittag, 0);

                laufTag = laufTag.AddDays(1);
                column += 2;
                columnMiddleLine += 2;
            }

            // The finished row is cached as a bitmap at scale 1 without ClearType; one 24-pixel
            // row holds up to 62 borders.
            grid.CacheMode = new BitmapCache() { EnableClearType = false, RenderAtScale = 1 };
            return grid;
        }

        /// <summary>
        /// Builds a tooltip that shows the date in bold above the text from the day entry's Tooltip
        /// property. ToolTipService.IsEnabled is bound through _enableFormatter to that same
        /// Tooltip value, so whether the tooltip shows depends on the converter's result for that
        /// text.
        /// </summary>
        private void SetToolTip(FrameworkElement element, string propertyPath, DateTime datum)
        {
            var bindingBemerkung = new Binding() { Path = new PropertyPath(propertyPath + ".Tooltip"), Mode = BindingMode.OneTime };
            var bindingVisibilityBemerkung = new Binding() { Path = new PropertyPath(propertyPath + ".Tooltip"), Converter = _enableFormatter, Mode = BindingMode.OneTime };

            var tbDatum = new TextBlock
            {
                FontWeight = FontWeights.Bold,
                FontSize = 12,
                Margin = new Thickness(5,5,5,5),
                HorizontalAlignment = HorizontalAlignment.Left,
                TextAlignment = TextAlignment.Left,
                Text = datum.ToString("d"),
            };
            
            tbDatum.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;

            var tbBemerkung = new TextBlock()
            {
                Margin = new Thickness(5, 0, 5, 5),
                HorizontalAlignment = System.Windows.HorizontalAlignment.Left,
                TextAlignment=TextAlignment.Left
            };
            tbBemerkung.SetBinding(TextBlock.TextProperty, bindingBemerkung);

            var stackPanel = new StackPanel();
            // The tooltip body has a fixed size of 250 by 100, so longer text is clipped rather
            // than growing the tooltip.
            stackPanel.Width = 250;
            stackPanel.Height = 100;
            stackPanel.Children.Add(tbDatum);
            stackPanel.Children.Add(tbBemerkung);

            var border = new Border();
            border.Background = Brushes.LightYellow;
            border.CornerRadius = new CornerRadius(5);
            border.BorderThickness = new Thickness(1);
            border.BorderBrush = Brushes.Black;
            border.Child = stackPanel;

            var tooltip = new ToolTip();
            tooltip.Content = border;

            element.SetBinding(ToolTipService.IsEnabledProperty, bindingVisibilityBemerkung);
            System.Windows.Controls.ToolTipService.SetToolTip(element, tooltip);
            // The tooltip stays open for 10000 ms, which is 10 seconds.
            System.Windows.Controls.ToolTipService.SetShowDuration(element, 10000);
        }

        /// <summary>
        /// First day shown by the column; both CreateHeader and CreateCellElement read it.
        /// </summary>
        public DateTime ErsterTag { get; set; }
    }
}
