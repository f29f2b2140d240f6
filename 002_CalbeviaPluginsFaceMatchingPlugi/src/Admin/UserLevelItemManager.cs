/*
 * Manages one permission matrix for the face matching plugin: for each of eight features it stores
 * six comma-separated flags, one per level from 0 to 5. Init loads the first stored item of this
 * kind. If none exists, it builds an all-zero default, which is saved only in the Smart Client
 * environment. The same ConfigPageUserSetting type serves as both the detail page and the overview
 * page. Saving turns each feature's six per-level page strings into one flag string through
 * SetLevels.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows.Forms;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using VideoOS.Platform.UI;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    class UserLevelItemManager : VideoOS.Platform.Admin.ItemManager
    {
        private ConfigPageUserSetting _userControl;
        private Guid _kind;

        public UserLevelItemManager(Guid kind)
        {
            _kind = kind;
        }

        public override void Init()
        {
            // Sets CurrentItem before base.Init runs, either from storage or as a new default.
            List<Item> loItemList = GetItems();
            if (loItemList.Count == 0)
            {
                // With nothing stored, the default item gets a fresh FQID on a local ServerId.
                FQID newFQID = new FQID(new ServerId("NA", "localhost", 80, Guid.NewGuid()));
                newFQID.ObjectId = Guid.NewGuid();
                newFQID.Kind = FaceMathingPluginDefinition.UserLevelKind;

                CurrentItem = new Item(newFQID, "ASF950 UserLevel Setting");

                // Outside the Smart Client environment, the default item keeps only its
                // constructor name, has no properties and is not saved.
                if(EnvironmentManager.Instance.EnvironmentType == EnvironmentType.SmartClient)
                {
                    CurrentItem.Name = "ASF950 UserLevel Setting";
                    // Each value holds six flags for levels 0 to 5, left to right; all zeros means
                    // every level's flag is off.
                    CurrentItem.Properties["Alarms"]                  = "0,0,0,0,0,0";
                    CurrentItem.Properties["FaceRegistrations"]       = "0,0,0,0,0,0";
                    CurrentItem.Properties["FaceSearchs"]             = "0,0,0,0,0,0";
                    CurrentItem.Properties["FaceAlarmDeletes"]        = "0,0,0,0,0,0";
                    CurrentItem.Properties["FaceOutputSearchLists"]   = "0,0,0,0,0,0";
                    CurrentItem.Properties["PeopleSearchs"]           = "0,0,0,0,0,0";
                    CurrentItem.Properties["PeopleSearchOutputResults"] = "0,0,0,0,0,0";
                    CurrentItem.Properties["AreaRegistrations"]       = "0,0,0,0,0,0";
                    Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, CurrentItem);//デフォルトを登録
                }
            }
            else
            {
                // When several items are stored, only the first one returned is used.
                CurrentItem = loItemList[0];
            }
            base.Init();
        }

        public override UserControl GenerateDetailUserControl()
        {
            _userControl = new ConfigPageUserSetting();
            _userControl.ConfigurationChangedByUser += ConfigurationChangedByUserHandler;
            return _userControl;
        }

        public override ItemNodeUserControl GenerateOverviewUserControl()
        {
            // Both page generators build a new page and overwrite _userControl, so whichever ran
            // last is the one that fill, save and Close act on.
            _userControl = new ConfigPageUserSetting();
            _userControl.ConfigurationChangedByUser += ConfigurationChangedByUserHandler;
            return _userControl;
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
            CurrentItem = item;
            if (_userControl != null)
            {
                // The control's Name property carries the item name here, and GetItemName and
                // SetItemName use it the same way.
                _userControl.Name = item.Name;
                _userControl.FillContent(item);
            }
        }

        public override void ReleaseUserControl()
        {
            // Drops the reference without disposing the page; Close, by contrast, disposes it.
            _userControl = null;
        }

        public override string GetItemName()
        {
            if (_userControl != null)
            {
                return _userControl.Name;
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
                _userControl.Name = name;
            }
        }

        public override bool ValidateAndSaveUserControl()
        {
            if (CurrentItem != null)
            {
                // Relies on _userControl being set. Each feature's six page values become one flag
                // string through SetLevels.
                CurrentItem.Name = _userControl.Name;
                CurrentItem.Properties["Alarms"]                  = SetLevels(_userControl.AlramDispLV0,  _userControl.AlramDispLV1,  _userControl.AlramDispLV2,  _userControl.AlramDispLV3,  _userControl.AlramDispLV4,  _userControl.AlramDispLV5);
                CurrentItem.Properties["FaceRegistrations"]       = SetLevels(_userControl.FaceManageLV0, _userControl.FaceManageLV1, _userControl.FaceManageLV2, _userControl.FaceManageLV3, _userControl.FaceManageLV4, _userControl.FaceManageLV5);
                CurrentItem.Properties["FaceSearchs"]             = SetLevels(_userControl.AlarmSearchDispLV0, _userControl.AlarmSearchDispLV1, _userControl.AlarmSearchDispLV2, _userControl.AlarmSearchDispLV3, _userControl.AlarmSearchDispLV4, _userControl.AlarmSearchDispLV5);
                CurrentItem.Properties["FaceAlarmDeletes"]        = SetLevels(_userControl.DeleteAlarmLV0, _userControl.DeleteAlarmLV1, _userControl.DeleteAlarmLV2, _userControl.DeleteAlarmLV3, _userControl.DeleteAlarmLV4, _userControl.DeleteAlarmLV5);
                CurrentItem.Properties["FaceOutputSearchLists"]   = SetLevels(_userControl.OutputAlarmLV0, _userControl.OutputAlarmLV1, _userControl.OutputAlarmLV2, _userControl.OutputAlarmLV3, _userControl.OutputAlarmLV4, _userControl.OutputAlarmLV5);
                CurrentItem.Properties["PeopleSearchs"]           = SetLevels(_userControl.PeopleSearchDispLV0, _userControl.PeopleSearchDispLV1, _userControl.PeopleSearchDispLV2, _userControl.PeopleSearchDispLV3, _userControl.PeopleSearchDispLV4, _userControl.PeopleSearchDispLV5);
                CurrentItem.Properties["PeopleSearchOutputResults"] = SetLevels(_userControl.PeopleSearchResultLV0, _userControl.PeopleSearchResultLV1, _userControl.PeopleSearchResultLV2, _userControl.PeopleSearchResultLV3, _userControl.PeopleSearchResultLV4, _userControl.PeopleSearchResultLV5);
                CurrentItem.Properties["AreaRegistrations"]       = SetLevels(_userControl.AreaManageLV0, _userControl.AreaManageLV1, _userControl.AreaManageLV2, _userControl.AreaManageLV3, _userControl.AreaManageLV4, _userControl.AreaManageLV5);
                Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, CurrentItem);
            }
            return true;
        }

        /// <summary>
        /// Only the exact string "TRUE" becomes "1"; any other value, including "true" or null,
        /// becomes "0". For example, TRUE, FALSE, TRUE, TRUE, x and null give "1,0,1,1,0,0".
        /// </summary>
        private string SetLevels(
            string lv0, string lv1, string lv2,
            string lv3, string lv4, string lv5)
        {
            StringBuilder bld = new StringBuilder(lv0 == "TRUE" ? "1" : "0");
            bld.Append(",");
            bld.Append(lv1 == "TRUE" ? "1" : "0");
            bld.Append(",");
            bld.Append(lv2 == "TRUE" ? "1" : "0");
            bld.Append(",");
            bld.Append(lv3 == "TRUE" ? "1" : "0");
            bld.Append(",");
            bld.Append(lv4 == "TRUE" ? "1" : "0");
            bld.Append(",");
            bld.Append(lv5 == "TRUE" ? "1" : "0");
            return bld.ToString();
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
