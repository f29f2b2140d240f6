/*
 * Turns a System.Drawing.Image from a binding into a frozen WPF BitmapImage for display. A null
 * value or any other type gives null, and converting back is not supported.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media.Imaging;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Converter
{
    [ValueConversion(typeof(System.Drawing.Image), typeof(System.Windows.Media.ImageSource))]
    public class ImageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            if (value == null)
            {
                return null;
            }

            System.Drawing.Image image = value as System.Drawing.Image;
            if (image == null)
            {
                return null;
            }

            BitmapImage bitmapImage = new BitmapImage();
            using (MemoryStream ms = new MemoryStream())
            {
                // The image is encoded as BMP into memory. OnLoad caching makes EndInit read every
                // pixel right away, so the bitmap stays valid after the using block disposes the
                // stream.
                image.Save(ms, System.Drawing.Imaging.ImageFormat.Bmp);
                ms.Seek(0, System.IO.SeekOrigin.Begin);
                bitmapImage.BeginInit();
                bitmapImage.CacheOption = BitmapCacheOption.OnLoad;
                bitmapImage.CreateOptions = BitmapCreateOptions.None;
                bitmapImage.StreamSource = ms;
                bitmapImage.EndInit();
                // Freezing makes the bitmap read-only, so threads other than the one that created
                // it can use it.
                bitmapImage.Freeze();
            }
            return bitmapImage;
        }

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
