/*
 * Keeps an editable list of face servers, loaded from and written back to
 * DataStoreAccess.ConnectionSettings.FaceServers through SetSettingData and GetSettingData. The
 * Add and Properties commands open a WindowServerEdit dialog. CheckCanRegister then queries each
 * server that still lacks model data over JSON POST requests, through GetAllServerInfoASF950 and
 * GetOneServerInfoASF950, and refuses model and operation-mode combinations that may not coexist.
 * An accepted entry enters the list by ServerItemsAdd or by replacement in place, and both raise
 * DataModifiedEvent. The selected item controls whether Remove and Properties can run.
 */
using Calbevia.Plugins.FaceMatching.Common;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using Calbevia.Plugins.FaceMatching.SetupWindow.Properties;
using Calbevia.Plugins.FaceMatching.SetupWindow.Window;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
	class UCConnectionsSettingViewModel : Common.ViewModel
	{
		/// <summary>
		/// Upper bound checked by AddCommandCanExecute; once the list holds 10 entries, Add is
		/// disabled.
		/// </summary>
		private const int MaxServerCount = 10;

		#region 変数
		/// <summary>
		/// Model strings written by GetOneServerInfoASF950 and compared in CheckCanRegister; they
		/// must match on both sides.
		/// </summary>
		const string MODELTYPE_ASF900 = "ASF900";
		const string MODELTYPE_ASF950 = "ASF950";

		/// <summary>
		/// Backing store for ServerItems; created once and never replaced, so bindings to the
		/// collection stay valid.
		/// </summary>
		ObservableCollection<FaceServerInfo> _ServerItems = new ObservableCollection<FaceServerInfo>();
		public FaceServerInfo _SelectedServerItem;

		#endregion

		#region コマンド
		/// <summary>
		/// Lazily created by the matching property getters, so each command is built on first
		/// access.
		/// </summary>
		private ICommand _AddCommand;
		private ICommand _RemoveCommand;
		private ICommand _PropertiesCommand;
		#endregion

		#region コンストラクタ
		public UCConnectionsSettingViewModel()
        {
		}
		#endregion

		#region データ更新通知イベント
		// データ更新通知イベント
		public event EventHandler DataModifiedEvent;

        // データ更新通知
        private void DataModified()
		{
			// Raised only by user edits through the helpers below and by PropertiesCommandExecute,
			// not by SetSettingData.
			if (DataModifiedEvent != null)
			{
				DataModifiedEvent(this, new EventArgs());
			}
		}
		#endregion

		#region リストへの追加・リストからの削除
		// リストへの追加
		private void ServerItemsAdd(FaceServerInfo item)
		{
			// Every user-driven list change goes through these helpers so the view and
			// DataModifiedEvent listeners stay in step.
			ServerItems.Add(item);
			this.RaisePropertyChanged("ServerItems");
			this.DataModified();
		}
		// リストからの削除
		private void ServerItemsRemove(FaceServerInfo item)
		{
			this.ServerItems.Remove(item);
			this.RaisePropertyChanged("ServerItems");
			this.DataModified();
		}
		// リストのクリア
		private void ServerItemsClear()
		{
			this.ServerItems.Clear();
			this.RaisePropertyChanged("ServerItems");
			this.DataModified();
		}
		#endregion

		#region プロパティ
		/// <summary>
		/// サーバリスト
		/// </summary>
		public ObservableCollection<FaceServerInfo> ServerItems
		{
			get { return this._ServerItems; }
		}
		/// <summary>
		/// 選択中のサーバ
		/// </summary>
		public FaceServerInfo SelectedServerItem
        {
            set
            {
                _SelectedServerItem = value;
                RaisePropertyChanged("SelectedServerItem");
                // Re-evaluates CanExecute so Remove and Properties enable as soon as an item is
                // selected and disable when the selection is cleared.
                RaiseCanExecuteChanged(RemoveCommand);
                RaiseCanExecuteChanged(PropertiesCommand);
            }

            get { return _SelectedServerItem; }
        }
        #endregion

        #region パブリックメソッド
		/// <summary>
		/// 設定からリストを更新
		/// </summary>
		public void SetSettingData()
        {
            // Calls Clear and Add directly instead of the helpers, so loading the stored settings
            // does not fire DataModifiedEvent.
            this.ServerItems.Clear();
            foreach (FaceServerInfo serverInfo in DataStoreAccess.ConnectionSettings.FaceServers)
            {
                this.ServerItems.Add(serverInfo);
            }
        }
		/// <summary>
		/// リストから設定にデータを更新
		/// </summary>
		public void GetSettingData()
        {
			// Replaces the stored list wholesale with the current items in list order; an empty
			// list clears the stored servers.
			DataStoreAccess.ConnectionSettings.FaceServers.Clear();
			foreach (FaceServerInfo serverInfo in this.ServerItems)
            {
                DataStoreAccess.ConnectionSettings.FaceServers.Add(serverInfo);
            }
        }
		#endregion

		#region プライベートメソッド
		/// <summary>
		/// Queries the candidate server and enforces coexistence rules against the list, showing a
		/// message and returning false on the first rule that fails. When add is false, the
		/// selected entry is left out of the checks because svr is about to replace it. A server
		/// with OperationMode "1" may be registered only when no other server is in the list.
		/// </summary>
		private bool CheckCanRegister(FaceServerInfo svr,bool add)
		{
			// Clearing Model forces GetAllServerInfoASF950 to query svr again, so a changed
			// address or port is never judged on stale data.
			svr.Model = null;
			svr.Version = null;
			svr.ASFVersion = null;
			svr.OperationMode = null;
			// Also fills in any listed server whose Model is still empty, because the rules below
			// compare against the Model and OperationMode of those entries.
			if(!GetAllServerInfoASF950(svr))
			{
				WindowMessage msg = new WindowMessage(WindowMessageViewModel.WindowType.Ok);
				msg.Message = Resources.SERVER_COMMUNICATION_ERROR;
				msg.WindowTitle = Resources.MessageWindowTitle;
                if (this.View != null)
                {
                    msg.Owner = System.Windows.Window.GetWindow(this.View);
					msg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
				}
                else
                {
					msg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				}
				msg.ShowDialog();
				return false;
			}
			// A MODELTYPE_ASF900 server is refused if any MODELTYPE_ASF950 server remains in the
			// list.
			if (svr.Model == MODELTYPE_ASF900)
			{
				// The add ? true : ... term keeps every item when adding and skips the selected
				// item when editing.
				if (this.ServerItems.Where(x => x.Model == MODELTYPE_ASF950 && (add ? true : x != this.SelectedServerItem)).FirstOrDefault() != null)
				{
					WindowMessage msg = new WindowMessage(WindowMessageViewModel.WindowType.Ok);
					msg.Message = Resources.COM_MSG_TEXT_FACESERVER_COLLISION;
					msg.WindowTitle = Resources.MessageWindowTitle;
					if (this.View != null)
					{
						msg.Owner = System.Windows.Window.GetWindow(this.View);
						msg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
					}
					else
					{
						msg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
					}
					msg.ShowDialog();
					return false;
				}
			}
			// For a MODELTYPE_ASF950 server, three cases are tried in order: a MODELTYPE_ASF900
			// entry exists, a mode "1" MODELTYPE_ASF950 entry exists, or neither.
			if (svr.Model == MODELTYPE_ASF950)
			{
				if (this.ServerItems.Where(x => x.Model == MODELTYPE_ASF900 && (add ? true : x != this.SelectedServerItem)).FirstOrDefault() != null)
				{
					// Alongside a MODELTYPE_ASF900 entry, only a mode "1" server is refused; other
					// modes pass.
					if (svr.OperationMode == "1")
					{
						WindowMessage msg = new WindowMessage(WindowMessageViewModel.WindowType.Ok);
						msg.Message = Resources.COM_MSG_TEXT_FACESERVER_COLLISION_BMODE;
						msg.WindowTitle = Resources.MessageWindowTitle;
						if (this.View != null)
						{
							msg.Owner = System.Windows.Window.GetWindow(this.View);
							msg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
						}
						else
						{
							msg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
						}
						msg.ShowDialog();
						return false;
					}
				}
				else
				if (this.ServerItems.Where(x => x.Model == MODELTYPE_ASF950 && x.OperationMode == "1" && (add?true:x != this.SelectedServerItem)).FirstOrDefault() !=null)
				{
					// Once a mode "1" MODELTYPE_ASF950 entry is listed, only another mode "1"
					// server is accepted.
					if (svr.OperationMode != "1")
					{
						WindowMessage msg = new WindowMessage(WindowMessageViewModel.WindowType.Ok);
						msg.Message = Resources.COM_MSG_TEXT_FACESERVER_COLLISION_AMODE;
						msg.WindowTitle = Resources.MessageWindowTitle;
						if (this.View != null)
						{
							msg.Owner = System.Windows.Window.GetWindow(this.View);
							msg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
						}
						else
						{
							msg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
						}
						msg.ShowDialog();
						return false;
					}
				}
				else
                {
					// Counts the other entries: when adding, any existing item counts (Count > 0);
					// when editing, the selected item is one of them, so more than one is needed
					// (Count > 1).
					int svridx = add ? 0 : 1;
					if(ServerItems.Count > svridx)
                    {
						if(svr.OperationMode == "1")
						{
							WindowMessage msg = new WindowMessage(WindowMessageViewModel.WindowType.Ok);
							msg.Message = Resources.COM_MSG_TEXT_FACESERVER_COLLISION_BMODE;
							msg.WindowTitle = Resources.MessageWindowTitle;
							if (this.View != null)
							{
								msg.Owner = System.Windows.Window.GetWindow(this.View);
								msg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
							}
							else
							{
								msg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
							}
							msg.ShowDialog();
							return false;
						}
                    }
                }
            }
			return true;
		}
		private bool GetAllServerInfoASF950(FaceServerInfo svr)
		{
			// Queries every listed entry whose Model is empty, plus MODELTYPE_ASF950 entries still
			// missing ASFVersion; any single failure aborts the whole check.
			foreach (var val in this.ServerItems.Where(x => string.IsNullOrEmpty(x.Model) || (x.Model == MODELTYPE_ASF950 && string.IsNullOrEmpty(x.ASFVersion))))
			{
				if (!GetOneServerInfoASF950(val))
					return false;
			}
            // svr is queried under the same condition as the listed entries; after
            // CheckCanRegister cleared its Model, this always holds.
            if (string.IsNullOrEmpty(svr.Model) || (svr.Model == MODELTYPE_ASF950 && string.IsNullOrEmpty(svr.ASFVersion)))
            {
				if (!GetOneServerInfoASF950(svr))
					return false;
			}
			return true;

		}
		/// <summary>
		/// Sends a system-info request and maps the interface version to Model and Version. For a
		/// version value of 500 or more, it sends a second request to fill ASFVersion. Any
		/// exception returns false, leaving whatever fields had been reset empty.
		/// </summary>
		private bool GetOneServerInfoASF950(FaceServerInfo svr)
		{
			try
			{
				// Static key state must be set from this server's address before GetCheckKey is
				// called below.
				CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.JsonUtil.SetCheckKey(svr.IPAddr);
				int verVal = 0;
				// Fields are reset first so a failure part-way never leaves values from an earlier
				// query.
				svr.OperationMode = "";
				svr.OpeModeStr = "";
				svr.Model = "";
				svr.Version = "";
				svr.ASFVersion = "";

				CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.JsonUtil jsonUtil = new CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.JsonUtil();
				dynamic sendJson = new Codeplex.Data.DynamicJson();
				sendJson.node_type = "0";
				sendJson.check_key = CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.JsonUtil.GetCheckKey();
				string jsonString = sendJson.ToString();
				CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.InterfaceHeader interfaceHeader = new CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.InterfaceHeader();

				// Called before each request, as in the second request below.
				CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.ParameterInfo.FixInitialize();
				string receiveJson = "";
				receiveJson = jsonUtil.PostJson(
					CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.CommonUtil.GetInterfaceUrl(CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.ParameterInfo.KEY2_GET_SYSTEM_INFO, svr.IPAddr, svr.Port),
					jsonString, interfaceHeader, false);

				// Only the first status entry is checked; any value other than RES_OK counts as
				// unreachable.
				if (CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.FaceMatchingConst.RES_OK != interfaceHeader.XStatus[0])
				{
					return false;
				}
				// Without an interface version header, the value defaults to 200, which maps to
				// MODELTYPE_ASF900, Version "2.00", and an empty ASFVersion.
				verVal = interfaceHeader.XIFVersion != null ? CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.CommonUtil.GetFMVerFromVerString(interfaceHeader.XIFVersion[0]) : 200;
				// Written to a shared static setting, so the last server queried decides this
				// value.
				CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.CommonUtil.SettingNotifyItem.FMUnitVersion = verVal;
				dynamic jsonDynamic = Codeplex.Data.DynamicJson.Parse(receiveJson);
				// OperationMode stays "" if system_info or the unregist.detection key is absent;
				// true maps to "1", false to "0".
				if (jsonDynamic.IsDefined("system_info"))
				{
					foreach (var val in jsonDynamic.system_info)
					{
						if (val.key.ToString() == "unregist.detection")
						{
							if (Convert.ToBoolean(val.val))
							{
								svr.OperationMode = "1";
								svr.OpeModeStr = Resources.ServerOpeMode_UnRegistered;
							}
							else
							{
								svr.OperationMode = "0";
								svr.OpeModeStr = Resources.ServerOpeMode_BlackList;
							}
							break;
						}
					}
				}
				// Thresholds are tested from highest to lowest; for example, 550 fails the 600
				// test and passes 500, giving MODELTYPE_ASF950 with Version "5.00".
				if (verVal>=600)
				{
					svr.Model = MODELTYPE_ASF950;
					svr.Version = "6.00";
				}
				else if(verVal >= 500)
				{
					svr.Model = MODELTYPE_ASF950;
					svr.Version = "5.00";
				}
				else if (verVal >= 400)
				{
					svr.Model = MODELTYPE_ASF900;
					svr.Version = "4.00";
				}
				else if (verVal >= 300)
				{
					svr.Model = MODELTYPE_ASF900;
					svr.Version = "3.00";
				}
				else if (verVal >= 202)
				{
					svr.Model = MODELTYPE_ASF900;
					svr.Version = "2.02";
				}
				else if (verVal >= 200)
				{
					svr.Model = MODELTYPE_ASF900;
					svr.Version = "2.00";
				}
				else
				{
					svr.Model = MODELTYPE_ASF900;
					svr.Version = "1.00";
				}

				// Only servers at 500 and above get ASFVersion from the server-info request; lower
				// values get "".
				if (verVal >= 500)
				{
					CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.JsonUtil _jsonUtil = new CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.JsonUtil();
					CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.InterfaceHeader iH = new CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.InterfaceHeader();
					CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.ParameterInfo.FixInitialize();

					dynamic _sendJson = new Codeplex.Data.DynamicJson();
					_sendJson.node_type = "0";
					_sendJson.check_key = CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.JsonUtil.GetCheckKey();
					string _jsonString = _sendJson.ToString();

					string _receiveJson = _jsonUtil.PostJson(
						CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.CommonUtil.GetInterfaceUrl(CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.ParameterInfo.KEY2_GET_SERVER_INFO_5_0, svr.IPAddr, svr.Port),
						_jsonString, iH, false);

					if (CALRIVEX.control.GUI.FMPanel.FaceMatching.Utilitys.FaceMatchingConst.RES_OK != iH.XStatus[0])
					{
						return false;
					}

					if (!string.IsNullOrEmpty(_receiveJson))
					{
						dynamic _jsonDynamic = Codeplex.Data.DynamicJson.Parse(_receiveJson);

						// encrypt_value may arrive as a JSON string or a number, so both forms are
						// converted to int before comparing with 1.
						if ((int)(
							_jsonDynamic.encrypt_value is string ? int.Parse(_jsonDynamic.encrypt_value) : (int)_jsonDynamic.encrypt_value) == 1)
						{
							// A missing key only shows a warning naming the server; the method
							// still goes on and can return true.
							if (string.IsNullOrEmpty(svr.EncryptionKey))
							{
								WindowMessage msg = new WindowMessage(WindowMessageViewModel.WindowType.Ok);
								msg.Message = Resources.ErrorInputEncryptionKey + Environment.NewLine + svr.Name + " " + svr.IPAddr;
								msg.WindowTitle = Resources.MessageWindowTitle;
								if (this.View != null)
								{
									msg.Owner = System.Windows.Window.GetWindow(this.View);
									msg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
								}
								else
								{
									msg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
								}
								msg.ShowDialog();
							}
						}
						// Default used when svr_version is absent; it parses to "1.00".
						string level = "WV-ASF950 V1.00";
						if (_jsonDynamic.IsDefined("svr_version"))
						{
							level = _jsonDynamic.svr_version;
						}
						if (!string.IsNullOrEmpty(level))
						{
							// Takes the second space-separated token and strips a leading V or v;
							// for example, "X V5.10" gives "5.10". A single-token string is kept
							// whole.
							string[] _version = level.Split(new string[] { " " }, StringSplitOptions.RemoveEmptyEntries);
							if (_version.Length > 1)
								level = _version[1].TrimStart(new char[] { 'V', 'v' });
						}
						else
							level = "1.00";

						svr.ASFVersion = level;

					}
					else return false;
				}
                else
                {
					svr.ASFVersion = "";
                }
			}
			catch
			{
				return false;
			}
			return true;
		}
        #endregion

        #region コマンド実行
        // 追加コマンド
        private void AddCommandExecute(object parameter)
		{
			Window.WindowServerEdit wnd = new Window.WindowServerEdit(WindowServerEditViewModel.EditModeType.New);
			wnd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
			bool? sel = wnd.ShowDialog();
			// A dialog closed without OK returns false or null; both leave the list unchanged.
			if(sel?? false)
			{
				// The server is checked and queried before it is added, so a rejected or
				// unreachable server never enters the list.
				var svr = wnd.vm.GetInfo();
				if (CheckCanRegister(svr,true))
				{
					this.ServerItemsAdd(svr);
				}
			}
		}
		// 追加コマンド実行可否
		private bool AddCommandCanExecute(object parameter)
		{
			if (this.ServerItems.Count < UCConnectionsSettingViewModel.MaxServerCount)
				return true;
			return false;
		}
		public ICommand AddCommand
		{
			get
			{
				if (_AddCommand == null)
				{
					// CanExecuteHandler is read by DelegateCommand whenever the command's
					// availability is requested.
					_AddCommand = new DelegateCommand
					{
						ExecuteHandler = this.AddCommandExecute,
						CanExecuteHandler = this.AddCommandCanExecute
					};
				}
				return _AddCommand;
			}
		}

		// 削除コマンド
		private void RemoveCommandExecute(object parameter)
		{
            if (this.SelectedServerItem != null)
            {
                WindowMessage msg = new WindowMessage(WindowMessageViewModel.WindowType.YesNo);
                // The selected server's name is appended to the message so the user sees which
                // entry will be deleted.
                msg.Message = Resources.MsgDeleteServer + this.SelectedServerItem.Name;
                msg.WindowTitle = Resources.MessageWindowTitle;
                if (this.View != null)
                {
                    msg.Owner = System.Windows.Window.GetWindow(this.View);
                    msg.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                }
                else
                {
                    msg.WindowStartupLocation = WindowStartupLocation.CenterScreen;
                }
                bool? sel = msg.ShowDialog();

                // Only an explicit Yes removes the entry; No or closing the dialog leaves the list
                // alone.
                if (sel?? false)
                {
                    this.ServerItemsRemove(this.SelectedServerItem);
                }

            }
        }
        // 削除コマンド実行可否
        private bool RemoveCommandCanExecute(object parameter)
		{
			return (this.SelectedServerItem != null);
		}
		public ICommand RemoveCommand
		{
			get
			{
				if (_RemoveCommand == null)
				{
					_RemoveCommand = new DelegateCommand
					{
						ExecuteHandler = this.RemoveCommandExecute,
						CanExecuteHandler = this.RemoveCommandCanExecute
					};
				}
				return _RemoveCommand;
			}
		}

		/// <summary>
		/// プロパティ
		/// </summary>
		private void PropertiesCommandExecute(object parameter)
		{
            if (this.SelectedServerItem != null)
            {
				Window.WindowServerEdit wnd = new Window.WindowServerEdit(WindowServerEditViewModel.EditModeType.Edit);
				wnd.WindowStartupLocation = WindowStartupLocation.CenterScreen;
				// The dialog starts from the selected server's values; GetInfo below returns the
				// edited result, which then replaces the entry.
				wnd.vm.SetInfo(this.SelectedServerItem);
				bool? sel = wnd.ShowDialog();

				if (sel?? false)
				{
					// Guards against a selection that is no longer in the list, since it is used
					// to find the replacement index.
					if (this.ServerItems.Contains(this.SelectedServerItem))
					{
						var svr = wnd.vm.GetInfo();
						// Passing false makes the rules ignore the entry being replaced, so a lone
						// server can be edited without clashing with itself.
						if (CheckCanRegister(svr, false))
						{
							// Replacing through the indexer keeps the entry's position;
							// ObservableCollection raises its own change notification for the
							// view.
							ServerItems[this.ServerItems.IndexOf(this.SelectedServerItem)] = svr;
							this.DataModified();
						}
					}
				}
            }
		}
        // プロパティ実行可否
        private bool PropertiesCommandCanExecute(object parameter)
		{
			return (this.SelectedServerItem != null);
		}
		public ICommand PropertiesCommand
		{
			get
			{
				if (_PropertiesCommand == null)
				{
					_PropertiesCommand = new DelegateCommand
					{
						ExecuteHandler = this.PropertiesCommandExecute,
						CanExecuteHandler = this.PropertiesCommandCanExecute
					};
				}
				return _PropertiesCommand;
			}
		}
		#endregion
	}
}
