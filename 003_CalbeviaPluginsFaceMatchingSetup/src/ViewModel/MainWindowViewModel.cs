/*
 * Holds the state of the face matching setup main window and saves and loads its settings through
 * DataStoreAccess, trading data with the view only through delegates the view assigns. LoadData
 * loads the store, checks the license and pushes the data to the view with _initializing set.
 * While that flag is set, DataModified cannot be turned on. SaveData first pulls the view's values
 * through GetSettingDataAction, then saves, checks the license again and may show a restart
 * dialog. The Save and Cancel commands are built on first use, can always run, and clear
 * DataModified when they finish.
 */
using System;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using System.Windows.Input;
using System.Windows;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel
{
    /// <summary>
    /// 顔認証環境設定　メインウィンドウ ビューモデル
    /// </summary>
    class MainWindowViewModel : Calbevia.Plugins.FaceMatching.Common.ViewModel
    {
        /// <summary>
        /// 初期化中フラグ
        /// </summary>
        private bool _initializing = false;

        /// <summary>
        /// 設定データ⇒表示アクション
        /// </summary>
        public Action SetSettingDataAction;
        /// <summary>
        /// 表示⇒設定データアクション
        /// </summary>
        public Action GetSettingDataAction;
        /// <summary>
        /// 顔認証プラグインがロードされているかのチェック
        /// </summary>
        public Func<bool> FuncIsExistPluginControl;


        /// <summary>
        /// Public backing field: writing it directly skips both the change notification and the
        /// _initializing guard in DataModified.
        /// </summary>
        public bool _DataModified = false;
        /// <summary>
        /// 変更したかどうかのフラグ
        /// </summary>
        public bool DataModified
        {
            get
            {
                return _DataModified;
            }
            set
            {
                if (_DataModified != value)
                {
                    // Clearing the flag is always applied, but setting it to true is ignored while
                    // SetLoadedData runs. For example, a binding that sets true while data is
                    // pushed to the view leaves the flag false, and a user edit afterwards sets it
                    // true and notifies.
                    if ((!value) || (!_initializing))
                    {
                        _DataModified = value;
                        RaisePropertyChanged("DataModified");
                    }
                }
            }
        }

        /// <summary>
        /// Starts Collapsed, so the settings stay hidden until CheckLicense finds a stored face
        /// plugin license.
        /// </summary>
        public System.Windows.Visibility _SettingsVisibility = System.Windows.Visibility.Collapsed;
        /// <summary>
        /// 設定ビジュアル
        /// </summary>
        public System.Windows.Visibility SettingsVisibility
        {
            get
            {
                return _SettingsVisibility;
            }
            set
            {
                if (_SettingsVisibility != value)
                {
                    _SettingsVisibility = value;
                    RaisePropertyChanged("SettingsVisibility");
                }
            }
        }

        public bool _SelectFirst = false;
        /// <summary>
        /// 最初の設定に戻る通知トリガ
        /// </summary>
        public bool SelectFirst
        {
            get
            {
                return _SelectFirst;
            }
            set
            {
                // There is no equality check, so every assignment raises PropertyChanged, even
                // true over true, and the view is notified each time.
                _SelectFirst = value;
                RaisePropertyChanged("SelectFirst");
            }
        }
        /// <summary>
        /// Runs the XML config setup in the constructor, so it comes before any LoadData or
        /// SaveData call on this instance.
        /// </summary>
        public MainWindowViewModel()
        {
            //コンフィグ初期化
            CommonSetup.SetupXmlConfig();

        }
        
        /// <summary>
        /// データ保存
        /// </summary>
        public void SaveData()
        {
   
            // Gathers the values shown in the view before the store is saved. If no action is
            // assigned, the save goes ahead without gathering them.
            if (GetSettingDataAction != null)
            {
                GetSettingDataAction();
            }
            DataStoreAccess.Save();

            // The license is checked again after saving, so if LicenseFlag now reports a stored
            // license, the settings area appears without a reload.
            CheckLicense();

            ShowRestartMessage();
        }

        /// <summary>
        /// データ読み込み
        /// </summary>
        public void LoadData()
        {
            // Loading comes first, so that both the license check and SetLoadedData work on the
            // freshly loaded data.
            DataStoreAccess.Load();
            CheckLicense();

            SetLoadedData();
        }
        /// <summary>
        /// ライセンスチェック
        /// </summary>
        public void CheckLicense()
        {
            // The visibility change is one way: it only ever shows the settings and never
            // collapses them. SelectFirst fires only when the settings go from hidden to Visible.
            // For example, the first save with a license shows the settings and sets SelectFirst;
            // a later save finds them Visible and does nothing.
            if (LicenseFlag.IsStoredFacePluginLicense)
            {
                if (SettingsVisibility != System.Windows.Visibility.Visible)
                {
                    SettingsVisibility = System.Windows.Visibility.Visible;
                    SelectFirst = true;
                }
            }
        }

        #region 保存コマンド

        /// <summary>
        /// データを保存します
        /// </summary>
        /// <param name="parameter">管理対象外引数</param>
        private void SaveCommandExecute(object parameter)
        {
            // The modified flag is cleared only after SaveData returns, so an exception during the
            // save leaves it set.
            SaveData();
            DataModified = false;

        }
        /// <summary>
        /// 保存コマンドの実行可否を判定する
        /// </summary>
        /// <param name="parameter">管理対象外引数</param>
        private bool SaveCommandCanExecute(object parameter)
        {
            // No condition is checked, so saving is always allowed.
            return true;
        }

        private ICommand _SaveCommand;
        /// <summary>
        /// 保存コマンド
        /// </summary>
        public ICommand SaveCommand
        {
            get
            {
                // Built lazily on first access, so every binding gets the same command instance.
                if (_SaveCommand == null)
                {
                    _SaveCommand = new Calbevia.Plugins.FaceMatching.Common.DelegateCommand()
                    {
                        ExecuteHandler = SaveCommandExecute,
                        CanExecuteHandler = SaveCommandCanExecute
                    };
                }
                return _SaveCommand;
            }
        }

        #endregion
        #region 復帰コマンド

        /// <summary>
        /// データを復帰します
        /// </summary>
        /// <param name="parameter">管理対象外引数</param>
        private void CancelCommandExecute(object parameter)
        {
            // Pushes the current setting data back into the view without calling
            // DataStoreAccess.Load, which throws away unsaved edits. Because SetLoadedData guards
            // the flag, the push itself cannot mark the data modified.
            SetLoadedData();
            DataModified = false;
        }
        /// <summary>
        /// 復帰コマンドの実行可否を判定する
        /// </summary>
        /// <param name="parameter">管理対象外引数</param>
        private bool CancelCommandCanExecute(object parameter)
        {
            return true;
        }

        private ICommand _CancelCommand;
        /// <summary>
        /// 復帰コマンド
        /// </summary>
        public ICommand CancelCommand
        {
            get
            {
                if (_CancelCommand == null)
                {
                    _CancelCommand = new Calbevia.Plugins.FaceMatching.Common.DelegateCommand()
                    {
                        ExecuteHandler = CancelCommandExecute,
                        CanExecuteHandler = CancelCommandCanExecute
                    };
                }
                return _CancelCommand;
            }
        }

        #endregion

        /// <summary>
        /// 設定データの反映要求
        /// </summary>
        private void SetLoadedData()
        {
            //本来のデータセットは変更通知を発行させない。
            _initializing = true;

            if (SetSettingDataAction != null)
            {
                SetSettingDataAction();
            }

            // The flag is reset once the data has been pushed, so later user edits can mark the
            // data as modified again.
            _initializing = false;
        }

        /// <summary>
        /// 再起動メッセージ
        /// </summary>
        private void ShowRestartMessage()
        {
            // The dialog appears only if the view has assigned the delegate and it returns true.
            if (FuncIsExistPluginControl != null)
            {
                if (FuncIsExistPluginControl())
                {

                    var win = new SetupWindow.Window.WindowMessage(ViewModel.WindowMessageViewModel.WindowType.Ok);
                    win.Message = Properties.Resources.MessageReStartPluginAfterSettingSave;
                    win.WindowTitle = Properties.Resources.MessageWindowTitle;
                    // The dialog is owned by and centered on the application main window.
                    // ShowDialog blocks until the user closes it.
                    win.Owner = Application.Current.MainWindow;
                    win.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterOwner;
                    win.ShowDialog();
                }
            }
        }

    }

}
