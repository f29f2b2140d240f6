/*
 * Code-behind for the licence registration tab. The view model holds the licence list, gets a
 * reference to this control and reports edits, which are re-raised here with the control as
 * sender.
 */
using System;
using System.Windows.Controls;
using Calbevia.Plugins.FaceMatching.SetupWindow.ViewModel;

namespace Calbevia.Plugins.FaceMatching.SetupWindow.UserControls
{
    /// <summary>
    /// The Licence registration tab: the registered licences and this PC's MPR ID.
    /// </summary>
    public partial class UCLicenseRegistration : UserControl
    {
        private readonly UCLicenseRegistrationViewModel vm = new UCLicenseRegistrationViewModel();

        public event EventHandler DataModifiedEvent;

        public UCLicenseRegistration()
        {
            this.InitializeComponent();
            this.vm.View = this;
            this.DataContext = this.vm;
            this.vm.DataModifiedEvent += (sender, args) => this.DataModifiedEvent?.Invoke(this, args);
        }

        public void SetSettingData()
        {
            // Forwards to the view model. LicenseFlag calls the same method on a fresh view model
            // to count licences.
            this.vm.SetSettingData();
        }

        public void GetSettingData()
        {
            this.vm.GetSettingData();
        }
    }
}
