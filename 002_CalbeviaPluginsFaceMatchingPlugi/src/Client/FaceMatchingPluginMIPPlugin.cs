/*
 * Hooks the face-matching UI into the VideoOS.Platform client: a workspace named Face Matching
 * whose single view item comes from a manager that hands out the shared PluginControlFaceMatching
 * control.
 */
using System;

using VideoOS.Platform;
using VideoOS.Platform.Client;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Client
{
    internal class FaceMatchingViewItemManager : ViewItemManager
    {
        public FaceMatchingViewItemManager()
            : base("FaceMatchingViewItemManager")
        {
        }
        public override ViewItemWpfUserControl GenerateViewItemWpfUserControl()
        {
            // Creates the shared control anew when none exists or when it has no parent, so a
            // control detached from an earlier view is replaced.
            if (PluginControlFaceMatching.Instance == null || PluginControlFaceMatching.Instance.Parent == null)
            {
                PluginControlFaceMatching.CreateInstance();
                EnvironmentManager.Instance.Log(false, "FaceMatchingViewItemManager", "GenerateViewItemWpfUserControl2");
            }
            return PluginControlFaceMatching.Instance;
        }
    }

    public class FaceMathingWorkSpacePlugin : WorkSpacePlugin
    {
        /// <summary>
        /// Fixed identifier the client uses for this workspace; changing it makes the workspace a
        /// different one.
        /// </summary>
        public static Guid WorkSpacePluginId = new Guid("D347FA08-E941-4C64-B0F1-CED8E98DC564");

        public override Guid Id
        {
            get { return WorkSpacePluginId; }
        }
        public override string Name
        {
            get { return "Face Matching"; }
        }

        public override void Init()
        {
            LoadProperties(true);

            System.Collections.Generic.List<System.Drawing.Rectangle> layout = new System.Collections.Generic.List<System.Drawing.Rectangle>();
            // One rectangle at 0,0 with size 1000 by 1000, so the workspace holds a single view
            // item.
            layout.Add(new System.Drawing.Rectangle(0, 0, 1000, 1000));

            ViewAndLayoutItem.Layout = layout.ToArray();
            ViewAndLayoutItem.Name = Name;
            // Index layout.Count - 1 is 0, the only slot; the item gets an empty property
            // dictionary.
            ViewAndLayoutItem.InsertViewItemPlugin(layout.Count - 1, new FaceMatchingViewItemPlugin(), new System.Collections.Generic.Dictionary<string, string>());
        }

        /// <summary>
        /// closeしたときにどういう挙動したらいいか分からないので接続切れるけど、まあいいや。closeはもともと実装していない。
        /// </summary>
        public override void Close()
        {
        }

        public override bool IsSetupStateSupported
        {
            get { return true; }
        }
    }
}
