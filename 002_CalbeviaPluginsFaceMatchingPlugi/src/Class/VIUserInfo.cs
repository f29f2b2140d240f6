/*
 * Empty public class with only a parameterless constructor.
 */
namespace Calbevia.Plugins.FaceMatching.PluginBase.Class
{
    public class VIUserInfo
    {
        public VIUserInfo() {

        }

    }

}
