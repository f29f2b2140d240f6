/*
 * Manages the user nodes of the face matching plugin, each a stored item configuration holding a
 * user name, an admin flag and a level id. The host builds a detail page and fills it from an
 * item, and on save the page values are copied back and saved under the server-side plugin id. New
 * users are saved immediately with placeholder values, and no sync step follows saves or deletes.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using VideoOS.Platform.UI;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    class UserInfoItemManager : VideoOS.Platform.Admin.ItemManager
    {
        /// <summary>
        /// Detail page; it is null until GenerateDetailUserControl runs and again after Close.
        /// </summary>
        private ConfigPageUserInfo _userControl;
        private Guid _kind;

        public UserInfoItemManager(Guid kind)
        {
            _kind = kind;
        }

        public override UserControl GenerateDetailUserControl()
        {
            _userControl = new ConfigPageUserInfo();
            // Only the base handler is attached, so edits mark the page dirty for the host without
            // any extra flag.
            _userControl.ConfigurationChangedByUser += ConfigurationChangedByUserHandler;
            return _userControl;
        }

        public override ItemNodeUserControl GenerateOverviewUserControl()
        {
            return new HelpUserControl(FaceMathingPluginDefinition._treeNodeImage,
                "Face Matching","WV-ASF950 series UserInfo Settings");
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
                _userControl.UserName = item.Name;
                _userControl.FillContent(item);
            }
        }

        public override string GetItemName()
        {
            if (_userControl != null)
            {
                return _userControl.UserName;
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
                _userControl.UserName = name;
            }
        }

        public override bool ValidateAndSaveUserControl()
        {
            if (CurrentItem != null)
            {
                // Relies on the detail page existing. Level is stored as the Id of the selected
                // level entry converted to text, and IsAdmin as the page's value.
                CurrentItem.Name = _userControl.UserName;
                CurrentItem.Properties["UserName"] = _userControl.UserName;
                CurrentItem.Properties["IsAdmin"] = _userControl.IsAdmin;
                CurrentItem.Properties["Level"] = _userControl.UserLevelSelectedItem.Id.ToString();
                Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, CurrentItem);
            }
            return true;
        }

        public override Item CreateItem(Item parentItem, FQID suggestedFQID)
        {
            // A fresh ObjectId goes in a new FQID on a local ServerId; parentItem and
            // suggestedFQID are not used.
            FQID newFQID = new FQID(new ServerId("NA", "localhost", 80, Guid.NewGuid()));
            newFQID.ObjectId = Guid.NewGuid();
            newFQID.Kind = FaceMathingPluginDefinition.UserInfoKind;


            CurrentItem = new Item(newFQID, "Enter User Name");
            CurrentItem.Name = "Enter User Name";
            // Defaults are a placeholder name, IsAdmin "0" and Level "2", saved at once so the
            // item exists before the user edits it.
            CurrentItem.Properties["UserName"] = "Enter User Name";
            CurrentItem.Properties["IsAdmin"] = "0";
            CurrentItem.Properties["Level"] = "2";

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
                // A null item does nothing, and no other state is updated.
                Configuration.Instance.DeleteItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, item);
            }	       
        }

        public override void Close()
        {
            if (_userControl != null)
            {
                // Disposes and drops the page; later calls see null and skip page work.
                _userControl.Dispose();
                _userControl = null;
            }
        }

        public override List<Item> GetItems()
        {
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
