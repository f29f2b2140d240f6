/*
 * Gathers the face-matching server and category items stored under the server-side plugin and
 * turns them into numbered detail lists. It hands both lists to CommonUtil.ExecSyncCategory with a
 * limit of MAX_CATEGORIES, and records that call's result as the "1"/"0" SyncCateToASF property of
 * a single settings item. Both the sync and the write do their work only in the Service
 * environment. Elsewhere they return true without reading or saving anything.
 * ReadSyncCategoryToASFInfo reads the recorded flag back, creating the item on first use, and
 * ConfigPageCategoryInfo uses the flag to decide whether its sync button stays visible.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using VideoOS.Platform;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    /// <summary>
    /// 設定ページコモンクラス
    /// </summary>
    public static class ConfigPageCommon
    {

        #region メンバ定義
        /// <summary>
        /// 最大カテゴリ数
        /// </summary>
        public const int MAX_CATEGORIES = 10;

        /// <summary>
        /// ASFサーバへのカテゴリ情報同期アイテム名
        /// </summary>
        private const string NAME_SYNC_CATEGORY_TO_ASF = "ASF950 Sync category to ASF Setting";
        
        /// <summary>
        /// ASFサーバへのカテゴリ情報同期設定プロパティ名
        /// </summary>
        private const string PROP_SYNC_CATEGORY_TO_ASF = "SyncCateToASF";
        #endregion

        #region メソッド

        /// <summary>
        /// カテゴリ情報を保存
        /// </summary>
        /// <returns>true=>正常、false=>異常</returns>
        public static bool ExecSyncCategoryToASF()
        {
            // クライアント側は実行しない
            if (EnvironmentManager.Instance.EnvironmentType != EnvironmentType.Service)
            {
                // Outside the Service environment nothing is sent and no flag is written, and the
                // call reports success.
                return true;
            }

            // fRet holds ExecSyncCategory's raw result, and the finally block stores it. Its sense
            // is the opposite of this method's return value, so true stored means false returned.
            bool fRet = false;
            try
            {
                // FRサーバ設定情報の作成
                SortedList<int, FaceMatchingConfigDetailV4> faceMatchingConfigs = new SortedList<int, FaceMatchingConfigDetailV4>();
                {
                    // FRサーバリスト
                    List<Item> serverItems = Configuration.Instance.GetItemConfigurations(FaceMathingPluginDefinition.ServerSidePluginId, null, FaceMathingPluginDefinition.ServerSettingKind);
                    // FRサーバ設定情報を生成
                    int autonum = 0;
                    // Servers are numbered in the order GetItemConfigurations returns them, so the
                    // IDs are rebuilt on every run and never read from the stored items.
                    foreach (Item item in serverItems)
                    {
                        // Each server starts from empty values, so one that lacks a property takes
                        // nothing from an earlier server.
                        string ServerName = "";
                        string IPAddress = "";
                        string portString = "";
                        string ServerModel = "";
                        string ServerVersion = "";
                        string EncryptionKey = "";
                        string OperationalMode = "";
                        // Keys are matched exactly as written, including the lower-case
                        // "encryptionKey", and any other property is ignored.
                        foreach (var kvp in item.Properties)
                        {
                            switch (kvp.Key)
                            {
                                case "ServerName":
                                    ServerName = kvp.Value;
                                    break;
                                case "ServerIPAddress":
                                    IPAddress = kvp.Value;
                                    break;
                                case "ServerPort":
                                    portString = kvp.Value;
                                    break;
                                case "ServerModel":
                                    ServerModel = kvp.Value;
                                    break;
                                case "ServerVersion":
                                    ServerVersion = kvp.Value;
                                    break;
                                case "encryptionKey":
                                    // An empty or null key leaves EncryptionKey as "".
                                    if (string.IsNullOrEmpty(kvp.Value))
                                    {
                                        break;
                                    }
                                    EncryptionKey = kvp.Value;
                                    break;
                                case "OperationMode":
                                    OperationalMode = kvp.Value;
                                    break;
                            }
                        }
                        // The counter starts at 0 and is raised before use: the first server gets
                        // ID "1", the second "2", and so on. Each key is new, so the SortedList
                        // Add below never meets a duplicate.
                        autonum++;
                        FaceMatchingConfigDetailV4 detail = new FaceMatchingConfigDetailV4()
                        {
                            ServerID = autonum.ToString(),
                            ServerName = ServerName,
                            ServerIPAddress = IPAddress,
                            ServerPort = portString,
                            ServerModel = ServerModel,
                            ServerVersion = ServerVersion,
                            OperationMode = OperationalMode,
                            ServerEncryptionKey = EncryptionKey
                        };
                        faceMatchingConfigs.Add(autonum, detail);
                    }
                }

                // カテゴリ情報リストの作成
                SortedList<int, FaceCategoryDetail> faceCategoryConfigs = new SortedList<int, FaceCategoryDetail>();
                {
                    // カテゴリ情報リストを取得する
                    List<Item> items = Configuration.Instance.GetItemConfigurations(FaceMathingPluginDefinition.ServerSidePluginId, null, FaceMathingPluginDefinition.ServerCategoryKind);
                    int autonum = 0;
                    foreach (Item item in items)
                    {
                        // Items with no properties are skipped before the counter moves, so they
                        // use up no ID. For items [A, empty, B], A gets "1" and B gets "2".
                        if (item.Properties.Count() == 0)
                        {
                            continue;
                        }
                        string cateName = "";
                        int cateColor = 0;
                        foreach (var kvp in item.Properties)
                        {
                            switch (kvp.Key)
                            {
                                case "CategoryName":
                                    cateName = kvp.Value;
                                    break;
                                case "CategoryColor":
                                    // int.Parse throws on text that is not an integer, which sends
                                    // the whole sync to the catch below. A category with no
                                    // CategoryColor property is sent with color "0".
                                    cateColor = int.Parse(kvp.Value);
                                    break;
                            }
                        }
                        autonum++;
                        FaceCategoryDetail detail = new FaceCategoryDetail()
                        {
                            CateID = autonum.ToString(),
                            CateName = cateName,
                            CateColor = cateColor.ToString()
                        };
                        faceCategoryConfigs.Add(autonum, detail);
                    }
                }
                // カテゴリの同期を行う
                fRet = CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.CommonUtil.ExecSyncCategory(faceMatchingConfigs, faceCategoryConfigs, MAX_CATEGORIES);
            }
            catch
            {
                // Any exception in building the lists or in the sync stores true as the flag and
                // returns false. The finally block still runs after this return and writes that
                // true.
                fRet = true;
                return false;
            }
            finally
            {
                // カテゴリ情報同期の結果を保持する
                WriteSyncCategoryToASFInfo(fRet);
            }

            // ExecSyncCategory gives true while some server has not taken the categories.
            return !fRet;
        }

        /// <summary>
        /// ASFサーバに対するカテゴリ情報同期設定を読み込む
        /// </summary>
        /// <param name="fSyncToASF">カテゴリ情報の同期を行うか</param>
        /// <returns>true=>正常、false=>異常</returns>
        public static bool ReadSyncCategoryToASFInfo(out bool fSyncToASF)
        {
            // fSyncToASF is false on every path that does not find a stored property.
            fSyncToASF = false;
            try
            {
                List<Item> itemList = Configuration.Instance.GetItemConfigurations(FaceMathingPluginDefinition.ServerSidePluginId, null, FaceMathingPluginDefinition.SyncCategoryToASFKind);
                // On first use no settings item exists, so one is written with false. The result
                // of that write becomes this method's result, and the out value stays false.
                if (itemList.Count <= 0)
                {
                    // 初回の場合、作成しておく
                    return WriteSyncCategoryToASFInfo(fSyncToASF);
                }
                // Only the first item of this kind is read, even if more exist.
                Item item = itemList[0];
                if (item.Properties.ContainsKey(PROP_SYNC_CATEGORY_TO_ASF))
                {
                    // Only the exact string "1" means true. Any other value gives false, and a
                    // missing property also leaves false.
                    fSyncToASF = (item.Properties[PROP_SYNC_CATEGORY_TO_ASF] == "1");
                }
            }
            catch
            {
                // Any failure while loading the configuration reports false, and fSyncToASF stays
                // false.
                return false;
            }
            return true;
        }

        /// <summary>
        /// ASFサーバに対するカテゴリ情報同期設定を書き込む
        /// </summary>
        /// <param name="fSyncToASF">カテゴリ情報の同期を行うか</param>
        /// <returns>true=>正常、false=>異常</returns>
        public static bool WriteSyncCategoryToASFInfo(bool fSyncToASF)
        {
            try
            {
                // Both branches look up the same item kind that ReadSyncCategoryToASFInfo reads,
                // so a value written here is the one read back there.
                List<Item> itemList = Configuration.Instance.GetItemConfigurations(FaceMathingPluginDefinition.ServerSidePluginId, null, FaceMathingPluginDefinition.SyncCategoryToASFKind);
                if (itemList.Count == 0)
                {
                    // XMLファイルを作成する
                    if (EnvironmentManager.Instance.EnvironmentType != EnvironmentType.Service)
                    {
                        // A client process never creates the settings item and still reports
                        // success.
                        return true;
                    }
                    // The new item gets its own fresh ServerId GUID and ObjectId, and its Kind is
                    // set so the next lookup of SyncCategoryToASFKind finds it.
                    Item item = new Item(new FQID(new ServerId("NA", "localhost", 80, Guid.NewGuid())) { ObjectId = Guid.NewGuid(), Kind = FaceMathingPluginDefinition.SyncCategoryToASFKind }, NAME_SYNC_CATEGORY_TO_ASF);
                    if (EnvironmentManager.Instance.EnvironmentType == EnvironmentType.Service)
                    {
                        item.Name = NAME_SYNC_CATEGORY_TO_ASF;
                        // The flag is stored as "1" or "0", the same encoding that
                        // ReadSyncCategoryToASFInfo compares against.
                        item.Properties[PROP_SYNC_CATEGORY_TO_ASF] = (fSyncToASF ? "1" : "0");

                        Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, item);
                    }
                }
                else
                {
                    if (EnvironmentManager.Instance.EnvironmentType != EnvironmentType.Service)
                    {
                        return true;
                    }

                    // When the item exists, only the first one is updated, and its other
                    // properties are saved unchanged.
                    Item item = itemList[0];
                    item.Properties[PROP_SYNC_CATEGORY_TO_ASF] = (fSyncToASF ? "1" : "0");
                    Configuration.Instance.SaveItemConfiguration(FaceMathingPluginDefinition.ServerSidePluginId, item);
                }
            }
            catch
            {
                // Any exception from the lookup or the save is reported as false rather than
                // thrown to the caller.
                return false;
            }
            return true;
        }
        #endregion
    }

}
