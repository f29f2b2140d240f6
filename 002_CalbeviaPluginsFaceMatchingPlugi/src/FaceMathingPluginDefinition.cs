using System;
using System.Collections.Generic;
using System.Reflection;
using System.Windows.Forms;

using VideoOS.Platform;
using VideoOS.Platform.Admin;
using VideoOS.Platform.Client;
using VideoOS.Platform.UI;
using Calbevia.Plugins.FaceMatching.Common;

using Calbevia.Plugins.FaceMatching.PluginBase.Admin;
using Calbevia.Plugins.FaceMatching.PluginBase.Client;
using System.Drawing;

namespace Calbevia.Plugins.FaceMatching.PluginBase
{
    /// <summary> 
    ///  Administration plug-in description class.
    ///  This class is where you can control the main setup of plug-in extension for Smart Client and Management Client.
    /// </summary>
    public class FaceMathingPluginDefinition : PluginDefinition
    {
        /// <summary>
        /// This is the unique ID of this Plugin
        /// All components that are part of this Plugin must have this ID
        /// </summary>
        internal static Guid ServerSidePluginId = new Guid("FDD7C87E-EE2F-4873-BA4D-CD584999DA1D");
        /// <summary>
        /// This is the unique kind of the setting for Server.
        /// </summary>
        internal static Guid ServerSettingKind = new Guid("3C402811-0426-41E2-8ED0-F78B8AAF9225");
        /// <summary>
        /// This is the unique kind of the setting for Category List.
        /// </summary>
        internal static Guid ServerCategoryKind = new Guid("275FEA0D-74BC-409F-94FC-5A983866B84A");
        /// <summary>
        /// This is the unique kind of the setting for General Setting.
        /// </summary>
        internal static Guid GeneralSettingKind = new Guid("0C743855-3A01-490E-BA2C-B91718819AE7");

        /// <summary>
        /// This is the unique kind of the setting for User Level.
        /// </summary>
        internal static Guid UserLevelKind = new Guid("44A89C90-8F63-4CA3-8121-8F136C18D24B");

        /// <summary>
        /// This is the unique kind of the setting for User Info.
        /// </summary>
        internal static Guid UserInfoKind = new Guid("32FF1F7E-8E38-4BCB-9CFC-F5D4D1B6DA19");
        /// <summary>
        /// This is the unique kind of the setting for Category sync with ASF.
        /// </summary>
        internal static Guid SyncCategoryToASFKind = new Guid("57185D4D-B5D9-479F-AA78-5DCB21427AAB");

        /// <summary>
        /// The TreeNode image that will be shown on tree nodes of all items from this plugin.
        /// </summary>
        protected internal static Image _treeNodeImage;
        /// <summary>
        /// These lists are created once per instance and handed out directly by the properties
        /// below; Close clears them but does not replace them.
        /// </summary>
        private List<WorkSpacePlugin> _workSpacePlugins = new List<WorkSpacePlugin>();
        private List<ViewItemPlugin> _workSpaceViewItemPlugins = new List<ViewItemPlugin>();
        /// <summary>
        /// The side panel list is cleared in Close, but this class never adds to it or exposes it.
        /// </summary>
        private List<SidePanelPlugin> _workSpaceSidePanelPlugins = new List<SidePanelPlugin>();
        private List<WorkSpaceToolbarPlugin> _workSpaceToolbarPlugins = new List<WorkSpaceToolbarPlugin>();
        /// <summary>
        /// The _item nodes
        /// </summary>
        private List<ItemNode> _itemNodes;

        public FaceMathingPluginDefinition() : base()
        {
        }
        static FaceMathingPluginDefinition()
        {
            // The static constructor will load the resources
            Assembly thisAssembly = Assembly.GetExecutingAssembly();
            string ns = thisAssembly.GetName().Name;
            // The resource name is the assembly name plus ".Resources.Icon.png"; for an assembly
            // named "A" the stream looked up is "A.Resources.Icon.png". If the resource is not
            // found the stream is null and Image.FromStream throws, which fails the type
            // initializer and makes every later use of this class throw.
            _treeNodeImage = Image.FromStream(thisAssembly.GetManifestResourceStream(ns + ".Resources.Icon.png"));
        }

