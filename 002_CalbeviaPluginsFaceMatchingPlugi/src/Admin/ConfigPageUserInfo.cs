/*
 * Edits one user's name, admin flag and operation level, where the level is chosen from six fixed
 * entries with IDs 0 to 5. FillContent loads the controls from a platform Item's "UserName",
 * "IsAdmin" and "Level" properties. ClearUserControl resets them to an empty name, not admin, and
 * Level0. The OK button calls Save, which copies the check box into IsAdmin and the ComboBox
 * choice into UserLevelSelectedItem. Save then raises ConfigurationChangedByUser, after which a
 * confirmation dialog is shown.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using CALRIVEX.control.GUI.FMPanel.FaceMatching.UserControls;
using Calbevia.Plugins.FaceMatching.SetupWindow.Properties;
using CALRIVEX.control.GUI.FMPanel.FaceMatching;
using Calbevia.Plugins.FaceMatching.PluginBase.Properties;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;

using Resources = Calbevia.Plugins.FaceMatching.SetupWindow.Properties.Resources;

namespace Calbevia.Plugins.FaceMatching.PluginBase.Admin
{
    /// <summary>
    /// ユーザ情報設定
    /// </summary>
    public partial class ConfigPageUserInfo : UserControl
    {
        /// <summary>
        /// Holds "1" or "0" only after Save has run. FillContent sets the check box but not this
        /// field, so it stays null until the first Save.
        /// </summary>
        private string _IsAdmin;
        private ObservableCollection<SimpleItemViewModel> _UserLevelItems = new ObservableCollection<SimpleItemViewModel>();
        private SimpleItemViewModel _UserLevelSelectedItem;
        /// <summary>
        /// The numeric values 0 to 5 are the IDs stored in the ComboBox items and compared with the
        /// parsed "Level" property.
        /// </summary>
        public enum SelectableUserLevels
        {
            Level0 = 0,
            Level1,
            Level2,
            Level3,
            Level4,
            Level5
        }

        public ConfigPageUserInfo()
        {
            InitializeComponent();

            // 言語リソースで文字列を上書きする
            UserSetupLabel.Text = Resources.UserManagementUserSetup;
            UserNameLabel.Text = Resources.UserManagementUserName;
            UserLevelLabel.Text = Resources.UserManagementUserLevel;
            IsAdminCheckBox.Text = Resources.UserManagementIsAdmin;

            // ユーザレベルプルダウン編集部品作成/初期化
            UserLevelItems.Add(new SimpleItemViewModel(Resources.UserManagementLevel0, (int)SelectableUserLevels.Level0));
            UserLevelItems.Add(new SimpleItemViewModel(Resources.UserManagementLevel1, (int)SelectableUserLevels.Level1));
            UserLevelItems.Add(new SimpleItemViewModel(Resources.UserManagementLevel2, (int)SelectableUserLevels.Level2));
            UserLevelItems.Add(new SimpleItemViewModel(Resources.UserManagementLevel3, (int)SelectableUserLevels.Level3));
            UserLevelItems.Add(new SimpleItemViewModel(Resources.UserManagementLevel4, (int)SelectableUserLevels.Level4));
            UserLevelItems.Add(new SimpleItemViewModel(Resources.UserManagementLevel5, (int)SelectableUserLevels.Level5));

            // The ComboBox shows each entry's Name and uses its Id as the value. The enum values
            // are its IDs.
            UserLevelComboBox.DataSource = UserLevelItems;
            UserLevelComboBox.DisplayMember = "Name";
            UserLevelComboBox.ValueMember = "Id";

            // This sets only the backing property, not UserLevelComboBox.SelectedItem. The
            // ComboBox keeps whatever selection its data binding gives it until FillContent,
            // ClearUserControl or the user changes it.
            SelectableUserLevels nDefaultLevel = SelectableUserLevels.Level0;
            foreach(SimpleItemViewModel item in UserLevelItems)
            {
                if (item.Id == (int)nDefaultLevel)
                {
                    UserLevelSelectedItem = item;
                    break;
                }
            }

            // 多言語対応
            OKButton.Text = Resources.EditApply;
            

        }

        #region Event

        //ユーザ情報を設定する
        internal void FillContent(VideoOS.Platform.Item item)
        {
            // ユーザ名をUserNameTextBoxに反映する。
            if (item.Contains("UserName"))
            {
                UserNameTextBox.Text = item.Properties["UserName"];
            }
            // 管理者権限有無チェックボックスを反映する。
            if( item.Contains("IsAdmin") )
            {
                // Only "1" checks the box. Any other value unchecks it.
                IsAdminCheckBox.Checked = (item.Properties["IsAdmin"] == "1") ? true : false;
            }
            // 操作レベルをドロップダウンに反映する。
            if( item.Contains("Level") )
            {
                // int.Parse throws on non-numeric text. A number outside 0 to 5 matches no entry,
                // so both the property and the ComboBox keep their previous selection.
                SelectableUserLevels nLevel = (SelectableUserLevels)int.Parse(item.Properties["Level"]);
                foreach (SimpleItemViewModel cb in UserLevelItems)
                {
                    if (cb.Id == (int)nLevel)
                    {
                        UserLevelSelectedItem = cb;
                        // The ComboBox is set as well as the property, because Save reads the
                        // level back from the ComboBox.
                        UserLevelComboBox.SelectedItem = cb;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// ユーザ情報を初期化する
        /// </summary>
        internal void ClearUserControl()
        {
            UserNameTextBox.Text = "";
            IsAdminCheckBox.Checked = false;
            SelectableUserLevels nLevel = SelectableUserLevels.Level0;
            foreach (SimpleItemViewModel cb in UserLevelItems)
            {
                if (cb.Id == (int)nLevel)
                {
                    // The ComboBox is reset too, since Save reads the level from it.
                    UserLevelSelectedItem = cb;
                    UserLevelComboBox.SelectedItem = cb;
                    break;
                }
            }
        }
        #endregion

        #region 保存処理
        /// <summary>
        /// OKボタン押下時のイベントハンドラ
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void applyButton_Click(object sender, EventArgs e)
        {
            // Save runs first, so ConfigurationChangedByUser handlers have finished before the
            // confirmation dialog appears.
            Save();

            var dialog = new UCDialog();
            dialog.AddMessage(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_SRV_PARAM_SAVED, false);
            dialog.SetBtnName(CALRIVEX.control.GUI.FMPanel.FaceMatching.Properties.Resources.STR_01_045);
            dialog.ExcIconVisibility(Visibility.Visible);
            dialog.ShowDialog();
        }
        /// <summary>
        /// 設定値保存
        /// </summary>
        private void Save()
        {
            // 管理者権限有無チェックを保存する
            IsAdmin = (IsAdminCheckBox.Checked) ? "1" : "0";
            // 操作レベルを保存する。
            // This is null when nothing is selected in the ComboBox.
            UserLevelSelectedItem = (SimpleItemViewModel)UserLevelComboBox.SelectedItem;

            // Passing null is harmless here, because OnUserChange ignores its arguments and raises
            // the event with this control as sender.
            OnUserChange(null, null);
        }
        #endregion

        /// <summary>
        /// Reads and writes the text box directly, so there is no separate copy to keep in step.
        /// </summary>
        internal String UserName
        {
            get { return UserNameTextBox.Text; }
            set {
                UserNameTextBox.Text = value;
            }
        }
        internal String IsAdmin
        {
            get { return _IsAdmin; }
            set
            {
                _IsAdmin = value;
            }
        }
        
        public ObservableCollection<SimpleItemViewModel> UserLevelItems
        {
            get { return _UserLevelItems; }
            set
            {
                // The comparison is by reference, so assigning the same collection again does
                // nothing.
                if (_UserLevelItems == value) return;
                _UserLevelItems = value;
            }
        }
        public SimpleItemViewModel UserLevelSelectedItem
        {
            get { return _UserLevelSelectedItem; }
            set
            {
                if (_UserLevelSelectedItem == value) return;
                _UserLevelSelectedItem = value;
            }
        }
        /// <summary>
        /// Raised only from Save, never from FillContent or ClearUserControl, so loading or
        /// clearing the page does not count as a user change.
        /// </summary>
        internal event EventHandler ConfigurationChangedByUser;

        private void OnUserChange(object sender, EventArgs e)
        {
            if (ConfigurationChangedByUser != null)
            {
                ConfigurationChangedByUser(this, new EventArgs());
            }
        }
    }
}
