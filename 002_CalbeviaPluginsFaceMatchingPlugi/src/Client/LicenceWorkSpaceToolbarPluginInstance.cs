/*
 * Adds a Licence toolbar entry that opens MainWindowMIP, creating and showing it on first use and
 * only bringing it forward afterwards.
 */
using Calbevia.Plugins.FaceMatching.SetupWindow;
using VideoOS.Platform;
using VideoOS.Platform.Client;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Client
{
    internal class LicenceWorkSpaceToolbarPluginInstance : WorkSpaceToolbarPluginInstance
    {
        public LicenceWorkSpaceToolbarPluginInstance()
        {
        }
        public override void Init(Item window)
        {
            _window = window;
            Title = "Licence";
        }
        public override void Activate()
        {
            if (MainWindowMIP.Instance == null)
            {
                MainWindowMIP.CreateInstance();
                // Lets the window ask whether the face-matching control currently exists and is
                // placed in a view.
                MainWindowMIP.Instance.FuncIsExistPluginControl = () =>
                {
                    return PluginControlFaceMatching.Instance != null && PluginControlFaceMatching.Instance.Parent != null;
                };
                MainWindowMIP.Instance.Show();
            }
            else
            {
                MainWindowMIP.Instance.Activate();
            }
        }
        public override void Close()
        {
        }

        private Item _window;
    }
}
