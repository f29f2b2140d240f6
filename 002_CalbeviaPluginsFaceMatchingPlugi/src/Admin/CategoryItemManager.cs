/*
 * Manages the category nodes of the face matching admin tree. Each category is a stored item
 * configuration with a name and a color, kept under the server-side plugin id and filtered by the
 * kind passed in. The host builds the detail page and fills it from an item, and
 * ValidateAndSaveUserControl later copies the page values back and saves them. A private flag
 * records whether the user edited the page since the last save, and only then does a save also run
 * ExecSyncCategoryToASF. After such syncs and after deletes, the overview page's sync button is
 * shown or hidden from ReadSyncCategoryToASFInfo.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using VideoOS.Platform.UI;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    class CategoryItemManager : VideoOS.Platform.Admin.ItemManager
    {
        /// <summary>
        /// Detail page; it is null until GenerateDetailUserControl runs and again after Close, so
        /// most members check it for null before use.
        /// </summary>
        private ConfigPageCategory _userControl;
        /// <summary>
        /// Kind passed in at construction; it filters every GetItems and GetItem lookup.
        /// </summary>
        private Guid _kind;
        /// <summary>
        /// Overview page built by GenerateOverviewUserControl. It is kept so that saves and deletes
        /// can update its sync button visibility.
        /// </summary>
        private ConfigPageCategoryInfo _ucCateInfo;
        /// <summary>
        /// Set by the page's change event and cleared on save. It decides whether a save also
        /// triggers ExecSyncCategoryToASF.
        /// </summary>
        private bool fConfigurationChangedByUser = false;

        public CategoryItemManager(Guid kind)
        {
            _kind = kind;
            // Runs the shared XML configuration setup on construction, before any page is built.
            CommonSetup.SetupXmlConfig();
        }

        public override UserControl GenerateDetailUserControl()
        {
            _userControl = new ConfigPageCategory();
            // Two handlers are attached: the base handler tells the host the page is dirty, and
            // the private one arms the sync flag for the next save.
            _userControl.ConfigurationChangedByUser += ConfigurationChangedByUserHandler;
            _userControl.ConfigurationChangedByUser += _userControl_ConfigurationChangedByUser;
            return _userControl;
        }

        private void _userControl_ConfigurationChangedByUser(object sender, EventArgs e)
        {
            fConfigurationChangedByUser = true;
        }

        public override ItemNodeUserControl GenerateOverviewUserControl()
        {
            bool status = false;

            // If reading the sync info fails, status is forced to false so the sync button stays
            // hidden; the out value of a failed call is not relied on.
            if (!ConfigPageCommon.ReadSyncCategoryToASFInfo(out status))
            {
                status = false;
            }
            _ucCateInfo = new ConfigPageCategoryInfo();
            _ucCateInfo.btnSyncToASF.Visible = status;
            return new HelpUserControl(FaceMathingPluginDefinition._treeNodeImage,
                "Face Matching", _ucCateInfo);
        }

        public override void ClearUserControl()
        {
            if (_userControl != null)
            {
                _userControl.ClearUserControl();
            }
        }

        public override void FillUserControl(Item item)
        {
            // Records the item as CurrentItem even when no page exists, so a later save targets
            // it.
            CurrentItem = item;
            if (_userControl != null)
            {
                _userControl.CategoryName = item.Name;
                _userControl.FillContent(item);
            }
        }

        public override string GetItemName()
        {
            // Returns the name typed on the page, or an empty string when no page exists.
            if (_userControl != null)
            {
                return _userControl.CategoryName;
            }
            else
            {
                return "";
            }
        }

        public override void SetItemName(string name)
        {
            if (_userControl != null)
            {
                _userControl.CategoryName = name;
            }
        }

        public override bool ValidateAndSaveUserControl()
        {
            // Without a current item nothing is saved, but true is still returned so the host
            // proceeds.
            if (CurrentItem != null)
            {
                // Reads the detail page, so this relies on GenerateDetailUserControl having run.
                // The name is written both as the item name and as the CategoryName property.
                CurrentItem.Name = _userControl.CategoryName;
                CurrentItem.Properties["CategoryName"] = _userControl.CategoryName;
                CurrentItem.Properties["CategoryColor"] = _userControl.CategoryColor;
                Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, CurrentItem); 
                // Sync runs only after a user edit. The flag is reset first, so one edit causes
                // one sync.
                if (fConfigurationChangedByUser == true)
                {
                    fConfigurationChangedByUser = false;
                    ConfigPageCommon.ExecSyncCategoryToASF();

                    // The sync button is refreshed only if the overview page has been built.
                    if (_ucCateInfo != null)
                    {
                        bool status = false;
                        if (!ConfigPageCommon.ReadSyncCategoryToASFInfo(out status))
                        {
                            status = false;
                        }
                        _ucCateInfo.btnSyncToASF.Visible = status;
                    }
                }
            }
            return true;
        }

        public override Item CreateItem(Item parentItem, FQID suggestedFQID)
        {
            // Each new category gets a fresh ObjectId inside a new FQID on a local ServerId;
            // parentItem and suggestedFQID are not used.
            FQID newFQID = new FQID(new ServerId("NA", "localhost", 80, Guid.NewGuid()));
            newFQID.ObjectId = Guid.NewGuid();
            newFQID.Kind = FaceMathingPluginDefinition.ServerCategoryKind;


            // Placeholder name with empty name and color properties. The item is saved right away,
            // before the user edits it.
            CurrentItem = new Item(newFQID, "Enter Category Name");
            CurrentItem.Name = "Enter Category Name";
            CurrentItem.Properties["CategoryName"] = string.Empty;
            CurrentItem.Properties["CategoryColor"] = string.Empty;

            if (_userControl != null)
            {
                _userControl.FillContent(CurrentItem);            	            
            }

            Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, CurrentItem);
                  
            return CurrentItem;
        }

        public override void DeleteItem(Item item)
        {
            if(item != null)
            {
                // Deletes the stored item, then syncs categories and refreshes the sync button the
                // same way a changed save does. A null item does nothing.
                Configuration.Instance.DeleteItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, item);
                ConfigPageCommon.ExecSyncCategoryToASF();

                if (_ucCateInfo != null)
                {
                    bool status = false;
                    if (!ConfigPageCommon.ReadSyncCategoryToASFInfo(out status))
                    {
                        status = false;
                    }
                    _ucCateInfo.btnSyncToASF.Visible = status;
                }
            }	       
        }

        public override bool IsContextMenuValid(string command)
        {
            if (command == "ADD")
            {
                // Caps categories at MAX_CATEGORIES: with that many stored, the Add command is
                // disabled. Other commands go to the base check.
                if ( GetItems().Count >= ConfigPageCommon.MAX_CATEGORIES )
                {
                    return false;
                }
            }
            return base.IsContextMenuValid(command);
        }

        public override void Close()
        {
            if (_userControl != null)
            {
                // Detaches the flag handler and disposes the page; later calls see null and skip
                // all page work.
                _userControl.ConfigurationChangedByUser -= _userControl_ConfigurationChangedByUser;
                _userControl.Dispose();
                _userControl = null;
            }
        }

        public override List<Item> GetItems()
        {
            // Returns all items of this manager's kind under the plugin, with no parent filter;
            // IsContextMenuValid counts these.
            return Configuration.Instance.GetItemConfigurations(FaceMathingPluginDefinition.ServerSidePluginId, null, _kind);
        }

        public override List<Item> GetItems(Item parentItem)
        {
            return Configuration.Instance.GetItemConfigurations(FaceMathingPluginDefinition.ServerSidePluginId, parentItem, _kind);
        }

        public override Item GetItem(FQID fqid)
        {
            // Looks up by kind and the FQID's ObjectId only.
            return Configuration.Instance.GetItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, _kind, fqid.ObjectId);
        }
    }
}
