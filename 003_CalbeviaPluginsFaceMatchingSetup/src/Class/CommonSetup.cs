using System.IO;
using Calbevia.Plugins.FaceMatching.Common;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Class
{
    /// <summary>
    /// Loads the settings file shipped beside this assembly.
    /// </summary>
    public static class CommonSetup
    {
        public const string SettingsFileName = "FaceMatchingSettings.xml";

        public static void SetupXmlConfig()
        {
            ConstantManager.Instance.Load(Path.Combine(Path.GetDirectoryName(typeof(CommonSetup).Assembly.Location), SettingsFileName));
        }
    }
}
