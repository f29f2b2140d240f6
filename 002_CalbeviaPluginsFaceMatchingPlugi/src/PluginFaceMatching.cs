/*
 * Opens or re-focuses one shared setup window for the face matching plugin, and supplies a plugin
 * title and a cached shortcut icon. Both classes contain the same ShowSetupWindow logic. The first
 * call creates the window, gives it a callback that reports whether the plugin control exists and
 * has a parent, and shows it. Later calls only activate the window. The shortcut icon is built
 * once from an embedded bitmap resource, re-encoded as PNG in memory, and frozen.
 */
using System.IO;
using System.Windows;
using System.Windows.Media.Imaging;
using Drawing = System.Drawing;
using System.Windows.Media;
using VideoOS.Platform;
using VideoOS.Platform.Client;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using System.Security.Cryptography;
using Calbevia.Plugins.FaceMatching.SetupWindow;

namespace Calbevia.Plugins.FaceMatching.PluginBase
{
    public class PluginFaceMatching
    {
        public PluginFaceMatching() { }

        /// <summary>
        /// The window is created only when MainWindow.Instance is null, so repeated menu clicks
        /// bring the existing window forward instead of opening another.
        /// </summary>
        public void ShowSetupWindow()
        {
            if (MainWindow.Instance == null)
            {
                MainWindow.CreateInstance();
                // The window runs this callback whenever it asks, so the answer reflects the
                // plugin control's state at that moment, not at creation time. It is true only if
                // the control instance exists and is attached to a parent.
                MainWindow.Instance.FuncIsExistPluginControl = () =>
                {
                    return PluginControlFaceMatching.Instance != null && PluginControlFaceMatching.Instance.Parent != null;
                };
                MainWindow.Instance.Show();
            }
            else
            {
                MainWindow.Instance.Activate();
            }
        }

        /// <summary>
        /// Menu handler that passes straight to ShowSetupWindow.
        /// </summary>
        public void MenuItem_Click(object sender, RoutedEventArgs e)
        {
            ShowSetupWindow();
        }

        public void CameraContextMenuItem_Click(object sender, RoutedEventArgs e)
        {
            if (PluginControlFaceMatching.Instance != null)
            {
                var pluginParentControl = PluginControlFaceMatching.Instance.Parent;
            }
        }

        public string Name => Properties.Resources.PluginTitle;

        private static byte[] SecurityKey = new byte[]
            {
                0, 0, 0, 0
            };
    }

    internal class PluginFaceMatchingShortcut
    {
        #region PrivateData
        /// <summary>
        /// Cache for GetImage, null until Image is first read.
        /// </summary>
        private ImageSource _Image;
        #endregion

        #region Public Properties

        /// <summary>
        /// The image that is show in the shortcut TreeNode
        /// </summary>
        public ImageSource Image { get { return GetImage(); } }

        public string Name => Properties.Resources.PluginTitle;

        /// <summary>
        /// Function to be invoked when pressing accept on the shortcut
        /// </summary>
        public void Invoke() { }

        #endregion

        #region Private Methods

        /// <summary>
        /// Returns the image to use at the shortcut TreeNode
        /// </summary>
        /// <returns></returns>
        private ImageSource GetImage()
        {
            // The image is built only on first access; later calls return the same frozen
            // instance.
            if (_Image == null)
            {
                BitmapImage image = new BitmapImage();
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    Properties.Resources.Icon.Save(memoryStream, Drawing.Imaging.ImageFormat.Png);
                    // Save leaves the stream position at the end, so it is rewound or the decoder
                    // would read no data.
                    memoryStream.Position = 0;
                    image.BeginInit();
                    image.StreamSource = memoryStream;
                    // OnLoad decodes the bitmap fully during EndInit, which lets the stream be
                    // disposed when the using block ends.
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.EndInit();
                    // Freezing makes the image read-only so it can be shared across threads.
                    image.Freeze();
                }
                _Image = image;
            }
            return _Image;
        }
        #endregion

        /// <summary>
        /// Behaves the same as PluginFaceMatching.ShowSetupWindow and shares the same MainWindow
        /// singleton.
        /// </summary>
        public void ShowSetupWindow()
        {
            if (MainWindow.Instance == null)
            {
                MainWindow.CreateInstance();
                MainWindow.Instance.FuncIsExistPluginControl = () =>
                {
                    return PluginControlFaceMatching.Instance != null && PluginControlFaceMatching.Instance.Parent != null;
                };
                MainWindow.Instance.Show();
            }
            else
            {
                MainWindow.Instance.Activate();
            }
        }
    }
}
