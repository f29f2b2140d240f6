/*
 * Keeps the general-settings item of a face matching plugin in the VideoOS admin framework: it
 * reads items of one kind from the server-side plugin configuration, creates a default item when
 * none exist, shows that item in a ConfigPageGeneralSetting control and writes the control's
 * values back as string properties. Init runs first and picks CurrentItem; the framework then
 * generates a control, fills it from an item, and later saves, releases or closes it. The
 * _userControl field is shared by all these calls, and most of them do nothing while it is null.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using VideoOS.Platform;
using VideoOS.Platform.Admin;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{

    class GeneralSettingItemManager : ItemManager
    {
        private ConfigPageGeneralSetting _userControl;
        /// <summary>
        /// Kind given by the caller; every lookup in GetItems and GetItem filters on it.
        /// </summary>
        private Guid _kind;
        public GeneralSettingItemManager(Guid kind)
        {
            _kind = kind;
        }

        public override void Init()
        {
            List<Item> items = GetItems();
            if (items.Count == 0)
            {
                //create default item
                FQID fqid = new FQID(new ServerId("NA", "localhost", 80, Guid.NewGuid()));
                fqid.ObjectId = Guid.NewGuid();
                fqid.Kind = FaceMathingPluginDefinition.GeneralSettingKind;
                CurrentItem = new Item(fqid, "ASF950 General Setting");

                // Only in the Smart Client are the default properties written and saved; elsewhere
                // the new default item stays in memory, unsaved and without properties.
                if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.SmartClient)
                {


                    CurrentItem.Name = "ASF950 General Setting";
                    // Every default is the string "0", the same form the save path uses for the
                    // selected item Ids.
                    CurrentItem.Properties["Similarity"] = "0";
                    CurrentItem.Properties["GetLatestAlarm"] = "0";
                    CurrentItem.Properties["StatisticalReport"] = "0";
                    CurrentItem.Properties["ComfirmAlarmDel"] = "0";
                    CurrentItem.Properties["DispFaceFrame"] = "0";
                    CurrentItem.Properties["InitialScreen"] = "0";
                    CurrentItem.Properties["DateFormat"] = "0";
                    CurrentItem.Properties["TimeFormat"] = "0";
                    Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, CurrentItem);
                }

            }
            else
            {
                // With several stored items, only the first becomes current.
                CurrentItem = items[0];
            }
            base.Init();
        }

        public override UserControl GenerateDetailUserControl()
        {
            // Each call replaces the earlier control reference without disposing of it, so later
            // calls act on the newest control only.
            _userControl = new ConfigPageGeneralSetting();
            _userControl.ConfigurationChangedByUser += ConfigurationChangedByUserHandler;
            return _userControl;
        }

        public override ItemNodeUserControl GenerateOverviewUserControl()
        {
            _userControl = new ConfigPageGeneralSetting();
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
            // CurrentItem changes even when no control exists yet, so a later save still targets
            // this item.
            CurrentItem = item;
            if (_userControl != null)
            {
                _userControl.Name = item.Name;
                _userControl.FillContent(item);
            }
        }

        public override void ReleaseUserControl()
        {
            // Only drops the reference; unlike Close, it does not dispose of the control.
            _userControl = null;
        }

        public override string GetItemName()
        {
            if (_userControl != null)
                return _userControl.Name;
            // Without a control the name is an empty string, not the item's name.
            return "";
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
                CurrentItem.Name = _userControl.Name;
                CurrentItem.Properties["Similarity"] = _userControl.Similarity;

                CurrentItem.Properties["GetLatestAlarm"] = _userControl.LatestAlarm;
                CurrentItem.Properties["StatisticalReport"] = _userControl.ReportDisplay;
                CurrentItem.Properties["ComfirmAlarmDel"] = _userControl.AlarmDeletion;

                CurrentItem.Properties["DispFaceFrame"] = _userControl.DispFaceFrame;
                // Combo selections are stored as the string form of their Id, for example "0".
                CurrentItem.Properties["InitialScreen"] = _userControl.InitialScreenSelectedItem.Id.ToString();

                CurrentItem.Properties["DateFormat"] = _userControl.DateFormatSelectedItem.Id.ToString();
                CurrentItem.Properties["TimeFormat"] = _userControl.TimeFormatSelectedItem.Id.ToString();

                Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, CurrentItem);
            }
            // Returns true in every case, even when CurrentItem is null and nothing was saved.
            return true;
        }

        public override void Close()
        {
            if (_userControl != null)
            {
                _userControl.Dispose();
                _userControl = null;
            }
        }

        public override List<Item> GetItems()
        {
            // A null parent asks for the items at the top level, not under any parent item.
            return Configuration.Instance.GetItemConfigurations(FaceMathingPluginDefinition.ServerSidePluginId, null, _kind);
        }

        public override List<Item> GetItems(Item parentItem)
        {
            return Configuration.Instance.GetItemConfigurations(FaceMathingPluginDefinition.ServerSidePluginId, parentItem, _kind);
        }

        public override Item GetItem(FQID fqid)
        {
            return Configuration.Instance.GetItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, _kind, fqid.ObjectId);
        }
    }



}
