using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.Class
{
    /// <summary>
    /// Whether the licences held by DataStoreAccess include one that the licence page lists as
    /// registered, by the same checks.
    /// </summary>
    public static class LicenseFlag
    {
        public static bool IsStoredFacePluginLicense
        {
            get
            {
                UCLicenseRegistrationViewModel licenses = new UCLicenseRegistrationViewModel();
                licenses.SetSettingData();
                return licenses.Items.Count > 0;
            }
        }
    }
}
