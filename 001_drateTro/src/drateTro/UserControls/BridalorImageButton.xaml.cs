/*
 * Shows an image together with a caption. The image is either set directly or built from
 * GlyphNumber. Each change to GlyphNumber reads a hex character reference, turns it into a single
 * character, and renders that character from the TelerikWebUI glyph font as an ImageSource. The
 * glyph is drawn at size 15 in a fixed blue color. The result overwrites Image, so a directly set
 * Image lasts only until GlyphNumber changes.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for BridalorImageButton.xaml
    /// </summary>
    public partial class BridalorImageButton: UserControl
    {
        public static readonly DependencyProperty ImageProperty =
            DependencyProperty.Register("Image", typeof(ImageSource), typeof(BridalorImageButton), new UIPropertyMetadata(null));


        /// <summary>
        /// There is no default value, so GlyphNumber starts as null and no image is built until it
        /// is set.
        /// </summary>
        public static readonly DependencyProperty GlyphNumberProperty =
        DependencyProperty.Register("GlyphNumber", typeof(String), typeof(BridalorImageButton), new UIPropertyMetadata() { PropertyChangedCallback = new PropertyChangedCallback(propChanged) });

        public static readonly DependencyProperty CaptionProperty =
            DependencyProperty.Register("Caption", typeof(String), typeof(BridalorImageButton), new UIPropertyMetadata(null));


        public BridalorImageButton()
        {
            InitializeComponent();

        }



        /// <summary>
        /// Runs on each change of GlyphNumber and replaces whatever Image held before.
        /// </summary>
        static void propChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            (sender as BridalorImageButton).Image = GetGlyphImageSource((sender as BridalorImageButton).GlyphNumber);
        }

        public static ImageSource GetGlyphImageSource(string glyphCode)
        {
            // A new brush is parsed from the hex color on each call, and the font family is passed
            // by name as the last argument.
            return RadGlyph.GetImageSource(GetGlyph(glyphCode), 15, new SolidColorBrush((Color)ColorConverter.ConvertFromString("#009FE3")), "TelerikWebUI");
        }

        private static string GetGlyph(string hexCode)
        {
            // Takes the four hex digits starting at index 3 as one character code. For example,
            // "&#xE13D;" gives "E13D", which is 0xE13D. A null string, a string shorter than seven
            // characters or non-hex digits there throws.
            return ((char)int.Parse(hexCode.Substring(3, 4), NumberStyles.HexNumber)).ToString();
        }


        #region Properties

        public ImageSource Image
        {
            get { return (ImageSource)GetValue(ImageProperty); }
            set { SetValue(ImageProperty, value); }
        }


        public string GlyphNumber
        {
            get { return (string)GetValue(GlyphNumberProperty); }
            set { SetValue(GlyphNumberProperty, value); }
        }

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }
        #endregion
    }
}
