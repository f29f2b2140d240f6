/*
 * Declares a workspace toolbar plugin with a fixed ID that appears only in the face matching
 * workspace while that workspace is in its Normal state. Each call to
 * GenerateWorkSpaceToolbarPluginInstance returns a new LicenceWorkSpaceToolbarPluginInstance.
 */
using VideoOS.Platform.Client;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Client
{
    class LicenceWorkSpaceToolbarPlugin : WorkSpaceToolbarPlugin
    {
        /// <summary>
        /// The Guid is fixed so the platform sees the same plugin identity on every run.
        /// </summary>
        private static readonly System.Guid PluginId = new System.Guid("5DB21044-487F-4095-AB48-4BD7054DA25F");
        public LicenceWorkSpaceToolbarPlugin()
        {

        }

        public override System.Guid Id
        {
            get { return PluginId; }
        }
        public override string Name
        {
            get { return "Face Matching Licence Resistraion Toolbar Plugin"; }
        }


        public override void Init()
        {
            // Limits placement to the one workspace ID and the one state listed below. Both lists
            // are replaced, not appended to, each time Init runs.
            WorkSpaceToolbarPlaceDefinition.WorkSpaceIds = new System.Collections.Generic.List<System.Guid>
            {
                FaceMathingWorkSpacePlugin.WorkSpacePluginId
            };
            WorkSpaceToolbarPlaceDefinition.WorkSpaceStates = new System.Collections.Generic.List<VideoOS.Platform.WorkSpaceState>
            {
                VideoOS.Platform.WorkSpaceState.Normal
            };
        }
        public override void Close()
        {
        }
        public override WorkSpaceToolbarPluginInstance GenerateWorkSpaceToolbarPluginInstance()
        {
            return new LicenceWorkSpaceToolbarPluginInstance();
        }
    }
}
