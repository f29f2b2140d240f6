/*
 * Manages the server nodes of the face matching admin tree, each a stored item configuration
 * holding address, port, names, key, model, version, mode and a ServerNo. Stored items are turned
 * into FaceMatchingConfigDetailV4 entries in sortList, keyed by ServerNo. That list is handed to
 * the detail page and used by CreateItem to number new servers, so it is rebuilt on page creation,
 * create and delete. Saves copy the page fields back into the item and, only after a user edit,
 * call ExecSyncCategoryToASF. The overview page shows fixed help text.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using VideoOS.Platform;
using VideoOS.Platform.Admin;
using VideoOS.Platform.UI;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    class ServerInfoItemManager : VideoOS.Platform.Admin.ItemManager
    {
        private ConfigPageServer _userControl;
        private Guid _kind;
        private bool fConfigurationChangedByUser = false;
        /// <summary>
        /// Server configs keyed by integer ServerNo and kept in key order by SortedList. The same
        /// instance is passed to ConfigPageServer, and later rebuilds clear and refill it in place.
        /// </summary>
        private SortedList<int, CALRIVEX.control.GUI.FMPanel.FaceMatching.FaceMatchingConfigDetailV4> sortList = new SortedList<int, CALRIVEX.control.GUI.FMPanel.FaceMatching.FaceMatchingConfigDetailV4>();


        public ServerInfoItemManager(Guid kind)
        {
            _kind = kind;
            CommonSetup.SetupXmlConfig();
        }

        public override UserControl GenerateDetailUserControl()
        {
            // The list is rebuilt before the page is created so the page receives the currently
            // stored servers.
            setupServerInfoList();
            _userControl = new ConfigPageServer(sortList);

            _userControl.ConfigurationChangedByUser += ConfigurationChangedByUserHandler;
            // The base handler marks the page dirty for the host, and the private one arms the
            // sync flag for the next save.
            _userControl.ConfigurationChangedByUser += _userControl_ConfigurationChangedByUser;
            return _userControl;
        }

        private void _userControl_ConfigurationChangedByUser(object sender, EventArgs e)
        {
            fConfigurationChangedByUser = true;
        }

        /// <summary>
        /// Clears sortList and refills it with one entry per stored item from GetItems, reading
        /// each value from the item's properties by key.
        /// </summary>
        private void setupServerInfoList()
        {
            List<Item> lstItem = GetItems();
            sortList.Clear();
            foreach (Item item in lstItem)
            {
                if (item.Contains("") == true)
                {
                    string ipAddress = item.Properties["ServerIPAddress"];
                    string port = item.Properties["ServerPort"];
                    string name = item.Properties["ServerName"];
                    string kwName = item.Properties["KnowWhoServerName"];
                    string eKey = item.Properties["encryptionKey"];
                    string eServerModel = item.Properties["ServerModel"];
                    string eServerVersion = item.Properties["ServerVersion"];
                    string eOperationMode = item.Properties["OperationMode"];
                    string eServerNO = item.Properties["ServerNo"];

                    string inkey = string.Empty;
                    // selpc fills inkey, which then becomes the second argument to
                    // CryptgraphyAES.Encrypt for the stored key.
                    A9EKM_SME_XT02.AE9K.selpc(1, ref inkey);
                    string key = eKey;
                    // An empty or null stored key becomes an empty ServerEncryptionKey and is not
                    // passed to Encrypt.
                    CALRIVEX.control.GUI.FMPanel.FaceMatching.FaceMatchingConfigDetailV4 serverConfV4 = new CALRIVEX.control.GUI.FMPanel.FaceMatching.FaceMatchingConfigDetailV4()
                    {
                        ServerID = eServerNO,
                        ServerIPAddress = ipAddress,
                        ServerPort = port,
                        ServerName = name,
                        KnowWhoServerName = kwName,
                        ServerEncryptionKey = (!string.IsNullOrEmpty(key)) ? CryptgraphyAES.Encrypt(key, inkey) : "",
                        ServerModel = eServerModel,
                        ServerVersion = eServerVersion,
                        OperationMode = eOperationMode
                    };


                    // ServerNo must parse as an int, and SortedList.Add throws if two items share
                    // a number, so ServerNo values must be unique integers.
                    sortList.Add(int.Parse(eServerNO), serverConfV4);


                }
            }
        }

        public override ItemNodeUserControl GenerateOverviewUserControl()
        {
            return new HelpUserControl(FaceMathingPluginDefinition._treeNodeImage,
                "Face Matching","WV-ASF950 series ServerInfo Settings.");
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
            // Records the item as CurrentItem and, if the page exists, shows its name and content.
            CurrentItem = item;
            if (_userControl != null)
            {
                _userControl.ServerName = item.Name;
                _userControl.FillContent(item);
            }
        }

        public override string GetItemName()
        {
            if (_userControl != null)
            {
                return _userControl.ServerName;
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
                _userControl.ServerName = name;
            }
        }

        public override bool ValidateAndSaveUserControl()
        {
            if (CurrentItem != null)
            {
                // Relies on the detail page existing whenever CurrentItem is set. ServerNo is not
                // copied back, so it keeps the value assigned at creation.
                CurrentItem.Name = _userControl.ServerName;
                CurrentItem.Properties["ServerName"] = _userControl.ServerName;
                CurrentItem.Properties["ServerIPAddress"] = _userControl.ServerIPAddress;
                CurrentItem.Properties["ServerPort"] = _userControl.ServerPort;
                CurrentItem.Properties["KnowWhoServerName"] = _userControl.PeopleSerachServerName;
                CurrentItem.Properties["encryptionKey"] = _userControl.EncrpytLey;
                CurrentItem.Properties["ServerModel"] = _userControl.DispServerModel1;
                CurrentItem.Properties["ServerVersion"] = _userControl.DispServerVersion1;
                CurrentItem.Properties["OperationMode"] = _userControl.DispOperationMode1;
                Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, CurrentItem);

                // Sync runs only after a user edit, and the flag is reset first. Unlike
                // categories, no overview button is refreshed here.
                if (fConfigurationChangedByUser == true)
                {
                    fConfigurationChangedByUser = false;
                    ConfigPageCommon.ExecSyncCategoryToASF();
                }
            }
            return true;
        }

        public override Item CreateItem(Item parentItem, FQID suggestedFQID)
        {
            // A fresh ObjectId goes in a new FQID on a local ServerId; parentItem and
            // suggestedFQID are ignored.
            FQID newFQID = new FQID(new ServerId("NA", "localhost", 80, Guid.NewGuid()));
            newFQID.ObjectId = Guid.NewGuid();
            newFQID.Kind = FaceMathingPluginDefinition.ServerSettingKind;


            CurrentItem = new Item(newFQID, "Enter Server Name");

            // ServerNo is one more than the highest number in sortList, or 0 when sortList is
            // empty. For example, servers 0, 2 and 5 give 6. sortList holds what was stored at its
            // last rebuild in GenerateDetailUserControl, CreateItem or DeleteItem.
            int seqno = 0;

            if (sortList.Count > 0)
            {

                int maxSeqNo = 0;
                foreach (var item in sortList)
                {
                    int serverno = int.Parse(item.Value.ServerID);
                    if (maxSeqNo < serverno)
                    {
                        maxSeqNo = serverno;
                    }
                }
                seqno = maxSeqNo + 1;
            }

            // Stored as text; setupServerInfoList parses it back with int.Parse as the sortList
            // key.
            CurrentItem.Properties["ServerNo"] = seqno.ToString();

            // Placeholder name and empty fields; the item is saved before the user fills them in.
            CurrentItem.Properties["ServerName"] = "Enter Server Name";
            CurrentItem.Properties["ServerIPAddress"] = string.Empty;
            CurrentItem.Properties["ServerPort"] = string.Empty;
            CurrentItem.Properties["KnowWhoServerName"] = string.Empty;
            CurrentItem.Properties["encryptionKey"] = string.Empty;
            CurrentItem.Properties["ServerModel"] = string.Empty;
            CurrentItem.Properties["ServerVersion"] = string.Empty;
            CurrentItem.Properties["OperationMode"] = string.Empty; 


            if (_userControl != null)
            {
                _userControl.FillContent(CurrentItem);
            }

            Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, CurrentItem);
            // Rebuilt so the next new server is numbered after this one.
            setupServerInfoList();

            return CurrentItem;
        }

        public override void DeleteItem(Item item)
        {
            if(item != null)
            {
                // The list is rebuilt after deletion, so a deleted highest number can be reused:
                // deleting server 6 from 0, 2, 5 and 6 makes the next new server 6 again. No sync
                // runs on delete.
                Configuration.Instance.DeleteItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, item);
                setupServerInfoList();
            }	       
        }

        public override void Close()
        {
            if (_userControl != null)
            {
                // Detaches the flag handler and disposes the page; sortList keeps its contents.
                _userControl.ConfigurationChangedByUser -= _userControl_ConfigurationChangedByUser;
                _userControl.Dispose();
                _userControl = null;
            }
        }

        public override List<Item> GetItems()
        {
            // Returns all items of this kind under the plugin; setupServerInfoList builds sortList
            // from these.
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
