/*
 * Converts GDI+ Bitmaps into frozen WPF BitmapImages by encoding them to bytes as BMP, JPEG or PNG
 * and decoding those bytes again.
 */
using System.Drawing;
using System.Windows.Media.Imaging;
using System.IO;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Class
{
    public class ImageAssistant
    {
        public enum ConvertImageFormat {
            BMP = 0,
            JPG = 1,
            PNG = 2
        }

        private static System.Drawing.Imaging.ImageFormat GetImageFormat(ConvertImageFormat imageFormat) {
            switch (imageFormat) {
                case ConvertImageFormat.BMP:
                    return System.Drawing.Imaging.ImageFormat.Bmp;
            
                case ConvertImageFormat.JPG:
                    return System.Drawing.Imaging.ImageFormat.Jpeg;
                
                case ConvertImageFormat.PNG:
                    return System.Drawing.Imaging.ImageFormat.Png;

                // Values outside the enum fall back to BMP.
                default:
                    return System.Drawing.Imaging.ImageFormat.Bmp;
            }
        }
        

        /// <summary>
        /// Defaults to JPEG, which is lossy; pass PNG or BMP to keep pixels exact.
        /// </summary>
        public static BitmapImage ConvertBitmapToBitmapImage(Bitmap bmp, ConvertImageFormat imageFormat = ConvertImageFormat.JPG) {
            byte[] data;
            using (MemoryStream stream = new MemoryStream()) {
                bmp.Save(stream, GetImageFormat(imageFormat));
                data = stream.ToArray();
            }

            return ConvertBytesToBitmapImage(data);
        }

        public static BitmapImage ConvertBytesToBitmapImage(byte[] imageBytes) {
            BitmapImage bmpImage = null;
            using (MemoryStream stream = new MemoryStream(imageBytes)) {
                bmpImage = new BitmapImage();
                bmpImage.BeginInit();
                bmpImage.StreamSource = stream;
                // OnLoad decodes everything during EndInit, so the image keeps no reference to the
                // stream disposed right after.
                bmpImage.CacheOption = BitmapCacheOption.OnLoad;
                bmpImage.EndInit();
                // Frozen so the image can be used from threads other than the one that created it.
                bmpImage.Freeze();

            }
            return bmpImage;
        }
    }
}
