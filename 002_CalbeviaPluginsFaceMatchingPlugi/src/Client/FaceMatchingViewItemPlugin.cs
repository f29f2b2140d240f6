using System;

using VideoOS.Platform.Client;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Client
{
    /// <summary>
    /// The face matching view item of the "Face Matching" workspace; its manager shows
    /// PluginControlFaceMatching.
    /// </summary>
    public class FaceMatchingViewItemPlugin : ViewItemPlugin
    {
        private static readonly Guid PluginId = new Guid("9B7A3F4E-2C61-4D0A-8E55-6A1F0C3D7B92");

        public override Guid Id
        {
            get { return PluginId; }
        }

        public override string Name
        {
            get { return "Face Matching"; }
        }

        public override ViewItemManager GenerateViewItemManager()
        {
            return new FaceMatchingViewItemManager();
        }
    }
}
