/*
 * Fills a narrow icon column that chooses per cell between a font glyph and a bitmap image.
 * CreateCellElement reads the current value of the bound member by reflection. If the value is one
 * of the names in FontAwesomeIcons, compared case-insensitively, it returns a TextBlock whose text
 * and foreground both come from StringToFontAwesomeFormatter. Any other value falls back to an
 * Image fed by MyStringToImageFormatter. The choice is made once, when the cell element is
 * created, so a later value change updates the bound content but not the kind of element.
 */
using drateTro.Formatter;
using Telerik.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using GridViewColumn = Telerik.Windows.Controls.GridViewColumn;

namespace drateTro.TelerikExtensions
{
    public class GridViewImageColumnWithFontawesome : GridViewBoundColumnBase
    {
        /// <summary>
        /// The cache is per instance, so each column looks the font up once on first use.
        /// </summary>
        System.Windows.Media.FontFamily _fontAweSomeRegularFont = null;

        public GridViewImageColumnWithFontawesome() : base()
        {
            this.SetValue(GridViewColumn.WidthProperty, new GridViewLength(24));
            this.SetValue(GridViewColumn.MinWidthProperty, 24d);
        }

        public override FrameworkElement CreateCellElement(Telerik.Windows.Controls.GridView.GridViewCell cell, object dataItem)
        {
            System.Windows.Data.Binding binding = new System.Windows.Data.Binding();
            binding.NotifyOnValidationError = true;
            binding.ValidatesOnExceptions = true;
            binding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            binding.Path = new PropertyPath(DataMemberBinding.Path.Path);

            // Prüfe ob String ein FontAwesome-Icon-Name ist
            object propValue = GetPropertyValue(dataItem, DataMemberBinding.Path.Path);

            if (ShouldUseFontAwesome(propValue))
            {
                // The target becomes TextProperty in this branch because the returned element is a
                // TextBlock, not an Image.
                BindingTarget = TextBlock.TextProperty;
                TextBlock icon = new TextBlock
                {
                    FontFamily = FontAweSomeRegularFont,
                    FontSize = 16,
                    HorizontalAlignment = HorizontalAlignment.Center,
                    VerticalAlignment = VerticalAlignment.Center
                };

                // Konverter für String -> Unicode-Wert
                Binding unicodeBinding = new Binding(DataMemberBinding.Path.Path);
                unicodeBinding.Converter = new StringToFontAwesomeFormatter();
                icon.SetBinding(TextBlock.TextProperty, unicodeBinding);

                // Foreground Binding für Farbe
                Binding foregroundBinding = new Binding(DataMemberBinding.Path.Path);
                foregroundBinding.Converter = new StringToFontAwesomeFormatter();
                icon.SetBinding(TextBlock.ForegroundProperty, foregroundBinding);

                return icon;
            }
            else
            {
                // Original Image-Logik für normale Icons
                binding.Converter = new MyStringToImageFormatter();
                BindingTarget = Image.SourceProperty;
                Image MyImage = new Image { Width = 16 };
                MyImage.SetBinding(BindingTarget, binding);
                return MyImage;
            }
        }

        private object GetPropertyValue(object dataItem, string propertyPath)
        {
            // Returns null for a null item or an empty path, and on any reflection failure, which
            // sends the cell to the image branch.
            if (dataItem == null || string.IsNullOrEmpty(propertyPath))
                return null;

            try
            {
                var property = dataItem.GetType().GetProperty(propertyPath, BindingFlags.Instance | BindingFlags.Public);
                return property?.GetValue(dataItem);
            }
            catch
            {
                return null;
            }
        }

        private bool ShouldUseFontAwesome(object value)
        {
            if (value == null) return false;

            string strValue = value as string;
            // A non-string value, or a name outside the set, returns false. For example
            // "Warning16" returns true because of the ignore-case comparer, while "info16" returns
            // false.
            return strValue != null && FontAwesomeIcons.Contains(strValue);
        }



        private static readonly HashSet<string> FontAwesomeIcons = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
        "warning16",
        "fehler16"
        };

        public System.Windows.Media.FontFamily FontAweSomeRegularFont
        {
            get
            {
                if (_fontAweSomeRegularFont == null)
                {
                    // Looked up from application resources on first access. FindResource throws if
                    // the key is missing.
                    _fontAweSomeRegularFont = System.Windows.Application.Current.FindResource("FontAwesomeRegular") as System.Windows.Media.FontFamily;
                }
                return _fontAweSomeRegularFont;
            }
        }
    }
}
