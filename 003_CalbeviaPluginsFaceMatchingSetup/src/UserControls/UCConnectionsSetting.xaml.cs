/*
 * Code-behind for the Connections tab that hands its data work to its own view model and passes
 * the view model's change notices on.
 */
using System;
using System.Windows.Controls;
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.UserControls
{
    /// <summary>
    /// The Connections tab: the face servers.
    /// </summary>
    public partial class UCConnectionsSetting : UserControl
    {
        private readonly UCConnectionsSettingViewModel vm = new UCConnectionsSettingViewModel();

        public event EventHandler DataModifiedEvent;

        public UCConnectionsSetting()
        {
            this.InitializeComponent();
            this.vm.View = this;
            this.DataContext = this.vm;
            // The event is re-raised with this control as sender, so listeners see the tab rather
            // than the view model. With no listener attached, nothing happens.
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
