/*
 * Extends the Telerik RadButton with bindable image, size, caption and style-flag properties.
 * Setting GlyphNumber runs a change callback that parses the glyph code into a character, renders
 * it through RadGlyph into an ImageSource, and stores the result in Image. A glyph code and a
 * directly assigned Image therefore share one slot, and the last write wins.
 */
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    public class ImageButton : RadButton
    {
        /// <summary>
        /// Both image dimensions default to 30 when they are not set.
        /// </summary>
        public static readonly DependencyProperty ImageWidthProperty = DependencyProperty.Register("ImageWidth", typeof(int), typeof(ImageButton), new PropertyMetadata(30));
        public static readonly DependencyProperty ImageHeightProperty = DependencyProperty.Register("ImageHeight", typeof(int), typeof(ImageButton), new PropertyMetadata(30));
        public static readonly DependencyProperty ImageProperty = DependencyProperty.Register("Image", typeof(ImageSource), typeof(ImageButton), new UIPropertyMetadata(null));
        /// <summary>
        /// Only GlyphNumber has a change callback. It has no default, so Image stays null until a
        /// glyph code is assigned, and assigning the same code again does not re-render.
        /// </summary>
        public static readonly DependencyProperty GlyphNumberProperty = DependencyProperty.Register("GlyphNumber", typeof(string), typeof(ImageButton), new UIPropertyMetadata() { PropertyChangedCallback = new PropertyChangedCallback(propChanged) });
        public static readonly DependencyProperty CaptionProperty = DependencyProperty.Register("Caption", typeof(string), typeof(ImageButton), new UIPropertyMetadata(null));
        public static readonly DependencyProperty IsPrimaryStyleProperty = DependencyProperty.Register("IsPrimaryStyle", typeof(bool), typeof(ImageButton), new UIPropertyMetadata(false));

        static ImageButton()
        {
            // Points the default style key at ImageButton so WPF looks up a style keyed to this
            // type rather than reusing RadButton's.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(ImageButton), new FrameworkPropertyMetadata(typeof(ImageButton)));
        }

        /// <summary>
        /// Recomputes Image from the new glyph code on each change. Assigning null gives an empty
        /// glyph string instead of throwing, while a malformed code throws from here.
        /// </summary>
        private static void propChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as ImageButton).Image = GetGlyphImageSource((sender as ImageButton).GlyphNumber);
        }

        public static ImageSource GetGlyphImageSource(string glyphCode)
        {
            // Renders the character at size 15 with the named Telerik font and a solid brush
            // parsed from the hex colour string. Each call builds a new brush and image.
            return RadGlyph.GetImageSource(GetGlyph(glyphCode), 15, new SolidColorBrush(((Color)ColorConverter.ConvertFromString("#009FE3"))), "TelerikWebUI");
        }

        private static string GetGlyph(string hexCode)
        {

            if (hexCode == null)
            {
                return string.Empty;
            }
            // Reads the four hex digits after a three-character prefix: "&#xE501;" gives "E501",
            // which becomes char U+E501. Input shorter than seven characters, or digits that are
            // not hex, throws.
            return ((char)(int.Parse(hexCode.Substring(3, 4), NumberStyles.HexNumber))).ToString();
        }

        public ImageSource Image
        {
            set { this.SetValue(ImageProperty, value); }
            get { return (ImageSource)this.GetValue(ImageProperty); }
        }
        public string GlyphNumber
        {
            set { this.SetValue(GlyphNumberProperty, value); }
            get { return (string)this.GetValue(GlyphNumberProperty); }
        }
        public string Caption
        {
            set { this.SetValue(CaptionProperty, value); }
            get { return (string)this.GetValue(CaptionProperty); }
        }
        public int ImageWidth
        {
            set { this.SetValue(ImageWidthProperty, value); }
            get { return (int)this.GetValue(ImageWidthProperty); }
        }
        public int ImageHeight
        {
            set { this.SetValue(ImageHeightProperty, value); }
            get { return (int)this.GetValue(ImageHeightProperty); }
        }
        public bool IsPrimaryStyle
        {
            set { this.SetValue(IsPrimaryStyleProperty, value); }
            get { return (bool)this.GetValue(IsPrimaryStyleProperty); }
        }
    }
}
