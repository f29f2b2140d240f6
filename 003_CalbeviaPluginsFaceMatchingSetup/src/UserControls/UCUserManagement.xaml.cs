/*
 * Code-behind for the User management tab. It binds its view model as data context, forwards
 * SetSettingData and GetSettingData to it, and re-raises its change notices with itself as sender.
 * It also offers the fixed list of level choices for the level selector.
 */
using System;
using System.Collections.Generic;
using System.Windows.Controls;
using Calbevia.Plugins.FaceMatching.SetupWindow.Class;
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.UserControls
{
    /// <summary>
    /// The User management tab: each user's operation level and the functions each level may use.
    /// </summary>
    public partial class UCUserManagement : UserControl
    {
        /// <summary>
        /// Each control creates its own view model, so two instances of this tab never share a view
        /// model.
        /// </summary>
        private readonly UCUserManagementViewModel vm = new UCUserManagementViewModel();

        public event EventHandler DataModifiedEvent;

        /// <summary>
        /// The choices of a user's level.
        /// </summary>
        public List<UserManageLevelsComboBoxItem> LevelItems { get; } = new List<UserManageLevelsComboBoxItem>
        {
            new UserManageLevelsComboBoxItem { Label = Properties.Resources.UserManagementLevel0, Value = UserManageLevels.Level0 },
            new UserManageLevelsComboBoxItem { Label = Properties.Resources.UserManagementLevel1, Value = UserManageLevels.Level1 },
            new UserManageLevelsComboBoxItem { Label = Properties.Resources.UserManagementLevel2, Value = UserManageLevels.Level2 },
            new UserManageLevelsComboBoxItem { Label = Properties.Resources.UserManagementLevel3, Value = UserManageLevels.Level3 },
            new UserManageLevelsComboBoxItem { Label = Properties.Resources.UserManagementLevel4, Value = UserManageLevels.Level4 },
            new UserManageLevelsComboBoxItem { Label = Properties.Resources.UserManagementLevel5, Value = UserManageLevels.Level5 },
        };

        public UCUserManagement()
        {
            this.InitializeComponent();
            // The data context is set after InitializeComponent. LevelItems lives on this control,
            // not on the view model that becomes the data context, so bindings to it need another
            // source.
            this.DataContext = this.vm;
            // No listener is needed, because the null-conditional call skips raising the event.
            this.vm.DataModifiedEvent += (sender, args) => this.DataModifiedEvent?.Invoke(this, args);
        }

        public void SetSettingData()
        {
            this.vm.SetSettingData();
        }

        public void GetSettingData()
        {
            this.vm.GetSettingData();
        }
    }
}