        /// <summary>
        /// This method is called once this Plugin is used in the configuration
        /// </summary>
        public override void Init()
        {
            // Each node pairs a kind Guid with the manager constructed for that same kind.
            // GeneralSetting and UserLevelInfo allow a single item, while ServerInfo, CategoryInfo
            // and UserInfo allow several. All five nodes sit under Category.Server and share the
            // same image for both the item and the parent node.
            if (_treeNodeImage == null)
            {
                // Close released the image; it is loaded again as the static constructor does.
                Assembly thisAssembly = Assembly.GetExecutingAssembly();
                _treeNodeImage = Image.FromStream(thisAssembly.GetManifestResourceStream(thisAssembly.GetName().Name + ".Resources.Icon.png"));
            }
            _itemNodes = new List<ItemNode>
                             {
                                 new ItemNode(ServerSettingKind, Guid.Empty, 
                                                            "ServerInfo", 
                                                            _treeNodeImage,
                                                            "ServerInfo",
                                                            _treeNodeImage,
                                                            Category.Server,
                                                            true,
                                                            ItemsAllowed.Multiple,
                                                            new ServerInfoItemManager(ServerSettingKind), null),
                                 new ItemNode(ServerCategoryKind, Guid.Empty,
                                                            "CategoryInfo",
                                                            _treeNodeImage,
                                                            "CategoryInfo",
                                                            _treeNodeImage,
                                                            Category.Server,
                                                            true,
                                                            ItemsAllowed.Multiple,
                                                            new CategoryItemManager(ServerCategoryKind), null),
                                 new ItemNode(GeneralSettingKind, Guid.Empty, 
                                                            "GeneralSetting", 
                                                            _treeNodeImage,
                                                            "GeneralSetting",
                                                            _treeNodeImage,
                                                            Category.Server,
                                                            true,
                                                            ItemsAllowed.Single,
                                                            new GeneralSettingItemManager(GeneralSettingKind), null),
                                 new ItemNode(UserLevelKind, Guid.Empty, 
                                                            "UserLevelInfo", 
                                                            _treeNodeImage,
                                                            "UserLevelInfo",
                                                            _treeNodeImage,
                                                            Category.Server,
                                                            true,
                                                            ItemsAllowed.Single,
                                                            new UserLevelItemManager(UserLevelKind), null),
                                 new ItemNode(UserInfoKind, Guid.Empty, 
                                                            "UserInfo", 
                                                            _treeNodeImage,
                                                            "UserInfo",
                                                            _treeNodeImage,

                                                            Category.Server,
                                                            true,
                                                            ItemsAllowed.Multiple,
                                                            new UserInfoItemManager(UserInfoKind), null)
                             };

            #region Workspace Plugin definitions
            // Add WorkSpacePlugins to one List
            // If this assembly is loaded on a Management Client Environment do not load the SmartClient classes
            if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.SmartClient)
            {
                // The client-side plugins are created only in the Smart Client, so in the
                // Management Client these lists stay empty and the client classes are never
                // instantiated.
                _workSpacePlugins.Add(new FaceMathingWorkSpacePlugin());
                _workSpaceViewItemPlugins.Add(new FaceMatchingViewItemPlugin());
                _workSpaceToolbarPlugins.Add(new LicenceWorkSpaceToolbarPlugin());
            }
            #endregion
        }

        #region IDisposable Methods
        /// <summary>
        /// This method is called when the configuration window has been closed
        /// Place code her to clean up cached resources etc.
        /// </summary>
        public override void Close()
        {
            // Stops the face alarm listener before the lists and image are released; the null
            // check lets Close run when no instance was ever created.
            if (PluginControlFaceMatching.Instance != null)
            {
                PluginControlFaceMatching.Instance.CloseFaceAlarmListener();
            }
            _workSpacePlugins.Clear();
            _workSpaceViewItemPlugins.Clear();
            _workSpaceSidePanelPlugins.Clear();
            _workSpaceToolbarPlugins.Clear();
            // The tree node image is static and shared by all instances, so disposing it here
            // affects every item node built from it; it is set to null so a second Close does not
            // dispose it twice. The static constructor runs only once, so Init loads the image
            // again.
            if (_treeNodeImage != null)
            {
                _treeNodeImage.Dispose();
                _treeNodeImage = null;
            }
            // After Close, ItemNodes returns null until Init runs again and builds a new list.
            _itemNodes = null;
        }
        #endregion

