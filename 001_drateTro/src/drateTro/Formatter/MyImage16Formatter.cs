/*
 * Turns a bound value into a WPF Image control that shows a bundled PNG: a string is taken as an
 * image name, and the eZugriff and eGueltigkeit enums map to fixed icons. Each branch builds a
 * BitmapImage from a pack URI between BeginInit and EndInit, sets it as the control's source and
 * sizes the control to the bitmap's pixel width. Other types give null, and ConvertBack leaves the
 * source untouched.
 */
using drateTro.Global;
using privoRo.Global;
using System;
using System.Drawing;
using System.Globalization;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace drateTro.Formatter
{
    public class MyImage16Formatter : IValueConverter
    {
        #region Ctor

        #endregion

        #region IValueConverter

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {

            if (value is string)
            {
                try
                {
                    string tImage = (string)value;
                    // Null never reaches this point because the is test rejects it, and blank or
                    // whitespace names fall back to the blank16 icon.
                    if (string.IsNullOrWhiteSpace(tImage))
                    {
                        tImage = "blank16";
                    }

                    System.Windows.Controls.Image tContent = new System.Windows.Controls.Image();
                    BitmapImage tImageContent = new BitmapImage();

                    tImageContent.BeginInit();
                    // Names starting with flag, and the exact names airplane and ship24, in any
                    // letter case, load from ImagesFlags24; all others load from Images16. The
                    // code appends .png, so names are given without an extension: edit16 loads
                    // Images16/edit16.png.
                    if (tImage.ToLower().StartsWith("flag") || tImage.ToLower() == "airplane" || tImage.ToLower() == "ship24")
                    {
                        tImageContent.UriSource = new Uri("pack://application:,,,/drateTro;component/ImagesFlags24/" + tImage + ".png", UriKind.RelativeOrAbsolute);
                    }
                    else
                    {
                        tImageContent.UriSource = new Uri("pack://application:,,,/drateTro;component/Images16/" + tImage + ".png", UriKind.RelativeOrAbsolute);
                    }

                    // EndInit applies the URI set after BeginInit, and the control's width then
                    // takes the bitmap's pixel width.
                    tImageContent.EndInit();
                    tContent.Source = tImageContent;
                    tContent.Width = tImageContent.PixelWidth;
                    return tContent;
                }
                catch
                {
                    // Any exception while building the image for a string gives null, which leaves
                    // the cell empty.
                    return null;
                }
            }
            else
            if (value is MyGlobalEnums.eZugriff)
            {
                MyGlobalEnums.eZugriff tZugriff = (MyGlobalEnums.eZugriff)value;
                string sImageName = "";
                // None, Write, Read and Exec map to blank16, edit16, view16 and ok16. Any other
                // value leaves the name empty, so the URI points at Images16/.png. This branch,
                // like the next, is outside any try block, so a loading exception is not caught
                // here.
                switch (tZugriff)
                {
                    case MyGlobalEnums.eZugriff.None:
                        sImageName = "blank16";
                        break;

                    case MyGlobalEnums.eZugriff.Write:
                        sImageName = "edit16";
                        break;

                    case MyGlobalEnums.eZugriff.Read:
                        sImageName = "view16";
                        break;

                    case MyGlobalEnums.eZugriff.Exec:
                        sImageName = "ok16";
                        break;
                }
                System.Windows.Controls.Image tContent = new System.Windows.Controls.Image();
                BitmapImage tImage = new BitmapImage();

                tImage.BeginInit();
                tImage.UriSource = new Uri("pack://application:,,,/drateTro;component/Images16/" + sImageName + ".png", UriKind.RelativeOrAbsolute);
                tImage.EndInit();
                tContent.Source = tImage;
                tContent.Width = tImage.PixelWidth;
                return tContent;
            }
            else
            if (value is MyGlobalEnums.eGueltigkeit)
            {
                MyGlobalEnums.eGueltigkeit tValue = (MyGlobalEnums.eGueltigkeit)value;
                string sImageName = "";
                // Default, Ja and Nein map to blank16, check16 and delete16.
                switch (tValue)
                {
                    case MyGlobalEnums.eGueltigkeit.Default:
                        sImageName = "blank16";
                        break;

                    case MyGlobalEnums.eGueltigkeit.Ja:
                        sImageName = "check16";
                        break;

                    case MyGlobalEnums.eGueltigkeit.Nein:
                        sImageName = "delete16";
                        break;

                }

                System.Windows.Controls.Image tContent = new System.Windows.Controls.Image();
                BitmapImage tImage = new BitmapImage();

                tImage.BeginInit();
                tImage.UriSource = new Uri("pack://application:,,,/drateTro;component/Images16/" + sImageName + ".png", UriKind.RelativeOrAbsolute);
                tImage.EndInit();
                tContent.Source = tImage;
                tContent.Width = tImage.PixelWidth;
                return tContent;

            }
            // Null and any other type give null, so nothing is shown.
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Binding.DoNothing tells the binding engine to leave the source value unchanged.
            return Binding.DoNothing;
        }

        #endregion
    }
}
