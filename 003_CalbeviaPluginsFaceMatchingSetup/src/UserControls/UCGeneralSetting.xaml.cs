/*
 * Code-behind for the General tab. Unlike the Connections and licence tabs, it gives its view
 * model no reference to the view, only the data context.
 */
using System;
using System.Windows.Controls;
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.UserControls
{
    /// <summary>
    /// The General tab: categories, display switches, initial screen and date and time formats.
    /// </summary>
    public partial class UCGeneralSetting : UserControl
    {
        private readonly UCGeneralSettingViewModel vm = new UCGeneralSettingViewModel();

        public event EventHandler DataModifiedEvent;

        public UCGeneralSetting()
        {
            this.InitializeComponent();
            this.DataContext = this.vm;
            this.vm.DataModifiedEvent += (sender, args) => this.DataModifiedEvent?.Invoke(this, args);
        }

        public void SetSettingData()
        {
            // SetSettingData and GetSettingData only forward to the view model, which does the
            // work. Callers choose when each one runs.
            this.vm.SetSettingData();
        }

        public void GetSettingData()
        {
            this.vm.GetSettingData();
        }
    }
}