        #region Properties
        /// <summary>Returns the Guid of the SharedNode. Empty if no guid is specified.</summary>
        /// <value>The shared node id.</value>
        public override Guid SharedNodeId
        {
            get
            {
                // A new Guid is parsed on every call, but it always has the same value, so callers
                // see a stable shared node id.
                return new Guid("19630787-6B5B-4C57-A564-1E29886E8FEE");
            }
        }

        /// <summary>
        /// An identifier used for defining what actual Plugin part that this instance represent.
        /// </summary>
        /// <value>The id.</value>
        public override Guid Id
        {
            get
            {
                // Returns the same static id that every component of this plugin is expected to
                // use.
                return ServerSidePluginId;
            }
        }

        /// <summary>
        /// Name of Plugin
        /// </summary>
        /// <value>The name.</value>
        public override string Name
        {
            get
            {
                return "Lorvolin Face Search Plugin";
            }
        }
		
        public override string SharedNodeName
        {
            get
            {
                // The shared node name comes from the localized resources, so it follows the
                // resource culture rather than a fixed string.
                return Properties.Resources.MessageWindowTitle;
            }
        }

        /// <summary>
        /// Icon for plugin used as symbol for:
        /// The node used for plugin while expanding 'Plugins->Definitions' The Database icon on Application form, The Tray icon for notifyicon on Application form 
        /// and logo Smart Client login window/about box
        /// </summary>
        /// <value>The icon.</value>
        public override Image Icon
        {
            get
            {
                // The icon is taken from the platform's shared image list, not from the embedded
                // Icon.png used for the tree nodes.
                return VideoOS.Platform.UI.Util.ImageList.Images[VideoOS.Platform.UI.Util.SDK_VSIx];
            }
        }

        /// <summary>
        /// Gets the manufacturer.
        /// </summary>
        /// <value>The manufacturer.</value>
        public override string Manufacturer
        {
            get
            {
                // The attribute is read from the executing assembly. If that assembly has no
                // AssemblyCompanyAttribute the cast yields null, and reading Company then throws.
                AssemblyCompanyAttribute ass = (AssemblyCompanyAttribute)Attribute.GetCustomAttribute(Assembly.GetExecutingAssembly(), typeof(AssemblyCompanyAttribute));
                return ass.Company;
            }
        }

        /// <summary>
        /// Gets the version string.
        /// </summary>
        /// <value>The version string.</value>
        public override string VersionString
        {
            get
            {
                return Assembly.GetExecutingAssembly().GetName().Version.ToString();
            }
        }

        /// <summary>
        /// Gets a list of root plugins handled by this plugin.
        /// </summary>
        /// <value>The work space plugins.</value>
        public override List<WorkSpacePlugin> WorkSpacePlugins
        {
            get { return _workSpacePlugins; }
        }

        /// <summary>
        /// Gets a list of view item plugins handled by this plugin.
        /// </summary>
        /// <value>The view item plugins.</value>
        public override List<ViewItemPlugin> ViewItemPlugins
        {
            get { return _workSpaceViewItemPlugins; }
        }

        /// <summary>
        /// Return UserControl to use in help.
        /// </summary>
        /// <returns>UserControl to show in help window.</returns>
        public override UserControl GenerateUserControl()
        {
            // A new help page is created on every call, so each caller owns the control it
            // receives.
            return new ServerInfoHelpPage();
        }

        /// <summary>
        /// Gets the item nodes.
        /// TreeView with categories of this Plugin.
        /// </summary>
        /// <value>The item nodes.</value>
        public override List<ItemNode> ItemNodes
        {
            get
            {
                // This is null before Init runs and after Close.
                return _itemNodes;
            }
        }

        /// <summary>
        /// Gets the SmartClient workspace toolbar plugins.
        /// </summary>
        /// <value>The work space toolbar plugins.</value>
        public override List<WorkSpaceToolbarPlugin> WorkSpaceToolbarPlugins
        {
            get
            {
                return _workSpaceToolbarPlugins;
            }
        }
        #endregion

        /// <summary>
        /// This is a message id string that is defined here but is not used anywhere in this file.
        /// </summary>
        internal static string SetViewItemBackgroundColor = "SCToolbarPluginSample.SetViewItemBackgroundColor";

        /// <summary>
        /// This class carries a colour together with the view item and window it applies to; it is
        /// used as the payload for the message id above.
        /// </summary>
        public class ColorMessageData
        {
            public System.Drawing.Color Color { get; set; }

            public FQID ViewItemInstanceFQID { get; set; }

            public FQID WindowFQID { get; set; }
        }

    }
}
